/*
 * Mutable payment period. The caller can set its due date, its accrual date range and its display
 * string, and FixupUIString is its only method.
 */
using System;
using System.Runtime.InteropServices;

namespace Intuit.Payroll.Rules.Api
{
	[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	[Guid("E14CF110-14C5-431c-A254-A4ED47DCFDE7")]
	public interface IPaymentPeriod
	{
		DateTime DueDate 
        { 
            get; 
            set;
        }

		DateTime FromAccrualDate 
		{ 
			get; 
            set;
		}
	
		DateTime ToAccrualDate 
		{ 
			get; 
			set;
		}
	
		string UIString 
		{ 
			get; 
			set;
        }
        void FixupUIString();
	}
}
