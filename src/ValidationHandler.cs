using System;

internal class ValidationHandler : DateParserBase
{
	public override void Apply(DateFieldRequest A_0)
	{
		A_0.GetSummary().SetEndDate(ResolveDate(A_0.GetStamp().GetLabel(), A_0.GetSummary().GetStartDate()));
	}

	protected override DateTime AlignToWeek(int A_0, int A_1, DateTime A_2)
	{
		int num = (int)A_2.DayOfWeek;
		int num2 = A_0 - num;
		DateTime val = A_2.AddDays((double)num2);
		if (num2 < 0)
		{
			val = gregorianCalendar.AddWeeks(val, 1);
		}
		return val;
	}

	protected DateTime ResolveDate(string A_0, DateTime A_1)
	{
		int num = 3;
		string[] array = monthNameResolver.SplitOperands(A_0);
		string text = array[0].ToUpper();
		if (text.Equals(Module.Decode("", num)))
		{
			return BuildDate(A_1.Year, A_1.Month, text, 0);
		}
		if (text.Equals(Module.Decode("", num)))
		{
			return A_1;
		}
		if (monthNameResolver.IsReservedName(text))
		{
			DateTime val = ParseDateParts(array, A_1.Year);
			if (val < A_1)
			{
				val = val.AddYears(1);
			}
			return val;
		}
		if (monthNameResolver.IsSymbolName(text))
		{
			int num3 = ParseWeekday(A_0);
			return AlignToWeek(num3, 0, A_1);
		}
		if (monthNameResolver.IsInteger(text))
		{
			int num2 = int.Parse(text);
			return new DateTime(A_1.Year, A_1.Month, num2);
		}
		throw new PayrollRulesException(Module.Decode("", num) + A_0);
	}
}
