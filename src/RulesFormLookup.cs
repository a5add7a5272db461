/*
 * Answers form template queries against the rules XML document identified by
 * RulesFileCache.RuleKeys.DocumentKey, using query strings and format patterns read once from
 * resources in the static constructor. List queries go straight to XmlQueryRunner and are not
 * cached. Single-template lookups by template id or by form id each pick a node selector and let
 * CreateTemplate map the first matching node's children onto a new RulesFormTemplate. Non-null
 * results are kept in the base class cache, keyed by the lookup string.
 */
using System;
using System.Text;
using System.Xml.XPath;

using Intuit.Payroll.Rules.Api;
using Intuit.Payroll.Rules.Util;

internal class RulesFormLookup : RulesFileCacheBase, IRulesListReducer {
    /// <summary>
    /// Lets the two single-template lookups share CreateTemplate while each supplies its own way of
    /// turning a key into matching nodes.
    /// </summary>
    private delegate XPathNodeIterator NodeSelector(string key);

    /// <summary>
    /// Each static string below holds the resource text fetched in the static constructor and is
    /// used either as a relative XPath or as a string.Format pattern filled with a lookup key.
    /// Which resource key feeds which field is fixed there, and which setter receives each node's
    /// value is fixed in CreateTemplate, so changing one means checking the other.
    /// </summary>
    private static string defaultListQuery;
    private static string lawIdListFormat;
    private static string templateByIdFormat;
    private static string templateByFormIdFormat;
    private static string templateIdNode;
    private static string formIdNode;
    private static string isObsoleteNode;
    private static string nameNode;
    private static string descriptionNode;
    private static string isRequiredNode;
    private static string groupIdNode;
    private static string defaultSubmitMethodIdNode;
    private static string agencyIdNode;
    private static string submitMethodIdListFormat;
    private static string templateIdByLawIdFormat;
    private static string paymentSubmittedWithNode;

    /// <summary>
    /// Runs once before first use. If a resource lookup throws here, the type fails to initialize
    /// and every later use of it throws TypeInitializationException.
    /// </summary>
    static RulesFormLookup() {
        defaultListQuery = ResourceLoader.GetResourceLoader().GetResourceString("Files/PayrollFiles/Payroll/PaymentTemplateConfig.xml.sig");
        lawIdListFormat = ResourceLoader.GetResourceLoader().GetResourceString("Files/PayrollFiles/Payroll/FormatPaymentTemplateConfig.xslt.sig");
        templateByIdFormat = ResourceLoader.GetResourceLoader().GetResourceString("PaymentTemplate[PaymentTemplateID=\"{0}\"]");
        templateByFormIdFormat = ResourceLoader.GetResourceLoader().GetResourceString("PaymentTemplate[PaymentTemplateID=\"{0}\"]/deriveFrom");
        templateIdNode = ResourceLoader.GetResourceLoader().GetResourceString("PaymentTemplateID");
        formIdNode = ResourceLoader.GetResourceLoader().GetResourceString("HolidayGroupID");
        isObsoleteNode = ResourceLoader.GetResourceLoader().GetResourceString("IsObsolete");
        nameNode = ResourceLoader.GetResourceLoader().GetResourceString("IsFrequencyOverrideAllowed");
        descriptionNode = ResourceLoader.GetResourceLoader().GetResourceString("Description");
        isRequiredNode = ResourceLoader.GetResourceLoader().GetResourceString("LongDescription");
        groupIdNode = ResourceLoader.GetResourceLoader().GetResourceString("AgencyID");
        defaultSubmitMethodIdNode = ResourceLoader.GetResourceLoader().GetResourceString("DefaultPaymentFrequencyID");
        agencyIdNode = ResourceLoader.GetResourceLoader().GetResourceString("DefaultSubmitMethodID");
        submitMethodIdListFormat = ResourceLoader.GetResourceLoader().GetResourceString("PaymentFrequency[PaymentFrequencyID=\"{0}\"]/Period");
        templateIdByLawIdFormat = ResourceLoader.GetResourceLoader().GetResourceString("Period");
        paymentSubmittedWithNode = ResourceLoader.GetResourceLoader().GetResourceString("ReconciliationFrequency");
    }

