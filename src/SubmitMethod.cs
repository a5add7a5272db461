using System;
using System.Runtime.InteropServices;
using Intuit.Payroll.Rules.Api;
using Intuit.Payroll.Rules.Util;

[ClassInterface(ClassInterfaceType.None)]
internal partial class SubmitMethod : ISubmitMethod4
{
    #region Internal members

    private string m_SubmitMethodType = string.Empty;
    private string m_Description = string.Empty;
    private string m_PaymentTemplateID = string.Empty;
    private string m_DefaultPaymentReasonCode = string.Empty;
    private bool m_IsObsolete;
    private bool m_IsValid;
    private string m_enrollmentGroupID = string.Empty;
    private DateTime m_TimeDue;
    private int m_SendByOffset;
    private bool m_IsNegativeLineItem;
    private string m_SettlementDescription = string.Empty;
    private DateTime m_TodaySetOn = DateTime.MinValue;
    private DateTime m_Today;
    private LineItemOptions m_SettlementCutOff = new LineItemOptions();
    private ReleaseStatus m_ReleaseStatus = ReleaseStatus.Obsolete;
    private bool m_InterestInclusion;
    private bool m_PenaltyInclusion;
    private bool m_SupportsSettlementDate = true;

    #endregion

    #region ISubmitMethod members

    /// <summary>
    /// Read/Write property: Allows the 'Today' date
    /// to be set into the object
    /// </summary>
    DateTime ISubmitMethod.Today
    {
        set
        {
            this.m_Today = value;
            this.m_TodaySetOn = DateTime.Today;
        }
        get
        {
            if ((this.m_TodaySetOn == DateTime.Today))
            {
                return this.m_Today;
            }

            return DateTime.Today;
        }
    }

    /// <summary>
    /// Read-only property: Returns the SubmitMethodType of the object
    /// </summary>
    string ISubmitMethod.SubmitMethodType
    {
        get { return this.m_SubmitMethodType; }
    }

    /// <summary>
    /// Use with care since it overwrites data.  <para/>
    /// Sets the SubmitMethodType of the object
    /// </summary>
    public void 
    SetSubmitMethodType(string value)
    {
        this.m_SubmitMethodType = value;
    }

    /// <summary>
    /// Read-only property: Determines if object is Obsolete
    /// </summary>
    bool ISubmitMethod.IsObsolete
    {
        get { return this.m_IsObsolete; }
    }

    /// <summary>
    /// Use with care since it overwrites data.  <para/>
    /// Sets the "Is Obsolete" flag of the object
    /// </summary>
    public void SetIsObsolete(bool value)
    {
        this.m_IsObsolete = value;
    }

    /// <summary>
    /// Read-only property: Determines if object is Valid
    /// </summary>
    bool ISubmitMethod.IsValid
    {
        get { return this.m_IsValid; }
    }

    /// <summary>
    /// Use with care since it overwrites data.  <para/>
    /// Sets the "Is Valid" flag of the object
    /// </summary>
    public void SetIsValid(bool value)
    {
        this.m_IsValid = value;
    }

    /// <summary>
    /// Read-only property: Returns the Description of the object
    /// </summary>
    string ISubmitMethod.Description
    {
        get { return this.m_Description; }
    }

    /// <summary>
    /// Use with care since it overwrites data.  <para/>
    /// Sets the Description of the object
    /// </summary>
    public void SetDescription(string value)
    {
        this.m_Description = value;
    }

    /// <summary>
    /// Read-only property: Returns The ID for the EnrollmentGroup for this
    ///     submit method object
    /// </summary>
    string ISubmitMethod.EnrollmentGroupID
    {
        get { return this.m_enrollmentGroupID; }
    }

    /// <summary>
    /// Use with care since it overwrites data.  <para/>
    /// Sets the EnrollmentGroupID of the object
    /// </summary>
    public void SetEnrollmentGroupId(string value)
    {
        this.m_enrollmentGroupID = value;
    }

    /// <summary>
    /// Read-only property: Returns The ID for the 
    ///     PaymentTemplate for this submit method object
    /// </summary>
    string ISubmitMethod.PaymentTemplateID
    {
        get { return this.m_PaymentTemplateID; }
    }

    /// <summary>
    /// Use with care since it overwrites data.  <para/>
    /// Sets the Payment Template ID of the object
    /// </summary>
    public void SetPaymentTemplateId(string value)
    {
        this.m_PaymentTemplateID = value;
    }

    /// <summary>
    /// Read-only property: Returns the time due, no date
    /// </summary>
    DateTime ISubmitMethod.TimeDue
    {
        get { return this.m_TimeDue; }
    }

    /// <summary>
    /// Use with care since it overwrites data.  <para/>
    /// Sets the time due, (NOTE: No correspoding date)
    /// </summary>
    public void SetTimeDue(DateTime value)
    {
        this.m_TimeDue = value;
    }

    /// <summary>
    /// Read-only property: Returns the number of days to offset
    ///     the payment date to the settlement date
    /// </summary>
    int ISubmitMethod.SendByOffset
    {
        get { return this.m_SendByOffset; }
    }

