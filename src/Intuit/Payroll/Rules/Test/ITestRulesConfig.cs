// ReSharper disable CheckNamespace
namespace Intuit.Payroll.Rules.Test
// ReSharper restore CheckNamespace
{
    /// <summary>
    /// ITestRulesConfig is an interface created for the use of the test environment to configure the 
    /// Rules Engine.  Under no circumstances should anyone but the Test environment that requires this 
    /// interface use it.
    /// ITestRulesConfig allows changing the rule configuration at run-time.
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(false)]
    public interface ITestRulesConfig
    {
        /// <summary>
        /// Sets the rules file that the Rules Engine will use.
        /// </summary>
        /// <param name="dataSourceName">The name of the data source to use.</param>
        /// <param name="fileName">The full path and file name of the file to use.</param>
        void SetRulesFile(string dataSourceName, string fileName);

        /// <summary>
        /// Set/Unset switch for late binding at runtime.
        /// </summary>
        bool AllowDatasourceReset { get; set; }
    }
}
