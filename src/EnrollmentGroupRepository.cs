/*
 * Serves enrollment-group records read from the shared rules document held in store, which the
 * base class RulesFileCacheBase provides. Lookups by ID go through GetEnrollmentGroup, which
 * checks the base cache and otherwise has LoadEnrollmentGroup query the document and copy each
 * present child value into a new EnrollmentGroup. GetEnrollmentGroupByIds resolves an ID from a
 * pair of keys and then takes the same path. GetRulesListFor filters group IDs by a condition
 * built from a list of items. All query and path strings are static and are filled once by the
 * static constructor before any instance method runs.
 */
using System.Collections;
using System.IO;
using System.Text;
using System.Xml.XPath;
using Intuit.Payroll.Rules.Api;
using Intuit.Payroll.Rules.Util;

internal class EnrollmentGroupRepository : RulesFileCacheBase, IEnrollmentGroupProvider {
    /// <summary>
    /// These strings serve either as string.Format templates for queries on the document or as
    /// paths selected relative to a matched node, and they do not change after type initialization.
    /// </summary>
    private static string enrollmentGroupListQuery;
    private static string primaryConditionFormat;
    private static string secondaryConditionFormat;
    private static string enrollmentGroupQuery;
    private static string idPath;
    private static string obsoletePath;
    private static string uiStringPath;
    private static string uiDescriptionPath;
    private static string enrollmentRequiredPath;
    private static string enrollViaWebsitePath;
    private static string webSiteInstructionsPath;
    private static string webSiteEnrollmentUrlPath;
    private static string enrollmentGroupByIdsQuery;

    /// <summary>
    /// Runs the list query against the document key and returns the store's list unchanged.
    /// </summary>
    public IRulesList GetRulesList() {
        return store.GetRulesList(RulesFileCache.RuleKeys.DocumentKey, enrollmentGroupListQuery);
    }

    /// <summary>
    /// Returns the group IDs that both match the built condition and appear in the full group list.
    /// Each result ID comes from a Hashtable key, so duplicates collapse to one, and the order is
    /// the Hashtable's enumeration order rather than the order of items.
    /// </summary>
    public IRulesList GetRulesListFor(IRulesList items, string value) {
        string query = BuildQuery(items, value);
        Hashtable matches = store.CountValues(query);
        // Intersecting with the full list drops any ID the condition matched that the list query
        // does not return.
        Hashtable allGroups = store.CountValues(enrollmentGroupListQuery);
        IRulesList result = RulesListFactory.CreateRulesList();
        foreach (string groupId in matches.Keys) {
            if (allGroups.ContainsKey(groupId)) {
                result.Add(groupId);
            }
        }
        return result;
    }

    public IEnrollmentGroup GetEnrollmentGroup(string groupId) {
        // Null or empty IDs return null without touching the cache or the store.
        if (groupId == null || groupId == string.Empty) {
            return null;
        }
        EnrollmentGroup group = null;
        if (IsCached(groupId)) {
            group = (EnrollmentGroup)GetCached(groupId);
        } else {
            // Only groups that were found are cached, so an ID with no match is queried again on
            // every call.
            group = LoadEnrollmentGroup(groupId);
            if (group != null) {
                base.AddToCache(groupId, group);
            }
        }
        return group;
    }

    /// <summary>
    /// Builds a group from the first node the formatted query returns, or returns null if there is
    /// none. Each property is set from the first node its relative path selects and keeps the
    /// object's default when the path selects nothing.
    /// </summary>
    private EnrollmentGroup LoadEnrollmentGroup(string groupId) {
        int resourceKey = 17;
        EnrollmentGroup group = null;
        string query = string.Format(enrollmentGroupQuery, groupId);
        XPathNodeIterator nodes = store.SelectNodes(RulesFileCache.RuleKeys.DocumentKey, query);
        if (!nodes.MoveNext()) {
            return group;
        }
        group = new EnrollmentGroup();
        XPathNodeIterator values = nodes.Current.Select(idPath);
        if (values.MoveNext()) {
            group.SetEnrollmentGroupID(values.Current.Value);
        }
        values = nodes.Current.Select(obsoletePath);
        if (values.MoveNext()) {
            // ParseBool from the base class turns the text into the flag.
            group.SetIsObsolete(base.ParseBool(values.Current.Value));
        }
        values = nodes.Current.Select(uiStringPath);
        if (values.MoveNext()) {
            group.SetUIString(values.Current.Value);
        }
        values = nodes.Current.Select(uiDescriptionPath);
        if (values.MoveNext()) {
            group.SetUIDescription(values.Current.Value);
        }
        values = nodes.Current.Select(enrollmentRequiredPath);
        if (values.MoveNext()) {
            group.SetEnrollmentRequired(base.ParseBool(values.Current.Value));
        }
        values = nodes.Current.Select(enrollViaWebsitePath);
        if (values.MoveNext()) {
            group.SetEnrollViaWebsite(base.ParseBool(values.Current.Value));
        }
        values = nodes.Current.Select(webSiteInstructionsPath);
        if (values.MoveNext()) {
            // The selected value is not the instructions text itself but the tail of an embedded
            // resource name; the full contents of that resource become the instructions.
            string resourceName = Module.Decode("", resourceKey) + values.Current.Value;
            Stream stream = EmbeddedResources.GetResourceStream(resourceName);
            // Disposing the reader also closes the resource stream.
            using (StreamReader reader = new StreamReader(stream)) {
                group.SetWebSiteInstructions(reader.ReadToEnd());
            }
        }
        values = nodes.Current.Select(webSiteEnrollmentUrlPath);
        if (values.MoveNext()) {
            group.SetWebSiteEnrollmentURL(values.Current.Value);
        }
        // The group is marked valid only here, after a node was found; the early null return never
        // reaches this line.
        group.SetIsValid(true);
        return group;
    }

