/*
 * COM interface under a fixed GUID that extends IRulesPaymentTemplate2 with two read-only
 * reconciliation properties; IPaymentRulesInfo6.GetPaymentTemplate3 returns it.
 */
using System;
using System.Runtime.InteropServices;
using Intuit.Payroll.Rules.Util;

namespace Intuit.Payroll.Rules.Api
{
	/// <summary>
	/// Adds the reconciliation members.
	/// </summary>
	[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	[Guid("CF314D08-05C7-4653-8DB4-FD1B09B4D99D")]
	public interface IRulesPaymentTemplate3 : IRulesPaymentTemplate2
	{
		string ReconciliationFrequency { get; }

		bool PaymentMaySpanReconciliationPeriods { get; }
	}
}
