/*
 * Read-only COM view of one form submit method: its type, description, enrollment group, send-by
 * offset and release status.
 */
using System;
using System.Runtime.InteropServices;

namespace Intuit.Payroll.Rules.Api
{
	[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	[Guid("CD64D0EB-60D8-439d-BD51-571FF8B6E8CE")]
	public interface IFormSubmitMethod
	{
        string SubmitMethodType { get; }

        bool IsObsolete { get; }
		
		string Description { get; }

		string EnrollmentGroupID { get; }

		int SendByOffset { get; }

		ReleaseStatus ReleaseStatus { get; }
		
	}
}
