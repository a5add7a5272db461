/*
 * Exposes form-template lookups to COM callers only through the IFormRulesInfo2 interfaces,
 * because the class interface is suppressed. Each call passes straight to a provider on the
 * RulesHost singleton: template lookups go to the rules-list reducer, and group lookups go to the
 * form-template-group provider.
 */
using System.Runtime.InteropServices;

using Intuit.Payroll.Rules.Impl;
using Intuit.Payroll.Rules.Util;

namespace Intuit.Payroll.Rules.Api
{
	[ClassInterface(ClassInterfaceType.None)]
	[GuidAttribute("0B58D238-584A-31C1-BD68-031505B0E359")]
	public sealed class FormRulesInfo : IFormRulesInfo2
	{
		#region Constructors/Destructors
		/// <summary>
		/// Captures the host once. The template lookups below use this cached reference, while the
		/// law-ID and group lookups call RulesHost.GetInstance() each time they run.
		/// </summary>
		public FormRulesInfo()
		{
            this.m_factory = RulesHost.GetInstance();
		}
		#endregion

		#region IFormRulesInfo Members

		public IRulesList GetActiveFormTemplateIDList()
		{
            return this.m_factory.GetRulesListReducer().GetActiveFormTemplateIDList();
		}

		public IRulesList GetActiveFormTemplateIDListFromLawIDs(IRulesList lawIDs)
		{
            return RulesHost.GetInstance().GetRulesListReducer().GetActiveFormTemplateIDListFromLawIDs(lawIDs);
		}

		public IFormTemplateGroup GetFormTemplateGroup(string id)
		{
            return RulesHost.GetInstance().GetFormTemplateGroupProvider().GetFormTemplateGroup(id);
		}

		public IRulesList GetActiveFormTemplateGroupIDList()
		{
            return RulesHost.GetInstance().GetFormTemplateGroupProvider().GetFormTemplateGroupList();
		}

		public IRulesFormTemplate GetFormTemplateByFormTemplateID(string id)
		{
            return this.m_factory.GetRulesListReducer().GetFormTemplate(id);
		}

		public IRulesFormTemplate GetFormTemplateByFormID(string id)
		{
            return this.m_factory.GetRulesListReducer().GetFormTemplateByFormID(id);
		}
		#endregion

        # region IFormRulesInfo2 Members
        /// <summary>
        /// The version-2 lookups reuse the plain lookups and cast with as, so they return null
        /// whenever the found template does not implement IRulesFormTemplate2.
        /// </summary>
        IRulesFormTemplate2 IFormRulesInfo2.GetFormTemplate2ByFormTemplateID(string id)
        {
            return this.GetFormTemplateByFormTemplateID(id) as IRulesFormTemplate2;
        }
        IRulesFormTemplate2 IFormRulesInfo2.GetFormTemplate2ByFormID(string id)
        {
            return this.GetFormTemplateByFormID(id) as IRulesFormTemplate2;
        }
        # endregion
        private RulesHost m_factory;
    }
}
