/*
 * Computes the earliest and latest settlement dates for a date, payment template and cut-off by
 * running one shared chain of rule steps: DateOffsetRule wraps AccrualOffsetStep, which wraps
 * PeriodEndRule. The range check, the payability check and the pay-date message are all derived
 * from those two dates. The chain is built in the static initializer, so AccrualOffsetStep reads
 * its settings only once, and a missing settings store makes the type fail to initialise.
 */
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

	public DateTime GetEarliestDate(DateTime date, string templateId, LineItemOptions cutOff)
	{
		return CalculateEarliestDate(date, templateId, cutOff);
	}

	private DateTime CalculateEarliestDate(DateTime date, string templateId, LineItemOptions cutOff)
	{
		// The result starts as default(DateTime) and the steps fill it in through ref. The input
		// date travels inside the entry, whose flag is true here and false for the latest date.
		DateTime result = default(DateTime);
		engine.Apply(new ScheduleEntry(date, true, templateId, cutOff), ref result);
		return result;
	}

	private DateTime CalculateLatestDate(DateTime date, string templateId, LineItemOptions cutOff)
	{
		DateTime result = default(DateTime);
		engine.Apply(new ScheduleEntry(date, false, templateId, cutOff), ref result);
		return result;
	}

	public bool IsDateInRange(DateTime settlementDate, DateTime date, string templateId, LineItemOptions cutOff)
	{
		IList holidays = GetHolidays(templateId);
		// Weekends and the template's holidays are rejected before either bound is computed, and
		// both bounds are inclusive.
		if (BusinessDayCalendar.IsWeekend(settlementDate))
		{
			return false;
		}
		if (BusinessDayCalendar.IsHoliday(settlementDate, holidays))
		{
			return false;
		}
		DateTime earliest = CalculateEarliestDate(date, templateId, cutOff);
		DateTime latest = CalculateLatestDate(date, templateId, cutOff);
		if (settlementDate < earliest)
		{
			return false;
		}
		if (settlementDate > latest)
		{
			return false;
		}
		return true;
	}

	public bool IsPayableDate(DateTime date, string templateId, LineItemOptions cutOff)
	{
		DateTime earliest = CalculateEarliestDate(date, templateId, cutOff);
		DateTime latest = CalculateLatestDate(date, templateId, cutOff);
		// Equal bounds still count as payable.
		if (earliest > latest)
		{
			return false;
		}
		return true;
	}

	protected static IList GetHolidays(string templateId)
	{
		IRulesPaymentTemplate template = RulesHost.GetInstance().GetRulesListFilter().GetPaymentTemplate(templateId);
		return RulesHost.GetInstance().GetListLookup().GetHolidayList(template.HolidayGroupID);
	}

	protected static RuleStep CreateEngine()
	{
		PeriodEndRule periodEndRule = new PeriodEndRule();
		AccrualOffsetStep accrualOffsetStep = new AccrualOffsetStep(periodEndRule);
		return new DateOffsetRule(accrualOffsetStep);
	}

	public string FormatPayDateMessage(string format, DateTime date, string templateId, LineItemOptions cutOff)
	{
		int num = 12;
		// An empty format skips the payability check. A date that is not payable returns a message
		// from Module.Decode instead of the caller's format.
		if (format.Length != 0 && !IsPayableDate(date, templateId, cutOff))
		{
			return string.Format(Module.Decode("", num), new object[0]);
		}
		DateTime earliest = CalculateEarliestDate(date, templateId, cutOff);
		DateTime latest = CalculateLatestDate(date, templateId, cutOff);
		// The format receives the earliest date as {0} and the latest as {1}, both in the current
		// culture's short date form.
		object[] array = new object[2];
		array[0] = earliest.ToShortDateString();
		array[1] = latest.ToShortDateString();
		return string.Format(format, array);
	}
}
