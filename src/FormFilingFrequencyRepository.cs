/*
 * Looks up form filing frequency records by ID in the shared rules document from
 * RulesFileCacheBase, caching each one found. GetFormFilingFrequency checks the base cache first
 * and otherwise calls LoadFrequency. LoadFrequency formats the ID into a static query, takes the
 * first matching node and copies its ID, obsolete flag and two descriptions into a
 * FormFilingFrequencyData. The static constructor loads the query and path strings once, before
 * any lookup.
 */
using System.Xml.XPath;
using Intuit.Payroll.Rules.Api;

internal class FormFilingFrequencyRepository : RulesFileCacheBase, IFormFilingFrequencyProvider {
    private static string frequencyQuery;
    private static string idPath;
    private static string obsoletePath;
    private static string namePath;
    private static string descriptionPath;

    public IFormFilingFrequency GetFormFilingFrequency(string frequencyId) {
        // Null or empty IDs return null at once.
        if (frequencyId == null || frequencyId == string.Empty) {
            return null;
        }
        FormFilingFrequencyData frequency = null;
        if (IsCached(frequencyId)) {
            frequency = (FormFilingFrequencyData)GetCached(frequencyId);
        } else {
            // A null load result is not cached, so unknown IDs reach the store on every call.
            frequency = LoadFrequency(frequencyId);
            if (frequency != null) {
                AddToCache(frequencyId, frequency);
            }
        }
        return frequency;
    }

    private FormFilingFrequencyData LoadFrequency(string frequencyId) {
        FormFilingFrequencyData frequency = null;
        string query = string.Format(frequencyQuery, frequencyId);
        XPathNodeIterator nodes = store.SelectNodes(RulesFileCache.RuleKeys.DocumentKey, query);
        // No matching node means no record, and null is returned.
        if (!nodes.MoveNext()) {
            return frequency;
        }
        frequency = new FormFilingFrequencyData();
        XPathNodeIterator values = nodes.Current.Select(idPath);
        if (values.MoveNext()) {
            frequency.SetFormFrequencyId(values.Current.Value);
        }
        values = nodes.Current.Select(obsoletePath);
        if (values.MoveNext()) {
            frequency.SetIsObsolete(base.ParseBool(values.Current.Value));
        }
        // The value at namePath becomes the short description and the value at descriptionPath the
        // long description.
        values = nodes.Current.Select(namePath);
        if (values.MoveNext()) {
            frequency.SetShortDescription(values.Current.Value);
        }
        values = nodes.Current.Select(descriptionPath);
        if (values.MoveNext()) {
            frequency.SetLongDescription(values.Current.Value);
        }
        return frequency;
    }

    public FormFilingFrequencyRepository() {
    }

    /// <summary>
    /// Fills the query and the four relative paths from the resource loader when the type is first
    /// used.
    /// </summary>
    static FormFilingFrequencyRepository() {
        int key = 3;
        frequencyQuery = ResourceLoader.GetResourceLoader().GetResourceString(Module.Decode("", key));
        idPath = ResourceLoader.GetResourceLoader().GetResourceString(Module.Decode("", key));
        obsoletePath = ResourceLoader.GetResourceLoader().GetResourceString(Module.Decode("", key));
        namePath = ResourceLoader.GetResourceLoader().GetResourceString(Module.Decode("", key));
        descriptionPath = ResourceLoader.GetResourceLoader().GetResourceString(Module.Decode("", key));
    }
}
