/*
 * Sets a request's end date by resolving its stamp label, which is an expression, against the
 * summary's start date.
 */
using System;

internal class ValidationHandler : DateParserBase
{
	public override void Apply(DateFieldRequest request)
	{
		request.GetSummary().SetEndDate(ResolveDate(request.GetStamp().GetLabel(), request.GetSummary().GetStartDate()));
	}

	/// <summary>
	/// Moves to the given weekday on or after the date. For example, a Wednesday with Monday as the
	/// target goes back two days and then forward one week, to the next Monday.
	/// </summary>
	protected override DateTime AlignToWeek(int dayOfWeek, int weekCount, DateTime date)
	{
		int currentDay = (int)date.DayOfWeek;
		int difference = dayOfWeek - currentDay;
		DateTime result = date.AddDays((double)difference);
		if (difference < 0)
		{
			result = gregorianCalendar.AddWeeks(result, 1);
		}
		return result;
	}

	protected DateTime ResolveDate(string expression, DateTime referenceDate)
	{
		int num = 3;
		string[] array = monthNameResolver.SplitOperands(expression);
		// Only the uppercased first operand selects the case; the checks run in order and the
		// first match wins.
		string text = array[0].ToUpper();
		if (text.Equals(Module.Decode("", num)))
		{
			return BuildDate(referenceDate.Year, referenceDate.Month, text, 0);
		}
		if (text.Equals(Module.Decode("", num)))
		{
			return referenceDate;
		}
		if (monthNameResolver.IsMonthName(text))
		{
			DateTime result = ParseDateParts(array, referenceDate.Year);
			// A month-named date earlier than the reference date rolls forward to the next year.
			if (result < referenceDate)
			{
				result = result.AddYears(1);
			}
			return result;
		}
		if (monthNameResolver.IsWeekdayName(text))
		{
			int weekday = ParseWeekday(expression);
			return AlignToWeek(weekday, 0, referenceDate);
		}
		if (monthNameResolver.IsInteger(text))
		{
			int day = int.Parse(text);
			// A day number that the reference month lacks makes the DateTime constructor throw
			// ArgumentOutOfRangeException.
			return new DateTime(referenceDate.Year, referenceDate.Month, day);
		}
		throw new PayrollRulesException(Module.Decode("", num) + expression);
	}
}
