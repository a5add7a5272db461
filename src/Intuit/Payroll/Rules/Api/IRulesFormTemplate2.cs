using System;
using System.Runtime.InteropServices;

namespace Intuit.Payroll.Rules.Api
{
	/// <summary>
	/// Adds the payment-linkage members and the tax form ID.
	/// </summary>
	[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	[Guid("5D0A6C47-23AD-43DF-9579-128E87A23D6C")]
	public interface IRulesFormTemplate2 : IRulesFormTemplate
	{
		/// <summary>
		/// When set, the form goes in with the payment named by PaymentSubmittedWith.
		/// </summary>
		bool MustSubmitWithPayment { get; }

		string PaymentSubmittedWith { get; }

		string TaxFormId { get; }
	}
}
