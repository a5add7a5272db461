using System;
using Intuit.Payroll.Rules.Util;
using System.Runtime.InteropServices;

namespace Intuit.Payroll.Rules.Api
{
    /// <summary>
    /// IComplianceRulesInfo provides details about the compliance rules object and may be used
    /// to get a validator to perform actual compliance rules checking.
    /// </summary>
    [Guid("1F6908CD-76F1-41e7-A340-E7891311F078"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    [ComVisible(true)]
    public interface IComplianceRulesInfo
    {
        /// <summary>
        /// Returns a rules validator for this rules. Once you have a validator
        /// you can setup other things (such as employee meta data) in the rules validator
        /// and then do a validation. It is strongly recommended that you cache the validator
        /// returned here for future validations.
        /// </summary>
        IComplianceRulesValidator GetComplianceRulesValidator();
        int GetComplianceDomainCount();
        string GetComplianceDomainAtIndex(int index);
        [ComVisible(false)]
        IComplianceItem[] GetComplianceItemList(string jurisdiction, string domain);
        [ComVisible(false)]
        IComplianceItem[] GetComplianceItemListAll(string jurisdiction, string domain);
        [ComVisible(false)]
        long GetComplianceRulesVersion();
        /// <summary>Returns all jurisdiction IDs contained in the rules file.</summary>
        /// <returns>Returns all jurisdiction IDs.</returns>
        [ComVisible(false)]
        IRulesList GetJurisdictionIDList();
        /// <summary>return the compliance item def</summary>
        [ComVisible(false)]
        IComplianceItem GetComplianceItem(string jurisdiction, string domain, string name);
    }
}