    /// <summary>
    /// Runs the resource-defined list query unchanged on each call; nothing here is cached.
    /// </summary>
    public IRulesList GetActiveFormTemplateIDList() {
        IRulesList result = XmlQueryRunner.GetRulesList(RulesFileCache.RuleKeys.DocumentKey, defaultListQuery);
        return result;
    }

    /// <summary>
    /// A null or empty id returns null without querying. A cached entry is returned as it is;
    /// otherwise the template is built from the document and cached only when found, so an id with
    /// no match is queried again on every call.
    /// </summary>
    public IRulesFormTemplate GetFormTemplate(string templateId) {
        RulesFormTemplate result;
        if (templateId == null || templateId == string.Empty) {
            result = null;
            return result;
        }
        if (base.IsCached(templateId)) {
            result = (RulesFormTemplate)GetCached(templateId);
        } else {
            NodeSelector selector = new NodeSelector(SelectTemplateById);
            result = this.CreateTemplate(templateId, selector);
            if (result != null) {
                base.AddToCache(templateId, result);
            }
        }
        return result;
    }

    /// <summary>
    /// Works like GetFormTemplate but selects through SelectTemplateByFormId. It stores into the
    /// same base cache, keyed by the raw form id string.
    /// </summary>
    public IRulesFormTemplate GetFormTemplateByFormID(string formId) {
        RulesFormTemplate result;
        if (formId == null || formId == string.Empty) {
            result = null;
            return result;
        }
        if (base.IsCached(formId)) {
            result = (RulesFormTemplate)GetCached(formId);
        } else {
            NodeSelector selector = new NodeSelector(SelectTemplateByFormId);
            result = this.CreateTemplate(formId, selector);
            if (result != null) {
                base.AddToCache(formId, result);
            }
        }
        return result;
    }

    /// <summary>
    /// The key is placed into the query text by string.Format as given, and formatting or query
    /// argument errors become a null result instead of an exception. ArgumentNullException is
    /// caught before ArgumentException because it derives from it, and C# rejects a general catch
    /// placed ahead of a more specific one.
    /// </summary>
    private XPathNodeIterator SelectTemplateById(string templateId) {
        XPathNodeIterator result;
        try {
            string format = string.Format(templateByIdFormat, templateId);
            result = XmlQueryRunner.SelectNodes(RulesFileCache.RuleKeys.DocumentKey, format);
        } catch (ArgumentNullException) {
            result = null;
        } catch (ArgumentException) {
            result = null;
        } catch (FormatException) {
            result = null;
        }
        return result;
    }

    /// <summary>
    /// Same error handling as SelectTemplateById, using the form id pattern instead.
    /// </summary>
    private XPathNodeIterator SelectTemplateByFormId(string formId) {
        XPathNodeIterator result;
        try {
            string format = string.Format(templateByFormIdFormat, formId);
            result = XmlQueryRunner.SelectNodes(RulesFileCache.RuleKeys.DocumentKey, format);
        } catch (ArgumentNullException) {
            result = null;
        } catch (ArgumentException) {
            result = null;
        } catch (FormatException) {
            result = null;
        }
        return result;
    }

    /// <summary>
    /// Fills the law id pattern with the template id and returns the rules list the resulting query
    /// yields; a null id is formatted as an empty string.
    /// </summary>
    public IRulesList GetLawIDList(string templateId) {
        string format = string.Format(lawIdListFormat, templateId);
        IRulesList result = XmlQueryRunner.GetRulesList(RulesFileCache.RuleKeys.DocumentKey, format);
        return result;
    }

    /// <summary>
    /// The parameter fills the submit method pattern directly, and the query runs against the same
    /// rules document.
    /// </summary>
    public IRulesList GetActiveSubmitMethodIDList(string templateGroupId) {
        string format = string.Format(submitMethodIdListFormat, templateGroupId);
        IRulesList result = XmlQueryRunner.GetRulesList(RulesFileCache.RuleKeys.DocumentKey, format);
        return result;
    }

