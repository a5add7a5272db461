/*
 * Answers payment-side rules queries (jurisdictions, agencies, payment templates, enrollment
 * groups, payment periods and due dates) and provides a broker that hands out these query objects.
 * RulesInfo holds the RulesHost singleton and forwards most calls to one of its providers, adding
 * only null checks, empty-list shortcuts and small list calculations. One object implements
 * several interface versions, and the newer versions mostly reuse older lookups and cast the
 * result. RulesObjectBroker is a shared singleton that creates one RulesInfo, one FormRulesInfo
 * and one ComplianceRulesInfo on demand and builds fresh data objects when asked.
 */
using System.Collections;
using System;

using Intuit.Payroll.Rules.Impl;
using Intuit.Payroll.Rules.Util;
using System.Runtime.InteropServices;

namespace Intuit.Payroll.Rules.Api
{
    [ClassInterface(ClassInterfaceType.None)]
    [GuidAttribute("C1016CB8-0CE2-350A-B170-26BA4EED1A4A")]
    public sealed class RulesInfo : MarshalByRefObject, IRulesInfo, IPaymentRulesInfo6
    {
        #region Constructors/Distructors

        public RulesInfo() 
        {
            factory = RulesHost.GetInstance();
        }
        #endregion

        #region IPaymentRulesInfo6
        public IRulesList GetActiveJurisdictionIDList()
        {
            return factory.GetJurisdictionProvider().GetJurisdictionList();
        }

        public IRulesList GetActiveAgencyIDList()
        {
            return factory.GetAgencyProvider().GetAgencyList();
        }

        public IRulesList GetActivePaymentTemplateIDList()
        {
            return factory.GetRulesListFilter().GetRulesList();
        }

        /// <summary>
        /// A null or empty law-ID list returns a new empty list at once, so the filter is only
        /// consulted when there is at least one ID.
        /// </summary>
        public IRulesList GetActivePaymentTemplateIDListFromLawIDs(IRulesList lawIDList)
        {
            if (lawIDList == null || lawIDList.Count < 1)
            {
                return RulesListFactory.CreateRulesList();
            }

            return factory.GetRulesListFilter().FilterRulesList(lawIDList);
        }

        /// <summary>
        /// Wraps the single law ID in a list and reuses the list overload, so an ID comes back only
        /// when exactly one template matches. Zero matches and several matches both return an empty
        /// string, and the caller cannot tell those two cases apart.
        /// </summary>
        public string GetPaymentTemplateID(long lawID)
        {
            IRulesList lawIDList = RulesListFactory.CreateRulesList();
            lawIDList.Add(lawID);
            IRulesList paymentTemplateIDList = GetActivePaymentTemplateIDListFromLawIDs(lawIDList);
            if (paymentTemplateIDList.Count == 1)
            {
                return (string) paymentTemplateIDList.Item(0);
            }
            return "";
        }

        public IRulesList GetActiveEnrollmentGroupIDList()
        {
            return factory.GetEnrollmentGroupProvider().GetRulesList();
        }

        /// <summary>
        /// Uses the same empty-input shortcut as the template overload; the submit method ID goes
        /// unchanged to the enrollment-group provider, which narrows the result.
        /// </summary>
        public IRulesList GetActiveEnrollmentGroupIDListFromLawIDs(IRulesList lawIDList, string submitMethodId)
        {
            if (lawIDList == null || lawIDList.Count < 1)
            {
                return RulesListFactory.CreateRulesList();
            }

            return factory.GetEnrollmentGroupProvider().GetRulesListFor(lawIDList, submitMethodId);
        }

        public IEnrollmentGroup GetEnrollmentGroup(string enrollmentGroupId)
        {
            return factory.GetEnrollmentGroupProvider().GetEnrollmentGroup(enrollmentGroupId);
        }

        public IEnrollmentGroup GetEnrollmentGroupFromPaymentTemplate(string paymentTemplateId, string submitMethodType)
        {
            return factory.GetEnrollmentGroupProvider().GetEnrollmentGroupByIds(paymentTemplateId, submitMethodType);
        }

        public IJurisdiction GetJurisdiction(string id)
        {
            return factory.GetJurisdictionProvider().GetJurisdiction(id);
        }

        public IAgency GetAgency(string id)
        {
            return factory.GetAgencyProvider().GetAgency(id);
        }

