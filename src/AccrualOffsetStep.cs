/*
 * Moves a schedule date by a configured day count and then hands it to the next rule step. Active
 * entries move forward and inactive ones move backward. A result that lands on a non-business day
 * is moved one more business day in the same direction, using the holiday list for the entry's
 * display text.
 */
using System;

internal class AccrualOffsetStep : RuleStep
{
	private AccrualSettings settings;

	public AccrualOffsetStep(RuleStep nextStep)
	{
		int num = 4;
		next = nextStep;
		AccrualSettings accrualSettings = RulesHost.GetInstance().GetRulesStoreProvider().GetRulesStore();
		if (accrualSettings == null)
		{
			throw new ArgumentNullException(Module.Decode("", num));
		}
		settings = accrualSettings;
	}

	private int GetOffsetDays()
	{
		// The sign is dropped, so -3 and 3 both give 3; the direction comes only from the entry's
		// active flag.
		return Math.Abs(settings.GetDayCount());
	}

	public override void Apply(ScheduleEntry entry, ref DateTime date)
	{
		if (entry.GetIsActive())
		{
			date = date.AddDays((double)GetOffsetDays());
			if (!BusinessDayCalendar.IsBusinessDay(date, RuleStep.GetHolidays(entry.GetDisplayText())))
			{
				date = BusinessDayCalendar.AddBusinessDaysForward(date, 1, RuleStep.GetHolidays(entry.GetDisplayText()));
			}
		}
		else
		{
			date = date.AddDays((double)(-GetOffsetDays()));
			if (!BusinessDayCalendar.IsBusinessDay(date, RuleStep.GetHolidays(entry.GetDisplayText())))
			{
				date = BusinessDayCalendar.AddBusinessDaysBackward(date, 1, RuleStep.GetHolidays(entry.GetDisplayText()));
			}
		}
		ApplyNext(entry, ref date);
	}
}
