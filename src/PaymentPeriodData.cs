/*
 * Carries the two date sets of a payment period, preferred and rules-based, each with a due date,
 * a period begin and end, and a display string, plus the request type. Values arrive through the
 * Set methods or through the Usd_ and Rls_ read-write properties, which are two paths onto the
 * same fields. Consumers read them through the explicit IPaymentPeriod2 view. Reading either UI
 * string through that view first runs FixupUIString, which builds any missing string from the
 * matching period dates.
 */
using System;
using System.Runtime.InteropServices;

using Intuit.Payroll.Rules.Api;


/// <summary>
/// No class interface is generated for COM, and deriving from MarshalByRefObject makes the object
/// pass by reference across application domain boundaries instead of being copied.
/// </summary>
[ClassInterface(ClassInterfaceType.None)]
internal class PaymentPeriodData : MarshalByRefObject, IPaymentPeriod2, ICloneable {
    private DateTime preferredDueDate;
    private DateTime preferredPeriodBegin;
    private DateTime preferredPeriodEnd;
    private DateTime rulesDueDate;
    private DateTime rulesPeriodBegin;
    private DateTime rulesPeriodEnd;
    private PaymentPeriodRequestType requestType;
    /// <summary>
    /// Both UI strings start as null, so until a setter gives them text, the first read through
    /// IPaymentPeriod2 builds them from the dates.
    /// </summary>
    private string preferredUIString = default;
    private string rulesUIString = default;

    DateTime IPaymentPeriod2.PreferredDueDate {
        get { return preferredDueDate; }
    }

    public void SetPreferredDueDate(DateTime value) {
        preferredDueDate = value;
    }

    DateTime IPaymentPeriod2.PreferredPeriodBegin {
        get { return preferredPeriodBegin; }
    }

    public void SetPreferredPeriodBegin(DateTime value) {
        preferredPeriodBegin = value;
    }

    DateTime IPaymentPeriod2.PreferredPeriodEnd {
        get { return preferredPeriodEnd; }
    }

    public void SetPreferredPeriodEnd(DateTime value) {
        preferredPeriodEnd = value;
    }

    DateTime IPaymentPeriod2.RulesDueDate {
        get { return rulesDueDate; }
    }

    public void SetRulesDueDate(DateTime value) {
        rulesDueDate = value;
    }

    DateTime IPaymentPeriod2.RulesPeriodBegin {
        get { return rulesPeriodBegin; }
    }

    public void SetRulesPeriodBegin(DateTime value) {
        rulesPeriodBegin = value;
    }

    DateTime IPaymentPeriod2.RulesPeriodEnd {
        get { return rulesPeriodEnd; }
    }

    public void SetRulesPeriodEnd(DateTime value) {
        rulesPeriodEnd = value;
    }

    PaymentPeriodRequestType IPaymentPeriod2.RequestType {
        get { return requestType; }
    }

    public void SetRequestType(PaymentPeriodRequestType value) {
        requestType = value;
    }

    string IPaymentPeriod2.PreferredUIString {
        get {
            FixupUIString();
            return preferredUIString;
        }
    }

    public void SetPreferredUIString(string value) {
        preferredUIString = value;
    }

    string IPaymentPeriod2.RulesUIString {
        get {
            FixupUIString();
            return rulesUIString;
        }
    }

    public void SetRulesUIString(string value) {
        rulesUIString = value;
    }

    /// <summary>
    /// Fills each UI string only when it is null or empty, by formatting the begin and end dates
    /// with the same decoded format and joining the two texts. A string that is already present is
    /// kept, so after the first fill it no longer follows later date changes unless it is set back
    /// to null or empty through a setter.
    /// </summary>
    public void FixupUIString() {
        int num = 12;
        if (preferredUIString == null || preferredUIString.Length == 0) {
            string preferredBeginText = preferredPeriodBegin.ToString(Module.Decode("", num));
            string preferredEndText = preferredPeriodEnd.ToString(Module.Decode("", num));
            preferredUIString = preferredBeginText + preferredEndText;
        }
        if (rulesUIString == null || rulesUIString.Length == 0) {
            string rulesBeginText = rulesPeriodBegin.ToString(Module.Decode("", num));
            string rulesEndText = rulesPeriodEnd.ToString(Module.Decode("", num));
            rulesUIString = rulesBeginText + rulesEndText;
        }
    }

    // The preferred (user defined) and rules-based values under the names that PaymentPeriodFactory uses.
    public DateTime Usd_PS_DateDue { get { return preferredDueDate; } set { preferredDueDate = value; } }
    public DateTime Usd_PS_FromAccrualDate { get { return preferredPeriodBegin; } set { preferredPeriodBegin = value; } }
    public DateTime Usd_PS_ToAccrualDate { get { return preferredPeriodEnd; } set { preferredPeriodEnd = value; } }
    /// <summary>
    /// Unlike the IPaymentPeriod2 getter, this property returns the stored preferred string without
    /// running FixupUIString, so it can still be null.
    /// </summary>
    public string Usd_PS_UIString { get { return preferredUIString; } set { preferredUIString = value; } }
    public DateTime Rls_PS_DateDue { get { return rulesDueDate; } set { rulesDueDate = value; } }
    public DateTime Rls_PS_FromAccrualDate { get { return rulesPeriodBegin; } set { rulesPeriodBegin = value; } }
    public DateTime Rls_PS_ToAccrualDate { get { return rulesPeriodEnd; } set { rulesPeriodEnd = value; } }
    public string Rls_PS_UIString { get { return rulesUIString; } set { rulesUIString = value; } }
    public PaymentPeriodRequestType PaymentPeriodRequestType { get { return requestType; } set { requestType = value; } }

    /// <summary>
    /// MemberwiseClone gives a shallow copy. Every field is a DateTime, an enum or an immutable
    /// string, so the clone shares no mutable state with the original.
    /// </summary>
    public object Clone() {
        return base.MemberwiseClone();
    }
}
