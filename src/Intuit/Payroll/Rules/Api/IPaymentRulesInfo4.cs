/*
 * Extends IPaymentRulesInfo3 with one call that takes an IPaymentPeriodRequest and returns just a
 * due date.
 */
using System;
using System.Runtime.InteropServices;
using Intuit.Payroll.Rules.Util;

namespace Intuit.Payroll.Rules.Api
{
	[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	[Guid("7A329F51-A117-4787-AD80-BC0288571267")]
	public interface IPaymentRulesInfo4 : IPaymentRulesInfo3
	{
		DateTime GetPaymentDueDate(IPaymentPeriodRequest ppr);
	}
}
