/*
 * Resolves payment frequency definitions for a payment template from the rules XML document and
 * caches them. Lookups format resource-loaded XPath templates with the template and frequency ids
 * and run them through XmlQueryRunner against the document keyed by
 * RulesFileCache.RuleKeys.DocumentKey. For a single frequency, the values are copied from the
 * first matching node onto a new PaymentFrequency. GetPaymentFrequency checks the base-class cache
 * before loading, so repeated calls for the same id pair return the same object; the ID list query
 * is never cached.
 */
using System;
using System.Xml.XPath;
using Intuit.Payroll.Rules.Api;
using Intuit.Payroll.Rules.Util;

/// <summary>
/// ServiceRegistry hands out this instance as the host's IRulesListByNameProvider.
/// </summary>
internal class PaymentFrequencyLookup : RulesFileCacheBase, IRulesListByNameProvider
{
    #region Variables

    /// <summary>
    /// XPath format string for the active frequency ID list; its {0} slot takes the payment
    /// template id. It is loaded once when the type initializes, as are the fields below.
    /// </summary>
    readonly static string s_paymentFrequencyList = ResourceLoader.GetResourceLoader().GetResourceString(Module.Decode("", 13));

    /// <summary>
    /// XPath format string taking the template id as {0} and the frequency id as {1}, used to find
    /// one frequency node.
    /// </summary>
    readonly static string s_paymentFrequencyWithIds = ResourceLoader.GetResourceLoader().GetResourceString(Module.Decode("", 13));

    /// <summary>
    /// This and the following paths are evaluated relative to the matched frequency node, and each
    /// one feeds a single property.
    /// </summary>
    readonly static string s_isObsolete = ResourceLoader.GetResourceLoader().GetResourceString(Module.Decode("", 13));

    readonly static string s_description = ResourceLoader.GetResourceLoader().GetResourceString(Module.Decode("", 13));

    readonly static string s_submitMethodId = ResourceLoader.GetResourceLoader().GetResourceString(Module.Decode("", 13));

    readonly static string s_name = ResourceLoader.GetResourceLoader().GetResourceString(Module.Decode("", 13));

    readonly static string s_addHolidayAllowance = ResourceLoader.GetResourceLoader().GetResourceString(Module.Decode("", 13));

    readonly static string s_disallowQuarterCrossing = ResourceLoader.GetResourceLoader().GetResourceString(Module.Decode("", 13));

    readonly static string s_disallowYearCrossing = ResourceLoader.GetResourceLoader().GetResourceString(Module.Decode("", 13));

    readonly static string s_disallowMonthCrossing = ResourceLoader.GetResourceLoader().GetResourceString(Module.Decode("", 13));

    readonly static string s_splitPeriodCrossingPayments = ResourceLoader.GetResourceLoader().GetResourceString(Module.Decode("", 13));
    #endregion

    public PaymentFrequencyLookup()
    {
    }

    /// <summary>
    /// Formats the template id into the list query and returns whatever the query runner produces,
    /// with no input checks or caching.
    /// </summary>
    public IRulesList GetActivePaymentFrequencyIDList(string paymentTemplateId)
    {
        string xpath = String.Format(s_paymentFrequencyList, paymentTemplateId);
        return XmlQueryRunner.GetRulesList(RulesFileCache.RuleKeys.DocumentKey, xpath);
    }

    public IPaymentFrequency GetPaymentFrequency(string paymentTemplateId, string paymentFrequencyId)
    {
        // A null or empty id on either side returns null before any cache lookup or query runs.
        if (paymentTemplateId == null || paymentTemplateId.Equals(string.Empty) || paymentFrequencyId == null || paymentFrequencyId.Equals(String.Empty))
        {
            return null;
        }

        PaymentFrequency frequency = null;
        // Composite cache key: for example, template "T1" with frequency "W" gives "T1|W".
        string key = paymentTemplateId + "|" + paymentFrequencyId;

        if (!base.IsCached(key))
        {
            frequency = this.LoadPaymentFrequency(paymentTemplateId, paymentFrequencyId);
            // Only found frequencies are cached, so an id pair with no match is queried again on
            // every call.
            if (frequency != null)
            {
                base.AddToCache(key, frequency);
            }
        }
        else
        {
            frequency = (PaymentFrequency)base.GetCached(key);
        }

        return frequency;
    }

