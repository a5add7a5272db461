/*
 * Checks payment period date math: a due date rule that crosses a year end, a custom annual
 * schedule set on a leap day, and finding the period that holds an accrual date.
 */
using System;
using Intuit.Payroll.Rules.Api;
using Xunit;

public class PaymentPeriodDateTests
{
    [Fact]
    public void DueDateMonthsAfterTheEndFallInTheNextYear()
    {
        // Period from day 1 to day 31 of December 2027, due at the end of the second month after it.
        DateSummary period = RuleDispatcher.Dispatch(new FileStamp("1", "31", "PAYPERIOD+2", new DateTime(2027, 12, 15)));

        // The test expects days 1 and 31 to land in the stamp date's month, December 2027.
        // PAYPERIOD+2 then moves two months past the end, to February 2028, whose last day is the
        // 29th because 2028 is a leap year.
        Assert.Equal(new DateTime(2027, 12, 1), period.GetStartDate());
        Assert.Equal(new DateTime(2027, 12, 31), period.GetEndDate());
        Assert.Equal(new DateTime(2028, 2, 29), period.GetDueDate());
    }

    [Fact]
    public void CustomAnnualScheduleOnLeapDayFallsOnTheLastDayOfFebruary()
    {
        IPaymentPeriodRequest request = RulesObjectBroker.GetInstance().CreatePaymentPeriodRequest();
        request.UserFrequency = UserFrequencyType.CustomAnnual;
        request.UserScheduleDate = new DateTime(2024, 2, 29);
        PaymentPeriod period = new PaymentPeriod();
        period.SetDueDate(new DateTime(2027, 1, 31));

        // Apply writes the due date back through the ref parameter; the test expects the 2024 leap
        // day schedule to fall on February 28 in 2027, a year with no February 29.
        new PeriodScheduleCalculator(null).Apply(request, ref period);

        Assert.Equal(new DateTime(2027, 2, 28), period.GetDueDate());
    }

    private class PeriodLookup : AccrualPeriodProvider
    {
        /// <summary>
        /// This subclass exists only to call FindPeriodOnDate from AccrualPeriodProvider with a
        /// test's own periods.
        /// </summary>
        public PaymentPeriod Find(PaymentPeriod[] periods, DateTime accrualDate)
        {
            return FindPeriodOnDate(periods, accrualDate);
        }
    }

    private static PaymentPeriod Period(DateTime start, DateTime end)
    {
        PaymentPeriod period = new PaymentPeriod();
        period.SetStartDate(start);
        period.SetEndDate(end);
        return period;
    }

    [Fact]
    public void TheAccrualDateFindsThePeriodBetweenItsStartAndEndDates()
    {
        PaymentPeriod january = Period(new DateTime(2027, 1, 1), new DateTime(2027, 1, 31));
        PaymentPeriod february = Period(new DateTime(2027, 2, 1), new DateTime(2027, 2, 28));
        PaymentPeriod[] periods = { january, february };

        // February 28 is February's end date and still matches, so the end is inclusive; March 1
        // lies past every period and gives null.
        Assert.Same(february, new PeriodLookup().Find(periods, new DateTime(2027, 2, 28)));
        Assert.Null(new PeriodLookup().Find(periods, new DateTime(2027, 3, 1)));
    }
}
