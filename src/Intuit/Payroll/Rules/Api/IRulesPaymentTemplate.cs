/*
 * COM view of a payment template: its identity and descriptions, owning agency, default frequency
 * and submit method, and holiday group. Its methods list the template's laws, frequencies, submit
 * methods and holidays, and resolve IDs from those lists into objects. GetPaymentPeriod computes a
 * period for this template from a request.
 */
using System;
using System.Runtime.InteropServices;
using Intuit.Payroll.Rules.Util;

namespace Intuit.Payroll.Rules.Api
{
	[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	[Guid("5691B588-9DFE-4d87-8916-DC0A923D0038")]
	public interface IRulesPaymentTemplate
	{
		string PaymentTemplateID	{ get; set; }

		bool IsObsolete				{ get; }

		bool IsValid				{ get; }

		string Description			{ get; }

		string LongDescription		{ get; }

		string AgencyID				{ get; }

		string DefaultPaymentFrequencyID	{ get; }

        string DefaultSubmitMethodID		{ get; }

        string HolidayGroupID				{ get; }

		IPaymentPeriod GetPaymentPeriod(IPaymentPeriodRequest paymentPeriodRq);

		IRulesList GetLawIDList();

        IRulesList GetActivePaymentFrequencyIDList();

        IRulesList GetActiveSubmitMethodIDList();

        IPaymentFrequency GetPaymentFrequency(string paymentFrequencyID);

        ISubmitMethod GetSubmitMethod(string submitMethodType);

        IRulesList GetHolidayList();

        bool IsFrequencyOverrideAllowed	{ get; }
	}
}