    public IPaymentFrequency2 GetPaymentFrequency2(string paymentTemplateId, string paymentFrequencyId)
    {
        // Yields null both when no frequency is found and when the loaded object does not
        // implement IPaymentFrequency2.
        return GetPaymentFrequency(paymentTemplateId, paymentFrequencyId) as IPaymentFrequency2;
    }

    private PaymentFrequency LoadPaymentFrequency(string paymentTemplateId, string paymentFrequencyId)
    {
        PaymentFrequency freq = null;
        string xpath = string.Format(PaymentFrequencyLookup.s_paymentFrequencyWithIds, paymentTemplateId, paymentFrequencyId);

        XPathNodeIterator matches = XmlQueryRunner.SelectNodes(RulesFileCache.RuleKeys.DocumentKey, xpath);

        // Only the first matching node is read and further matches are ignored; with no match the
        // result stays null.
        if (matches.MoveNext())
        {
            freq = new PaymentFrequency();
            freq.SetPaymentFrequencyId(paymentFrequencyId);
            freq.SetPaymentTemplateId(paymentTemplateId);

            // Each optional child is read from its first selected node only; a missing child
            // leaves that property unset. Boolean values go through the base ParseBool.
            XPathNodeIterator nodes = matches.Current.Select(PaymentFrequencyLookup.s_isObsolete);
            if (nodes.MoveNext())
            {
                freq.SetIsObsolete(base.ParseBool(nodes.Current.Value));
            }

            nodes = matches.Current.Select(PaymentFrequencyLookup.s_description);
            if (nodes.MoveNext())
            {
                freq.SetDescription(nodes.Current.Value);
            }

            nodes = matches.Current.Select(PaymentFrequencyLookup.s_submitMethodId);
            if (nodes.MoveNext())
            {
                freq.SetSubmitMethodId(nodes.Current.Value);
            }

            nodes = matches.Current.Select(PaymentFrequencyLookup.s_name);
            if (nodes.MoveNext())
            {
                freq.SetName(nodes.Current.Value);
            }

            nodes = matches.Current.Select(PaymentFrequencyLookup.s_disallowQuarterCrossing);
            if (nodes.MoveNext())
            {
                freq.SetDisallowQuarterCrossing(base.ParseBool(nodes.Current.Value));
            }

            nodes = matches.Current.Select(PaymentFrequencyLookup.s_disallowYearCrossing);
            if (nodes.MoveNext())
            {
                freq.SetDisallowYearCrossing(base.ParseBool(nodes.Current.Value));
            }

            nodes = matches.Current.Select(PaymentFrequencyLookup.s_disallowMonthCrossing);
            if (nodes.MoveNext())
            {
                freq.SetDisallowMonthCrossing(base.ParseBool(nodes.Current.Value));
            }

            nodes = matches.Current.Select(PaymentFrequencyLookup.s_splitPeriodCrossingPayments);
            if (nodes.MoveNext())
            {
                freq.SetSplitPeriodCrossingPaymentsDueTogether(base.ParseBool(nodes.Current.Value));
            }

            nodes = matches.Current.Select(PaymentFrequencyLookup.s_addHolidayAllowance);
            if (nodes.MoveNext())
            {
                freq.SetAddHolidayAllowance(base.ParseBool(nodes.Current.Value));
            }

            // The object is marked valid only after a node was found and its children were copied.
            freq.SetIsValid(true);
        }

        return freq;
    }
}
