/*
 * Represents one payment template whose descriptive fields and flags are filled through the public
 * Set methods and read through the explicit IRulesPaymentTemplate, IRulesPaymentTemplate2 and
 * IRulesPaymentTemplate3 properties. The lookup methods hold no data of their own. Each passes the
 * stored template id to a service taken from the RulesHost singleton and returns that service's
 * result, so the id should be set before any lookup. GetPaymentPeriod instead hands the request to
 * PaymentPeriodFactory after stamping it with the value from GetPaymentTemplateId.
 */
using System;
using System.Runtime.InteropServices;

using Intuit.Payroll.Rules.Api;
using Intuit.Payroll.Rules.Util;

[ClassInterface(ClassInterfaceType.None)]
internal partial class PaymentTemplateData : IRulesPaymentTemplate3 {
    private bool isObsolete;
    private bool isValid;
    private bool isFrequencyOverrideAllowed;
    private bool mustSubmitWithForm;
    private bool paymentMaySpanReconciliationPeriods;
    /// <summary>
    /// Unlike the other properties, the template id has an interface setter as well as a getter. It
    /// is also the key that the rules lookups below pass on.
    /// </summary>
    string IRulesPaymentTemplate.PaymentTemplateID {
        get {
            return paymentTemplateId;
        }
        set {
            paymentTemplateId = value;
        }
    }

    string paymentTemplateId = string.Empty;

    bool IRulesPaymentTemplate.IsObsolete {
        get {
            return isObsolete;
        }
    }

    public void SetIsObsolete(bool value) {
        isObsolete = value;
    }

    bool IRulesPaymentTemplate.IsValid {
        get {
            return isValid;
        }
    }

    public void SetIsValid(bool value) {
        isValid = value;
    }

    bool IRulesPaymentTemplate.IsFrequencyOverrideAllowed {
        get {
            return isFrequencyOverrideAllowed;
        }
    }

    public void SetIsFrequencyOverrideAllowed(bool value) {
        isFrequencyOverrideAllowed = value;
    }

    string IRulesPaymentTemplate.Description {
        get {
            return description;
        }
    }

    string description = string.Empty;

    public void SetDescription(string value) {
        description = value;
    }

    string IRulesPaymentTemplate.LongDescription {
        get {
            return longDescription;
        }
    }

    string longDescription = string.Empty;

    public void SetLongDescription(string value) {
        longDescription = value;
    }

    string IRulesPaymentTemplate.AgencyID {
        get {
            return agencyId;
        }
    }

    string agencyId = string.Empty;

    public void SetAgencyId(string value) {
        agencyId = value;
    }

    string IRulesPaymentTemplate.DefaultPaymentFrequencyID {
        get {
            return defaultPaymentFrequencyId;
        }
    }

    string defaultPaymentFrequencyId = string.Empty;

    public void SetDefaultPaymentFrequencyId(string value) {
        defaultPaymentFrequencyId = value;
    }

    string IRulesPaymentTemplate.DefaultSubmitMethodID {
        get {
            return defaultSubmitMethodId;
        }
    }

    string defaultSubmitMethodId = string.Empty;

    public void SetDefaultSubmitMethodId(string value) {
        defaultSubmitMethodId = value;
    }

    string IRulesPaymentTemplate.HolidayGroupID {
        get {
            return holidayGroupId;
        }
    }

    string holidayGroupId = string.Empty;

    public void SetHolidayGroupId(string value) {
        holidayGroupId = value;
    }

    bool Intuit.Payroll.Rules.Api.IRulesPaymentTemplate2.MustSubmitWithForm {
        get {
            return mustSubmitWithForm;
        }
    }

    public void SetMustSubmitWithForm(bool value) {
        mustSubmitWithForm = value;
    }

    string Intuit.Payroll.Rules.Api.IRulesPaymentTemplate2.FormSubmittedWith {
        get {
            return formSubmittedWith;
        }
    }

    string formSubmittedWith = string.Empty;

    public void SetFormSubmittedWith(string value) {
        formSubmittedWith = value;
    }

    string Intuit.Payroll.Rules.Api.IRulesPaymentTemplate3.ReconciliationFrequency {
        get {
            return reconciliationFrequency;
        }
    }

    string reconciliationFrequency = string.Empty;

    public void SetReconciliationFrequency(string value) {
        reconciliationFrequency = value;
    }

    bool Intuit.Payroll.Rules.Api.IRulesPaymentTemplate3.PaymentMaySpanReconciliationPeriods {
        get {
            return paymentMaySpanReconciliationPeriods;
        }
    }

    public void SetPaymentMaySpanReconciliationPeriods(bool value) {
        paymentMaySpanReconciliationPeriods = value;
    }

    /// <summary>
    /// Overwrites the caller's request PaymentTemplateId with GetPaymentTemplateId before asking
    /// the factory singleton for the period, so whatever template id the request carried is
    /// replaced. A null request throws ArgumentNullException with a decoded parameter name and
    /// message.
    /// </summary>
    public IPaymentPeriod GetPaymentPeriod(IPaymentPeriodRequest request) {
        if (request != null) {
            request.PaymentTemplateId = GetPaymentTemplateId();
            return PaymentPeriodFactory.GetInstance().CreatePaymentPeriod(request);
        }
        int num = 1;
        string paramName = Module.Decode("", num);
        string message = Module.Decode("", num);
        throw new ArgumentNullException(paramName, message);
    }

    /// <summary>
    /// Returns whatever the rules list filter yields for the stored template id; an unset id is
    /// passed on as an empty string.
    /// </summary>
    public IRulesList GetLawIDList() {
        return RulesHost.GetInstance().GetRulesListFilter().GetRulesList(paymentTemplateId);
    }

    public IRulesList GetActiveSubmitMethodIDList() {
        return RulesHost.GetInstance().GetRulesListLoader().GetActiveSubmitMethodIDList(paymentTemplateId);
    }

    public IRulesList GetActivePaymentFrequencyIDList() {
        return RulesHost.GetInstance().GetRulesListByNameProvider().GetActivePaymentFrequencyIDList(paymentTemplateId);
    }

    public IPaymentFrequency GetPaymentFrequency(string frequencyId) {
        return RulesHost.GetInstance().GetRulesListByNameProvider().GetPaymentFrequency(paymentTemplateId, frequencyId);
    }

    public ISubmitMethod GetSubmitMethod(string submitMethodId) {
        return RulesHost.GetInstance().GetRulesListLoader().GetSubmitMethod(paymentTemplateId, submitMethodId);
    }

    /// <summary>
    /// Copies the holiday entries for the group given by GetHolidayGroupId into a new RulesList,
    /// one by one in enumeration order. Each call therefore returns a fresh list object, though the
    /// entries in it are the same objects the lookup returned.
    /// </summary>
    public IRulesList GetHolidayList() {
        global::System.Collections.IList holidayListForGroup = RulesHost.GetInstance().GetListLookup().GetHolidayList(GetHolidayGroupId());
        RulesList rulesList = new RulesList();
        global::System.Collections.IEnumerator enumerator = holidayListForGroup.GetEnumerator();
        while (enumerator.MoveNext()) {
            rulesList.Add(enumerator.Current);
        }
        return rulesList;
    }

    /// <summary>
    /// The as cast yields null instead of throwing when the submit method found does not implement
    /// ISubmitMethod3, and also when GetSubmitMethod returns null.
    /// </summary>
    ISubmitMethod3 Intuit.Payroll.Rules.Api.IRulesPaymentTemplate2.GetSubmitMethod3(string submitMethodId) {
        return GetSubmitMethod(submitMethodId) as ISubmitMethod3;
    }
}
