/*
 * Read-only COM view of a payment frequency tied to a payment template. It has flags named for
 * disallowing quarter and year crossing, and one for adding a holiday allowance to the due date.
 */
using System;
using System.Runtime.InteropServices;

namespace Intuit.Payroll.Rules.Api
{
	[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	[Guid("23A3F998-FDBF-4ae4-9CF3-7BCB21CD8E85")]
	public interface IPaymentFrequency 
    {
		string PaymentFrequencyID { get; }

		bool IsObsolete { get; }

        bool IsValid { get; }

        string Name { get; }

		string Description { get; }
        
        string PaymentTemplateID { get; }
        
        bool DisallowQuarterCrossing { get;	}

		bool DisallowYearCrossing { get; }

		bool AddHolidayAllowanceToDueDate { get; }
        
	}
}
