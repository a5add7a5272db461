/*
 * COM view of one form template. It gives identity and display data, linked form info, filing
 * frequency and group, and lookups for its submit methods and law IDs. FormTemplateID is the only
 * member with a setter.
 */
using System;
using System.Runtime.InteropServices;
using Intuit.Payroll.Rules.Util;

namespace Intuit.Payroll.Rules.Api
{
	[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	[Guid("63DC670C-A1E3-48db-A981-7AB1824DB6AE")]
	public interface IRulesFormTemplate
	{
		string FormTemplateID { get; set; }

        string AgencyID { get; }

        bool IsObsolete { get; }
		
		string Name { get; }

		string Description { get; }

		bool IsRequired { get; }

		string RulesFormTemplateGroupID { get; }

		/// <summary>
		/// ComVisible(false) keeps FormID out of COM; .NET callers can still read it, and COM
		/// clients can reach FormID through FormInfo.
		/// </summary>
		[ComVisible(false)]
		string FormID { get; }

		IFormInfo FormInfo { get; }

		IFormFilingFrequency FormFilingFrequency { get; }

		string DefaultSubmitMethodID { get; }

		IFormSubmitMethod GetSubmitMethod(string submitMethodID);
		IRulesList GetLawIDList();
		IFormTemplateGroup GetFormTemplateGroup();
		IRulesList GetActiveSubmitMethodIDList();
	}
}
