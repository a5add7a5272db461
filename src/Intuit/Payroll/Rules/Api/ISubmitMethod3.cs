using System;
using System.Runtime.InteropServices;

namespace Intuit.Payroll.Rules.Api
{
	/// <summary>
	/// Adds whether penalties and interest may go with the payment.
	/// </summary>
	[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	[Guid("6EF2675E-1C20-4406-8844-227C2F637BEF")]
	public interface ISubmitMethod3 : ISubmitMethod
	{
		bool CanIncludePenalties { get; }

		bool CanIncludeInterest { get; }
	}
}
