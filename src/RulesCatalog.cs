/*
 * Looks up ordered lists of rule names in the cached rules document with XPath queries, and caches
 * the results by enrollment group and by domain. A domain that maps to an enrollment group takes
 * its list from the group cache or the group lookup; any other domain has its own ranked names
 * read. BuildRankedNames collects name and rank pairs under the first matched node and sorts them,
 * and BuildRulesList keeps only the names, in that sorted order. Both caches are emptied when the
 * resource loader reports a rules file change. The query templates are read from resource strings
 * once, in the static constructor.
 */
using System;
using System.Collections;
using System.Xml.XPath;
using Intuit.Payroll.Rules.Util;

internal class RulesCatalog : RulesFileCacheBase, IRulesListRepository
{
	public RulesCatalog()
	{
		// Each instance registers its own handler, so every catalog that is created gets cleared
		// on file changes.
		ResourceLoader.GetResourceLoader().AddRulesFileChangedHandler(new RulesFileChangedEvent(this.OnRulesFileChanged));
	}

	/// <summary>
	/// Both tables are cleared whatever file changed, so the next lookup of any group or domain
	/// queries the document again.
	/// </summary>
	public override void OnRulesFileChanged(string path, string relativePath)
	{
		this.enrollmentGroups.Clear();
		this.domainRules.Clear();
	}

	public IRulesList GetEnrollmentGroup(string groupName)
	{
		IRulesList rulesList;
		if (this.enrollmentGroups.ContainsKey(groupName))
		{
			rulesList = (this.enrollmentGroups[groupName] as IRulesList);
		}
		else
		{
			string xpath = string.Format(RulesCatalog.enrollmentGroupQuery, groupName);
			XPathNodeIterator mappings = XmlQueryRunner.SelectNodes(RulesFileCache.RuleKeys.DocumentKey, xpath);
			ArrayList rankedNames = this.BuildRankedNames(mappings);
			rulesList = RulesCatalog.BuildRulesList(rankedNames);
			// Empty lists are returned but not cached, so a group with no ranked names is queried
			// again on every call.
			if (rulesList.Count > 0)
			{
				this.enrollmentGroups.Add(groupName, rulesList);
			}
		}
		return rulesList;
	}

	public IRulesList GetRulesListByDomain(string domainId)
	{
		if (this.domainRules.ContainsKey(domainId))
		{
			return this.domainRules[domainId] as IRulesList;
		}
		string xpath = string.Format(RulesCatalog.domainMappingQuery, domainId);
		XPathNodeIterator mappings = XmlQueryRunner.SelectNodes(RulesFileCache.RuleKeys.DocumentKey, xpath);
		// Only the first mapping node is used, and its value is taken as the enrollment group
		// name.
		if (mappings.MoveNext())
		{
			string groupName = mappings.Current.Value;
			// A list reached through a group mapping is never stored in domainRules, so a mapped
			// domain runs the mapping query on every call and relies on the group cache.
			if (this.enrollmentGroups.ContainsKey(groupName))
			{
				return this.enrollmentGroups[groupName] as IRulesList;
			}
			return this.GetEnrollmentGroup(groupName);
		}
		// With no group mapping, a second query reads the domain's own ranked names, and the
		// result is cached under the domain id only when it is not empty.
		xpath = string.Format(RulesCatalog.domainRulesQuery, domainId);
		mappings = XmlQueryRunner.SelectNodes(RulesFileCache.RuleKeys.DocumentKey, xpath);
		ArrayList rankedNames = this.BuildRankedNames(mappings);
		IRulesList rulesList = RulesCatalog.BuildRulesList(rankedNames);
		if (rulesList.Count > 0)
		{
			this.domainRules.Add(domainId, rulesList);
		}
		return rulesList;
	}

	/// <summary>
	/// Copies only the names, keeping the order the list was already sorted into; each element must
	/// be a RankedName or the cast throws.
	/// </summary>
	private static IRulesList BuildRulesList(ArrayList ruleIDs)
	{
		IRulesList rulesList = new RulesList();
		int i = 0;
		while (i < ruleIDs.Count)
		{
			string rule = ((RankedName)ruleIDs[i]).GetName();
			rulesList.Add(rule);
			i++;
		}
		return rulesList;
	}

	private ArrayList BuildRankedNames(XPathNodeIterator mappings)
	{
		ArrayList arrayList = new ArrayList();
		// Only the first node of the iterator is examined; with no node the result is an empty,
		// unsorted list.
		if (mappings.MoveNext())
		{
			// Formatting with no arguments returns a template without placeholders unchanged, but
			// a template that contains {0} would throw FormatException.
			string xpath = string.Format(RulesCatalog.rankedNameQuery, new object[0]);
			XPathNodeIterator rankedNames = mappings.Current.Select(xpath);
			while (rankedNames.MoveNext())
			{
				// A missing name node leaves an empty name and a missing rank node leaves rank 0,
				// and the entry is still added.
				string name = string.Empty;
				int rank = 0;
				XPathNodeIterator values = rankedNames.Current.Select(RulesCatalog.nameQuery);
				if (values.MoveNext())
				{
					name = values.Current.ToString();
				}
				values = rankedNames.Current.Select(RulesCatalog.rankQuery);
				if (values.MoveNext())
				{
					rank = ParseInt(values.Current.ToString());
				}
				arrayList.Add(new RankedName(name, rank));
			}
			arrayList.Sort();
		}
		return arrayList;
	}

	/// <summary>
	/// The six templates are fetched through the resource loader before the type is first used, so
	/// every later lookup reuses the same strings.
	/// </summary>
	static RulesCatalog()
	{
		enrollmentGroupQuery = ResourceLoader.GetResourceLoader().GetResourceString(Module.Decode("", 13));
		rankedNameQuery = ResourceLoader.GetResourceLoader().GetResourceString(Module.Decode("", 13));
		nameQuery = ResourceLoader.GetResourceLoader().GetResourceString(Module.Decode("", 13));
		rankQuery = ResourceLoader.GetResourceLoader().GetResourceString(Module.Decode("", 13));
		domainMappingQuery = ResourceLoader.GetResourceLoader().GetResourceString(Module.Decode("", 13));
		domainRulesQuery = ResourceLoader.GetResourceLoader().GetResourceString(Module.Decode("", 13));
	}

	private static string enrollmentGroupQuery;

	private static string rankedNameQuery;

	private static string nameQuery;

	private static string rankQuery;

	private static string domainMappingQuery;

	private static string domainRulesQuery;

	/// <summary>
	/// Maps a group name to its IRulesList and holds only non-empty lists.
	/// </summary>
	private Hashtable enrollmentGroups = new Hashtable();

	/// <summary>
	/// Maps a domain id to its IRulesList, only for domains without a group mapping and only when
	/// the list is not empty.
	/// </summary>
	private Hashtable domainRules = new Hashtable();
}
