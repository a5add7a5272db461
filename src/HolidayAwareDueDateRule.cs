/*
 * When the request's payment frequency asks for holiday allowance, pushes a payment period's due
 * date one workday later for each weekday holiday between its start and original due date. It then
 * always passes the period on to the next rule in the chain.
 */
using System;
using System.Collections;
using Intuit.Payroll.Rules.Api;
using Intuit.Payroll.Rules.Util;

class HolidayAwareDueDateRule : PaymentPeriodRuleBase
{

    public HolidayAwareDueDateRule(PaymentPeriodRuleBase payTmplt)
    {
        nextRule = payTmplt;
    }

    #region Public methods

    public override void Apply(IPaymentPeriodRequest req, ref PaymentPeriod pp)
    {
        IList holidays;
        DateTime start;
        DateTime end;
        TimeSpan period;
        int counter;

        IRulesPaymentTemplate template;
        IPaymentFrequency frequency;


        template = PaymentPeriodRuleBase.GetRulesPaymentTemplate(req.PaymentTemplateId);

        frequency = template.GetPaymentFrequency(req.FrequencyId);

        if (frequency.AddHolidayAllowanceToDueDate == true)
        {

            holidays = PaymentPeriodRuleBase.GetRulesList(template.HolidayGroupID);

            start = pp.GetStartDate();

            end = pp.GetDueDate();

            period = end.Subtract(start);

            counter = 0;

            // The loop length comes from the original gap, so days added by the extension are
            // never checked. Each weekday holiday from start plus one through start plus
            // period.Days adds one workday.
            while (counter < period.Days)
            {
                start = start.AddDays(1);

                if (BusinessDayCalendar.IsHoliday(start, holidays) &&
                    BusinessDayCalendar.IsWeekday(start))
                {
                    pp.SetDueDate(BusinessDayCalendar.AddWorkdays(pp.GetDueDate(), 1));
                } // End if

                counter++;

            } // End while

        } // End if

        this.ApplyNext(req, ref pp);
    }
    #endregion
}
