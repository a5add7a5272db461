/*
 * Payment rules query interface that lists active jurisdiction, agency, payment template and
 * enrollment group IDs and turns those IDs into objects. It also computes a payment period from a
 * request. IPaymentRulesInfo2 declares the same members but returns IPaymentPeriod2 from
 * GetPaymentPeriod.
 */
using System;
using System.Runtime.InteropServices;
using Intuit.Payroll.Rules.Util;

namespace Intuit.Payroll.Rules.Api
{
	[ImplementationTypeName("RulesInfo")]
	[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	[Guid("379477B4-84E3-4c1f-BA9C-FD872764148C")]
	public interface IRulesInfo
    {
        IRulesList GetActiveJurisdictionIDList();

		IRulesList GetActiveAgencyIDList();

		IRulesList GetActivePaymentTemplateIDList();

		IRulesList GetActivePaymentTemplateIDListFromLawIDs(IRulesList lawIDList);
		
		string GetPaymentTemplateID(long lawID);

		IRulesList GetActiveEnrollmentGroupIDList();

		IRulesList GetActiveEnrollmentGroupIDListFromLawIDs(IRulesList lawIDList, string submitMethodId);
        
		IEnrollmentGroup GetEnrollmentGroup(string enrollmentGroupId);

		IEnrollmentGroup GetEnrollmentGroupFromPaymentTemplate(string paymentTemplateId, string submitMethodType);

		IJurisdiction GetJurisdiction(string id);

		IAgency GetAgency(string id);
		
		IRulesPaymentTemplate GetPaymentTemplate(string id);

		IPaymentPeriod GetPaymentPeriod(IPaymentPeriodRequest paymentPeriodRq);
    

        string VersionNumber
        {
			get;
		}

		/// <summary>
		/// ComVisible(false) hides this method from COM clients, while .NET code can still call it.
		/// </summary>
		[ComVisible(false)]
		string GetDescriptionByLawId(string lawId);
    }
}
