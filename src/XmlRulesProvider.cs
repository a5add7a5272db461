using System.Text;
using System.Xml.XPath;
using Intuit.Payroll.Rules.Api;
using Intuit.Payroll.Rules.Util;

internal class XmlRulesProvider : RulesFileCacheBase, IRulesListFilter
{
	private static string rulesListXPath;

	private static string filterXPathFormat;

	private static string templateXPathFormat;

	private static string templateExtraPath;

	private static string templateFlag1Path;

	private static string templateFlag2Path;

	private static string templateField1Path;

	private static string templateField2Path;

	private static string templateField3Path;

	private static string templateField4Path;

	private static string templateField5Path;

	private static string primaryRollingPath;

	private static string secondaryRollingPath;

	private static string templateField6Path;

	private static string rulesListXPathFormat;

	private static string templateOptionalFieldPath;

	private static string templateField7Path;

	private static string templateFlag3Path;

	public XmlRulesProvider()
	{
	}

	public IRulesList GetRulesList()
	{
		return XmlQueryRunner.GetRulesList(RulesFileCache.RuleKeys.DocumentKey, XmlRulesProvider.rulesListXPath);
	}

	public IRulesList FilterRulesList(IRulesList rulesList)
	{
		string xpathQuery = this.BuildFilterQuery(rulesList);
		return XmlQueryRunner.GetRulesList(RulesFileCache.RuleKeys.DocumentKey, xpathQuery);
	}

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