    /// <summary>
    /// Use with care since it overwrites data.  <para/>
    /// Sets the number of days to offset the payment date to the 
    ///     settlement date
    /// </summary>
    public void SetSendByOffset(int value)
    {
        this.m_SendByOffset = value;
    }

    /// <summary>
    /// Read-only property: If negative line items are allowed
    ///     from this submit method
    /// </summary>
    bool ISubmitMethod.IsNegativeLineItemAllowed
    {
        get { return this.m_IsNegativeLineItem; }
    }

    /// <summary>
    /// Use with care since it overwrites data.  <para/>
    /// Sets if negative line items are allowed
    /// </summary>
    public void SetIsNegativeLineItemAllowed(bool value)
    {
        this.m_IsNegativeLineItem = value;
    }

    /// <summary>
    /// Read-only property: Returns the Default Reason Code for
    ///     this Submit Method
    /// </summary>
    string ISubmitMethod.DefaultPaymentReasonCode
    {
        get { return this.m_DefaultPaymentReasonCode; }
    }

    /// <summary>
    /// Use with care since it overwrites data.  <para/>
    /// Sets the default Payment Reason Code for this submit
    ///     method.  This value must be found in the active payment reason
    ///     codes
    /// </summary>
    public void SetDefaultPaymentReasonCode(string value)
    {
        this.m_DefaultPaymentReasonCode = value;
    }

    string ISubmitMethod.SettlementDescription
    {
        get
        {
            return this.FormatSettlementDescription(this.m_SettlementDescription);
        }
    }

    public void SetSettlementDescriptionText(string value)
    {
        this.m_SettlementDescription = value;
    }

    public IRulesList GetActivePaymentReasonCodeList()
    {
        RulesHost handler = RulesHost.GetInstance();

        return handler.GetPaymentReasonProvider().GetActivePaymentReasonCodeList(this.m_PaymentTemplateID,
            this.m_SubmitMethodType);
    }

    public IPaymentReason 
    GetPaymentReason(string paymentReasonCode)
    {
        RulesHost handler = RulesHost.GetInstance();
        return handler.GetPaymentReasonProvider().GetPaymentReason(m_PaymentTemplateID,
            m_SubmitMethodType, paymentReasonCode);
    }

    public virtual IRulesList GetTaxIDToAllowNegativesList()
    {
        RulesHost handler = RulesHost.GetInstance();

        return handler.GetRulesListLoader().GetTaxIDToAllowNegativesList(m_PaymentTemplateID,
            m_SubmitMethodType);
    }

    public bool ValidateSettlementDate(DateTime aSettlementDate)
    {
        return SettlementDateService.GetInstance().IsDateInRange(aSettlementDate,
            this.GetToday(), this.GetHolidayGroupId(), this.m_SettlementCutOff);
    }

    public DateTime GetDefaultSettlementDate()
    {
        return SettlementDateService.GetInstance().GetEarliestDate(this.GetToday(),
            this.GetHolidayGroupId(), this.m_SettlementCutOff);
    }

    ReleaseStatus ISubmitMethod.ReleaseStatus
    {
        get { return this.m_ReleaseStatus; }
    }

    public void SetReleaseStatus(ReleaseStatus value)
    {
        this.m_ReleaseStatus = value;
    }

    public bool ValidSettlementDateExists()
    {
        return SettlementDateService.GetInstance().IsPayableDate(
            this.GetToday(),
            this.GetHolidayGroupId(),
            this.m_SettlementCutOff);
    }

    /// <summary>
    /// Returns the object for the 
    ///     settlement cut off
    /// </summary>
    public LineItemOptions
    GetSettlementCutOff()
    {
        return this.m_SettlementCutOff;
    }
    #endregion

    #region Utility Methods

    private string FormatSettlementDescription(string settlementDescription)
    {
        return SettlementDateService.GetInstance().FormatPayDateMessage(settlementDescription, this.GetToday(),
            this.GetHolidayGroupId(), this.m_SettlementCutOff);
    }
    #endregion

    #region ISubmitMethod3 Members

    bool Intuit.Payroll.Rules.Api.ISubmitMethod3.CanIncludePenalties
    {
        get { return this.m_PenaltyInclusion; }
    }

    public void SetCanIncludePenalties(bool value)
    {
        this.m_PenaltyInclusion = value;
    }

    bool Intuit.Payroll.Rules.Api.ISubmitMethod3.CanIncludeInterest
    {
        get { return this.m_InterestInclusion; }
    }

    public void SetCanIncludeInterest(bool value)
    {
        this.m_InterestInclusion = value;
    }
    #endregion

    #region ISubmitMethod4 Members

    bool ISubmitMethod4.SupportsSettlementDate
    {
        get { return this.m_SupportsSettlementDate; }
    }

    public void SetSupportsSettlementDate(bool value)
    {
        this.m_SupportsSettlementDate = value;
    }
    #endregion
}
