/*
 * Reads rules and payment templates from the cached rules XML document through XPath queries whose
 * text the static constructor loads from resource strings. Rules lists come straight from
 * XmlQueryRunner, in three forms: all rules, the rules for one payment template, or a filter built
 * from an existing list. Payment templates and rolling rules are built on first request and stored
 * in the base cache. A template entry is keyed by its bare name, while a rolling rule key puts a
 * prefix ahead of the name. Both builders format the same template XPath with the name, so a
 * template's fields and its rolling policies are read beneath the same template node.
 */
using System.Text;
using System.Xml.XPath;
using Intuit.Payroll.Rules.Api;
using Intuit.Payroll.Rules.Util;

internal class XmlRulesProvider : RulesFileCacheBase, IRulesListFilter
{
	private static string rulesListXPath;

	private static string filterXPathFormat;

	/// <summary>
	/// This format is shared by LoadPaymentTemplate and ReadRollingRule, so changing it moves both
	/// the template fields and the rolling policies.
	/// </summary>
	private static string templateXPathFormat;

	private static string templateExtraPath;

	private static string isObsoletePath;

	private static string frequencyOverrideAllowedPath;

	private static string descriptionPath;

	private static string longDescriptionPath;

	private static string agencyIdPath;

	private static string defaultPaymentFrequencyIdPath;

	private static string defaultSubmitMethodIdPath;

	/// <summary>
	/// This path and the secondary one are appended as text to the formatted template XPath and run
	/// as a single absolute query, unlike the other paths, which are selected relative to the
	/// template node.
	/// </summary>
	private static string primaryRollingPath;

	private static string secondaryRollingPath;

	private static string holidayGroupIdPath;

	private static string rulesListXPathFormat;

	private static string formSubmittedWithPath;

	private static string reconciliationFrequencyPath;

	private static string paymentMaySpanReconciliationPeriodsPath;

	public XmlRulesProvider()
	{
	}

	public IRulesList GetRulesList()
	{
		return XmlQueryRunner.GetRulesList(RulesFileCache.RuleKeys.DocumentKey, XmlRulesProvider.rulesListXPath);
	}

	/// <summary>
	/// The result depends entirely on the query text from BuildFilterQuery. No caching happens
	/// here, so every call runs the query again.
	/// </summary>
	public IRulesList FilterRulesList(IRulesList rulesList)
	{
		string xpathQuery = this.BuildFilterQuery(rulesList);
		return XmlQueryRunner.GetRulesList(RulesFileCache.RuleKeys.DocumentKey, xpathQuery);
	}

	/// <summary>
	/// Each item's ToString value is formatted into filterXPathFormat, and the separator goes only
	/// between pieces. Three items therefore give piece0, sep, piece1, sep, piece2. An empty list
	/// produces an empty string.
	/// </summary>
	private string BuildFilterQuery(IRulesList rulesList)
	{
		StringBuilder stringBuilder = new StringBuilder();
		for (int i = 0; i < rulesList.Count; i++)
		{
			if (i > 0)
			{
				stringBuilder.Append(Module.Decode("㐔", 16));
			}
			string arg = rulesList.Item(i).ToString();
			string text = string.Format(XmlRulesProvider.filterXPathFormat, arg);
			stringBuilder.Append(text);
		}
		return stringBuilder.ToString();
	}

	/// <summary>
	/// Like the group lookup, a null or empty name returns null, and only a found template is
	/// cached.
	/// </summary>
	public IRulesPaymentTemplate GetPaymentTemplate(string name)
	{
		IRulesPaymentTemplate result;
		if (name == null)
		{
			result = null;
		}
		else if (name == string.Empty)
		{
			result = null;
		}
		else if (this.IsCached(name))
		{
			// The cast requires the entry cached under this bare name to be PaymentTemplateData.
			PaymentTemplateData template = (PaymentTemplateData)this.GetCached(name);
			result = template;
		}
		else
		{
			PaymentTemplateData template = this.LoadPaymentTemplate(name);
			if (template != null)
			{
				this.AddToCache(name, template);
			}
			result = template;
		}
		return result;
	}

