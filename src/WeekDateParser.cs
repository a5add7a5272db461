/*
 * Parser that sets a request summary's start date from a date expression read off the request
 * stamp, using the stamp's effective date as the reference. ParseDate tries special tokens, a
 * month name, a weekday name and a plain day number in turn. Month and weekday names resolve to
 * the latest matching date that is not after the reference.
 */
using System;

using Intuit.Payroll.Rules.Api;

class WeekDateParser : DateParserBase
{
    public override void Apply(DateFieldRequest request)
    {
        request.GetSummary().SetStartDate(ParseDate(request.GetStamp().GetAgencyId(), request.GetStamp().GetEffectiveDate()));
    }

    protected override DateTime AlignToWeek(int dayOfWeek, int weekCount, DateTime date)
    {
        int currentDay = (int)date.DayOfWeek;
        int difference = dayOfWeek - currentDay;
        DateTime result = date.AddDays(difference);

        // A positive difference means the target weekday falls later in this week, so the date
        // steps back a week. With a Wednesday reference (3), target Friday (5) lands on the Friday
        // before, while target Monday (1) gives -2, the Monday just passed.
        if (difference > 0)
        {
            result = gregorianCalendar.AddWeeks(result, -1);
        }

        return result;
    }

    protected DateTime ParseDate(string text, DateTime referenceDate)
    {
        string[] parts = monthNameResolver.SplitOperands(text);
        string token = parts[0].ToUpper();

        if (token.Equals(Module.Decode("", 16)))
        {
            return BuildDate(referenceDate.Year, referenceDate.Month, token, 0);
        }

        if (token.Equals(Module.Decode("", 16)))
        {
            return referenceDate;
        }

        if (monthNameResolver.IsMonthName(token))
        {
            DateTime result = ParseDateParts(parts, referenceDate.Year);
            // A month and day later than the reference refer to the previous year: with a
            // reference of March 10, DEC 15 becomes December 15 of the prior year.
            if (result > referenceDate)
            {
                result = result.AddYears(-1);
            }
            return result;
        }

        if (monthNameResolver.IsWeekdayName(token))
        {
            int weekday = ParseWeekday(text);
            return AlignToWeek(weekday, 0, referenceDate);
        }

        if (monthNameResolver.IsInteger(token))
        {
            int day = int.Parse(token);
            // The number is taken as a day in the reference month and year, and a day beyond the
            // month's length throws from the DateTime constructor.
            return new DateTime(referenceDate.Year, referenceDate.Month, day);
        }

        throw new PayrollRulesException(Module.Decode("", 16) + text);
    }

    public WeekDateParser()
    {
    }
}
