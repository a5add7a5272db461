/*
 * Adjusts payment periods through a chain of rules. Each rule changes the period it receives by
 * reference and then passes it to its successor, and the chain ends at the first rule with a null
 * successor. The base class also provides static lookups of rolling rules, payment templates and
 * holiday lists from the RulesHost singleton.
 */
using System.Collections;
using System.Globalization;

using Intuit.Payroll.Rules.Impl;
using Intuit.Payroll.Rules.Util;
using Intuit.Payroll.Rules.Api;

internal abstract class PaymentPeriodRuleBase
{
    protected PaymentPeriodRuleBase nextRule = null;

    #region Rule Chain Management Methods

    public abstract void Apply(IPaymentPeriodRequest paymentPeriodRequest, ref PaymentPeriod paymentPeriod);

    protected void ApplyNext(IPaymentPeriodRequest paymentPeriodRequest, ref PaymentPeriod paymentPeriod)
    {
        if (nextRule != null)
        {
            nextRule.Apply(paymentPeriodRequest, ref paymentPeriod);
        }
    }
    #endregion

    #region Helper Methods

    protected static RollingRule GetTemplateFor(IPaymentPeriodRequest paymentPeriodRequest)
    {
        return RulesHost.GetInstance().GetRulesListFilter().LoadRollingRule(paymentPeriodRequest.PaymentTemplateId);
    }

    protected static IRulesPaymentTemplate GetRulesPaymentTemplate(string paymentTemplateId)
    {
        return RulesHost.GetInstance().GetRulesListFilter().GetPaymentTemplate(paymentTemplateId);
    }

    protected static IList GetRulesList(string holidayGroupId)
    {
        return RulesHost.GetInstance().GetListLookup().GetHolidayList(holidayGroupId);
    }

    /// <summary>
    /// Looks up the template first and then reads its HolidayGroupID, so the holiday list is
    /// whichever group that template names.
    /// </summary>
    protected static IList GetHolidayGroupList(string paymentTemplateId)
    {
        return GetRulesList(GetRulesPaymentTemplate(paymentTemplateId).HolidayGroupID);
    }
    #endregion


    protected static GregorianCalendar calendar = new GregorianCalendar();
}

internal class PaymentTemplateRule : PaymentPeriodRuleBase
{
    public PaymentTemplateRule(PaymentPeriodRuleBase successor) : base()
    {
        nextRule = successor;
    }

    /// <summary>
    /// Rolls the due date only when it falls on a weekend, using the template's rolling rule. The
    /// next rule then runs on the possibly changed period, so later rules see the rolled date.
    /// </summary>
    override public void Apply(IPaymentPeriodRequest paymentPeriodRequest, ref PaymentPeriod paymentPeriod)
    {
        RollingRule template = GetTemplateFor(paymentPeriodRequest);

        if (BusinessDayCalendar.IsWeekend(paymentPeriod.GetDueDate()))
        {
            paymentPeriod.SetDueDate(BusinessDayCalendar.RollDate(paymentPeriod.GetDueDate(), template));
        }

        this.ApplyNext(paymentPeriodRequest, ref paymentPeriod);
    }
}
