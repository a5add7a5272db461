using System;
using System.Collections;
using System.IO;
using System.Reflection;
using System.Xml.XPath;

internal class ComplianceItemRepository : RulesFileCacheBase, IComplianceItemQuery
{
    private static string stateQueryFormat;

    private static string rulesListQuery;

    private static string spareQueryA;

    private static string domainQueryFormat;

    private static string spareQueryB;

    private static string itemsQueryFormat;

    private static string listDataQueryFormat;

    private static string allListDataQueryFormat;

    private static string listDataByValueQueryFormat;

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

    public Intuit.Payroll.Rules.Util.IRulesList GetComplianceRulesList()
    {
        XPathNodeIterator xpathNodeIterator;
        Intuit.Payroll.Rules.Util.IRulesList rulesLists = new Intuit.Payroll.Rules.Util.RulesList();
        XPathNodeIterator xPathNodeIterators = XmlQueryRunner.SelectNodes(RulesFileCache.RuleKeys.CalendarKey, rulesListQuery);
        while (xPathNodeIterators.MoveNext())
        {
            xpathNodeIterator = xPathNodeIterators.Current.Select(rulesNamePath);
            if (xpathNodeIterator.MoveNext())
            {
                rulesLists.Add(xpathNodeIterator.Current.Value.ToString());
            }
        }
        return rulesLists;
    }

    public Intuit.Payroll.Rules.Api.IComplianceItem GetComplianceItem(string stateName, string transaction, string itemName)
    {
        if (transaction == null || transaction.Equals(string.Empty) || stateName == null || stateName.Equals(string.Empty) || itemName == null || itemName.Equals(string.Empty))
        {
            return null;
        }
        Intuit.Payroll.Rules.Api.IComplianceItem complianceItem = null;
        int num = 0;
        string cacheKey = this.BuildCacheKey(stateName, transaction, num);
        if (!this.IsCached(cacheKey))
        {
            Intuit.Payroll.Rules.Api.IComplianceItem[] complianceItemArray = this.GetComplianceItems(stateName, transaction, true);
            if (complianceItemArray != null)
            {
                int num1 = 0;
                while (num1 < complianceItemArray.Length)
                {
                    Intuit.Payroll.Rules.Api.IComplianceItem complianceItem1 = complianceItemArray[num1];
                    if (complianceItem1.ItemName != itemName)
                    {
                        num1++;
                    }
                    else
                    {
                        complianceItem = complianceItem1;
                        break;
                    }
                }
            }
            return complianceItem;
        }
        while (this.IsCached(cacheKey))
        {
            Intuit.Payroll.Rules.Api.IComplianceItem cachedItem = (Intuit.Payroll.Rules.Api.IComplianceItem)this.GetCached(cacheKey);
            if (cachedItem.ItemName == itemName)
            {
                complianceItem = cachedItem;
                break;
            }
            num++;
            cacheKey = this.BuildCacheKey(stateName, transaction, num);
        }
        return complianceItem;
    }

    public Intuit.Payroll.Rules.Api.IComplianceItem[] GetComplianceItems(string stateName, string transaction, bool includeObsolete)
    {
        if (transaction == null || transaction.Equals(string.Empty) || stateName == null || stateName.Equals(string.Empty))
        {
            return null;
        }
        ArrayList arrayList = new ArrayList();
        int num = 0;
        string cacheKey = this.BuildCacheKey(stateName, transaction, num);
        if (!this.IsCached(cacheKey))
        {
            string str = this.GetJurisdictionName(stateName);
            string str1 = this.GetStateId(stateName);
            string str2 = this.GetDomainName(stateName, transaction);
            string str3 = this.GetDomainInstructions(stateName, transaction);
            string str4 = string.Format(itemsQueryFormat, stateName, transaction);
            XPathNodeIterator xpathNodeIterator = XmlQueryRunner.SelectNodes(RulesFileCache.RuleKeys.CalendarKey, str4);
            num = 0;
            while (xpathNodeIterator.MoveNext())
            {
                ComplianceItem q1 = this.ReadComplianceItem(xpathNodeIterator, stateName, str, str1, transaction, str2, str3);
                if (!((Intuit.Payroll.Rules.Api.IComplianceItem)q1).IsObsolete || includeObsolete)
                {
                    arrayList.Add(q1);
                }
                cacheKey = this.BuildCacheKey(stateName, transaction, num);
                this.AddToCache(cacheKey, q1);
                num++;
            }
        }
        else
        {
            while (this.IsCached(cacheKey))
            {
                Intuit.Payroll.Rules.Api.IComplianceItem cachedItem = (Intuit.Payroll.Rules.Api.IComplianceItem)this.GetCached(cacheKey);
                if (!cachedItem.IsObsolete || includeObsolete)
                {
                    arrayList.Add(cachedItem);
                }
                num++;
                cacheKey = this.BuildCacheKey(stateName, transaction, num);
            }
        }
        return (Intuit.Payroll.Rules.Api.IComplianceItem[])arrayList.ToArray(typeof(ComplianceItem));
    }

