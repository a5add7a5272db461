/*
 * Answers compliance-rule queries for callers of IComplianceRulesInfo by forwarding most calls to
 * the RulesHost instance captured in the constructor. Domain names come from a fixed three-entry
 * array. Version, item and jurisdiction lookups go to the host's providers on every call.
 */
using System;
using System.Runtime.InteropServices;
using Intuit.Payroll.Rules.Api;
using Intuit.Payroll.Rules.Util;

[Guid("A1D672D1-645D-4b10-9BD8-294A9C4D8FF6")]
[ClassInterface(ClassInterfaceType.None)]
internal class ComplianceRulesInfo : IComplianceRulesInfo
{
    #region protected members

    /// <summary>
    /// Fixed domain list: GetComplianceDomainCount reports its length of 3, so valid indexes for
    /// GetComplianceDomainAtIndex are 0 through 2.
    /// </summary>
    private string[] m_folderList = new string[3] { "Federal","W2","1099" };
    private ComplianceRulesValidator m_ComplianceValidator = null;
    private RulesHost m_ComplianceHandler;
    #endregion


    #region Constructor

    public ComplianceRulesInfo()
    {
        m_ComplianceHandler = RulesHost.GetInstance();  

    }
    #endregion


    public long GetComplianceRulesVersion()
    {
        return m_ComplianceHandler.GetRulesVersionProvider().GetRulesVersion();
    }
	
	public IComplianceRulesValidator GetComplianceRulesValidator()
    {
        // The validator is created on the first request, and that same instance is returned on
        // every later call.
        if(this.m_ComplianceValidator == null)
        {
            this.m_ComplianceValidator = new ComplianceRulesValidator();
        }
        return this.m_ComplianceValidator;
    }

    public int GetComplianceDomainCount()
    {
        return m_folderList.Length;
    }
    
    public string GetComplianceDomainAtIndex(int index)
    {
        // There is no bounds check here, so an index outside 0..2 throws IndexOutOfRangeException.
        return this.m_folderList[index];
    }

    public IComplianceItem[] 
    GetComplianceItemList(string jurisdiction,  string domain)
    {
        return m_ComplianceHandler.GetComplianceItemQuery().GetComplianceItems(
            jurisdiction,  domain, false);
    }

    public IComplianceItem[] 
    GetComplianceItemListAll(string jurisdiction, string domain)
    {
        // Runs the same query as GetComplianceItemList, except that the final argument is true
        // instead of false.
        return m_ComplianceHandler.GetComplianceItemQuery().GetComplianceItems(
            jurisdiction, domain, true);
    }

    public IRulesList GetJurisdictionIDList()
    {
        return m_ComplianceHandler.GetComplianceItemQuery().GetComplianceRulesList();
    }

    public IComplianceItem 
    GetComplianceItem(string jurisdiction, string domain,string name)
    {
       return m_ComplianceHandler.GetComplianceItemQuery().GetComplianceItem(
           jurisdiction, domain, name);
    }
}
