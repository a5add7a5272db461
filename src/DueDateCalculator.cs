/*
 * Turns a textual due-date rule into a concrete date measured from the period end date and stores
 * it in the request's DateSummary. ComputeDueDate splits the rule and tries, in order: a
 * last-work-day form, a month name, a weekday name, a plain day of the month, and an offset whose
 * second token ends in AFTER_BOTH or AFTER_HOL. Apply then moves the result a year ahead if it
 * fell in an earlier month of the end date's year.
 */
using System;
using System.Collections.Generic;
using Intuit.Payroll.Rules.Api;
using Intuit.Payroll.Rules.Util;

class DueDateCalculator : DateParserBase
{
    #region Protected Methods

    public override void Apply(DateFieldRequest req)
    {
        DateTime end;
        DateTime due;

        req.GetSummary().SetDueDate(ComputeDueDate(req));
        end = req.GetSummary().GetEndDate();

        // Example: an end date of 2023-12-31 with a computed due date of 2023-01-15 becomes
        // 2024-01-15; a due date already in 2024 is left alone.
        if (end.Month > req.GetSummary().GetDueDate().Month)
        {
            due = req.GetSummary().GetDueDate();

            if (due.Year == req.GetSummary().GetEndDate().Year)
            {
                req.GetSummary().SetDueDate(due.AddYears(1));
            }
        }

    }

    protected DateTime ComputeDueDate(DateFieldRequest arg)
    {
        DateTime date;

        string s = null;
        int i = 0;

        string raw;
        string[] parts;
        string strDay;
        string temp;

        raw = arg.GetStamp().GetValue();

        // Every form is measured from the period end date, not the start date.
        date = arg.GetSummary().GetEndDate();

        // Reset extended filing
        arg.GetSummary().SetPeriod(new PayrollFlags(false, 0, false));

        parts = monthNameResolver.SplitOperands(raw);

        strDay = parts[0].ToUpper();

        if (strDay.Equals(Constants.LAST_WORK_DAY))
        {
            if (parts.Length > 1)
            {
                s = parts[1];
                try
                {
                    i = Int32.Parse(s);
                    return this.BuildDate(date.Year, date.Month, strDay, i);
                }
                catch (FormatException fe)
                {
                    // Only this branch wraps a non-numeric offset in PayrollRulesException. In the
                    // weekday and offset branches, Int32.Parse exceptions propagate unchanged.
                    throw new PayrollRulesException(Constants.INVALID_FORMAT
                        + raw, fe);
                }
            }
            else
            {
                // Use Last Work day with no offset
                return this.BuildDate(date.Year, date.Month, strDay, 0);
            }
        }
        else if (monthNameResolver.IsMonthName(strDay))
        {
            // A named month earlier than the end month rolls into the next year; the end month
            // itself, or any later month, stays in the end date's year.
            if (date.Month > monthNameResolver.ParseMonth(strDay))
            {
                return this.ParseDateParts(parts, date.Year + 1);
            }

            return this.ParseDateParts(parts, date.Year);
        }
        else if (monthNameResolver.IsWeekdayName(strDay))
        {
            i = this.ParseWeekday(strDay);

            if (parts.Length > 1)
            {
                s = parts[1];
                return this.AlignToWeek(i, Int32.Parse(s), date);
            }

            return this.AlignToWeek(i, 0, date);
        }

        // A plain day of the month; otherwise fall through to the offset forms
        try
        {
            // Parse and range failures are swallowed so the token can still be tried as an offset
            // form. A day of 0 or less makes the DateTime constructor throw
            // ArgumentOutOfRangeException, which the ArgumentException handler catches.
            return this.ResolveDayOfMonth(strDay, date);
        }
        catch (FormatException)
        {
        }
        catch (OverflowException)
        {
        }
        catch (ArgumentException)
        {
        }

        if (parts.Length <= 1)
        {
            throw new PayrollRulesException(Constants.INVALID_FORMAT + raw);
        }

        temp = parts[1].ToUpper();

        if (temp.EndsWith(Constants.AFTER_BOTH))
        {
            int extend;

            // Removes the last two characters of the token and parses the remainder as the day
            // count.
            extend = Int32.Parse(temp.Remove(temp.Length - 2, 2));

            arg.GetSummary().SetPeriod(new PayrollFlags(true, extend, true));

            // Counts weekdays only, and records the extension with its third flag true, unlike the
            // AFTER_HOL branch.
            return this.AddWeekdays(extend, date);
        }
        else if (temp.EndsWith(Constants.AFTER_HOL))
        {
            int extend;

            extend = Int32.Parse(temp.Remove(temp.Length - 2, 2));

            arg.GetSummary().SetPeriod(new PayrollFlags(true, extend, false));

            return AddCalendarDays(extend, date);
        }

        throw new PayrollRulesException(Constants.INVALID_FORMAT + raw);
    }

