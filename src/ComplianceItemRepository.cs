/*
 * Looks up compliance items and their list values by running XPath queries against the rules
 * document stored under the calendar key, and turns the matching nodes into ComplianceItem and
 * ComplianceItemData objects. The static constructor loads every query format and relative path
 * from resources before any method runs. GetComplianceItems reads the items of a jurisdiction and
 * domain, then stores each one in the inherited cache under a key numbered from 0. Later calls and
 * GetComplianceItem walk those numbered keys until one is missing. List data and counts are
 * queried fresh on every call and are not cached.
 */
using System;
using System.Collections;
using System.IO;
using System.Reflection;
using System.Xml.XPath;

/// <summary>
/// Inherits IsCached, GetCached and AddToCache from RulesFileCacheBase; those calls are the only
/// state this class keeps between calls, apart from the static query strings.
/// </summary>
internal class ComplianceItemRepository : RulesFileCacheBase, IComplianceItemQuery
{
    /// <summary>
    /// Format string with one placeholder, the jurisdiction; GetJurisdictionName and GetStateId
    /// both format it the same way and read different child paths from the first matching node.
    /// </summary>
    private static string stateQueryFormat;

    /// <summary>
    /// Used without formatting, so it selects every rules entry in the document.
    /// </summary>
    private static string rulesListQuery;

    private static string spareQueryA;

    /// <summary>
    /// Format string taking jurisdiction as {0} and domain as {1}; it is shared by GetDomainName
    /// and GetDomainInstructions.
    /// </summary>
    private static string domainQueryFormat;

    private static string spareQueryB;

    /// <summary>
    /// Format string taking jurisdiction and domain; each node it selects becomes one
    /// ComplianceItem.
    /// </summary>
    private static string itemsQueryFormat;

    /// <summary>
    /// Format string taking jurisdiction, domain and item name; GetComplianceItemListData uses it
    /// when obsolete values are excluded, and CountItems always uses it.
    /// </summary>
    private static string listDataQueryFormat;

    /// <summary>
    /// Same three placeholders as listDataQueryFormat; chosen when includeObsolete is true.
    /// </summary>
    private static string allListDataQueryFormat;

    /// <summary>
    /// Takes a fourth placeholder, the value to match, in addition to jurisdiction, domain and
    /// name.
    /// </summary>
    private static string listDataByValueQueryFormat;

    /// <summary>
    /// This field and the ones that follow hold relative XPath expressions, evaluated with Select
    /// against a node that one of the queries above has already selected.
    /// </summary>
    private static string domainNamePath;

    private static string domainInstructionsPath;

    private static string rulesNamePath;

    private static string jurisdictionNamePath;

    private static string stateIdPath;

    private static string helpLinkPath;

    private static string startDatePath;

    private static string endDatePath;

    private static string uiNamePath;

    private static string uiDescriptionPath;

    private static string itemNamePath;

    private static string itemTypePath;

    private static string dataTypePath;

    private static string valueUiNamePath;

    private static string valuePath;

    private static string valueUiDescriptionPath;

    private static string obsoletePath;

    public ComplianceItemRepository()
    {
    }

    /// <summary>
    /// Returns an empty list when the query matches nothing; entries without a name node are
    /// skipped rather than added as empty strings.
    /// </summary>
    public Intuit.Payroll.Rules.Util.IRulesList GetComplianceRulesList()
    {
        XPathNodeIterator xpathNodeIterator;
        Intuit.Payroll.Rules.Util.IRulesList rulesLists = new Intuit.Payroll.Rules.Util.RulesList();
        XPathNodeIterator xPathNodeIterators = XmlQueryRunner.SelectNodes(RulesFileCache.RuleKeys.CalendarKey, rulesListQuery);
        while (xPathNodeIterators.MoveNext())
        {
            // Only the first name node under each entry is read.
            xpathNodeIterator = xPathNodeIterators.Current.Select(rulesNamePath);
            if (xpathNodeIterator.MoveNext())
            {
                rulesLists.Add(xpathNodeIterator.Current.Value.ToString());
            }
        }
        return rulesLists;
    }

