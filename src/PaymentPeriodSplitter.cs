/*
 * Rule in the payment period chain that cuts a period at quarter, year and month boundaries when
 * the request's payment frequency forbids crossing them, then hands the period to ApplyNext.
 * SplitPeriod stores that frequency in a field that AdjustToBoundary later reads, so the boundary
 * helpers only work after it runs. The quarter, year and month checks run in that order on the
 * same period, each seeing the previous cut. All boundaries fall in the calendar year of the
 * accrual date.
 */
using System;
using System.Collections;
using System.Globalization;

using Intuit.Payroll.Rules.Api;

// Truncates a payment period where it crosses a quarter, year or month boundary
class PaymentPeriodSplitter : PaymentPeriodRuleBase
{
    /// <summary>
    /// A reused list of boundary periods; BuildQuarters and BuildMonths clear and refill it, so it
    /// holds only the last set built.
    /// </summary>
    private ArrayList boundaries;
    private PaymentPeriod yearBoundary;
    private IPaymentFrequency2 frequency;

    public PaymentPeriodSplitter()
    {
        boundaries = new ArrayList();
    }

    public PaymentPeriodSplitter(PaymentPeriodRuleBase next) : this()
    {
        nextRule = next;
    }

    public override void Apply(IPaymentPeriodRequest request, ref PaymentPeriod period)
    {
        SplitPeriod(request, ref period);
        ApplyNext(request, ref period);
    }

    private void SplitPeriod(IPaymentPeriodRequest request, ref PaymentPeriod period)
    {
        frequency = RulesHost.GetInstance().GetRulesListByNameProvider().GetPaymentFrequency2(
            request.PaymentTemplateId, request.FrequencyId);

        if (frequency.DisallowQuarterCrossing)
        {
            BuildQuarters(request.AccrualDate.Year);
            // Only the first quarter the period touches is adjusted, because the loop stops there.
            foreach (PaymentPeriod quarter in boundaries)
            {
                if (TruncateAtBoundary(quarter, request, ref period))
                {
                    break;
                }
            }
        }

        if (frequency.DisallowYearCrossing)
        {
            BuildYear(request.AccrualDate.Year);
            TruncateAtBoundary(yearBoundary, request, ref period);
        }

        if (frequency.DisallowMonthCrossing)
        {
            BuildMonths(request.AccrualDate.Year);
            foreach (PaymentPeriod month in boundaries)
            {
                if (TruncateAtBoundary(month, request, ref period))
                {
                    return;
                }
            }
        }
    }

    private bool TruncateAtBoundary(PaymentPeriod boundary, IPaymentPeriodRequest request, ref PaymentPeriod period)
    {
        // spansStart means the period contains the boundary's first day, and spansEnd means it
        // contains the boundary's last day. A period lying wholly inside the boundary matches
        // neither and is left unchanged.
        bool spansStart = period.GetStartDate().CompareTo(boundary.GetStartDate()) <= 0
            && period.GetEndDate().CompareTo(boundary.GetStartDate()) >= 0;
        bool spansEnd = period.GetStartDate().CompareTo(boundary.GetEndDate()) <= 0
            && period.GetEndDate().CompareTo(boundary.GetEndDate()) >= 0;

        if (spansStart || spansEnd)
        {
            AdjustToBoundary(boundary, request, ref period, spansEnd);
            return true;
        }

        return false;
    }

    private void AdjustToBoundary(PaymentPeriod boundary, IPaymentPeriodRequest request, ref PaymentPeriod period, bool spansEnd)
    {
        bool truncated = false;

        // When only the boundary start is crossed, the period is moved to begin on that start.
        // When the end is crossed, the accrual date picks the side: for Q1 with a period from Mar
        // 16 to Apr 15, an accrual on Mar 20 ends the period at Mar 31, while an accrual on Apr 5
        // makes it start on Apr 1.
        if (!spansEnd)
        {
            period.SetStartDate(boundary.GetStartDate());
        }
        else if (request.AccrualDate.CompareTo(boundary.GetEndDate()) <= 0)
        {
            period.SetEndDate(boundary.GetEndDate());
            truncated = true;
        }
        else
        {
            period.SetStartDate(boundary.GetEndDate().AddDays(1d));
        }

        // Only a shortened end moves the due date, and it does not move when the frequency keeps
        // split payments due together.
        if (truncated && !frequency.SplitPeriodCrossingPaymentsDueTogether)
        {
            UpdatePaymentDate(ref period);
        }
    }

    private static void UpdatePaymentDate(ref PaymentPeriod period)
    {
        // The due date becomes the new end plus the kind's value, counted in workdays when its
        // option is set and in calendar days otherwise; an end of Mar 31 with value 15 in calendar
        // days gives Apr 15. A disabled kind leaves the due date unchanged.
        if (period.GetPeriodKind() == null)
        {
            throw new InvalidOperationException(Module.Decode("", 19));
        }

        if (!period.GetPeriodKind().Enabled())
        {
            return;
        }

        if (period.GetPeriodKind().GetOption())
        {
            period.SetDueDate(BusinessDayCalendar.AddWorkdays(period.GetEndDate(), period.GetPeriodKind().GetValue()));
        }
        else
        {
            period.SetDueDate(period.GetEndDate().AddDays((double)period.GetPeriodKind().GetValue()));
        }
    }

    private void BuildMonths(int year)
    {
        GregorianCalendar calendar = new GregorianCalendar();
        boundaries.Clear();

        for (int month = 1; month <= 12; month++)
        {
            PaymentPeriod monthPeriod = new PaymentPeriod();
            monthPeriod.SetStartDate(new DateTime(year, month, 1));
            // Month lengths come from the Gregorian calendar, so February gets 29 days in leap
            // years.
            monthPeriod.SetEndDate(new DateTime(year, month,
                calendar.GetDaysInMonth(year, month, calendar.GetEra(DateTime.Now))));
            boundaries.Add(monthPeriod);
        }
    }

    private void BuildQuarters(int year)
    {
        boundaries.Clear();

        PaymentPeriod first = new PaymentPeriod();
        first.SetStartDate(new DateTime(year, 1, 1));
        first.SetEndDate(new DateTime(year, 3, 31));
        boundaries.Add(first);

        PaymentPeriod second = new PaymentPeriod();
        second.SetStartDate(new DateTime(year, 4, 1));
        second.SetEndDate(new DateTime(year, 6, 30));
        boundaries.Add(second);

        PaymentPeriod third = new PaymentPeriod();
        third.SetStartDate(new DateTime(year, 7, 1));
        third.SetEndDate(new DateTime(year, 9, 30));
        boundaries.Add(third);

        PaymentPeriod fourth = new PaymentPeriod();
        fourth.SetStartDate(new DateTime(year, 10, 1));
        fourth.SetEndDate(new DateTime(year, 12, 31));
        boundaries.Add(fourth);
    }

    private void BuildYear(int year)
    {
        PaymentPeriod yearPeriod = new PaymentPeriod();
        yearPeriod.SetStartDate(new DateTime(year, 1, 1));
        yearPeriod.SetEndDate(new DateTime(year, 12, 31));
        yearBoundary = yearPeriod;
    }
}
