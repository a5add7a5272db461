using System;
using Intuit.Payroll.Rules.Api;

internal partial class SubmitMethod
{
    public DateTime GetToday()
    {
        return ((ISubmitMethod)this).Today;
    }

    /// <summary>
    /// The settlement services look the holiday group up through this payment template.
    /// </summary>
    public string GetHolidayGroupId()
    {
        return this.m_PaymentTemplateID;
    }
}