	private PaymentTemplateData LoadPaymentTemplate(string name)
	{
		XPathNodeIterator xpathNodeIterator = null;
		PaymentTemplateData template = null;
		string xpath = string.Format(XmlRulesProvider.templateXPathFormat, name);
		XPathNodeIterator templateNodes = XmlQueryRunner.SelectNodes(RulesFileCache.RuleKeys.DocumentKey, xpath);
		// Only the first matching template node is read. IsValid is set to true only here, and
		// when no node matches, null is returned instead.
		if (templateNodes.MoveNext())
		{
			template = new PaymentTemplateData();
			template.SetIsValid(true);
			((IRulesPaymentTemplate)template).PaymentTemplateID = name;
			xpathNodeIterator = templateNodes.Current.Select(XmlRulesProvider.isObsoletePath);
			if (xpathNodeIterator.MoveNext())
			{
				template.SetIsObsolete(base.ParseBool(xpathNodeIterator.Current.Value));
			}
			xpathNodeIterator = templateNodes.Current.Select(XmlRulesProvider.frequencyOverrideAllowedPath);
			if (xpathNodeIterator.MoveNext())
			{
				template.SetIsFrequencyOverrideAllowed(base.ParseBool(xpathNodeIterator.Current.Value));
			}
			xpathNodeIterator = templateNodes.Current.Select(XmlRulesProvider.descriptionPath);
			if (xpathNodeIterator.MoveNext())
			{
				template.SetDescription(xpathNodeIterator.Current.Value);
			}
			xpathNodeIterator = templateNodes.Current.Select(XmlRulesProvider.longDescriptionPath);
			if (xpathNodeIterator.MoveNext())
			{
				template.SetLongDescription(xpathNodeIterator.Current.Value);
			}
			xpathNodeIterator = templateNodes.Current.Select(XmlRulesProvider.agencyIdPath);
			if (xpathNodeIterator.MoveNext())
			{
				template.SetAgencyId(xpathNodeIterator.Current.Value);
			}
			xpathNodeIterator = templateNodes.Current.Select(XmlRulesProvider.defaultPaymentFrequencyIdPath);
			if (xpathNodeIterator.MoveNext())
			{
				template.SetDefaultPaymentFrequencyId(xpathNodeIterator.Current.Value);
			}
			xpathNodeIterator = templateNodes.Current.Select(XmlRulesProvider.defaultSubmitMethodIdPath);
			if (xpathNodeIterator.MoveNext())
			{
				template.SetDefaultSubmitMethodId(xpathNodeIterator.Current.Value);
			}
			xpathNodeIterator = templateNodes.Current.Select(XmlRulesProvider.holidayGroupIdPath);
			if (xpathNodeIterator.MoveNext())
			{
				template.SetHolidayGroupId(xpathNodeIterator.Current.Value);
			}
			// This flag is set on both branches. If the node is present, MustSubmitWithForm is
			// true and the value is stored; if it is absent, the flag is set to false explicitly.
			// Every other optional field is left at its default when its node is missing.
			xpathNodeIterator = templateNodes.Current.Select(XmlRulesProvider.formSubmittedWithPath);
			if (xpathNodeIterator.MoveNext())
			{
				template.SetMustSubmitWithForm(true);
				template.SetFormSubmittedWith(xpathNodeIterator.Current.Value);
			}
			else
			{
				template.SetMustSubmitWithForm(false);
			}
			xpathNodeIterator = templateNodes.Current.Select(XmlRulesProvider.reconciliationFrequencyPath);
			if (xpathNodeIterator.MoveNext())
			{
				template.SetReconciliationFrequency(xpathNodeIterator.Current.Value);
			}
			xpathNodeIterator = templateNodes.Current.Select(XmlRulesProvider.paymentMaySpanReconciliationPeriodsPath);
			if (xpathNodeIterator.MoveNext())
			{
				template.SetPaymentMaySpanReconciliationPeriods(base.ParseBool(xpathNodeIterator.Current.Value));
			}
		}
		return template;
	}

	/// <summary>
	/// Nothing is cached here, and the id is substituted into the format without any null or empty
	/// check.
	/// </summary>
	public IRulesList GetRulesList(string paymentTemplateId)
	{
		string xpathQuery = string.Format(XmlRulesProvider.rulesListXPathFormat, paymentTemplateId);
		return XmlQueryRunner.GetRulesList(RulesFileCache.RuleKeys.DocumentKey, xpathQuery);
	}

	/// <summary>
	/// ReadRollingRule never returns null, so every non-empty name ends up cached, even when no
	/// template node exists. In that case both policies stay None.
	/// </summary>
	public RollingRule LoadRollingRule(string name)
	{
		RollingRule result;
		if (name == null)
		{
			result = null;
		}
		else if (name == string.Empty)
		{
			result = null;
		}
		else
		{
			// The prefix is prepended to the name to form a cache key distinct from the bare name
			// that GetPaymentTemplate uses for the same template.
			string cacheKey = string.Concat(Module.Decode("丐", 12), name);
			if (this.IsCached(cacheKey))
			{
				RollingRule rule = (RollingRule)this.GetCached(cacheKey);
				result = rule;
			}
			else
			{
				RollingRule rule = this.ReadRollingRule(name);
				if (rule != null)
				{
					this.AddToCache(cacheKey, rule);
				}
				result = rule;
			}
		}
		return result;
	}

	/// <summary>
	/// The explicit interface member forwards to the public method, so callers through
	/// IRulesListFilter share the same cache and null handling.
	/// </summary>
	RollingRule IRulesListFilter.LoadRollingRule(string name)
	{
		return this.LoadRollingRule(name);
	}

