/*
 * Provides jurisdiction records from the shared rules document held by RulesFileCacheBase, plus
 * the list of all jurisdiction IDs. GetJurisdiction returns a cached JurisdictionData when one
 * exists and otherwise calls LoadJurisdiction. LoadJurisdiction reads the first node matched by
 * the formatted query and copies its ID, obsolete flag, state ID and description. Only records
 * that were found enter the cache. The query and path strings are static and are set once by the
 * static constructor.
 */
using System.Xml.XPath;
using Intuit.Payroll.Rules.Api;
using Intuit.Payroll.Rules.Util;

internal class JurisdictionRepository : RulesFileCacheBase, IJurisdictionProvider {
    private static string jurisdictionListQuery;
    private static string jurisdictionQuery;
    private static string idPath;
    private static string obsoletePath;
    private static string stateIdPath;
    private static string descriptionPath;

    public JurisdictionRepository() {
    }

    /// <summary>
    /// Returns the store's list for the list query on the document key.
    /// </summary>
    public IRulesList GetJurisdictionList() {
        return store.GetRulesList(RulesFileCache.RuleKeys.DocumentKey, jurisdictionListQuery);
    }

    public IJurisdiction GetJurisdiction(string jurisdictionId) {
        // Null or empty IDs return null before any cache or store access.
        if (jurisdictionId == null || jurisdictionId.Equals(string.Empty)) {
            return null;
        }
        JurisdictionData jurisdiction = null;
        if (IsCached(jurisdictionId)) {
            jurisdiction = (JurisdictionData)GetCached(jurisdictionId);
        } else {
            jurisdiction = LoadJurisdiction(jurisdictionId);
            if (jurisdiction != null) {
                // Records that were not found are not cached, so a missing ID is looked up again
                // each time.
                AddToCache(jurisdictionId, jurisdiction);
            }
        }
        return jurisdiction;
    }

    private JurisdictionData LoadJurisdiction(string jurisdictionId) {
        JurisdictionData jurisdiction = null;
        string query = string.Format(jurisdictionQuery, jurisdictionId);
        XPathNodeIterator nodes = store.SelectNodes(RulesFileCache.RuleKeys.DocumentKey, query);
        if (!nodes.MoveNext()) {
            return jurisdiction;
        }
        jurisdiction = new JurisdictionData();
        // Validity is set as soon as a node matches, before any field is read, so a record whose
        // child paths select nothing is still valid with default fields.
        jurisdiction.SetIsValid(true);
        XPathNodeIterator values = nodes.Current.Select(idPath);
        if (values.MoveNext()) {
            jurisdiction.SetJurisdictionId(values.Current.Value);
        }
        values = nodes.Current.Select(obsoletePath);
        if (values.MoveNext()) {
            // ParseBool from the base class converts the selected text into the flag.
            jurisdiction.SetIsObsolete(base.ParseBool(values.Current.Value));
        }
        values = nodes.Current.Select(stateIdPath);
        if (values.MoveNext()) {
            jurisdiction.SetStateId(values.Current.Value);
        }
        values = nodes.Current.Select(descriptionPath);
        if (values.MoveNext()) {
            jurisdiction.SetDescription(values.Current.Value);
        }
        return jurisdiction;
    }

    /// <summary>
    /// Loads all six templates from the resource loader when the type is first used.
    /// </summary>
    static JurisdictionRepository() {
        int key = 5;
        jurisdictionListQuery = ResourceLoader.GetResourceLoader().GetResourceString(Module.Decode("", key));
        jurisdictionQuery = ResourceLoader.GetResourceLoader().GetResourceString(Module.Decode("", key));
        idPath = ResourceLoader.GetResourceLoader().GetResourceString(Module.Decode("", key));
        obsoletePath = ResourceLoader.GetResourceLoader().GetResourceString(Module.Decode("", key));
        stateIdPath = ResourceLoader.GetResourceLoader().GetResourceString(Module.Decode("", key));
        descriptionPath = ResourceLoader.GetResourceLoader().GetResourceString(Module.Decode("", key));
    }
}
