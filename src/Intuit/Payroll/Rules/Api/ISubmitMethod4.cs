/*
 * Extends ISubmitMethod3 with one read-only flag telling whether a settlement date is supported.
 */
using System;
using System.Runtime.InteropServices;

namespace Intuit.Payroll.Rules.Api
{
	[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	[Guid("C16F26C9-8ED7-4B46-B519-07218491F669")]
	public interface ISubmitMethod4 : ISubmitMethod3
	{
		bool SupportsSettlementDate { get; }
	}
}
