// ReSharper disable CheckNamespace
namespace Intuit.Payroll.Rules.Util
// ReSharper restore CheckNamespace
{
    /// <summary>
    /// Raised when the rules file changes; hidden from COM.
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(false)]
    public delegate void RulesFileChangedEvent(string dataSourceName, string fileName);
}