    /// <summary>
    /// Combines the law ids into one query and runs it. A null list throws NullReferenceException
    /// when BuildTemplateIdQuery reads its Count.
    /// </summary>
    public IRulesList GetActiveFormTemplateIDListFromLawIDs(IRulesList lawIds) {
        string format = BuildTemplateIdQuery(lawIds);
        IRulesList result = XmlQueryRunner.GetRulesList(RulesFileCache.RuleKeys.DocumentKey, format);
        return result;
    }

    /// <summary>
    /// Formats one query per law id in list order with templateIdByLawIdFormat and concatenates
    /// them. Each id is turned into text through ToString, and an empty list yields an empty query
    /// string.
    /// </summary>
    private string BuildTemplateIdQuery(IRulesList lawIds) {
        StringBuilder stringBuilder = new StringBuilder();
        int index = 0;
        while (index < lawIds.Count) {
            if (index > 0) {
                stringBuilder.Append("");
            }
            string lawId = lawIds.Item(index).ToString();
            string lawQuery = string.Format(templateIdByLawIdFormat, lawId);
            stringBuilder.Append(lawQuery);
            index++;
        }
        return stringBuilder.ToString();
    }

    /// <summary>
    /// Only the first node the selector returns is used, and for each field only its first matching
    /// child. A child that is absent leaves that field at the template's default, and boolean
    /// children are converted through base.ParseBool.
    /// </summary>
    private RulesFormTemplate CreateTemplate(string key, NodeSelector selector) {
        RulesFormTemplate result = null;
        XPathNodeIterator xPathNodeIterator = selector.Invoke(key);
        if (xPathNodeIterator.MoveNext()) {
            result = new RulesFormTemplate();
            XPathNodeIterator templateIdNodes = xPathNodeIterator.Current.Select(templateIdNode);
            if (templateIdNodes.MoveNext()) {
                result.SetRulesFormTemplateId(templateIdNodes.Current.Value);
            }
            XPathNodeIterator formIdNodes = xPathNodeIterator.Current.Select(formIdNode);
            if (formIdNodes.MoveNext()) {
                result.SetFormId(formIdNodes.Current.Value);
            }
            XPathNodeIterator isObsoleteNodes = xPathNodeIterator.Current.Select(isObsoleteNode);
            if (isObsoleteNodes.MoveNext()) {
                result.SetIsObsolete(base.ParseBool(isObsoleteNodes.Current.Value));
            }
            XPathNodeIterator agencyIdNodes = xPathNodeIterator.Current.Select(agencyIdNode);
            if (agencyIdNodes.MoveNext()) {
                result.SetAgencyId(agencyIdNodes.Current.Value);
            }
            XPathNodeIterator nameNodes = xPathNodeIterator.Current.Select(nameNode);
            if (nameNodes.MoveNext()) {
                result.SetName(nameNodes.Current.Value);
            }
            XPathNodeIterator descriptionNodes = xPathNodeIterator.Current.Select(descriptionNode);
            if (descriptionNodes.MoveNext()) {
                result.SetDescription(descriptionNodes.Current.Value);
            }
            XPathNodeIterator isRequiredNodes = xPathNodeIterator.Current.Select(isRequiredNode);
            if (isRequiredNodes.MoveNext()) {
                result.SetIsRequired(base.ParseBool(isRequiredNodes.Current.Value));
            }
            XPathNodeIterator groupIdNodes = xPathNodeIterator.Current.Select(groupIdNode);
            if (groupIdNodes.MoveNext()) {
                result.SetRulesFormTemplateGroupId(groupIdNodes.Current.Value);
            }
            XPathNodeIterator submitMethodNodes = xPathNodeIterator.Current.Select(defaultSubmitMethodIdNode);
            if (submitMethodNodes.MoveNext()) {
                result.SetDefaultSubmitMethodId(submitMethodNodes.Current.Value);
            }
            // The presence of this child alone sets MustSubmitWithPayment to true, even when its
            // text is empty. When the child is missing, the flag is set to false explicitly.
            XPathNodeIterator submittedWithNodes = xPathNodeIterator.Current.Select(paymentSubmittedWithNode);
            if (submittedWithNodes.MoveNext()) {
                result.SetMustSubmitWithPayment(true);
                result.SetPaymentSubmittedWith(submittedWithNodes.Current.Value);
            } else {
                result.SetMustSubmitWithPayment(false);
            }
        }
        return result;
    }
}