        /// <summary>
        /// The field starts as String.Empty, so the first read always calls the name source. If
        /// that source returns null or an empty string, the lookup runs again on every read.
        /// </summary>
        public string VersionNumber
        {
            get
            {
                // Load the version number only once and only when necessary.
                if (m_versionNumber == null || m_versionNumber.Length == 0)
                {                    
                    m_versionNumber = RulesHost.GetInstance().GetRulesNameSource().GetName();
                }
                return m_versionNumber;
            }
        }

        public string GetDescriptionByLawId(string lawId)
        {
            return factory.GetStringResolver().GetDescriptionByLawId(lawId);
        }
        #endregion

        #region IRulesInfo Members
        IRulesPaymentTemplate IRulesInfo.GetPaymentTemplate(string id)
        {
            return this.GetPaymentTemplate(id);
        }

        /// <summary>
        /// Both GetPaymentPeriod versions reject a null request with ArgumentNullException before
        /// using the factory. This version asks the factory to create a period, while the
        /// IPaymentRulesInfo2 version asks it to resolve one as an IPaymentPeriod2.
        /// </summary>
        IPaymentPeriod IRulesInfo.GetPaymentPeriod(IPaymentPeriodRequest paymentPeriodRq)
        {
            if (paymentPeriodRq == null)
            {
                throw new ArgumentNullException("PaymentPeriodRequest", "PaymentPeriodRequest argument cannot be null.");
            }

            return PaymentPeriodFactory.GetInstance().CreatePaymentPeriod(paymentPeriodRq);
        }

        IRulesPaymentTemplate IPaymentRulesInfo2.GetPaymentTemplate(string id)
        {
            return GetPaymentTemplate(id);
        }

        IPaymentPeriod2 IPaymentRulesInfo2.GetPaymentPeriod(IPaymentPeriodRequest paymentPeriodRq)
        {
            if (paymentPeriodRq == null)
            {
                throw new ArgumentNullException("PaymentPeriodRequest", "PaymentPeriodRequest argument cannot be null.");
            }

            return PaymentPeriodFactory.GetInstance().ResolvePaymentPeriod(paymentPeriodRq);
        }

        /// <summary>
        /// Returns, in list order, the frequency IDs that come before agencyFrequencyId in the
        /// template's active frequency list. Example: for an active list [A, B, C, D], agency C
        /// gives [A, B], and agency A gives an empty list because the loop stops at once. If the
        /// agency ID is not in the list, every entry is copied, the two counts match, and the
        /// result is cleared, so an unknown ID also gives an empty list.
        /// </summary>
        public IRulesList GetMoreFrequentFrequencies(string paymentTemplateId, string agencyFrequencyId)
        {
            IRulesList frequencies = RulesHost.GetInstance().GetRulesListByNameProvider().GetActivePaymentFrequencyIDList(paymentTemplateId);

            IRulesList coarseList = new RulesList();
            for (int i = 0; i < frequencies.Count; ++i)
            {
                string adjacentFrequency = frequencies.Item(i) as string;
                if (adjacentFrequency == agencyFrequencyId)
                {
                    break;
                }
                coarseList.Add(adjacentFrequency);
            }

            if (coarseList.Count == frequencies.Count)
            {
                coarseList.Clear();
            }

            return coarseList;
        }
        #endregion #IRulesInfo Members

        #region IPaymentRulesInfo3 Members
        /// <summary>
        /// The as cast returns null when the stored template does not implement the newer
        /// interface; the IPaymentRulesInfo6 version below does the same for
        /// IRulesPaymentTemplate3.
        /// </summary>
        IRulesPaymentTemplate2 IPaymentRulesInfo3.GetPaymentTemplate2(string paymentTemplateId)
        {
            return this.GetPaymentTemplate(paymentTemplateId) as IRulesPaymentTemplate2;
        }

        #endregion

        #region IPaymentRulesInfo4
        DateTime IPaymentRulesInfo4.GetPaymentDueDate(IPaymentPeriodRequest ppr)
        {
            return PaymentPeriodFactory.GetInstance().GetDueDate(ppr);
        }
        #endregion

        #region IPaymentRulesInfo5
        /// <summary>
        /// Unlike the broker's accessor, this returns a new ComplianceRulesInfo on every call.
        /// </summary>
        public IComplianceRulesInfo GetComplianceRulesInfo()
        {
            return new ComplianceRulesInfo();
        }
        #endregion

        #region IPaymentRulesInfo6 Members

        IRulesPaymentTemplate3 IPaymentRulesInfo6.GetPaymentTemplate3(string paymentTemplateId)
        {
            return GetPaymentTemplate(paymentTemplateId) as IRulesPaymentTemplate3;
        }

        #endregion

