using System;
using Intuit.Payroll.Rules.CoreApis.Requests;

internal class DateOffsetRule : RuleStep
{
	public DateOffsetRule(RuleStep nextStep)
	{
		this.next = nextStep;
	}

	public override void Apply(ScheduleEntry entry, ref DateTime date)
	{
		date = entry.GetDate();
		if (!entry.GetIsActive())
		{
			if (entry.GetOffset().GetUnit() == 'D')
			{
				date = date.AddDays((double)entry.GetOffset().GetAmount());
			}
			else if (entry.GetOffset().GetUnit() == 'M')
			{
				date = date.AddMonths(entry.GetOffset().GetAmount());
			}
			if (!BusinessDayCalendar.IsBusinessDay(date, RuleStep.GetHolidays(entry.GetHolidayCalendar())))
			{
				date = BusinessDayCalendar.AddBusinessDaysBackward(date, 1, RuleStep.GetHolidays(entry.GetHolidayCalendar()));
			}
		}
		else
		{
			if (entry.GetOffset().GetActiveUnit() == 'D')
			{
				date = date.AddDays((double)entry.GetOffset().GetActiveAmount());
			}
			else if (entry.GetOffset().GetActiveUnit() == 'M')
			{
				date = date.AddMonths(entry.GetOffset().GetActiveAmount());
			}
			if (!BusinessDayCalendar.IsBusinessDay(date, RuleStep.GetHolidays(entry.GetHolidayCalendar())))
			{
				date = BusinessDayCalendar.AddBusinessDaysForward(date, 1, RuleStep.GetHolidays(entry.GetHolidayCalendar()));
			}
		}
		this.ApplyNext(entry, ref date);
	}
}
