/*
 * Shifts a payment period's due date by the day count from the rules store's accrual settings,
 * then hands the period to the next rule in the chain.
 */
using System;
using System.Security.Permissions;
using System.Security;
using Intuit.Payroll.Rules.Api;

internal class AccrualDateHandler : PaymentPeriodRuleBase
{
	private AccrualSettings systemData;
	public AccrualDateHandler()
	{
		this.Init();
	}

	public AccrualDateHandler(PaymentPeriodRuleBase inner)
		: this()
	{
		this.nextRule = inner;
	}

	/// <summary>
	/// Settings are read once, at construction; if the store returns null, the constructor throws
	/// ArgumentNullException.
	/// </summary>
	private void Init()
	{

		AccrualSettings localSystemData = RulesHost.GetInstance().GetRulesStoreProvider().GetRulesStore();

		if (localSystemData == null)
		{
			throw new ArgumentNullException("systemData");
		}

		systemData = localSystemData;
	}

	public override void Apply(IPaymentPeriodRequest request, ref PaymentPeriod period)
	{
		// Adds the configured day count to the current due date, e.g. a due date of the 10th with
		// a count of 3 becomes the 13th.
		DateTime checkDate = period.GetDueDate().AddDays(systemData.GetDayCount());
		period.SetDueDate(checkDate);
		//Send the request onward to inner model
		this.ApplyNext(request, ref period);
	}
}
