using System;
using Intuit.Payroll.Rules.Api;

internal class SubmitOffsetAdjuster : PaymentPeriodRuleBase
{
	public SubmitOffsetAdjuster(PaymentPeriodRuleBase next)
	{
		this.nextRule = next;
	}

	public override void Apply(IPaymentPeriodRequest proposedPaymentPeriod, ref PaymentPeriod periodToPopulate)
	{
		ISubmitMethod sm = RulesHost.GetInstance().GetRulesListLoader().GetSubmitMethod(proposedPaymentPeriod.PaymentTemplateId, proposedPaymentPeriod.SubmitMethodId);
		if (sm != null && sm.SendByOffset != 0)
		{
			periodToPopulate.SetDueDate(BusinessDayCalendar.AddBusinessDaysBackward(periodToPopulate.GetDueDate(), Math.Abs(sm.SendByOffset), PaymentPeriodRuleBase.GetHolidayGroupList(proposedPaymentPeriod.PaymentTemplateId)));
		}
		this.ApplyNext(proposedPaymentPeriod, ref periodToPopulate);
	}
}