    #region Utility methods

    /// <summary>
    /// Returns the given day strictly after start. That is the same month when the day is later
    /// than start's day and exists in that month; otherwise it is next month, clamped to that
    /// month's length. Example: start Jan 10, day 15 gives Jan 15; start Jan 31 2023, day 31 gives
    /// Feb 28.
    /// </summary>
    private DateTime ResolveDayOfMonth(string day, DateTime start)
    {
        int dayNum;
        int daysInMonth;
        int daysInNextMonth;
        DateTime nextMonth;

        dayNum = Int32.Parse(day);
        daysInMonth = gregorianCalendar.GetDaysInMonth(start.Year, start.Month);

        if (dayNum > start.Day && dayNum <= daysInMonth)
        {
            return new DateTime(start.Year, start.Month, dayNum);
        }

        nextMonth = start.AddMonths(1);
        daysInNextMonth = gregorianCalendar.GetDaysInMonth(nextMonth.Year, nextMonth.Month);

        if (dayNum > daysInNextMonth)
        {
            dayNum = daysInNextMonth;
        }

        return new DateTime(nextMonth.Year, nextMonth.Month, dayNum);
    }

    protected override DateTime AlignToWeek(int dayOfWeek, int weeks, DateTime refVal)
    {
        int diff;
        DateTime newDate;

        diff = dayOfWeek - (int)refVal.DayOfWeek;
        newDate = refVal.AddDays(diff);

        // A target on or before the reference weekday moves a week ahead, so the result always
        // falls after refVal. Example: Wednesday reference, Monday target: diff is -2, plus one
        // week gives the Monday five days later.
        if (diff <= 0)
        {
            newDate = gregorianCalendar.AddWeeks(newDate, 1);
        }

        if (weeks > 0)
        {
            newDate = gregorianCalendar.AddWeeks(newDate, weeks);
        }

        return newDate;
    }

    private DateTime AddWeekdays(int days, DateTime refVal)
    {
        DateTime newdate;
        int count = 0;

        newdate = new DateTime(refVal.Ticks);

        // Each step adds a day and hops a Saturday or Sunday to Monday, so Friday plus 1 gives
        // Monday; zero or negative days return refVal unchanged.
        while (count < days)
        {
            newdate = newdate.AddDays(1);
            newdate = SkipWeekend(newdate);
            count++;
        }

        return newdate;


    }

    private static DateTime AddCalendarDays(int days, DateTime refVal)
    {
        int count = 0;
        DateTime newDate = new DateTime(refVal.Ticks);

        while (count < days)
        {
            newDate = newDate.AddDays(1);
            count++;
        }

        return newDate;
    }

    private DateTime SkipWeekend(DateTime start)
    {
        // Saturday moves ahead two days and Sunday one, both landing on Monday; any other day is
        // returned unchanged.
        int state = 1;

        while (true)
        {
            switch (state)
            {
                case 1:
                    if (start.DayOfWeek == System.DayOfWeek.Saturday)
                    {
                        state = 2;
                    }
                    else if (start.DayOfWeek == System.DayOfWeek.Sunday)
                    {
                        state = 3;
                    }
                    else
                    {
                        return start;
                    }
                    break;
                case 2:
                    return start.AddDays(2);
                case 3:
                    return start.AddDays(1);
            }
        }
    }
    #endregion
    #endregion

}
