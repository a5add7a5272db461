/*
 * Rule in the payment period chain that keeps the due date's calendar day but replaces its time of
 * day with the payment time from the accrual settings, then passes the period to ApplyNext. The
 * settings are fetched once, when the rule is constructed, and construction fails with
 * ArgumentNullException if the store returns none.
 */
using System;

using Intuit.Payroll.Rules.Api;

// Sets the time of day of the payment date from the accrual settings
class PaymentTimeAdjuster : PaymentPeriodRuleBase
{
    private AccrualSettings accrualSettings;

    public PaymentTimeAdjuster()
    {
        Initialize();
    }

    public PaymentTimeAdjuster(PaymentPeriodRuleBase next) : this()
    {
        nextRule = next;
    }

    private void Initialize()
    {
        AccrualSettings settings = RulesHost.GetInstance().GetRulesStoreProvider().GetRulesStore();
        if (settings == null)
        {
            throw new ArgumentNullException(Module.Decode("", 13));
        }
        accrualSettings = settings;
    }

    public override void Apply(IPaymentPeriodRequest request, ref PaymentPeriod period)
    {
        DateTime paymentDate = period.GetDueDate();
        // Milliseconds are dropped: a due time of 00:00:00.500 with a payment time of 17:30:00
        // becomes 17:30:00 on the same day.
        DateTime adjusted = new DateTime(paymentDate.Year, paymentDate.Month, paymentDate.Day,
            accrualSettings.GetPaymentTime().Hour,
            accrualSettings.GetPaymentTime().Minute,
            accrualSettings.GetPaymentTime().Second);
        period.SetDueDate(adjusted);
        ApplyNext(request, ref period);
    }
}
