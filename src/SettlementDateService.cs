using System;
using System.Collections;
using Intuit.Payroll.Rules.Api;

internal class SettlementDateService
{
	private static readonly SettlementDateService instance = new SettlementDateService();

	private RuleStep engine;

	private SettlementDateService()
	{
		engine = CreateEngine();
	}

	public static SettlementDateService GetInstance()
	{
		return instance;
	}

	public DateTime GetEarliestDate(DateTime A_0, string A_1, LineItemOptions A_2)
	{
		return CalculateEarliestDate(A_0, A_1, A_2);
	}

	private DateTime CalculateEarliestDate(DateTime A_0, string A_1, LineItemOptions A_2)
	{
		DateTime result = default(DateTime);
		engine.Apply(new ScheduleEntry(A_0, true, A_1, A_2), ref result);
		return result;
	}

	private DateTime CalculateLatestDate(DateTime A_0, string A_1, LineItemOptions A_2)
	{
		DateTime result = default(DateTime);
		engine.Apply(new ScheduleEntry(A_0, false, A_1, A_2), ref result);
		return result;
	}

	public bool IsDateInRange(DateTime A_0, DateTime A_1, string A_2, LineItemOptions A_3)
	{
		IList list = GetHolidays(A_2);
		if (BusinessDayCalendar.IsWeekend(A_0))
		{
			return false;
		}
		if (BusinessDayCalendar.IsHoliday(A_0, list))
		{
			return false;
		}
		DateTime val = CalculateEarliestDate(A_1, A_2, A_3);
		DateTime val2 = CalculateLatestDate(A_1, A_2, A_3);
		if (A_0 < val)
		{
			return false;
		}
		if (A_0 > val2)
		{
			return false;
		}
		return true;
	}

	public bool IsPayableDate(DateTime A_0, string A_1, LineItemOptions A_2)
	{
		DateTime dateTime = CalculateEarliestDate(A_0, A_1, A_2);
		DateTime dateTime2 = CalculateLatestDate(A_0, A_1, A_2);
		if (dateTime > dateTime2)
		{
			return false;
		}
		return true;
	}

	protected static IList GetHolidays(string A_0)
	{
		IRulesPaymentTemplate val = RulesHost.GetInstance().GetRulesListFilter().GetEnrollmentGroup(A_0);
		IList holidayList = RulesHost.GetInstance().GetListLookup().GetEnrollmentGroup(val.HolidayGroupID);
		return holidayList;
	}

	protected static RuleStep CreateEngine()
	{
		PeriodEndRule val = new PeriodEndRule();
		AccrualOffsetStep val2 = new AccrualOffsetStep(val);
		DateOffsetRule val3 = new DateOffsetRule(val2);
		return val3;
	}

	public string FormatPayDateMessage(string A_0, DateTime A_1, string A_2, LineItemOptions A_3)
	{
		int num = 12;
		if (A_0.Length != 0 && !IsPayableDate(A_1, A_2, A_3))
		{
			return string.Format(Module.Decode("", num), new object[0]);
		}
		DateTime val = CalculateEarliestDate(A_1, A_2, A_3);
		DateTime val2 = CalculateLatestDate(A_1, A_2, A_3);
		string text = A_0;
		object[] array = new object[2];
		array[0] = val.ToShortDateString();
		array[1] = val2.ToShortDateString();
		return string.Format(text, array);
	}
}
