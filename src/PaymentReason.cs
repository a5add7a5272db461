/*
 * Carries one payment reason's code, description and flags for callers of IPaymentReason. Values
 * are written through the public Set methods and read only through the explicitly implemented
 * interface properties, so a caller holding the class type must cast to IPaymentReason to read
 * them.
 */
using System.Runtime.InteropServices;
using Intuit.Payroll.Rules.Api;

/// <summary>
/// ClassInterfaceType.None generates no class interface for COM, so COM clients see the object only
/// through its interfaces.
/// </summary>
[ClassInterface(ClassInterfaceType.None)]
internal class PaymentReason : IPaymentReason
{
    #region Internal members

    /// <summary>
    /// Strings start empty and every flag starts false until its matching setter runs.
    /// </summary>
    private string m_PaymentReasonCode = string.Empty;
    private string m_Description = string.Empty;
    private bool m_IsObsolete;
    private bool m_IsValid;
    private bool m_IsTaxItemAllowed;
    private bool m_IsPenaltyAllowed;
    private bool m_IsInterestAllowed;
    private bool m_IsOtherExpenseAllowed;

    #endregion

    #region Constructor

    /// <summary>
    /// Leaves every field at the defaults above; each setter overwrites its value without
    /// validation.
    /// </summary>
    public PaymentReason() 
    { 
    }
    #endregion

    #region IPaymentReason Members

    string IPaymentReason.PaymentReasonCode
    {
        get { return m_PaymentReasonCode; }
    }

    public void SetPaymentReasonCode(string value)
    {
        this.m_PaymentReasonCode = value;
    }

    bool IPaymentReason.IsObsolete
    {
        get { return this.m_IsObsolete; }
    }

    public void SetIsObsolete(bool value)
    {
        this.m_IsObsolete = value;
    }

    bool IPaymentReason.IsValid
    {
        get { return this.m_IsValid; }
    }

    public void SetIsValid(bool value)
    {
        this.m_IsValid = value;
    }

    string IPaymentReason.Description
    {
        get { return this.m_Description; }
    }

    public void SetDescription(string value)
    {
        this.m_Description = value;
    }

    bool IPaymentReason.IsTaxItemAllowed
    {
        get { return this.m_IsTaxItemAllowed; }
    }

    public void SetIsTaxItemAllowed(bool value)
    {
        this.m_IsTaxItemAllowed = value;
    }

    bool IPaymentReason.IsPenaltyAllowed
    {
        get { return this.m_IsPenaltyAllowed; }
    }

    public void SetIsPenaltyAllowed(bool value)
    {
        this.m_IsPenaltyAllowed = value;
    }

    bool IPaymentReason.IsInterestAllowed
    {
        get { return this.m_IsInterestAllowed; }
    }

    public void SetIsInterestAllowed(bool value)
    {
        this.m_IsInterestAllowed = value;
    }

    bool IPaymentReason.IsOtherExpenseAllowed
    {
        get { return this.m_IsOtherExpenseAllowed; }
    }

    public void SetIsOtherExpenseAllowed(bool value)
    {
        this.m_IsOtherExpenseAllowed = value;
    }
    #endregion
}
