/*
 * Looks up submit-method rules in the cached rules document. Each query is a format string loaded
 * once from resources and filled with the caller's ids. The two list lookups hand their result
 * straight from `store`. GetSubmitMethod checks the base-class cache under a
 * "templateId|submitMethodId" key and, on a miss, has LoadSubmitMethod build a SubmitMethod from
 * the first matching node. Only non-null results are cached, so an id with no match queries the
 * store again on every call.
 */
using System;
using System.Xml.XPath;
using Intuit.Payroll.Rules.Api;
using Intuit.Payroll.Rules.Util;

internal class SubmitMethodRepository : RulesFileCacheBase, IRulesListLoader
{
	/// <summary>
	/// These are loaded once during type initialization; the *_SQL entries are String.Format
	/// templates, and the *_FIELD entries are child selectors evaluated relative to the matched
	/// submit-method node.
	/// </summary>
	private static string RULES_LIST_SQL =
		ResourceLoader.GetResourceLoader().GetResourceString(Module.Decode("", 17));
	private static string SUBMIT_METHOD_SQL =
		ResourceLoader.GetResourceLoader().GetResourceString(Module.Decode("", 17));
	private static string SUBMIT_METHOD_TYPE_FIELD =
		ResourceLoader.GetResourceLoader().GetResourceString(Module.Decode("", 17));
	private static string IS_OBSOLETE_FIELD =
		ResourceLoader.GetResourceLoader().GetResourceString(Module.Decode("", 17));
	private static string DESCRIPTION_FIELD =
		ResourceLoader.GetResourceLoader().GetResourceString(Module.Decode("", 17));
	private static string SEND_BY_OFFSET_FIELD =
		ResourceLoader.GetResourceLoader().GetResourceString(Module.Decode("", 17));
	private static string DEFAULT_REASON_CODE_FIELD =
		ResourceLoader.GetResourceLoader().GetResourceString(Module.Decode("", 17));
	private static string PAYMENT_TEMPLATE_ID_FIELD =
		ResourceLoader.GetResourceLoader().GetResourceString(Module.Decode("", 17));
	private static string SETTLEMENT_DESCRIPTION_FIELD =
		ResourceLoader.GetResourceLoader().GetResourceString(Module.Decode("", 17));
	private static string START_PERIOD_FIELD =
		ResourceLoader.GetResourceLoader().GetResourceString(Module.Decode("", 17));
	private static string END_PERIOD_FIELD =
		ResourceLoader.GetResourceLoader().GetResourceString(Module.Decode("", 17));
	private static string SCHEDULE_NAME_FIELD =
		ResourceLoader.GetResourceLoader().GetResourceString(Module.Decode("", 17));
	private static string SCHEDULE_ACTIVE_FIELD =
		ResourceLoader.GetResourceLoader().GetResourceString(Module.Decode("", 17));
	private static string ENROLLMENT_GROUP_ID_FIELD =
		ResourceLoader.GetResourceLoader().GetResourceString(Module.Decode("", 17));
	private static string NEGATIVE_LINE_ITEM_FIELD =
		ResourceLoader.GetResourceLoader().GetResourceString(Module.Decode("", 17));
	private static string INTEGER_RULES_SQL =
		ResourceLoader.GetResourceLoader().GetResourceString(Module.Decode("", 17));
	private static string RELEASE_STATUS_FIELD =
		ResourceLoader.GetResourceLoader().GetResourceString(Module.Decode("", 17));
	private static string INCLUDE_PENALTIES_FIELD =
		ResourceLoader.GetResourceLoader().GetResourceString(Module.Decode("", 17));
	private static string INCLUDE_INTEREST_FIELD =
		ResourceLoader.GetResourceLoader().GetResourceString(Module.Decode("", 17));
	private static string SETTLEMENT_DATE_FIELD =
		ResourceLoader.GetResourceLoader().GetResourceString(Module.Decode("", 17));

	public SubmitMethodRepository()
	{
	}

	public IRulesList GetActiveSubmitMethodIDList(string paymentTemplateId)
	{
		// There is no argument check here: String.Format turns a null id into an empty string, so
		// the query still runs.
		String xpath = String.Format(RULES_LIST_SQL, paymentTemplateId);
		return store.GetRulesList(RulesFileCache.RuleKeys.DocumentKey, xpath);
	}

