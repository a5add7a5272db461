/*
 * Acts as a link in a chain of payment-period rules. It moves the period's due date according to
 * the user's chosen frequency and then passes the request and period on through ApplyNext. The Fed
 * frequencies leave the date unchanged. The custom frequencies move it within the due date's year,
 * month or week, and AfterEveryPayrollRun derives it from the accrual date.
 */
using System;

using Intuit.Payroll.Rules.Api;

internal class PeriodScheduleCalculator : PaymentPeriodRuleBase
{
	public PeriodScheduleCalculator(PaymentPeriodRuleBase next)
	{
		this.nextRule = next;
	}

	public override void Apply(IPaymentPeriodRequest request, ref PaymentPeriod period)
	{
		// The date is computed before ApplyNext, so later rules in the chain see the adjusted
		// date.
		PeriodScheduleCalculator.ComputePeriod(request, ref period);
		this.ApplyNext(request, ref period);
	}

	protected static void ComputePeriod(IPaymentPeriodRequest request, ref PaymentPeriod period)
	{
		UserFrequencyType userFrequency = request.UserFrequency;
		switch (userFrequency)
		{
		case UserFrequencyType.FedQuarterly:
		case UserFrequencyType.FedMonthly:
		case UserFrequencyType.FedSemiweekly:
		case UserFrequencyType.FedNextDay:
		case UserFrequencyType.FedAnnual:
			return;
		case UserFrequencyType.CustomAnnual:
			// The due year is kept and the schedule's month and day are used, with the day clamped
			// to that month's length. For example, schedule Feb 29 with due year 2025 gives Feb
			// 28, 2025.
			period.SetDueDate(new DateTime(period.GetDueDate().Year, request.UserScheduleDate.Month, Math.Min(request.UserScheduleDate.Day, PaymentPeriodRuleBase.calendar.GetDaysInMonth(period.GetDueDate().Year, request.UserScheduleDate.Month))));
			return;
		case UserFrequencyType.CustomQuarterly:
		case UserFrequencyType.CustomMonthly:
		{
			DateTime dateTime = period.GetDueDate();
			int year = dateTime.Year;
			dateTime = period.GetDueDate();
			int month = dateTime.Month;
			int userScheduleNum = (int)request.UserScheduleNum;
			int daysInMonth = PaymentPeriodRuleBase.calendar.GetDaysInMonth(year, month);
			// UserScheduleNum is a day of the month, capped at the month's length. For example, 31
			// in a 30-day month gives the 30th.
			if (userScheduleNum < daysInMonth)
			{
				period.SetDueDate(new DateTime(year, month, userScheduleNum));
			}
			else
			{
				period.SetDueDate(new DateTime(year, month, daysInMonth));
			}
			return;
		}
		case UserFrequencyType.CustomWeekly:
		{
			// DayOfWeek counts Sunday as 0 through Saturday as 6. For example, a due date on
			// Wednesday (3) with target Friday (5) moves forward 2 days. With target Monday (1) it
			// moves back 2 days and then forward one week, so the result is never before the
			// original date.
			int dueDayOfWeek = (int)period.GetDueDate().DayOfWeek;
			int dayOffset = (int)request.UserScheduleNum - dueDayOfWeek;
			period.SetDueDate(period.GetDueDate().AddDays((double)dayOffset));
			if (dayOffset < 0)
			{
				period.SetDueDate(PaymentPeriodRuleBase.calendar.AddWeeks(period.GetDueDate(), 1));
			}
			return;
		}
		case UserFrequencyType.AfterEveryPayrollRun:
			// A value outside 0 to 6 falls back to the accrual date itself. A value of 3 gives the
			// accrual date plus 3 days.
			if ((int)request.UserScheduleNum < 0 || (int)request.UserScheduleNum > 6)
			{
				period.SetDueDate(request.AccrualDate);
				return;
			}
			period.SetDueDate(PaymentPeriodRuleBase.calendar.AddDays(request.AccrualDate, (int)request.UserScheduleNum));
			return;
		default:
			string message = string.Format(Module.Decode("", 7), request.UserFrequency);
			throw new ArgumentException(message, Module.Decode("", 7));
		}
	}
}
