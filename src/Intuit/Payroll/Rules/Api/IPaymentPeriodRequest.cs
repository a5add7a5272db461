/*
 * Input object for a payment period calculation in which every property is read-write. A caller
 * fills in the request type, template, frequency, submit method, accrual date, date-rolling and
 * due-date preferences and the user schedule fields, then passes the object to GetPaymentPeriod or
 * GetPaymentDueDate.
 */
using System;
using System.Runtime.InteropServices;
using Intuit.Payroll.Rules.Util;

namespace Intuit.Payroll.Rules.Api
{
    [ImplementationTypeName("PaymentPeriodRequest")]
	[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	[Guid("8453CBD9-10A2-4380-8948-0FC3837340B9")]
    public interface IPaymentPeriodRequest
    {
		PaymentPeriodRequestType RequestType { get; set; }


		string PaymentTemplateId { get; set; }


		string FrequencyId { get; set; }


		string SubmitMethodId { get; set; }


		DateTime AccrualDate { get; set; }
        
        DateRollingPolicy DateRollingPreference { get; set; }

		string DueDatePreference { get; set; }


        long UserScheduleNum { get; set; }


        DateTime UserScheduleDate { get; set; }


        UserFrequencyType UserFrequency { get; set; }

    }
}
