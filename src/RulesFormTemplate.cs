/*
 * Describes one rules form template. Identifiers, names and flags are filled through Set methods
 * and read through explicit IRulesFormTemplate and IRulesFormTemplate2 properties. Related objects
 * are fetched from the RulesHost instance on demand: form info is looked up once by tax form id
 * and cached, while filing frequency, submit methods, law ids, the template group and active
 * submit method ids are queried on every call. FormTemplateID is the only interface property with
 * a setter.
 */
using System.Runtime.InteropServices;
using Intuit.Payroll.Rules.Api;
using Intuit.Payroll.Rules.Util;

[ClassInterface(ClassInterfaceType.None)]
internal partial class RulesFormTemplate : IRulesFormTemplate2
{
    #region Internal members

    /// <summary>
    /// Shared by the FormID and TaxFormId properties, and used as the key for the form info lookup.
    /// </summary>
    private string m_TaxFormID = string.Empty;                             
    private string m_DefaultSubmitMethodID = string.Empty;                 
    private string m_RulesFormTemplateGroupID = string.Empty;              
    private bool m_IsRequired;                                                    
    private string m_Description = string.Empty;                           
    private string m_Name = string.Empty;                                  
    /// <summary>
    /// Key for the submit method and law id lookups.
    /// </summary>
    private string m_FormTemplateID = string.Empty;                        
    private string m_AgencyID = string.Empty;
    private bool m_IsObsolete;
    /// <summary>
    /// Null until FormInfo is first read.
    /// </summary>
    private IFormInfo m_FormInfo;
    private string m_PaymentSubmittedWith = string.Empty;
    private bool m_MustSubmitWithPayment;
    #endregion

    #region IRulesFormTemplate Members

    string IRulesFormTemplate.FormTemplateID
    {
        get { return this.m_FormTemplateID; }
        // GetSubmitMethod and GetLawIDList both read this value at call time, so setting it
        // changes what they return.
        set { this.m_FormTemplateID = value; }
    }

    public void SetAgencyId(string value)
    {
        this.m_AgencyID = value;
    }

    string IRulesFormTemplate.AgencyID
    {
        get { return this.m_AgencyID; }
    }

    public void SetFormId(string value)
    {
        this.m_TaxFormID = value;
    }

    string IRulesFormTemplate.FormID
    {
        get { return this.m_TaxFormID; }
    }

    public void SetIsObsolete(bool value)
    {
        this.m_IsObsolete = value;
    }

    bool IRulesFormTemplate.IsObsolete
    {
        get { return this.m_IsObsolete; }
    }

    public void SetName(string value)
    {
        this.m_Name = value;
    }

    string IRulesFormTemplate.Name
    {
        get { return this.m_Name; }
    }

    public void SetDescription(string value)
    {
        this.m_Description = value;
    }

    string IRulesFormTemplate.Description
    {
        get { return this.m_Description; }
    }

    public void SetIsRequired(bool value)
    {
        this.m_IsRequired = value;
    }

    bool IRulesFormTemplate.IsRequired
    {
        get { return this.m_IsRequired; }
    }

    string IRulesFormTemplate.RulesFormTemplateGroupID
    {
        get 
        { 
            return this.m_RulesFormTemplateGroupID;
        }
    }

    public void SetRulesFormTemplateGroupId(string value)
    {
        this.m_RulesFormTemplateGroupID = value;
    }

    IFormInfo IRulesFormTemplate.FormInfo
    {
        get
        {
            // Looked up only once; calling SetFormId afterwards does not refresh the cached
            // result.
            if (this.m_FormInfo == null)
            {
                RulesHost handler = RulesHost.GetInstance();
                this.m_FormInfo = handler.GetFormInfoProvider().GetFormInfo(this.m_TaxFormID);

            }
            return this.m_FormInfo;
        }
    }

    IFormFilingFrequency IRulesFormTemplate.FormFilingFrequency
    {
        get
        {
            RulesHost handler = RulesHost.GetInstance();

            // Not cached: each read asks the host again, keyed by GetRulesFormTemplateGroupId.
            return handler.GetFormFilingFrequencyProvider().GetFormFilingFrequency(this.GetRulesFormTemplateGroupId());
         }
    }

    string IRulesFormTemplate.DefaultSubmitMethodID
    {
        get { return this.m_DefaultSubmitMethodID; }
    }

    public void SetDefaultSubmitMethodId(string value)
    {
        this.m_DefaultSubmitMethodID = value;
    }

    public virtual IFormSubmitMethod GetSubmitMethod(string aFormSubmitMethodID)
    {
        RulesHost handler = RulesHost.GetInstance();

        // The submit method is resolved from this template's id together with the requested method
        // id.
        return handler.GetFormSubmitMethodProvider().GetFormSubmitMethod(m_FormTemplateID, aFormSubmitMethodID);
    }

    public IRulesList GetLawIDList()
    {
        RulesHost handler = RulesHost.GetInstance();
        return handler.GetRulesListReducer().GetLawIDList(m_FormTemplateID);
    }

    public IFormTemplateGroup GetFormTemplateGroup()
    {
        RulesHost handler = RulesHost.GetInstance();
        // Looked up by agency id rather than by the template group id.
        return handler.GetFormTemplateGroupProvider().GetFormTemplateGroup(this.GetAgencyId());

    }

    public IRulesList GetActiveSubmitMethodIDList()
    {
        RulesHost handler = RulesHost.GetInstance();

        // Uses the same group key as FormFilingFrequency, passed to the list reducer.
        return handler.GetRulesListReducer().GetActiveSubmitMethodIDList(this.GetRulesFormTemplateGroupId());
    }

    #endregion

    #region IRulesFormTemplate2 Members

    bool IRulesFormTemplate2.MustSubmitWithPayment
    {
        get { return this.m_MustSubmitWithPayment; }
    }

    public void SetMustSubmitWithPayment(bool value)
    {
        this.m_MustSubmitWithPayment = value;
    }

    string Intuit.Payroll.Rules.Api.IRulesFormTemplate2.PaymentSubmittedWith
    {
        get { return this.m_PaymentSubmittedWith; }
    }

    public void SetPaymentSubmittedWith(string value)
    {
        this.m_PaymentSubmittedWith = value;
    }

    string IRulesFormTemplate2.TaxFormId
    {
        get 
        {
            // Returns the same field as IRulesFormTemplate.FormID, so SetFormId changes both.
            return this.m_TaxFormID;
        }
    }
    #endregion
}
