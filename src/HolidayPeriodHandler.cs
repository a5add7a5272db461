/*
 * If a payment period's due date falls on a holiday in the request template's holiday group,
 * replaces it with the date rolled by the request's rolling rule, then passes the period to the
 * next rule.
 */
using System.Collections;
using System.Security.Permissions;
using System.Security;
using Intuit.Payroll.Rules.Util;
using Intuit.Payroll.Rules.Api;

internal class HolidayPeriodHandler : PaymentPeriodRuleBase
{
	public HolidayPeriodHandler(PaymentPeriodRuleBase inner)
	{
		this.nextRule = inner;
	}

	public override void Apply(IPaymentPeriodRequest request, ref PaymentPeriod period)
	{
		RollingRule rollingRule = GetTemplateFor(request);
		IRulesPaymentTemplate template = GetRulesPaymentTemplate(request.PaymentTemplateId);
		IList holidays = GetRulesList(template.HolidayGroupID);
		if (BusinessDayCalendar.IsHoliday(period.GetDueDate(), holidays))
		{
			period.SetDueDate(BusinessDayCalendar.ResolveRolledDate(period.GetDueDate(), holidays, rollingRule));
		}
		//Send the request onward to inner model
		this.ApplyNext(request, ref period);
	}
}