        /// <summary>
        /// Every GetPaymentTemplate variant above ends here, so all of them read from the
        /// rules-list filter.
        /// </summary>
        private IRulesPaymentTemplate GetPaymentTemplate(string paymentTemplateId)
        {
            return factory.GetRulesListFilter().GetPaymentTemplate(paymentTemplateId);
        }

        RulesHost factory;
		string m_versionNumber = String.Empty;
	}

    /// <summary>
    /// A factory class for RulesInfo.
    /// </summary>
    [ComVisible(false)]
    public sealed class RulesObjectBroker
    {
        /// <summary>
        /// This static instance is built eagerly, and together with the private constructor it
        /// gives one shared broker per app domain.
        /// </summary>
        static readonly RulesObjectBroker instance = new RulesObjectBroker();
        /// <summary>
        /// Every payment accessor below returns this one RulesInfo, which is created on the first
        /// request and reused afterwards.
        /// </summary>
        RulesInfo paymentRulesInfoInstance;
        FormRulesInfo formRulesInfoInstance;
        ComplianceRulesInfo complianceRulesInfoInstance;

        private RulesObjectBroker()
        {
        }

        public static RulesObjectBroker GetInstance()
        {
            return instance;
        } 

        public IRulesInfo GetRulesInfo()
        {
                if (paymentRulesInfoInstance == null)
                {
                    paymentRulesInfoInstance = new RulesInfo();
                }
                return paymentRulesInfoInstance;
            
        }

        public IPaymentRulesInfo2 GetIPaymentRulesInfo2()
        {
            if (paymentRulesInfoInstance == null)
            {
                paymentRulesInfoInstance = new RulesInfo();
            }
            return paymentRulesInfoInstance;   
        }

        public IPaymentRulesInfo3 GetIPaymentRulesInfo3()
        {
            if (paymentRulesInfoInstance == null)
            {
                paymentRulesInfoInstance = new RulesInfo();
            }
            return paymentRulesInfoInstance;   
        }

        public IPaymentRulesInfo4 GetIPaymentRulesInfo4()
        {
            if (paymentRulesInfoInstance == null)
            {
                paymentRulesInfoInstance = new RulesInfo();
            }
            return paymentRulesInfoInstance;   
        }

        /// <summary>
        /// Both form accessors share formRulesInfoInstance, which is created on first use.
        /// </summary>
        public IFormRulesInfo GetFormRulesInfo()
        {
            if (formRulesInfoInstance == null)
            {
                formRulesInfoInstance = new FormRulesInfo();
            }
            return formRulesInfoInstance;
        }

        public IFormRulesInfo2 GetIFormRulesInfo2()
        {
            if (formRulesInfoInstance == null)
            {
                formRulesInfoInstance = new FormRulesInfo();
            }
            return formRulesInfoInstance;
        }

        /// <summary>
        /// The Create methods build a new, independent object on each call and cache nothing. All
        /// three template creators return a PaymentTemplateData, seen through different interface
        /// versions.
        /// </summary>
        public IPaymentPeriod CreatePaymentPeriod()
        {
            return new PaymentPeriod();
        }

        public IPaymentPeriod2 CreatePaymentPeriod2()
        {
            return new PaymentPeriodData();
        }
        

        public IPaymentPeriodRequest CreatePaymentPeriodRequest()
        {
            return new PaymentPeriodRequest();
        }

        public IRulesPaymentTemplate CreatePaymentTemplate()
        {
            return new PaymentTemplateData();
        }

        public IRulesPaymentTemplate2 CreateIPaymentTemplate2()
        {
            return new PaymentTemplateData();
        }

        /// <summary>
        /// Copies a collection's items into a new RulesList in enumeration order; a null collection
        /// gives an empty list.
        /// </summary>
        public IRulesList CreateRulesList(ICollection collection)
        {
            IRulesList newList = new RulesList();
            newList.Clear();
            if (collection != null)
            {
                foreach (object item in collection)
                {
                    newList.Add(item);
                }
            }

            return newList;
        }

        /// <summary>
        /// Created on first use and then reused, so all broker callers share one
        /// ComplianceRulesInfo.
        /// </summary>
        public IComplianceRulesInfo GetComplianceRulesInfo()
        {
            if (complianceRulesInfoInstance == null)
            {
                complianceRulesInfoInstance = new ComplianceRulesInfo();
            }
            return complianceRulesInfoInstance;
        }


        public IRulesPaymentTemplate3 CreateIPaymentTemplate3()
        {
            return new PaymentTemplateData();
        }
    }
}
