/*
 * Read-only COM view of a jurisdiction: its ID, description and state ID, plus obsolete and
 * validity flags.
 */
using System;
using System.Runtime.InteropServices;
using Intuit.Payroll.Rules.Util;

namespace Intuit.Payroll.Rules.Api
{
	[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	[Guid("6D3C600F-54C9-4e45-A28B-1C0B2EE6ECEA")]
	public interface IJurisdiction
    {
        string JurisdictionID { get; }

		bool IsObsolete { get; }
		
        //Rule Engine validation
        bool IsValid
        {
            get;
        }

		string Description { get; }

		string StateID { get; }
        
	}
}
