/*
 * Read-only COM description of one enrollment group. It gives the group's identity and display
 * text, and flags for whether enrollment is required and whether it is done through a website. It
 * also has accessors for its credential data, its payment method rules and its related agency.
 */
using System;
using System.Runtime.InteropServices;
using Intuit.Payroll.Rules.Util;

namespace Intuit.Payroll.Rules.Api
{
	[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	[Guid("8A4F09A1-1CFD-4acb-897E-CF1374798248")]
	public interface IEnrollmentGroup
    {
        string EnrollmentGroupID { get; }

        bool IsObsolete { get; }

        string UIString { get; }

        string UIDescription { get; }

        bool EnrollmentRequired { get; }


        bool EnrollViaWebsite { get; }

        string WebSiteInstructions { get; }

        string WebSiteEnrollmentURL { get; }
        
        //Rule engine validation
        bool IsValid
        {
            get;
        }
        ICredentialData GetCredentialData();

        IRulesList GetPaymentMethodRuleList();

        ICredentialData GetEnrollmentCredentialData();

        IAgency GetRelatedAgency();
        
	}
}