    /// <summary>
    /// Returns null for a missing or empty argument and also when no item with that exact,
    /// case-sensitive name exists.
    /// </summary>
    public Intuit.Payroll.Rules.Api.IComplianceItem GetComplianceItem(string jurisdiction, string domain, string itemName)
    {
        if (domain == null || domain.Equals(string.Empty) || jurisdiction == null || jurisdiction.Equals(string.Empty) || itemName == null || itemName.Equals(string.Empty))
        {
            return null;
        }
        Intuit.Payroll.Rules.Api.IComplianceItem complianceItem = null;
        int num = 0;
        // Index 0 doubles as a probe: if it is absent, the whole jurisdiction and domain pair has
        // not been loaded yet.
        string cacheKey = this.BuildCacheKey(jurisdiction, domain, num);
        if (!this.IsCached(cacheKey))
        {
            // Passing true loads obsolete items as well, matching the cached branch below, which
            // does not filter on IsObsolete either. The call also fills the cache, so the next
            // lookup takes the cached branch.
            Intuit.Payroll.Rules.Api.IComplianceItem[] complianceItemArray = this.GetComplianceItems(jurisdiction, domain, true);
            if (complianceItemArray != null)
            {
                int index = 0;
                while (index < complianceItemArray.Length)
                {
                    Intuit.Payroll.Rules.Api.IComplianceItem candidate = complianceItemArray[index];
                    if (candidate.ItemName != itemName)
                    {
                        index++;
                    }
                    else
                    {
                        complianceItem = candidate;
                        break;
                    }
                }
            }
            return complianceItem;
        }
        // Walks keys 0, 1, 2 … until a key is missing. With three cached items and no match,
        // indexes 0 to 2 are checked, index 3 misses and null is returned.
        while (this.IsCached(cacheKey))
        {
            Intuit.Payroll.Rules.Api.IComplianceItem cachedItem = (Intuit.Payroll.Rules.Api.IComplianceItem)this.GetCached(cacheKey);
            if (cachedItem.ItemName == itemName)
            {
                complianceItem = cachedItem;
                break;
            }
            num++;
            cacheKey = this.BuildCacheKey(jurisdiction, domain, num);
        }
        return complianceItem;
    }

    /// <summary>
    /// Returns null only for a missing or empty jurisdiction or domain; a valid pair with no
    /// matching nodes yields an empty array.
    /// </summary>
    public Intuit.Payroll.Rules.Api.IComplianceItem[] GetComplianceItems(string jurisdiction, string domain, bool includeObsolete)
    {
        if (domain == null || domain.Equals(string.Empty) || jurisdiction == null || jurisdiction.Equals(string.Empty))
        {
            return null;
        }
        ArrayList arrayList = new ArrayList();
        int num = 0;
        string cacheKey = this.BuildCacheKey(jurisdiction, domain, num);
        // On the first call for a pair, everything is read from the document; afterwards only the
        // cache is read.
        if (!this.IsCached(cacheKey))
        {
            // These four lookups run once per call instead of once per item, and their results are
            // copied into every item that is built.
            string jurisdictionName = this.GetJurisdictionName(jurisdiction);
            string stateId = this.GetStateId(jurisdiction);
            string domainName = this.GetDomainName(jurisdiction, domain);
            string domainInstructions = this.GetDomainInstructions(jurisdiction, domain);
            string query = string.Format(itemsQueryFormat, jurisdiction, domain);
            XPathNodeIterator xpathNodeIterator = XmlQueryRunner.SelectNodes(RulesFileCache.RuleKeys.CalendarKey, query);
            num = 0;
            while (xpathNodeIterator.MoveNext())
            {
                ComplianceItem item = this.ReadComplianceItem(xpathNodeIterator, jurisdiction, jurisdictionName, stateId, domain, domainName, domainInstructions);
                // The obsolete filter only decides what this call returns. Every item, obsolete or
                // not, is still cached at the next step, so a later call with a different
                // includeObsolete value finds the full set.
                if (!((Intuit.Payroll.Rules.Api.IComplianceItem)item).IsObsolete || includeObsolete)
                {
                    arrayList.Add(item);
                }
                // The index increases for each node, not only for returned ones, so cache keys
                // stay consecutive from 0. The key walk in the else branch and in
                // GetComplianceItem relies on this and stops at the first gap.
                cacheKey = this.BuildCacheKey(jurisdiction, domain, num);
                this.AddToCache(cacheKey, item);
                num++;
            }
        }
        else
        {
            // The cached branch filters on IsObsolete exactly as the loading branch does, so both
            // paths return the same items for the same flag.
            while (this.IsCached(cacheKey))
            {
                Intuit.Payroll.Rules.Api.IComplianceItem cachedItem = (Intuit.Payroll.Rules.Api.IComplianceItem)this.GetCached(cacheKey);
                if (!cachedItem.IsObsolete || includeObsolete)
                {
                    arrayList.Add(cachedItem);
                }
                num++;
                cacheKey = this.BuildCacheKey(jurisdiction, domain, num);
            }
        }
        // The element type is the concrete ComplianceItem class, which matches both the freshly
        // read items and the cast cached objects.
        return (Intuit.Payroll.Rules.Api.IComplianceItem[])arrayList.ToArray(typeof(ComplianceItem));
    }