	public IRulesList GetTaxIDToAllowNegativesList(string paymentTemplateId, string submitMethodType)
	{
		// Null or empty arguments return a list from RulesListFactory without querying the store.
		if (paymentTemplateId == null || paymentTemplateId == string.Empty
			|| submitMethodType == null || submitMethodType == string.Empty)
		{
			return RulesListFactory.CreateRulesList();
		}

		String xpath = String.Format(INTEGER_RULES_SQL, paymentTemplateId, submitMethodType);
		// Unlike the other lookups, this call passes no document key.
		return store.GetIntegerRules(xpath);
	}

	public ISubmitMethod GetSubmitMethod(string paymentTemplateId, string submitMethodId)
	{
		// Null or empty ids return null before the cache is consulted.
		if (paymentTemplateId == null || paymentTemplateId.Equals(string.Empty)
			|| submitMethodId == null || submitMethodId.Equals(string.Empty))
		{
			return null;
		}

		SubmitMethod submitMethod = null;
		// The key joins both ids, so the same submit method id under different templates is cached
		// separately.
		string cacheKey = paymentTemplateId + "|" + submitMethodId;
		if (IsCached(cacheKey))
		{
			submitMethod = (SubmitMethod)GetCached(cacheKey);
		}
		else
		{
			submitMethod = LoadSubmitMethod(paymentTemplateId, submitMethodId);
			// A null result, meaning no node matched, is not cached.
			if (submitMethod != null)
			{
				AddToCache(cacheKey, submitMethod);
			}
		}
		return submitMethod;
	}

