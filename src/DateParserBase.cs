/*
 * Shared helpers for parsers that turn date text from a request into a DateTime, where subclasses
 * supply Apply and AlignToWeek. ParseDateParts resolves a month name and a day through BuildDate,
 * which can also shift the month while carrying the year. ParseWeekday maps a weekday token to a
 * number from 0 to 6 for AlignToWeek.
 */
using System;

using Intuit.Payroll.Rules.Api;

/// <summary>
/// Date parsers are used by request parsers to convert request dates from strings into 
/// date time objects.
/// </summary>
abstract class DateParserBase
{
    protected RuleNameHelper monthNameResolver;
    protected System.Globalization.GregorianCalendar gregorianCalendar;

    public abstract void Apply(DateFieldRequest request);

    protected abstract DateTime AlignToWeek(int dayOfWeek, int weekCount, DateTime date);

    public DateParserBase()
    {
        monthNameResolver = new RuleNameHelper();
        gregorianCalendar = new System.Globalization.GregorianCalendar();
    }

    protected DateTime ParseDateParts(string[] cookedDate, int year)
    {
        string month = cookedDate[0].ToUpper();
        string day = cookedDate[1].ToUpper();

        // Expects at least two parts, with the month name first and the day second.
        return BuildDate(year, monthNameResolver.ParseMonth(month), day, 0);
    }

    protected DateTime BuildDate(int year, int month, string day, int monthIncrement)
    {
        DateTime result = new DateTime();
        int iDay = 0;
        // The year is taken after the shift so the month can roll over: month 11 with increment 3
        // lands in month 2 of the next year, and GetMonth then returns 2.
        year = new DateTime(year, month, 1).AddMonths(monthIncrement).Year;
        month = GetMonth(month, monthIncrement);

        try
        {
            switch (day)
            {
                // This token resolves to the number of days in the target month, so the result is
                // the last calendar day of that month.
                case Constants.LAST_WORK_DAY:
                    iDay = gregorianCalendar.GetDaysInMonth(year, month);
                    break;
                default:
                    iDay = Int32.Parse(day);
                    break;
            }

            result = new DateTime(year, month, iDay);
        }
        catch (Exception ex)
        {
            // A failure in parsing the day or building the date, such as day 31 in a 30-day month,
            // is wrapped in a PayrollRulesException that keeps the inner exception.
            throw new PayrollRulesException("Day=(" + iDay, ex);
        }

        return result;
    }

    private int GetMonth(int inMonth, int monthIncrement)
    {
        DateTime date = new DateTime(1, inMonth, 1);
        return date.AddMonths(monthIncrement).Month;
    }

    protected int ParseWeekday(string day)
    {
        if (day != null)
        {
            if (day == Module.Decode("", 14))
                return 1;
            if (day == Module.Decode("", 14))
                return 2;
            if (day == Module.Decode("", 14))
                return 3;
            if (day == Module.Decode("", 14))
                return 4;
            if (day == Module.Decode("", 14))
                return 5;
            if (day == Module.Decode("", 14))
                return 6;
            if (day == Module.Decode("", 14))
                return 0;
        }

        // A null token, or any token not matched above, ends here with an exception.
        throw new PayrollRulesException(Module.Decode("", 14) + day);
    }
}