    public Intuit.Payroll.Rules.Api.IComplianceItemListData GetComplianceItemListDataByValue(string stateName, string transaction, string pricingCategory, string listName)
    {
        if (transaction == null || transaction.Equals(string.Empty) || stateName == null || stateName.Equals(string.Empty) || pricingCategory == null || pricingCategory.Equals(string.Empty))
        {
            return null;
        }
        ComplianceItemData bmVar = null;
        string str = string.Format(listDataByValueQueryFormat, stateName, transaction, pricingCategory, listName);
        XPathNodeIterator xpathNodeIterator = XmlQueryRunner.SelectNodes(RulesFileCache.RuleKeys.CalendarKey, str);
        if (xpathNodeIterator.MoveNext())
        {
            bmVar = this.ReadListData(xpathNodeIterator);
        }
        return bmVar;
    }

    public Intuit.Payroll.Rules.Api.IComplianceItemListData[] GetComplianceItemListData(string stateName, string transaction, string pricingCategory, bool includeObsolete)
    {
        if (transaction == null || transaction.Equals(string.Empty) || stateName == null || stateName.Equals(string.Empty) || pricingCategory == null || pricingCategory.Equals(string.Empty))
        {
            return null;
        }
        ArrayList arrayLists = new ArrayList();
        string str = (includeObsolete ? allListDataQueryFormat : listDataQueryFormat);
        string str1 = string.Format(str, stateName, transaction, pricingCategory);
        XPathNodeIterator xpathNodeIterator = XmlQueryRunner.SelectNodes(RulesFileCache.RuleKeys.CalendarKey, str1);
        while (xpathNodeIterator.MoveNext())
        {
            Intuit.Payroll.Rules.Api.IComplianceItemListData complianceItemListDatum = this.ReadListData(xpathNodeIterator);
            arrayLists.Add(complianceItemListDatum);
        }
        return (Intuit.Payroll.Rules.Api.IComplianceItemListData[])arrayLists.ToArray(typeof(ComplianceItemData));
    }