	public new IRulesPaymentTemplate GetEnrollmentGroup(string name)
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
		XPathNodeIterator xpathNodeIterator2 = XmlQueryRunner.SelectNodes(RulesFileCache.RuleKeys.DocumentKey, xpath);
		if (xpathNodeIterator2.MoveNext())
		{
			template = new PaymentTemplateData();
			template.SetIsValid(true);
			((IRulesPaymentTemplate)template).PaymentTemplateID = name;
			xpathNodeIterator = xpathNodeIterator2.Current.Select(XmlRulesProvider.templateFlag1Path);
			if (xpathNodeIterator.MoveNext())
			{
				template.SetIsObsolete(base.GetEnrollmentGroup(xpathNodeIterator.Current.Value));
			}
			xpathNodeIterator = xpathNodeIterator2.Current.Select(XmlRulesProvider.templateFlag2Path);
			if (xpathNodeIterator.MoveNext())
			{
				template.SetIsFrequencyOverrideAllowed(base.GetEnrollmentGroup(xpathNodeIterator.Current.Value));
			}
			xpathNodeIterator = xpathNodeIterator2.Current.Select(XmlRulesProvider.templateField1Path);
			if (xpathNodeIterator.MoveNext())
			{
				template.SetDescription(xpathNodeIterator.Current.Value);
			}
			xpathNodeIterator = xpathNodeIterator2.Current.Select(XmlRulesProvider.templateField2Path);
			if (xpathNodeIterator.MoveNext())
			{
				template.SetLongDescription(xpathNodeIterator.Current.Value);
			}
			xpathNodeIterator = xpathNodeIterator2.Current.Select(XmlRulesProvider.templateField3Path);
			if (xpathNodeIterator.MoveNext())
			{
				template.SetAgencyId(xpathNodeIterator.Current.Value);
			}
			xpathNodeIterator = xpathNodeIterator2.Current.Select(XmlRulesProvider.templateField4Path);
			if (xpathNodeIterator.MoveNext())
			{
				template.SetDefaultPaymentFrequencyId(xpathNodeIterator.Current.Value);
			}
			xpathNodeIterator = xpathNodeIterator2.Current.Select(XmlRulesProvider.templateField5Path);
			if (xpathNodeIterator.MoveNext())
			{
				template.SetDefaultSubmitMethodId(xpathNodeIterator.Current.Value);
			}
			xpathNodeIterator = xpathNodeIterator2.Current.Select(XmlRulesProvider.templateField6Path);
			if (xpathNodeIterator.MoveNext())
			{
				template.SetHolidayGroupId(xpathNodeIterator.Current.Value);
			}
			xpathNodeIterator = xpathNodeIterator2.Current.Select(XmlRulesProvider.templateOptionalFieldPath);
			if (xpathNodeIterator.MoveNext())
			{
				template.SetMustSubmitWithForm(true);
				template.SetFormSubmittedWith(xpathNodeIterator.Current.Value);
			}
			else
			{
				template.SetMustSubmitWithForm(false);
			}
			xpathNodeIterator = xpathNodeIterator2.Current.Select(XmlRulesProvider.templateField7Path);
			if (xpathNodeIterator.MoveNext())
			{
				template.SetReconciliationFrequency(xpathNodeIterator.Current.Value);
			}
			xpathNodeIterator = xpathNodeIterator2.Current.Select(XmlRulesProvider.templateFlag3Path);
			if (xpathNodeIterator.MoveNext())
			{
				template.SetPaymentMaySpanReconciliationPeriods(base.GetEnrollmentGroup(xpathNodeIterator.Current.Value));
			}
		}
		return template;
	}

	public IRulesList GetRulesList(string name)
	{
		string xpathQuery = string.Format(XmlRulesProvider.rulesListXPathFormat, name);
		return XmlQueryRunner.GetRulesList(RulesFileCache.RuleKeys.DocumentKey, xpathQuery);
	}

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
			string text = string.Concat(Module.Decode("丐", 12), name);
			if (this.IsCached(text))
			{
				RollingRule rule = (RollingRule)this.GetCached(text);
				result = rule;
			}
			else
			{
				RollingRule rule = this.ReadRollingRule(name);
				if (rule != null)
				{
					this.AddToCache(text, rule);
				}
				result = rule;
			}
		}
		return result;
	}

	RollingRule IRulesListFilter.LoadRollingRule(string name)
	{
		return this.LoadRollingRule(name);
	}

	private RollingRule ReadRollingRule(string name)
	{
		RollingRule rule = new RollingRule();
		string xpath = string.Format(XmlRulesProvider.templateXPathFormat, name);
		xpath += XmlRulesProvider.primaryRollingPath;
		XPathNodeIterator xpathNodeIterator2 = XmlQueryRunner.SelectNodes(RulesFileCache.RuleKeys.DocumentKey, xpath);
		if (xpathNodeIterator2.MoveNext())
		{
			rule.PrimaryPolicy = this.ParseRollingPolicy(xpathNodeIterator2.Current.Value);
		}
		xpath = string.Format(XmlRulesProvider.templateXPathFormat, name);
		xpath += XmlRulesProvider.secondaryRollingPath;
		xpathNodeIterator2 = XmlQueryRunner.SelectNodes(RulesFileCache.RuleKeys.DocumentKey, xpath);
		if (xpathNodeIterator2.MoveNext())
		{
			rule.SecondaryPolicy = this.ParseRollingPolicy(xpathNodeIterator2.Current.Value);
		}
		return rule;
	}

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

	static XmlRulesProvider()
	{
		XmlRulesProvider.rulesListXPath = ResourceLoader.GetResourceLoader().GetResourceString(Module.Decode("㐒", 9));
		XmlRulesProvider.filterXPathFormat = ResourceLoader.GetResourceLoader().GetResourceString(Module.Decode("㐣", 9));
		XmlRulesProvider.templateXPathFormat = ResourceLoader.GetResourceLoader().GetResourceString(Module.Decode("乀", 9));
		XmlRulesProvider.templateExtraPath = ResourceLoader.GetResourceLoader().GetResourceString(Module.Decode("乣", 9));
		XmlRulesProvider.templateFlag1Path = ResourceLoader.GetResourceLoader().GetResourceString(Module.Decode("乒", 9));
		XmlRulesProvider.templateFlag2Path = ResourceLoader.GetResourceLoader().GetResourceString(Module.Decode("丒", 9));
		XmlRulesProvider.templateField1Path = ResourceLoader.GetResourceLoader().GetResourceString(Module.Decode("丩", 9));
		XmlRulesProvider.templateField2Path = ResourceLoader.GetResourceLoader().GetResourceString(Module.Decode("丮", 9));
		XmlRulesProvider.templateField3Path = ResourceLoader.GetResourceLoader().GetResourceString(Module.Decode("並", 9));
		XmlRulesProvider.templateField4Path = ResourceLoader.GetResourceLoader().GetResourceString(Module.Decode("争", 9));
		XmlRulesProvider.templateField5Path = ResourceLoader.GetResourceLoader().GetResourceString(Module.Decode("亐", 9));
		XmlRulesProvider.primaryRollingPath = ResourceLoader.GetResourceLoader().GetResourceString(Module.Decode("亥", 9));
		XmlRulesProvider.secondaryRollingPath = ResourceLoader.GetResourceLoader().GetResourceString(Module.Decode("亸", 9));
		XmlRulesProvider.templateField6Path = ResourceLoader.GetResourceLoader().GetResourceString(Module.Decode("亿", 9));
		XmlRulesProvider.rulesListXPathFormat = ResourceLoader.GetResourceLoader().GetResourceString(Module.Decode("仒", 9));
		XmlRulesProvider.templateOptionalFieldPath = ResourceLoader.GetResourceLoader().GetResourceString(Module.Decode("仯", 9));
		XmlRulesProvider.templateField7Path = ResourceLoader.GetResourceLoader().GetResourceString(Module.Decode("仴", 9));
		XmlRulesProvider.templateFlag3Path = ResourceLoader.GetResourceLoader().GetResourceString(Module.Decode("仹", 9));
	}
}
