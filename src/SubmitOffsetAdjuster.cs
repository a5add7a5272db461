/*
 * Moves a payment period's due date earlier by the submit method's send-by offset, counted in
 * business days with the template's holiday groups, and then passes the request to the next rule.
 */
using System;
using Intuit.Payroll.Rules.Api;

internal class SubmitOffsetAdjuster : PaymentPeriodRuleBase
{
	public SubmitOffsetAdjuster(PaymentPeriodRuleBase next)
	{
		this.nextRule = next;
	}

	public override void Apply(IPaymentPeriodRequest request, ref PaymentPeriod periodToPopulate)
	{
		ISubmitMethod submitMethod = RulesHost.GetInstance().GetRulesListLoader().GetSubmitMethod(request.PaymentTemplateId, request.SubmitMethodId);
		if (submitMethod != null && submitMethod.SendByOffset != 0)
		{
			// Math.Abs drops the offset's sign, so -2 and 2 both move the due date back two
			// business days.
			periodToPopulate.SetDueDate(BusinessDayCalendar.AddBusinessDaysBackward(periodToPopulate.GetDueDate(), Math.Abs(submitMethod.SendByOffset), PaymentPeriodRuleBase.GetHolidayGroupList(request.PaymentTemplateId)));
		}
		this.ApplyNext(request, ref periodToPopulate);
	}
}
