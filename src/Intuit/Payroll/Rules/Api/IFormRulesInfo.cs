/*
 * Query interface for form rules that lists active form template IDs and template group IDs,
 * optionally narrowed by law IDs. It also resolves a single template by template ID or by form ID.
 */
using System;
using System.Runtime.InteropServices;
using Intuit.Payroll.Rules.Util;

namespace Intuit.Payroll.Rules.Api
{
	[ImplementationTypeName("FormRulesInfo")]
	[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	[Guid("0DE14DFD-B411-4268-AB98-A8EC9D1B0D7D")]
	public interface IFormRulesInfo
	{
		IRulesList GetActiveFormTemplateIDList();

		IRulesFormTemplate GetFormTemplateByFormTemplateID(string id);

		IRulesFormTemplate GetFormTemplateByFormID(string id);

		IRulesList GetActiveFormTemplateIDListFromLawIDs(IRulesList lawIDs);

		IFormTemplateGroup GetFormTemplateGroup(string id);

		IRulesList GetActiveFormTemplateGroupIDList();
		

	}
}
