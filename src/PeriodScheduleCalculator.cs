using System;

using Intuit.Payroll.Rules.Api;

internal class PeriodScheduleCalculator : PaymentPeriodRuleBase
{
	public PeriodScheduleCalculator(PaymentPeriodRuleBase A_0)
	{
		this.nextRule = A_0;
	}

	public override void Apply(IPaymentPeriodRequest A_0, ref PaymentPeriod A_1)
	{
		PeriodScheduleCalculator.ComputePeriod(A_0, ref A_1);
		this.ApplyNext(A_0, ref A_1);
	}

	protected static void ComputePeriod(IPaymentPeriodRequest A_0, ref PaymentPeriod A_1)
	{
		UserFrequencyType userFrequency = A_0.UserFrequency;
		switch (userFrequency)
		{
		case UserFrequencyType.FedQuarterly:
		case UserFrequencyType.FedMonthly:
		case UserFrequencyType.FedSemiweekly:
		case UserFrequencyType.FedNextDay:
		case UserFrequencyType.FedAnnual:
			return;
		case UserFrequencyType.CustomAnnual:
			A_1.SetDueDate(new DateTime(A_1.GetDueDate().Year, A_0.UserScheduleDate.Month, Math.Min(A_0.UserScheduleDate.Day, PaymentPeriodRuleBase.calendar.GetDaysInMonth(A_1.GetDueDate().Year, A_0.UserScheduleDate.Month))));
			return;
		case UserFrequencyType.CustomQuarterly:
		case UserFrequencyType.CustomMonthly:
		{
			DateTime dateTime = A_1.GetDueDate();
			int year = dateTime.Year;
			dateTime = A_1.GetDueDate();
			int month = dateTime.Month;
			int userScheduleNum = (int)A_0.UserScheduleNum;
			int daysInMonth = PaymentPeriodRuleBase.calendar.GetDaysInMonth(year, month);
			if (userScheduleNum < daysInMonth)
			{
				A_1.SetDueDate(new DateTime(year, month, userScheduleNum));
			}
			else
			{
				A_1.SetDueDate(new DateTime(year, month, daysInMonth));
			}
			return;
		}
		case UserFrequencyType.CustomWeekly:
		{
			int num = (int)A_1.GetDueDate().DayOfWeek;
			int num2 = (int)A_0.UserScheduleNum - num;
			A_1.SetDueDate(A_1.GetDueDate().AddDays((double)num2));
			if (num2 < 0)
			{
				A_1.SetDueDate(PaymentPeriodRuleBase.calendar.AddWeeks(A_1.GetDueDate(), 1));
			}
			return;
		}
		case UserFrequencyType.AfterEveryPayrollRun:
			if ((int)A_0.UserScheduleNum < 0 || (int)A_0.UserScheduleNum > 6)
			{
				A_1.SetDueDate(A_0.AccrualDate);
				return;
			}
			A_1.SetDueDate(PaymentPeriodRuleBase.calendar.AddDays(A_0.AccrualDate, (int)A_0.UserScheduleNum));
			return;
		default:
			string message = string.Format(Module.Decode("", 7), A_0.UserFrequency);
			throw new ArgumentException(message, Module.Decode("", 7));
		}
	}
}
