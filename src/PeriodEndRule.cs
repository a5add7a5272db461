/*
 * For inactive entries, may cap the date at the end of the first month of the next quarter. It may
 * then pull a date that has left the entry's month back to that month's last day, before passing
 * it on.
 */
using System;

internal class PeriodEndRule : RuleStep
{
	public PeriodEndRule()
	{
	}

	public override void Apply(ScheduleEntry entry, ref DateTime date)
	{
		int key = 7;
		if (!entry.GetIsActive())
		{
			if (entry.GetLineItemOptions().GetEnabled())
			{
				DateTime nextQuarterDate = entry.GetDate();
				// Steps one month at a time until the quarter index changes. An entry dated 10
				// February (quarter 0) reaches 10 April, giving a cap of 30 April, which applies
				// only if date is later.
				while ((nextQuarterDate.Month - 1) / 3 == (entry.GetDate().Month - 1) / 3)
				{
					nextQuarterDate = nextQuarterDate.AddMonths(1);
				}
				DateTime periodEnd = new DateTime(nextQuarterDate.Year, nextQuarterDate.Month, RuleStep.calendar.GetDaysInMonth(nextQuarterDate.Year, nextQuarterDate.Month));
				if (periodEnd.CompareTo(date) < 0)
				{
					date = periodEnd;
				}
			}
			int month = entry.GetDate().Month;
			if (entry.GetLineItemOptions().GetLabel() == Module.Decode("", key)
				|| (entry.GetLineItemOptions().GetLabel() == Module.Decode("", key) && (month == 1 || month == 4 || month == 7 || month == 10)))
			{
				// Moves the date only when it has left the entry's month or year: for an entry in
				// March, a date of 5 April becomes 31 March.
				if (date.Month != entry.GetDate().Month || date.Year != entry.GetDate().Year)
				{
					DateTime entryDate = entry.GetDate();
					date = new DateTime(entryDate.Year, entryDate.Month, RuleStep.calendar.GetDaysInMonth(entryDate.Year, entryDate.Month));
				}
			}
		}
		this.ApplyNext(entry, ref date);
	}
}
