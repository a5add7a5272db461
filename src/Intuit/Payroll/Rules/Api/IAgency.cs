using System;
using System.Runtime.InteropServices;

namespace Intuit.Payroll.Rules.Api
{
    [Guid("E772DD4C-266B-46a4-81B3-5B0657D40591")]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IAgency
    {
        /// <summary>Read-only property indicating AgencyID in the rules dataset.</summary>
        /// <value>A string that contains the value of the AGENCY_ID element.</value>
        string AgencyID { get; }

        /// <summary>Read-only property indicating whether the agency is obsolete in the rules dataset.</summary>
        /// <value>A bool that contains the value of the OBSOLETE element.</value>
        bool IsObsolete { get; }

        /// <summary>Read-only property indicating whether any item in the agency ID is valid in the rules dataset.</summary>
        /// <value>A bool that contains the value of the VALID element.</value>
        bool IsValid { get; }

        /// <summary>Read-only property indicating the description in the rules dataset.</summary>
        /// <value>A string that contains the value of the DESCRIPTION element.</value>
        string Description { get; }

        /// <summary>Read-only property indicating the jurisdiction id of this agency the rules dataset.</summary>
        /// <value>A string that contains the value of the JURISDICTION_ID element.</value>
        string JurisdictionID { get; }

        /// <summary>Read-only property indicating the name of this agency the rules dataset.</summary>
        /// <value>A string that contains the name of the agency.</value>
        string Name { get; }
    }
}