    /// <summary>
    /// Formats both IDs into one query and uses the string value of its first node as a group ID.
    /// With no node the ID stays empty, which GetEnrollmentGroup turns into a null result;
    /// otherwise the cached lookup applies.
    /// </summary>
    public IEnrollmentGroup GetEnrollmentGroupByIds(string firstId, string secondId) {
        string query = string.Format(enrollmentGroupByIdsQuery, firstId, secondId);
        XPathNodeIterator nodes = store.SelectNodes(RulesFileCache.RuleKeys.DocumentKey, query);
        string groupId = "";
        if (nodes.MoveNext()) {
            groupId = nodes.Current.Value;
        }
        return this.GetEnrollmentGroup(groupId);
    }

    /// <summary>
    /// Joins one primary condition per item, then one secondary condition per item, with the same
    /// separator between every pair. For items A and B this gives P(A) sep P(B) sep S(A) sep S(B);
    /// an empty list gives an empty string.
    /// </summary>
    private string BuildQuery(IRulesList items, string value) {
        int separatorKey = 16;
        StringBuilder query = new StringBuilder();
        for (int index = 0; index < items.Count; index++) {
            if (index > 0) {
                query.Append(Module.Decode("", separatorKey));
            }
            string item = items.Item(index).ToString();
            query.Append(string.Format(primaryConditionFormat, item, value));
        }
        for (int index = 0; index < items.Count; index++) {
            // Testing the length rather than the index puts a separator before the first secondary
            // condition whenever the primary pass wrote anything.
            if (query.Length > 0) {
                query.Append(Module.Decode("", separatorKey));
            }
            string item = items.Item(index).ToString();
            query.Append(string.Format(secondaryConditionFormat, item, value));
        }
        return query.ToString();
    }

    public EnrollmentGroupRepository() {
    }

    /// <summary>
    /// Runs once, before the type is first used, and loads every query and path template from the
    /// resource loader; the instance methods depend on these being set.
    /// </summary>
    static EnrollmentGroupRepository() {
        int key = 6;
        enrollmentGroupListQuery = ResourceLoader.GetResourceLoader().GetResourceString(Module.Decode("", key));
        primaryConditionFormat = ResourceLoader.GetResourceLoader().GetResourceString(Module.Decode("", key));
        secondaryConditionFormat = ResourceLoader.GetResourceLoader().GetResourceString(Module.Decode("", key));
        enrollmentGroupQuery = ResourceLoader.GetResourceLoader().GetResourceString(Module.Decode("", key));
        idPath = ResourceLoader.GetResourceLoader().GetResourceString(Module.Decode("", key));
        obsoletePath = ResourceLoader.GetResourceLoader().GetResourceString(Module.Decode("", key));
        uiStringPath = ResourceLoader.GetResourceLoader().GetResourceString(Module.Decode("", key));
        uiDescriptionPath = ResourceLoader.GetResourceLoader().GetResourceString(Module.Decode("", key));
        enrollmentRequiredPath = ResourceLoader.GetResourceLoader().GetResourceString(Module.Decode("", key));
        enrollViaWebsitePath = ResourceLoader.GetResourceLoader().GetResourceString(Module.Decode("", key));
        webSiteInstructionsPath = ResourceLoader.GetResourceLoader().GetResourceString(Module.Decode("", key));
        webSiteEnrollmentUrlPath = ResourceLoader.GetResourceLoader().GetResourceString(Module.Decode("", key));
        enrollmentGroupByIdsQuery = ResourceLoader.GetResourceLoader().GetResourceString(Module.Decode("", key));
    }
}