    public int CountItems(string stateName, string transaction, string itemName)
    {
        if (transaction != null)
        {
            if (!transaction.Equals(string.Empty))
            {
                if (stateName != null)
                {
                    if (!stateName.Equals(string.Empty))
                    {
                        if (itemName != null)
                        {
                            if (!itemName.Equals(string.Empty))
                            {
                                string str = string.Format(listDataQueryFormat, stateName, transaction, itemName);
                                XPathNodeIterator xpathNodeIterator = XmlQueryRunner.SelectNodes(RulesFileCache.RuleKeys.CalendarKey, str);
                                int num = 0;
                                while (xpathNodeIterator.MoveNext())
                                {
                                    num++;
                                }
                                return num;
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

    private ComplianceItemData ReadListData(XPathNodeIterator nodeIterator)
    {
        ComplianceItemData mArray = new ComplianceItemData();
        XPathNodeIterator xpathNodeIterator = nodeIterator.Current.Select(valueUiNamePath);
        if (xpathNodeIterator.MoveNext())
        {
            mArray.SetItemValueUIName(xpathNodeIterator.Current.Value.ToString());
        }
        xpathNodeIterator = nodeIterator.Current.Select(valuePath);
        if (xpathNodeIterator.MoveNext())
        {
            mArray.SetItemValue(xpathNodeIterator.Current.Value.ToString());
        }
        xpathNodeIterator = nodeIterator.Current.Select(valueUiDescriptionPath);
        if (xpathNodeIterator.MoveNext())
        {
            mArray.SetItemValueUIDescription(xpathNodeIterator.Current.Value.ToString());
        }
        xpathNodeIterator = nodeIterator.Current.Select(obsoletePath);
        if (xpathNodeIterator.MoveNext())
        {
            mArray.SetIsObsolete(xpathNodeIterator.Current.Value.Equals(Module.Decode("<Module>", 13)) || xpathNodeIterator.Current.Value.Equals(Module.Decode("<Module>", 13)) || xpathNodeIterator.Current.Value.Equals(Module.Decode("<Module>", 13)));
        }
        return mArray;
    }

    private string GetJurisdictionName(string stateName)
    {
        string str = string.Empty;
        string str1 = string.Format(stateQueryFormat, stateName);
        XPathNodeIterator xpathNodeIterator = XmlQueryRunner.SelectNodes(RulesFileCache.RuleKeys.CalendarKey, str1);
        if (xpathNodeIterator.MoveNext())
        {
            XPathNodeIterator xpathNodeIterator1 = xpathNodeIterator.Current.Select(jurisdictionNamePath);
            if (xpathNodeIterator1.MoveNext())
            {
                str = xpathNodeIterator1.Current.Value.ToString();
            }
        }
        return str;
    }

    private string GetStateId(string stateName)
    {
        string str = string.Empty;
        string str1 = string.Format(stateQueryFormat, stateName);
        XPathNodeIterator xpathNodeIterator = XmlQueryRunner.SelectNodes(RulesFileCache.RuleKeys.CalendarKey, str1);
        if (xpathNodeIterator.MoveNext())
        {
            XPathNodeIterator xpathNodeIterator1 = xpathNodeIterator.Current.Select(stateIdPath);
            if (xpathNodeIterator1.MoveNext())
            {
                str = xpathNodeIterator1.Current.Value.ToString();
            }
        }
        return str;
    }

    private string GetDomainName(string stateName, string transaction)
    {
        string str = string.Empty;
        string str1 = string.Format(domainQueryFormat, stateName, transaction);
        XPathNodeIterator xpathNodeIterator = XmlQueryRunner.SelectNodes(RulesFileCache.RuleKeys.CalendarKey, str1);
        if (xpathNodeIterator.MoveNext())
        {
            XPathNodeIterator xpathNodeIterator1 = xpathNodeIterator.Current.Select(domainNamePath);
            if (xpathNodeIterator1.MoveNext())
            {
                str = xpathNodeIterator1.Current.Value.ToString();
            }
        }
        return str;
    }

    private string GetDomainInstructions(string stateName, string transaction)
    {
        string str = string.Empty;
        string str1 = string.Format(domainQueryFormat, stateName, transaction);
        XPathNodeIterator xpathNodeIterator = XmlQueryRunner.SelectNodes(RulesFileCache.RuleKeys.CalendarKey, str1);
        if (xpathNodeIterator.MoveNext())
        {
            XPathNodeIterator xpathNodeIterator1 = xpathNodeIterator.Current.Select(domainInstructionsPath);
            if (xpathNodeIterator1.MoveNext())
            {
                str = xpathNodeIterator1.Current.Value.ToString();
            }
        }
        return str;
    }

    private ComplianceItem ReadComplianceItem(XPathNodeIterator nodeIterator, string jurisdictionId, string jurisdictionName, string stateId, string domainId, string domainName, string domainInstructions)
    {
        ComplianceItem q1 = new ComplianceItem();
        q1.SetJurisdictionId(jurisdictionId);
        q1.SetJurisdictionName(jurisdictionName);
        q1.SetStateId(stateId);
        q1.SetDomainId(domainId);
        q1.SetItemDomainName(domainName);
        q1.SetItemDomainInstructions(domainInstructions);
        q1.SetRulesVersion(RulesHost.GetInstance().GetRulesVersionProvider().GetRulesVersion());
        XPathNodeIterator xpathNodeIterator = nodeIterator.Current.Select(helpLinkPath);
        if (xpathNodeIterator.MoveNext())
        {
            q1.SetItemHelpLink(xpathNodeIterator.Current.Value);
        }
        xpathNodeIterator = nodeIterator.Current.Select(startDatePath);
        if (xpathNodeIterator.MoveNext())
        {
            try
            {
                q1.SetEffectiveStartDate(DateTime.Parse(xpathNodeIterator.Current.Value));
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
                q1.SetEffectiveEndDate(DateTime.Parse(xpathNodeIterator.Current.Value));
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
            q1.SetItemUiName(xpathNodeIterator.Current.Value);
        }
        xpathNodeIterator = nodeIterator.Current.Select(uiDescriptionPath);
        if (xpathNodeIterator.MoveNext())
        {
            try
            {
                string str = string.Concat(Module.Decode("<Module>", 10), xpathNodeIterator.Current.Value);
                Stream stream = ResourceLoader2.GetResourceStream(str);
                using (StreamReader reader = new StreamReader(stream))
                {
                    q1.SetItemUiDescription(reader.ReadToEnd());
                }
            }
            catch (FileNotFoundException fileNotFoundException)
            {
                q1.SetItemUiDescription(string.Empty);
            }
        }
        xpathNodeIterator = nodeIterator.Current.Select(itemNamePath);
        if (xpathNodeIterator.MoveNext())
        {
            q1.SetItemName(xpathNodeIterator.Current.Value);
        }
        xpathNodeIterator = nodeIterator.Current.Select(itemTypePath);
        if (xpathNodeIterator.MoveNext())
        {
            try
            {
                q1.SetItemType((Intuit.Payroll.Rules.Api.ComplianceItemType)Enum.Parse(typeof(Intuit.Payroll.Rules.Api.ComplianceItemType), xpathNodeIterator.Current.Value));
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
                q1.SetDataType((Intuit.Payroll.Rules.Api.ComplianceItemDataType)Enum.Parse(typeof(Intuit.Payroll.Rules.Api.ComplianceItemDataType), xpathNodeIterator.Current.Value));
            }
            catch (ArgumentException argumentException)
            {
            }
        }
        xpathNodeIterator = nodeIterator.Current.Select(obsoletePath);
        if (xpathNodeIterator.MoveNext())
        {
            bool flag = xpathNodeIterator.Current.Value.Equals(Module.Decode("<Module>", 10)) || xpathNodeIterator.Current.Value.Equals(Module.Decode("<Module>", 10)) || xpathNodeIterator.Current.Value.Equals(Module.Decode("<Module>", 10));
            q1.SetIsObsolete(flag);
        }
        return q1;
    }

    private string BuildCacheKey(string stateName, string transaction, int index)
    {
        return Module.Decode("<Module>", 1) + stateName + transaction + index.ToString();
    }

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
