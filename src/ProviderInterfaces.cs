/*
 * Declares the internal provider contracts through which rules data is looked up by jurisdiction,
 * domain, template or ID, along with small helpers: a static index cache, lazy access to resources
 * embedded in the "Rules" assembly, an immutable file stamp, and the CredentialData holder.
 * ComplianceItem reaches its list data through a query object whose calls match
 * IComplianceItemQuery, passing jurisdiction, domain and name in that order. The calls
 * TestRulesConfig makes on ResourceLoader.GetResourceLoader() match IRulesFileWatcher.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Intuit.Payroll.Rules.Api;
using System.Reflection;
using System.IO;
using Intuit.Payroll.Rules.Util;
using System.Collections;

#region internal interfaces
internal interface IComplianceItemQuery
{
    IRulesList GetComplianceRulesList();
    /// <summary>
    /// includeHidden chooses whether hidden entries are returned; ComplianceItem passes false for
    /// its cached list and true for GetListDataAll.
    /// </summary>
    IComplianceItem[] GetComplianceItems(string jurisdiction, string domain, bool includeHidden);
    IComplianceItemListData[] GetComplianceItemListData(string jurisdiction, string domain, string name, bool includeHidden);
    IComplianceItemListData GetComplianceItemListDataByValue(string jurisdiction, string domain, string name, string value);
    IComplianceItem GetComplianceItem(string jurisdiction, string domain, string name);
    /// <summary>
    /// ComplianceItem calls this once and caches the result as its list data count.
    /// </summary>
    int CountItems(string jurisdiction, string domain, string name);
}
internal interface IRulesListFilter
{
    IRulesList GetRulesList();
    IRulesList FilterRulesList(IRulesList dates);
    IRulesPaymentTemplate GetPaymentTemplate(string paymentTemplateId);
    IRulesList GetRulesList(string name);
    RollingRule LoadRollingRule(string name);
}
internal interface IRulesListReducer
{
    IRulesList GetActiveFormTemplateIDList();
    IRulesList GetActiveFormTemplateIDListFromLawIDs(IRulesList lawIDs);
    IRulesFormTemplate GetFormTemplate(string templateId);
    IRulesFormTemplate GetFormTemplateByFormID(string formId);
    IRulesList GetLawIDList(string templateId);
    IRulesList GetActiveSubmitMethodIDList(string templateGroupId);
}

internal interface IEnrollmentGroupProvider
{
    IRulesList GetRulesList();
    IRulesList GetRulesListFor(IRulesList agencies, string categoryID);
    IEnrollmentGroup GetEnrollmentGroup(string agencyID);
    IEnrollmentGroup GetEnrollmentGroupByIds(string agencyID, string jurisdictionId);
}

internal interface IPaymentReasonProvider
{
    IRulesList GetActivePaymentReasonCodeList(string paymentTemplateId, string submitMethodType);
    IPaymentReason GetPaymentReason(string jurisdiction, string reasonCode, string agencyID);
}

internal interface IListLookup
{
    IList GetHolidayList(string holidayGroupId);
}

internal interface IFormTemplateGroupProvider
{
    IFormTemplateGroup GetFormTemplateGroup(string groupId);
    IRulesList GetFormTemplateGroupList();
}

internal interface IFormInfoProvider
{
    IFormInfo GetFormInfo(string formTypeID);
}

internal interface IRulesListRepository
{
    IRulesList GetEnrollmentGroup(string jurisdiction);
    IRulesList GetRulesListByDomain(string jurisdiction);
}

internal interface IFormSubmitMethodProvider
{
    IFormSubmitMethod GetFormSubmitMethod(string formTemplateId, string submitMethodId);
}

internal interface IRulesListLoader
{
    IRulesList GetActiveSubmitMethodIDList(string paymentTemplateId);
    IRulesList GetTaxIDToAllowNegativesList(string paymentTemplateId, string submitMethodType);
    ISubmitMethod GetSubmitMethod(string paymentTemplateId, string submitMethodId);
}

internal interface IRulesListByNameProvider
{
    IRulesList GetActivePaymentFrequencyIDList(string paymentTemplateId);
    IPaymentFrequency GetPaymentFrequency(string paymentTemplateId, string paymentFrequencyId);
    IPaymentFrequency2 GetPaymentFrequency2(string paymentTemplateId, string paymentFrequencyId);
}

internal interface IFormFilingFrequencyProvider
{
    IFormFilingFrequency GetFormFilingFrequency(string calcFormFrequency);
}

internal interface IAgencyProvider
{
    IAgency GetAgency(string filingID);
    IRulesList GetAgencyList();
    IAgency GetAgencyByCode(string jurisdictionId);
}

internal interface IPaymentPeriodProvider
{
    PaymentPeriod GetPaymentPeriod(IPaymentPeriodRequest request);
    PaymentPeriod GetNextPaymentPeriod(IPaymentPeriodRequest request);
}

/// <summary>
/// The members TestRulesConfig forwards to, SetRulesFile and the one-time datasource reset flag,
/// belong to this contract, together with per-data-source file name and stream lookup.
/// </summary>
internal interface IRulesFileWatcher
{
    void SetRulesFile(string dataSourceName, string rulesFilePath);
    /// <summary>One time reset flag for the data source</summary>
    bool GetAllowDatasourceReset();
    void SetAllowDatasourceReset(bool value);
    /// <summary>
    /// Handlers can be added and removed, so a subscriber that no longer needs change notices
    /// should remove its handler with the same delegate it added.
    /// </summary>
    void AddRulesFileChangedHandler(RulesFileChangedEvent handler);
    void RemoveRulesFileChangedHandler(RulesFileChangedEvent handler);
    string GetRulesFileName(string dataSourceName);
    string GetResourceString(string name);
    Stream GetRulesStream(string dataSourceName);
}

internal interface IJurisdictionProvider
{
    IJurisdiction GetJurisdiction(string jurisdictionID);
    IRulesList GetJurisdictionList();
}

internal interface IRulesNameSource
{
    string GetName();
}

internal interface IStringResolver
{
    string GetDescriptionByLawId(string lawId);
}

internal interface ICredentialDataProvider
{
    ICredentialData GetCredentialData(string jurisdictionID);
    ICredentialData GetCredentialDataByName(string jurisdicationID);
}

internal interface IRulesVersionProvider
{
    long GetRulesVersion();
}

internal interface IRulesStoreProvider
{
    AccrualSettings GetRulesStore();
}

#endregion internal interfaces

/// <summary>
/// Static dictionaries shared by the whole process; nothing here assigns them, so they stay null
/// until some other code does.
/// </summary>
internal class ItemIndexCache
{
    internal static Dictionary<string, int> ruleIndexes;
    internal static Dictionary<string, int> ruleIndexesByName;
}

static class EmbeddedResources
{
    /// <summary>
    /// Set by the first successful Assembly.Load("Rules") and reused afterwards; if loading throws,
    /// the field stays null and the next call tries again.
    /// </summary>
    static Assembly rulesAssembly = null;
    public static Assembly GetRulesAssembly()
    {
        if (rulesAssembly == null)
        {
            rulesAssembly = Assembly.Load("Rules");
        }
        return rulesAssembly;
    }
    /// <summary>
    /// GetManifestResourceStream returns null for an unknown name, and that case becomes a
    /// FileNotFoundException that names the resource. The caller owns the returned stream and must
    /// dispose it.
    /// </summary>
    public static Stream GetResourceStream(string resourceName)
    {
        Stream stream = GetRulesAssembly().GetManifestResourceStream(resourceName);
        if (stream == null)
        {
            string msg = String.Format("Resource not found: {0}", resourceName);
            throw new FileNotFoundException(msg);
        }
        return stream;
    }
}


/// <summary>
/// An immutable record with its four values fixed at construction.
/// </summary>
internal class FileStamp
{
    private string agencyID;
    private string paymentPeriod;
    private string jurisdictionID;
    private DateTime effectiveDate;

    public DateTime GetEffectiveDate()
    {
        return effectiveDate;
    }
    public string GetAgencyId()
    {
        return agencyID;
    }
    /// <summary>
    /// Returns the payment period string under the name "label".
    /// </summary>
    public string GetLabel()
    {
        return paymentPeriod;
    }
    /// <summary>
    /// Returns the jurisdiction ID under the name "value".
    /// </summary>
    public string GetValue()
    {
        return jurisdictionID;
    }

    public FileStamp(string AgencyID, string PaymentPeriod, string JurisdictionId, DateTime EffectiveDate)
    {
        agencyID = AgencyID;
        paymentPeriod = PaymentPeriod;
        jurisdictionID = JurisdictionId;
        effectiveDate = EffectiveDate;
    }
    /// <summary>
    /// Four labeled lines separated by newlines with no trailing newline; the effective date uses
    /// the current culture's short date form.
    /// </summary>
    public override string ToString()
    {
        StringBuilder sb = new StringBuilder();
        sb.Append("Agency ID:" + agencyID);
        sb.Append(Environment.NewLine);
        sb.Append("Payment Period:" + paymentPeriod);
        sb.Append(Environment.NewLine);
        sb.Append("Jurisdiction ID:" + jurisdictionID);
        sb.Append(Environment.NewLine);
        sb.Append("Effective Date:" + effectiveDate.ToShortDateString());
        return sb.ToString();
    }
}

/// <summary>
/// The getters are explicit interface implementations, so they are readable only through
/// ICredentialData, while the public setters are used to fill the object in.
/// </summary>
internal class CredentialData : ICredentialData
{
    ICredentialFormFooter footer;
    ICredentialFormLogin login;
    ICredentialFormHeader header;


    bool isValid;
    /// <summary>
    /// Starts as string.Empty, so WindowTitle is never null before SetWindowTitle is called;
    /// header, login and footer start null and isValid starts false.
    /// </summary>
    string windowTitle = string.Empty;

    string ICredentialData.WindowTitle
    {
        get { return windowTitle; }
    }
    public void SetWindowTitle(string value)
    {
        windowTitle = value;
    }
    bool ICredentialData.IsValid
    {
        get { return isValid; }
    }
    public void SetIsValid(bool value)
    {
        isValid = value;
    }
    ICredentialFormHeader ICredentialData.Header
    {
        get { return header; }
    }
    public void SetHeader(ICredentialFormHeader value)
    {
        header = value;
    }
    ICredentialFormLogin ICredentialData.Login
    {
        get { return login; }
    }
    public void SetLogin(ICredentialFormLogin value)
    {
        login = value;
    }
    ICredentialFormFooter ICredentialData.Footer
    {
        get { return footer; }
    }
    public void SetFooter(ICredentialFormFooter value)
    {
        footer = value;
    }
}
