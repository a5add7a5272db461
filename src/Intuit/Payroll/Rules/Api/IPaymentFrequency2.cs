/*
 * Extends IPaymentFrequency with two more flags, DisallowMonthCrossing and
 * SplitPeriodCrossingPaymentsDueTogether, placed after the inherited members.
 */
using System;
using System.Runtime.InteropServices;

namespace Intuit.Payroll.Rules.Api
{
	[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	[Guid("403F80B4-2721-493c-BF9E-6EC1489B061C")]
	public interface IPaymentFrequency2 : IPaymentFrequency
	{
		bool DisallowMonthCrossing { get;	}

		bool SplitPeriodCrossingPaymentsDueTogether { get; }

	}
}
