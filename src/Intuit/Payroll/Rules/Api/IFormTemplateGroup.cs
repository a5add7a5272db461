/*
 * Read-only COM interface, reached through IUnknown under a fixed GUID, giving a form template
 * group's ID, obsolete flag and two descriptions.
 */
using System;
using System.Runtime.InteropServices;

namespace Intuit.Payroll.Rules.Api
{
	/// <summary>
	/// A group of form templates.
	/// </summary>
	[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	[Guid("C5E09159-17F3-4604-87D5-879972BBF11B")]
	public interface IFormTemplateGroup
	{
		string FormTemplateGroupID { get; }

		bool IsObsolete { get; }

		string ShortDescription { get; }

		string LongDescription { get; }
	}
}