    /// <summary>
    /// value is not checked for null or empty. string.Format renders a null argument as an empty
    /// string, so a null value becomes an empty string inside the query.
    /// </summary>
    public Intuit.Payroll.Rules.Api.IComplianceItemListData GetComplianceItemListDataByValue(string jurisdiction, string domain, string name, string value)
    {
        if (domain == null || domain.Equals(string.Empty) || jurisdiction == null || jurisdiction.Equals(string.Empty) || name == null || name.Equals(string.Empty))
        {
            return null;
        }
        ComplianceItemData listData = null;
        string query = string.Format(listDataByValueQueryFormat, jurisdiction, domain, name, value);
        XPathNodeIterator xpathNodeIterator = XmlQueryRunner.SelectNodes(RulesFileCache.RuleKeys.CalendarKey, query);
        // Only the first matching node is read. When nothing matches, null is returned rather than
        // an empty object.
        if (xpathNodeIterator.MoveNext())
        {
            listData = this.ReadListData(xpathNodeIterator);
        }
        return listData;
    }

    /// <summary>
    /// Results are never cached; each call runs the query again and builds new ComplianceItemData
    /// objects.
    /// </summary>
    public Intuit.Payroll.Rules.Api.IComplianceItemListData[] GetComplianceItemListData(string jurisdiction, string domain, string name, bool includeObsolete)
    {
        if (domain == null || domain.Equals(string.Empty) || jurisdiction == null || jurisdiction.Equals(string.Empty) || name == null || name.Equals(string.Empty))
        {
            return null;
        }
        ArrayList arrayLists = new ArrayList();
        // The flag picks one of two query strings instead of filtering afterwards, so obsolete
        // values are excluded by the query itself.
        string queryFormat = (includeObsolete ? allListDataQueryFormat : listDataQueryFormat);
        string query = string.Format(queryFormat, jurisdiction, domain, name);
        XPathNodeIterator xpathNodeIterator = XmlQueryRunner.SelectNodes(RulesFileCache.RuleKeys.CalendarKey, query);
        while (xpathNodeIterator.MoveNext())
        {
            Intuit.Payroll.Rules.Api.IComplianceItemListData complianceItemListDatum = this.ReadListData(xpathNodeIterator);
            arrayLists.Add(complianceItemListDatum);
        }
        return (Intuit.Payroll.Rules.Api.IComplianceItemListData[])arrayLists.ToArray(typeof(ComplianceItemData));
    }

    /// <summary>
    /// Each invalid argument returns 0. Otherwise the result equals the length of the array that
    /// GetComplianceItemListData returns for the same arguments with includeObsolete set to false,
    /// because both use the same query.
    /// </summary>
    public int CountItems(string jurisdiction, string domain, string itemName)
    {
        if (domain != null)
        {
            if (!domain.Equals(string.Empty))
            {
                if (jurisdiction != null)
                {
                    if (!jurisdiction.Equals(string.Empty))
                    {
                        if (itemName != null)
                        {
                            if (!itemName.Equals(string.Empty))
                            {
                                // Although the parameter is called itemName, it fills the same
                                // placeholder as the name argument of the list data methods.
                                string query = string.Format(listDataQueryFormat, jurisdiction, domain, itemName);
                                XPathNodeIterator xpathNodeIterator = XmlQueryRunner.SelectNodes(RulesFileCache.RuleKeys.CalendarKey, query);
                                int count = 0;
                                while (xpathNodeIterator.MoveNext())
                                {
                                    count++;
                                }
                                return count;
                            }
                            else
                            {
                                return 0;
                            }
                        }
                        else
                        {
                            return 0;
                        }
                    }
                    else
                    {
                        return 0;
                    }
                }
                else
                {
                    return 0;
                }
            }
            else
            {
                return 0;
            }
        }
        else
        {
            return 0;
        }
    }

