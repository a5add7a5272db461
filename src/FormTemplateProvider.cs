/*
 * Serves form template groups read from the cached rules XML document, building each group on
 * first request and then keeping it in the base class cache under its id. Every XPath expression
 * used here comes from a resource string that the static constructor loads once, before any member
 * runs. GetFormTemplateGroup checks the cache first and otherwise calls LoadFormTemplateGroup,
 * which formats the group XPath with the id and then reads optional child values relative to the
 * matching node.
 */
using System.Xml.XPath;
using Intuit.Payroll.Rules.Api;
using Intuit.Payroll.Rules.Util;

internal class FormTemplateProvider : RulesFileCacheBase, IFormTemplateGroupProvider
{
	/// <summary>
	/// Passed to string.Format with the group id as its only argument to select one group's node.
	/// </summary>
	private static string groupXPathFormat;

	private static string obsoletePath;

	private static string shortDescriptionPath;

	private static string longDescriptionPath;

	private static string groupListXPath;

	/// <summary>
	/// Null and empty ids return null without touching the cache. Only a non-null group is cached,
	/// so an id with no matching node is queried again on every call.
	/// </summary>
	public IFormTemplateGroup GetFormTemplateGroup(string groupId)
	{
		IFormTemplateGroup result;
		if (groupId == null)
		{
			result = null;
		}
		else if (groupId == string.Empty)
		{
			result = null;
		}
		else if (this.IsCached(groupId))
		{
			// The cast requires that the entry stored under this key is a FormTemplateGroup.
			FormTemplateGroup group = (FormTemplateGroup)this.GetCached(groupId);
			result = group;
		}
		else
		{
			FormTemplateGroup group = this.LoadFormTemplateGroup(groupId);
			if (group != null)
			{
				this.AddToCache(groupId, group);
			}
			result = group;
		}
		return result;
	}

	public IRulesList GetFormTemplateGroupList()
	{
		return XmlQueryRunner.GetRulesList(RulesFileCache.RuleKeys.DocumentKey, FormTemplateProvider.groupListXPath);
	}

	private FormTemplateGroup LoadFormTemplateGroup(string groupId)
	{
		XPathNodeIterator xpathNodeIterator = null;
		FormTemplateGroup group = null;
		string xpath = string.Format(FormTemplateProvider.groupXPathFormat, groupId);
		XPathNodeIterator groupNodes = XmlQueryRunner.SelectNodes(RulesFileCache.RuleKeys.DocumentKey, xpath);
		// Only the first matching node is read. When none matches, the method returns null.
		if (groupNodes.MoveNext())
		{
			group = new FormTemplateGroup();
			group.SetFormTemplateGroupId(groupId);
			// These paths are evaluated relative to the group node. A field whose path matches
			// nothing keeps the FormTemplateGroup default.
			xpathNodeIterator = groupNodes.Current.Select(FormTemplateProvider.obsoletePath);
			if (xpathNodeIterator.MoveNext())
			{
				group.SetIsObsolete(base.ParseBool(xpathNodeIterator.Current.Value));
			}
			xpathNodeIterator = groupNodes.Current.Select(FormTemplateProvider.shortDescriptionPath);
			if (xpathNodeIterator.MoveNext())
			{
				group.SetShortDescription(xpathNodeIterator.Current.Value);
			}
			xpathNodeIterator = groupNodes.Current.Select(FormTemplateProvider.longDescriptionPath);
			if (xpathNodeIterator.MoveNext())
			{
				group.SetLongDescription(xpathNodeIterator.Current.Value);
			}
		}
		return group;
	}

	static FormTemplateProvider()
	{
		FormTemplateProvider.groupXPathFormat = ResourceLoader.GetResourceLoader().GetResourceString(Module.Decode("â°ˆ", 10));
		FormTemplateProvider.obsoletePath = ResourceLoader.GetResourceLoader().GetResourceString(Module.Decode("â°—", 10));
		FormTemplateProvider.shortDescriptionPath = ResourceLoader.GetResourceLoader().GetResourceString(Module.Decode("â°ž", 10));
		FormTemplateProvider.longDescriptionPath = ResourceLoader.GetResourceLoader().GetResourceString(Module.Decode("â°¥", 10));
		FormTemplateProvider.groupListXPath = ResourceLoader.GetResourceLoader().GetResourceString(Module.Decode("â±€", 10));
	}
}