	private SubmitMethod LoadSubmitMethod(string paymentTemplateId, string submitMethodId)
	{
		SubmitMethod submitMethod = null;
		String xpath = String.Format(SUBMIT_METHOD_SQL, paymentTemplateId, submitMethodId);
		XPathNodeIterator nodeIterList = store.SelectNodes(RulesFileCache.RuleKeys.DocumentKey, xpath);
		// Only the first matching node is read, and no match returns null.
		if (!nodeIterList.MoveNext())
			return submitMethod;

		submitMethod = new SubmitMethod();
		// The method is marked valid as soon as a node exists, whichever optional fields follow.
		submitMethod.SetIsValid(true);

		// Each optional field is applied only when its child node exists; an absent field keeps
		// the SubmitMethod default.
		XPathNodeIterator nodeIter = nodeIterList.Current.Select(SUBMIT_METHOD_TYPE_FIELD);
		if (nodeIter.MoveNext())
			submitMethod.SetSubmitMethodType(nodeIter.Current.Value);

		nodeIter = nodeIterList.Current.Select(IS_OBSOLETE_FIELD);
		if (nodeIter.MoveNext())
			submitMethod.SetIsObsolete(base.ParseBool(nodeIter.Current.Value));

		nodeIter = nodeIterList.Current.Select(DESCRIPTION_FIELD);
		if (nodeIter.MoveNext())
			submitMethod.SetDescription(nodeIter.Current.Value);

		nodeIter = nodeIterList.Current.Select(DEFAULT_REASON_CODE_FIELD);
		if (nodeIter.MoveNext())
			submitMethod.SetDefaultPaymentReasonCode(nodeIter.Current.Value);

		nodeIter = nodeIterList.Current.Select(SEND_BY_OFFSET_FIELD);
		if (nodeIter.MoveNext())
			submitMethod.SetSendByOffset(ParseInt(nodeIter.Current.Value));

		nodeIter = nodeIterList.Current.Select(PAYMENT_TEMPLATE_ID_FIELD);
		if (nodeIter.MoveNext())
			submitMethod.SetPaymentTemplateId(nodeIter.Current.Value);

		nodeIter = nodeIterList.Current.Select(SETTLEMENT_DESCRIPTION_FIELD);
		if (nodeIter.MoveNext())
			submitMethod.SetSettlementDescriptionText(nodeIter.Current.Value);

		// The start period must have the form "P<number><D|M>". For "P3D" the last character 'D'
		// becomes the cut-off code, 'P' is at index 0, and Substring(1, 1) gives "3", which
		// becomes the sequence.
		nodeIter = nodeIterList.Current.Select(START_PERIOD_FIELD);
		if (nodeIter.MoveNext())
		{
			string startPeriod = nodeIter.Current.Value;
			int periodIndex = startPeriod.IndexOf('P');
			// The code is set before validation, but a FormatException propagates out of
			// GetSubmitMethod, so the partly built object is neither cached nor returned. An empty
			// value fails on this indexer with IndexOutOfRangeException before either check.
			submitMethod.GetSettlementCutOff().SetCode(startPeriod[startPeriod.Length - 1]);
			// IndexOf gives -1 when there is no 'P' and a positive index when 'P' is not first;
			// both fail here. The check is case-sensitive, so a lowercase 'd' or 'm' is rejected
			// as well.
			if (periodIndex != 0)
				throw new FormatException(Module.Decode("", 0));
			if (submitMethod.GetSettlementCutOff().GetCode() != 'D'
				&& submitMethod.GetSettlementCutOff().GetCode() != 'M')
				throw new FormatException(Module.Decode("", 0));

			string startLength = startPeriod.Substring(1, startPeriod.Length - 2);
			submitMethod.GetSettlementCutOff().SetSequence(ParseInt(startLength));
		}

		// The end period has the same form but fills kind and count: "P2M" sets kind 'M' and count
		// 2.
		nodeIter = nodeIterList.Current.Select(END_PERIOD_FIELD);
		if (nodeIter.MoveNext())
		{
			string endPeriod = nodeIter.Current.Value;
			int periodIndex = endPeriod.IndexOf('P');
			submitMethod.GetSettlementCutOff().SetKind(endPeriod[endPeriod.Length - 1]);
			if (periodIndex != 0)
				throw new FormatException(Module.Decode("", 0));
			if (submitMethod.GetSettlementCutOff().GetKind() != 'D'
				&& submitMethod.GetSettlementCutOff().GetKind() != 'M')
				throw new FormatException(Module.Decode("", 0));

			string endLength = endPeriod.Substring(1, endPeriod.Length - 2);
			submitMethod.GetSettlementCutOff().SetCount(ParseInt(endLength));
		}

		// The enable flag and label complete the settlement cut-off; the flags that follow are
		// parsed with the base ParseBool.
		nodeIter = nodeIterList.Current.Select(SCHEDULE_ACTIVE_FIELD);
		if (nodeIter.MoveNext())
			submitMethod.GetSettlementCutOff().SetEnabled(base.ParseBool(nodeIter.Current.Value));

		nodeIter = nodeIterList.Current.Select(SCHEDULE_NAME_FIELD);
		if (nodeIter.MoveNext())
			submitMethod.GetSettlementCutOff().SetLabel(nodeIter.Current.Value);

		nodeIter = nodeIterList.Current.Select(ENROLLMENT_GROUP_ID_FIELD);
		if (nodeIter.MoveNext())
			submitMethod.SetEnrollmentGroupId(nodeIter.Current.Value);

		nodeIter = nodeIterList.Current.Select(NEGATIVE_LINE_ITEM_FIELD);
		if (nodeIter.MoveNext())
			submitMethod.SetIsNegativeLineItemAllowed(base.ParseBool(nodeIter.Current.Value));

		nodeIter = nodeIterList.Current.Select(RELEASE_STATUS_FIELD);
		if (nodeIter.MoveNext())
			submitMethod.SetReleaseStatus(ParseReleaseStatus(nodeIter.Current.Value));

		nodeIter = nodeIterList.Current.Select(INCLUDE_PENALTIES_FIELD);
		if (nodeIter.MoveNext())
			submitMethod.SetCanIncludePenalties(base.ParseBool(nodeIter.Current.Value));

		nodeIter = nodeIterList.Current.Select(INCLUDE_INTEREST_FIELD);
		if (nodeIter.MoveNext())
			submitMethod.SetCanIncludeInterest(base.ParseBool(nodeIter.Current.Value));

		nodeIter = nodeIterList.Current.Select(SETTLEMENT_DATE_FIELD);
		if (nodeIter.MoveNext())
			submitMethod.SetSupportsSettlementDate(base.ParseBool(nodeIter.Current.Value));

		return submitMethod;
	}
}