    /// <summary>
    /// Reads the current node of the iterator without advancing it, so the caller must already have
    /// called MoveNext successfully. Fields whose nodes are absent keep the defaults of
    /// ComplianceItemData.
    /// </summary>
    private ComplianceItemData ReadListData(XPathNodeIterator nodeIterator)
    {
        ComplianceItemData listData = new ComplianceItemData();
        XPathNodeIterator xpathNodeIterator = nodeIterator.Current.Select(valueUiNamePath);
        if (xpathNodeIterator.MoveNext())
        {
            listData.SetItemValueUIName(xpathNodeIterator.Current.Value.ToString());
        }
        xpathNodeIterator = nodeIterator.Current.Select(valuePath);
        if (xpathNodeIterator.MoveNext())
        {
            listData.SetItemValue(xpathNodeIterator.Current.Value.ToString());
        }
        xpathNodeIterator = nodeIterator.Current.Select(valueUiDescriptionPath);
        if (xpathNodeIterator.MoveNext())
        {
            listData.SetItemValueUIDescription(xpathNodeIterator.Current.Value.ToString());
        }
        // The obsolete flag is set only when the node exists, by comparing its exact text with a
        // fixed string; any other text gives false.
        xpathNodeIterator = nodeIterator.Current.Select(obsoletePath);
        if (xpathNodeIterator.MoveNext())
        {
            listData.SetIsObsolete(xpathNodeIterator.Current.Value.Equals(Module.Decode("<Module>", 13)) || xpathNodeIterator.Current.Value.Equals(Module.Decode("<Module>", 13)) || xpathNodeIterator.Current.Value.Equals(Module.Decode("<Module>", 13)));
        }
        return listData;
    }

    /// <summary>
    /// Returns an empty string instead of null when either the state node or its name node is
    /// missing.
    /// </summary>
    private string GetJurisdictionName(string jurisdiction)
    {
        string result = string.Empty;
        string query = string.Format(stateQueryFormat, jurisdiction);
        XPathNodeIterator xpathNodeIterator = XmlQueryRunner.SelectNodes(RulesFileCache.RuleKeys.CalendarKey, query);
        if (xpathNodeIterator.MoveNext())
        {
            XPathNodeIterator fieldNodes = xpathNodeIterator.Current.Select(jurisdictionNamePath);
            if (fieldNodes.MoveNext())
            {
                result = fieldNodes.Current.Value;
            }
        }
        return result;
    }

    /// <summary>
    /// Runs the same state query as GetJurisdictionName, so building one item set queries the state
    /// node twice.
    /// </summary>
    private string GetStateId(string jurisdiction)
    {
        string result = string.Empty;
        string query = string.Format(stateQueryFormat, jurisdiction);
        XPathNodeIterator xpathNodeIterator = XmlQueryRunner.SelectNodes(RulesFileCache.RuleKeys.CalendarKey, query);
        if (xpathNodeIterator.MoveNext())
        {
            XPathNodeIterator fieldNodes = xpathNodeIterator.Current.Select(stateIdPath);
            if (fieldNodes.MoveNext())
            {
                result = fieldNodes.Current.Value;
            }
        }
        return result;
    }

    /// <summary>
    /// Returns an empty string when the domain node or its name node is missing;
    /// GetDomainInstructions follows the same pattern with a different path.
    /// </summary>
    private string GetDomainName(string jurisdiction, string domain)
    {
        string result = string.Empty;
        string query = string.Format(domainQueryFormat, jurisdiction, domain);
        XPathNodeIterator xpathNodeIterator = XmlQueryRunner.SelectNodes(RulesFileCache.RuleKeys.CalendarKey, query);
        if (xpathNodeIterator.MoveNext())
        {
            XPathNodeIterator fieldNodes = xpathNodeIterator.Current.Select(domainNamePath);
            if (fieldNodes.MoveNext())
            {
                result = fieldNodes.Current.Value;
            }
        }
        return result;
    }

    private string GetDomainInstructions(string jurisdiction, string domain)
    {
        string result = string.Empty;
        string query = string.Format(domainQueryFormat, jurisdiction, domain);
        XPathNodeIterator xpathNodeIterator = XmlQueryRunner.SelectNodes(RulesFileCache.RuleKeys.CalendarKey, query);
        if (xpathNodeIterator.MoveNext())
        {
            XPathNodeIterator fieldNodes = xpathNodeIterator.Current.Select(domainInstructionsPath);
            if (fieldNodes.MoveNext())
            {
                result = fieldNodes.Current.Value;
            }
        }
        return result;
    }

