/*
 * Adds a payment template lookup that returns IRulesPaymentTemplate2, placed after every inherited
 * IPaymentRulesInfo2 member so their COM order is kept.
 */
using System;
using System.Runtime.InteropServices;
using Intuit.Payroll.Rules.Util;

namespace Intuit.Payroll.Rules.Api
{
	[ImplementationTypeName("RulesInfo")]
	[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	[Guid("D81A9A8F-3D30-4444-936D-65109741103B")]
	public interface IPaymentRulesInfo3 : IPaymentRulesInfo2
	{
		IRulesPaymentTemplate2 GetPaymentTemplate2(string paymentTemplateId);
	}
}
