/*
 * Replaces the incoming date with the entry's date and shifts it by a day or month count from the
 * entry's line item options. It then moves the date off non-business days and hands it to the next
 * step. Inactive entries read Kind and Count and adjust backward; active ones read Code and
 * Sequence and adjust forward.
 */
using System;

internal class DateOffsetRule : RuleStep
{
	public DateOffsetRule(RuleStep nextStep)
	{
		this.next = nextStep;
	}

	public override void Apply(ScheduleEntry entry, ref DateTime date)
	{
		// The date passed in is discarded; only the entry's own date is offset.
		date = entry.GetDate();
		if (!entry.GetIsActive())
		{
			// A kind other than 'D' or 'M' leaves the date unshifted, but the business-day check
			// below still runs.
			if (entry.GetLineItemOptions().GetKind() == 'D')
			{
				date = date.AddDays((double)entry.GetLineItemOptions().GetCount());
			}
			else if (entry.GetLineItemOptions().GetKind() == 'M')
			{
				// AddMonths clamps the day, so 31 January plus one month gives the last day of
				// February.
				date = date.AddMonths(entry.GetLineItemOptions().GetCount());
			}
			// Holidays are looked up by the entry's display text, so entries with different text
			// can use different holiday sets.
			if (!BusinessDayCalendar.IsBusinessDay(date, RuleStep.GetHolidays(entry.GetDisplayText())))
			{
				date = BusinessDayCalendar.AddBusinessDaysBackward(date, 1, RuleStep.GetHolidays(entry.GetDisplayText()));
			}
		}
		else
		{
			if (entry.GetLineItemOptions().GetCode() == 'D')
			{
				date = date.AddDays((double)entry.GetLineItemOptions().GetSequence());
			}
			else if (entry.GetLineItemOptions().GetCode() == 'M')
			{
				date = date.AddMonths(entry.GetLineItemOptions().GetSequence());
			}
			if (!BusinessDayCalendar.IsBusinessDay(date, RuleStep.GetHolidays(entry.GetDisplayText())))
			{
				date = BusinessDayCalendar.AddBusinessDaysForward(date, 1, RuleStep.GetHolidays(entry.GetDisplayText()));
			}
		}
		this.ApplyNext(entry, ref date);
	}
}