    /// <summary>
    /// Builds one item from the iterator's current node, together with the context values the
    /// caller has already resolved. A missing node or an unparsable value leaves that property at
    /// its default instead of failing the whole item.
    /// </summary>
    private ComplianceItem ReadComplianceItem(XPathNodeIterator nodeIterator, string jurisdictionId, string jurisdictionName, string stateId, string domainId, string domainName, string domainInstructions)
    {
        ComplianceItem item = new ComplianceItem();
        item.SetJurisdictionId(jurisdictionId);
        item.SetJurisdictionName(jurisdictionName);
        item.SetStateId(stateId);
        item.SetDomainId(domainId);
        item.SetItemDomainName(domainName);
        item.SetItemDomainInstructions(domainInstructions);
        // Every item is stamped with the rules version current when it is built; cached items keep
        // that version even if it changes later.
        item.SetRulesVersion(RulesHost.GetInstance().GetRulesVersionProvider().GetRulesVersion());
        XPathNodeIterator xpathNodeIterator = nodeIterator.Current.Select(helpLinkPath);
        if (xpathNodeIterator.MoveNext())
        {
            item.SetItemHelpLink(xpathNodeIterator.Current.Value);
        }
        // DateTime.Parse uses the current culture, so the same date text can parse differently, or
        // fail, under another culture setting.
        xpathNodeIterator = nodeIterator.Current.Select(startDatePath);
        if (xpathNodeIterator.MoveNext())
        {
            try
            {
                // A FormatException or ArgumentNullException is swallowed, leaving the start date
                // unset. Any other exception, such as a date outside DateTime's range, still
                // propagates.
                item.SetEffectiveStartDate(DateTime.Parse(xpathNodeIterator.Current.Value));
            }
            catch (ArgumentNullException argumentNullException)
            {
            }
            catch (FormatException formatException)
            {
            }
        }
        xpathNodeIterator = nodeIterator.Current.Select(endDatePath);
        if (xpathNodeIterator.MoveNext())
        {
            try
            {
                item.SetEffectiveEndDate(DateTime.Parse(xpathNodeIterator.Current.Value));
            }
            catch (ArgumentNullException argumentNullException1)
            {
            }
            catch (FormatException formatException1)
            {
            }
        }
        xpathNodeIterator = nodeIterator.Current.Select(uiNamePath);
        if (xpathNodeIterator.MoveNext())
        {
            item.SetItemUiName(xpathNodeIterator.Current.Value);
        }
        // The node's text is not the description itself. It is appended to a fixed prefix to form
        // the name of an embedded resource, and that resource's full text becomes the description.
        xpathNodeIterator = nodeIterator.Current.Select(uiDescriptionPath);
        if (xpathNodeIterator.MoveNext())
        {
            try
            {
                string resourceName = string.Concat(Module.Decode("<Module>", 10), xpathNodeIterator.Current.Value);
                Stream stream = EmbeddedResources.GetResourceStream(resourceName);
                using (StreamReader reader = new StreamReader(stream))
                {
                    item.SetItemUiDescription(reader.ReadToEnd());
                }
            }
            catch (FileNotFoundException fileNotFoundException)
            {
                // Only a missing resource is treated as an empty description; other exceptions
                // from opening or reading the stream propagate to the caller.
                item.SetItemUiDescription(string.Empty);
            }
        }
        xpathNodeIterator = nodeIterator.Current.Select(itemNamePath);
        if (xpathNodeIterator.MoveNext())
        {
            item.SetItemName(xpathNodeIterator.Current.Value);
        }
        // Enum.Parse here is case-sensitive and accepts names or numeric strings. An unknown name
        // throws ArgumentException, which leaves the type unset; the data type below is handled
        // the same way.
        xpathNodeIterator = nodeIterator.Current.Select(itemTypePath);
        if (xpathNodeIterator.MoveNext())
        {
            try
            {
                item.SetItemType((Intuit.Payroll.Rules.Api.ComplianceItemType)Enum.Parse(typeof(Intuit.Payroll.Rules.Api.ComplianceItemType), xpathNodeIterator.Current.Value));
            }
            catch (ArgumentException argumentException1)
            {
            }
        }
        xpathNodeIterator = nodeIterator.Current.Select(dataTypePath);
        if (xpathNodeIterator.MoveNext())
        {
            try
            {
                item.SetDataType((Intuit.Payroll.Rules.Api.ComplianceItemDataType)Enum.Parse(typeof(Intuit.Payroll.Rules.Api.ComplianceItemDataType), xpathNodeIterator.Current.Value));
            }
            catch (ArgumentException argumentException)
            {
            }
        }
        // As in ReadListData, the flag is true only when the node text equals a fixed string
        // exactly, and stays unset when the node is absent.
        xpathNodeIterator = nodeIterator.Current.Select(obsoletePath);
        if (xpathNodeIterator.MoveNext())
        {
            bool isObsolete = xpathNodeIterator.Current.Value.Equals(Module.Decode("<Module>", 10)) || xpathNodeIterator.Current.Value.Equals(Module.Decode("<Module>", 10)) || xpathNodeIterator.Current.Value.Equals(Module.Decode("<Module>", 10));
            item.SetIsObsolete(isObsolete);
        }
        return item;
    }

