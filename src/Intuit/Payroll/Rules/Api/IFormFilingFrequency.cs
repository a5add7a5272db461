using System;
using System.Runtime.InteropServices;

namespace Intuit.Payroll.Rules.Api
{
	/// <summary>
	/// How often a form is filed.
	/// </summary>
	[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	[Guid("D1352C38-7C65-4A69-984D-41E36D68D26E")]
	public interface IFormFilingFrequency
	{
		string FormFrequencyID { get; }

		bool IsObsolete { get; }

		string ShortDescription { get; }

		string LongDescription { get; }
	}
}
