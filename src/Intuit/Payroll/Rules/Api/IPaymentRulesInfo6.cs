using System;
using System.Runtime.InteropServices;
using Intuit.Payroll.Rules.Util;

namespace Intuit.Payroll.Rules.Api
{
	[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	[Guid("51479EFD-7C21-4A79-AED4-8C0EA97DF6BF")]
	public interface IPaymentRulesInfo6 : IPaymentRulesInfo5
	{
		/// <summary>
		/// Returns the template with its reconciliation members.
		/// </summary>
		IRulesPaymentTemplate3 GetPaymentTemplate3(string paymentTemplateId);
	}
}