    /// <summary>
    /// The parts are joined with no separator. For example, jurisdiction "CA", domain "W2" and
    /// index 3 produce the fixed prefix followed by "CAW23".
    /// </summary>
    private string BuildCacheKey(string jurisdiction, string domain, int index)
    {
        return Module.Decode("<Module>", 1) + jurisdiction + domain + index.ToString();
    }

    /// <summary>
    /// Runs once, before the first use of the type, and fills every query and path field from the
    /// resource loader, so all methods can rely on these fields being set.
    /// </summary>
    static ComplianceItemRepository()
    {
        stateQueryFormat = ResourceLoader.GetResourceLoader().GetResourceString(Module.Decode("<Module>", 4));
        rulesListQuery = ResourceLoader.GetResourceLoader().GetResourceString(Module.Decode("<Module>", 4));
        spareQueryA = ResourceLoader.GetResourceLoader().GetResourceString(Module.Decode("<Module>", 4));
        domainQueryFormat = ResourceLoader.GetResourceLoader().GetResourceString(Module.Decode("<Module>", 4));
        spareQueryB = ResourceLoader.GetResourceLoader().GetResourceString(Module.Decode("<Module>", 4));
        itemsQueryFormat = ResourceLoader.GetResourceLoader().GetResourceString(Module.Decode("<Module>", 4));
        listDataQueryFormat = ResourceLoader.GetResourceLoader().GetResourceString(Module.Decode("<Module>", 4));
        allListDataQueryFormat = ResourceLoader.GetResourceLoader().GetResourceString(Module.Decode("<Module>", 4));
        listDataByValueQueryFormat = ResourceLoader.GetResourceLoader().GetResourceString(Module.Decode("<Module>", 4));
        domainNamePath = ResourceLoader.GetResourceLoader().GetResourceString(Module.Decode("<Module>", 4));
        domainInstructionsPath = ResourceLoader.GetResourceLoader().GetResourceString(Module.Decode("<Module>", 4));
        rulesNamePath = ResourceLoader.GetResourceLoader().GetResourceString(Module.Decode("<Module>", 4));
        jurisdictionNamePath = ResourceLoader.GetResourceLoader().GetResourceString(Module.Decode("<Module>", 4));
        stateIdPath = ResourceLoader.GetResourceLoader().GetResourceString(Module.Decode("<Module>", 4));
        helpLinkPath = ResourceLoader.GetResourceLoader().GetResourceString(Module.Decode("<Module>", 4));
        startDatePath = ResourceLoader.GetResourceLoader().GetResourceString(Module.Decode("<Module>", 4));
        endDatePath = ResourceLoader.GetResourceLoader().GetResourceString(Module.Decode("<Module>", 4));
        uiNamePath = ResourceLoader.GetResourceLoader().GetResourceString(Module.Decode("<Module>", 4));
        uiDescriptionPath = ResourceLoader.GetResourceLoader().GetResourceString(Module.Decode("<Module>", 4));
        itemNamePath = ResourceLoader.GetResourceLoader().GetResourceString(Module.Decode("<Module>", 4));
        itemTypePath = ResourceLoader.GetResourceLoader().GetResourceString(Module.Decode("<Module>", 4));
        dataTypePath = ResourceLoader.GetResourceLoader().GetResourceString(Module.Decode("<Module>", 4));
        valueUiNamePath = ResourceLoader.GetResourceLoader().GetResourceString(Module.Decode("<Module>", 4));
        valuePath = ResourceLoader.GetResourceLoader().GetResourceString(Module.Decode("<Module>", 4));
        valueUiDescriptionPath = ResourceLoader.GetResourceLoader().GetResourceString(Module.Decode("<Module>", 4));
        obsoletePath = ResourceLoader.GetResourceLoader().GetResourceString(Module.Decode("<Module>", 4));
    }
}
