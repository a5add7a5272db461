/*
 * Looks up agency records in the rules XML document and keeps them in the base class's cache,
 * keyed by code. GetAgency checks the cache first and calls GetAgencyFromDB only on a miss.
 * GetAgencyByCode first finds agency ids through a second query and then resolves each one through
 * GetAgency. The static constructor reads every XPath template and relative path from resources
 * once, before any instance member runs.
 */
using System;
using System.Xml.XPath;
using Intuit.Payroll.Rules.Api;
using Intuit.Payroll.Rules.Util;

internal class AgencyLoader : RulesFileCacheBase, IAgencyProvider
{
    /// <summary>
    /// The two iterator templates receive the agency code as format argument {0}. The path fields
    /// are evaluated relative to the matched agency node.
    /// </summary>
    static string AgencyListIterator;
    static string AgencyIterator;
    static string AgencyIdPath;
    static string AgencyObsoletePath;
    static string AgencyDescriptionPath;
    static string AgencyNamePath;
    static string AgencyJurisdictionPath;
    static string XpathAgencyIterator;

    public AgencyLoader()
    {
    }

    /// <summary>
    /// Returns null when no node matches. Otherwise it reads only the first matching node and
    /// returns a record marked valid, in which any field whose child path selects nothing keeps its
    /// default.
    /// </summary>
    AgencyRecord GetAgencyFromDB(string agencyCode)
    {
        string XpathExpression = string.Format(AgencyIterator, agencyCode);

        XPathNodeIterator item = XmlQueryRunner.SelectNodes(RulesFileCache.RuleKeys.DocumentKey, XpathExpression);

        AgencyRecord agency = null;

        if (item.MoveNext())
        {
            agency = new AgencyRecord();
            agency.SetIsValid(true);

            XPathNodeIterator it = item.Current.Select(AgencyIdPath);

            if (it.MoveNext())
            {
                agency.SetAgencyId(it.Current.Value);
            }

            it = item.Current.Select(AgencyObsoletePath);

            if (it.MoveNext())
            {
                // The text is turned into a bool by the base class's ParseBool, the same helper
                // PaymentReasonCache uses.
                agency.SetIsObsolete(base.ParseBool(it.Current.Value));
            }

            it = item.Current.Select(AgencyDescriptionPath);

            if (it.MoveNext())
            {
                agency.SetDescription(it.Current.Value);
            }

            it = item.Current.Select(AgencyNamePath);

            if (it.MoveNext())
            {
                agency.SetAgencyName(it.Current.Value);
            }

            it = item.Current.Select(AgencyJurisdictionPath);
            if (it.MoveNext())
            {
                agency.SetJurisdictionId(it.Current.Value);
            }
        }

        return agency;
    }

    public IRulesList GetAgencyList()
    {
        return XmlQueryRunner.GetRulesList(RulesFileCache.RuleKeys.DocumentKey, AgencyListIterator);
    }

    /// <summary>
    /// Each matching node's value is resolved in turn and the last one wins. With two matches, the
    /// agency for the second id is returned. With no match, the result is null.
    /// </summary>
    public IAgency GetAgencyByCode(string agencyCode)
    {
        string xpathExpression = string.Format(XpathAgencyIterator, agencyCode);

        XPathNodeIterator it = XmlQueryRunner.SelectNodes(RulesFileCache.RuleKeys.DocumentKey, xpathExpression);

        IAgency agency = null;

        while (it.MoveNext())
        {
            string agencyId = it.Current.Value;

            if (agencyId != null)
            {
                agency = GetAgency(agencyId);
            }
        }

        return agency;
    }
   
    #region IAgencyProvider Members

    public IAgency GetAgency(string agencyCode)
    {
        AgencyRecord item;

        // A null or empty code returns null without touching the cache or the document.
        if (agencyCode == null || agencyCode.Equals(string.Empty))
        {
            return null;
        }

        if (base.IsCached(agencyCode))
        {
            item = (AgencyRecord)base.GetCached(agencyCode);
        }
        else
        {
            item = GetAgencyFromDB(agencyCode);

            // Null results are not cached, so an unknown code queries the document again on every
            // call.
            if (item != null)
            {
                base.AddToCache(agencyCode, item);
            }
        }

        return item;
    }

    #endregion

    static AgencyLoader()
    {
        // If any resource lookup throws here, the type fails to initialise and every later use of
        // AgencyLoader raises TypeInitializationException.
        int a = 3;
        AgencyListIterator = ResourceLoader.GetResourceLoader().GetResourceString(Module.Decode("", a));
        AgencyIterator = ResourceLoader.GetResourceLoader().GetResourceString(Module.Decode("", a));
        AgencyIdPath = ResourceLoader.GetResourceLoader().GetResourceString(Module.Decode("", a));
        AgencyObsoletePath = ResourceLoader.GetResourceLoader().GetResourceString(Module.Decode("", a));
        AgencyDescriptionPath = ResourceLoader.GetResourceLoader().GetResourceString(Module.Decode("", a));
        AgencyNamePath = ResourceLoader.GetResourceLoader().GetResourceString(Module.Decode("", a));
        AgencyJurisdictionPath = ResourceLoader.GetResourceLoader().GetResourceString(Module.Decode("", a));
        XpathAgencyIterator = ResourceLoader.GetResourceLoader().GetResourceString(Module.Decode("", a));
    }
}