	/// <summary>
	/// Two separate queries are run, and each reads only the first matching node. A policy whose
	/// node is missing keeps the None it started with.
	/// </summary>
	private RollingRule ReadRollingRule(string name)
	{
		RollingRule rule = new RollingRule();
		string xpath = string.Format(XmlRulesProvider.templateXPathFormat, name);
		xpath += XmlRulesProvider.primaryRollingPath;
		XPathNodeIterator policyNodes = XmlQueryRunner.SelectNodes(RulesFileCache.RuleKeys.DocumentKey, xpath);
		if (policyNodes.MoveNext())
		{
			rule.PrimaryPolicy = this.ParseRollingPolicy(policyNodes.Current.Value);
		}
		xpath = string.Format(XmlRulesProvider.templateXPathFormat, name);
		xpath += XmlRulesProvider.secondaryRollingPath;
		policyNodes = XmlQueryRunner.SelectNodes(RulesFileCache.RuleKeys.DocumentKey, xpath);
		if (policyNodes.MoveNext())
		{
			rule.SecondaryPolicy = this.ParseRollingPolicy(policyNodes.Current.Value);
		}
		return rule;
	}

	/// <summary>
	/// The value is compared exactly against three literals. Null and any unrecognised text map to
	/// None, so this method never throws and never yields a value outside None, Forward and
	/// Backward.
	/// </summary>
	private DateRollingPolicy ParseRollingPolicy(string value)
	{
		DateRollingPolicy result;
		if (value == null)
		{
			result = DateRollingPolicy.None;
		}
		else if (value == Module.Decode("丑", 11))
		{
			result = DateRollingPolicy.None;
		}
		else if (value == Module.Decode(" ", 11))
		{
			result = DateRollingPolicy.Forward;
		}
		else if (value == Module.Decode("丠", 11))
		{
			result = DateRollingPolicy.Backward;
		}
		else
		{
			result = DateRollingPolicy.None;
		}
		return result;
	}

	/// <summary>
	/// The static constructor runs once before first use of the type. It fetches each query string
	/// from the shared resource loader, so every instance uses the same expressions.
	/// </summary>
	static XmlRulesProvider()
	{
		XmlRulesProvider.rulesListXPath = ResourceLoader.GetResourceLoader().GetResourceString(Module.Decode("㐒", 9));
		XmlRulesProvider.filterXPathFormat = ResourceLoader.GetResourceLoader().GetResourceString(Module.Decode("㐣", 9));
		XmlRulesProvider.templateXPathFormat = ResourceLoader.GetResourceLoader().GetResourceString(Module.Decode("乀", 9));
		XmlRulesProvider.templateExtraPath = ResourceLoader.GetResourceLoader().GetResourceString(Module.Decode("乣", 9));
		XmlRulesProvider.isObsoletePath = ResourceLoader.GetResourceLoader().GetResourceString(Module.Decode("乒", 9));
		XmlRulesProvider.frequencyOverrideAllowedPath = ResourceLoader.GetResourceLoader().GetResourceString(Module.Decode("丒", 9));
		XmlRulesProvider.descriptionPath = ResourceLoader.GetResourceLoader().GetResourceString(Module.Decode("丩", 9));
		XmlRulesProvider.longDescriptionPath = ResourceLoader.GetResourceLoader().GetResourceString(Module.Decode("丮", 9));
		XmlRulesProvider.agencyIdPath = ResourceLoader.GetResourceLoader().GetResourceString(Module.Decode("並", 9));
		XmlRulesProvider.defaultPaymentFrequencyIdPath = ResourceLoader.GetResourceLoader().GetResourceString(Module.Decode("争", 9));
		XmlRulesProvider.defaultSubmitMethodIdPath = ResourceLoader.GetResourceLoader().GetResourceString(Module.Decode("亐", 9));
		XmlRulesProvider.primaryRollingPath = ResourceLoader.GetResourceLoader().GetResourceString(Module.Decode("亥", 9));
		XmlRulesProvider.secondaryRollingPath = ResourceLoader.GetResourceLoader().GetResourceString(Module.Decode("亸", 9));
		XmlRulesProvider.holidayGroupIdPath = ResourceLoader.GetResourceLoader().GetResourceString(Module.Decode("亿", 9));
		XmlRulesProvider.rulesListXPathFormat = ResourceLoader.GetResourceLoader().GetResourceString(Module.Decode("仒", 9));
		XmlRulesProvider.formSubmittedWithPath = ResourceLoader.GetResourceLoader().GetResourceString(Module.Decode("仯", 9));
		XmlRulesProvider.reconciliationFrequencyPath = ResourceLoader.GetResourceLoader().GetResourceString(Module.Decode("仴", 9));
		XmlRulesProvider.paymentMaySpanReconciliationPeriodsPath = ResourceLoader.GetResourceLoader().GetResourceString(Module.Decode("仹", 9));
	}
}
