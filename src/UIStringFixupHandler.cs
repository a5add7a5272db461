/*
 * Lets the period rebuild its UI string through FixupUIString, then passes the period on to the
 * next rule.
 */
using System.Security.Permissions;
using System.Security;
using Intuit.Payroll.Rules.Api;

internal class UIStringFixupHandler : PaymentPeriodRuleBase
{
	public UIStringFixupHandler()
	{
	}

	public override void Apply(IPaymentPeriodRequest request, ref PaymentPeriod period)
	{
		period.FixupUIString();
		//Send the request onward to inner model
		this.ApplyNext(request, ref period);
	}
}
