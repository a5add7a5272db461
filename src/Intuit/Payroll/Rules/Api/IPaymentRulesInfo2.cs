/*
 * Main payment rules query interface. It lists active jurisdiction, agency, payment template and
 * enrollment group IDs, some of them narrowed by law IDs, and resolves each ID to its object. It
 * also computes a payment period from an IPaymentPeriodRequest. It repeats the IRulesInfo members
 * under its own Guid instead of deriving from IRulesInfo, returns IPaymentPeriod2 from
 * GetPaymentPeriod and adds GetMoreFrequentFrequencies.
 */
using System;
using System.Runtime.InteropServices;
using Intuit.Payroll.Rules.Util;

namespace Intuit.Payroll.Rules.Api
{
	[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	[Guid("7B09667B-63FA-4798-BE39-64D6FE021F80")]
	[ComVisible(true)]
	[ImplementationTypeName("RulesInfo")]

	public interface IPaymentRulesInfo2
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

		IPaymentPeriod2 GetPaymentPeriod(IPaymentPeriodRequest paymentPeriodRq);
        
        IRulesList GetMoreFrequentFrequencies(string paymentTemplateId, string agencyFrequencyId);


        string VersionNumber
        {
			    get;
		}

		[ComVisible(false)]
		string GetDescriptionByLawId(string lawId);
	}
}
