/*
 * Adds lookups by template ID and by form ID that return IRulesFormTemplate2, placed after the
 * inherited IFormRulesInfo members and their COM vtable slots.
 */
using System;
using System.Runtime.InteropServices;
using Intuit.Payroll.Rules.Util;

namespace Intuit.Payroll.Rules.Api
{
	[ImplementationTypeName("FormRulesInfo")]
	[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	[Guid("2F20996E-3C77-4717-87FE-3BC7C437FA78")]
	public interface IFormRulesInfo2 : IFormRulesInfo
	{
		
		IRulesFormTemplate2 GetFormTemplate2ByFormTemplateID(string id);

		IRulesFormTemplate2 GetFormTemplate2ByFormID(string id);

	}
}
