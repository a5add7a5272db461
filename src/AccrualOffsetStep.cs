using System;

internal class AccrualOffsetStep : RuleStep
{
	private AccrualSettings settings;

	public AccrualOffsetStep(RuleStep A_0)
	{
		int num = 4;
		next = A_0;
		AccrualSettings val = RulesHost.GetInstance().GetRulesStoreProvider().GetRulesStore();
		if (val == null)
		{
			throw new ArgumentNullException(Module.Decode("", num));
		}
		settings = val;
	}

	private int GetOffsetDays()
	{
		return Math.Abs(settings.GetDayCount());
	}

	public override void Apply(ScheduleEntry A_0, ref DateTime A_1)
	{
		if (A_0.GetIsActive())
		{
			A_1 = A_1.AddDays((double)GetOffsetDays());
			if (!BusinessDayCalendar.IsBusinessDay(A_1, RuleStep.GetHolidays(A_0.GetDisplayText())))
			{
				A_1 = BusinessDayCalendar.AddBusinessDaysForward(A_1, 1, RuleStep.GetHolidays(A_0.GetDisplayText()));
			}
		}
		else
		{
			A_1 = A_1.AddDays((double)(-GetOffsetDays()));
			if (!BusinessDayCalendar.IsBusinessDay(A_1, RuleStep.GetHolidays(A_0.GetDisplayText())))
			{
				A_1 = BusinessDayCalendar.AddBusinessDaysBackward(A_1, 1, RuleStep.GetHolidays(A_0.GetDisplayText()));
			}
		}
		ApplyNext(A_0, ref A_1);
	}
}
