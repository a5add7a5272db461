namespace Intuit.Payroll.Rules.Test
{
    /// <summary>
    /// This class is used to change various aspects of rules library behavior for testing
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(false)] 
    public class TestRulesConfig : ITestRulesConfig
    {
        /// <summary>
        /// Set the rules file path for a given data source
        /// </summary>
        /// <param name="dataSourceName"></param>
        /// <param name="fileName"></param>
        public void SetRulesFile(string dataSourceName, string fileName)
        {
            ResourceLoader.GetResourceLoader().SetRulesFile(dataSourceName, fileName);
        }

        /// <summary>
        /// One time reset of the data source back to the latest build rules
        /// </summary>
        public bool AllowDatasourceReset
        {
            get { return ResourceLoader.GetResourceLoader().GetAllowDatasourceReset(); }
            set { ResourceLoader.GetResourceLoader().SetAllowDatasourceReset(value); }
        }
    }
}
