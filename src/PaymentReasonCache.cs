/*
 * Answers payment-reason queries against the rules XML document. GetPaymentReason validates its
 * three inputs, builds a composite cache key and, on a miss, calls LoadPaymentReason, which
 * formats an XPath template, reads the first matching node and copies its optional child values
 * into a PaymentReason. GetActivePaymentReasonCodeList bypasses the cache and returns a list
 * straight from the query runner. All templates and paths are set once by the static constructor.
 */
using System;
using System.Xml.XPath;
using Intuit.Payroll.Rules.Api;
using Intuit.Payroll.Rules.Util;

internal class PaymentReasonCache : RulesFileCacheBase, IPaymentReasonProvider
{
    /// <summary>
    /// The two iterator fields are string.Format templates, and the remaining fields are paths
    /// evaluated relative to a matched payment-reason node.
    /// </summary>
    static string getComplianceItemSettingsIterator;
    static string getPaymentreasonIterator;
    static string PaymentReasonPath;
    static string ObsoletePath;
    static string DescriptionPath;
    static string TaxItemAllowedPath;
    static string PenaltyAllowedPath;
    static string InterestAllowedPath;
    static string OtherExpenseAllowedPath;

    public PaymentReasonCache()
    {
    }

    #region IPaymentReasonProvider Members

    /// <summary>
    /// The format arguments are industryCode as {0} and paymentMethodTypeCode as {1}. This is the
    /// reverse of the parameter order used by GetPaymentReason.
    /// </summary>
    public IRulesList GetActivePaymentReasonCodeList(string industryCode, string paymentMethodTypeCode)
    {
        string xpathExpression = string.Format(getComplianceItemSettingsIterator, industryCode, paymentMethodTypeCode);

        return XmlQueryRunner.GetRulesList(RulesFileCache.RuleKeys.DocumentKey, xpathExpression);
    }

    public IPaymentReason GetPaymentReason(string paymentMethodTypeCode, string industryCode, string rulesDate)
    {
        // All three inputs must be non-null and non-empty, otherwise the result is null and
        // nothing is cached.
        if (paymentMethodTypeCode == null || paymentMethodTypeCode.Equals(string.Empty) || industryCode == null || industryCode.Equals(string.Empty) || rulesDate == null || rulesDate.Equals(string.Empty))
        {
            return null;
        }
        else
        {
            PaymentReason paymentReason;

            // For example, ("CHK", "RET", "R1") gives the key "CHK|RET|R1". The same codes with a
            // different rulesDate are therefore cached as a separate entry.
            string key = paymentMethodTypeCode + "|" + industryCode + "|" + rulesDate;

            if (!base.IsCached(key))
            {
                paymentReason = LoadPaymentReason(paymentMethodTypeCode, industryCode, rulesDate);

                // A null result is not cached, so a query that finds nothing reaches the document
                // on every call.
                if (paymentReason != null)
                {
                    base.AddToCache(key, paymentReason);
                }
            }
            else
            {
                paymentReason = (PaymentReason)base.GetCached(key);
            }

            return paymentReason;
        }
    }

    /// <summary>
    /// Public and uncached: calling it directly always queries the document. Format arguments are
    /// {0} paymentMethodTypeCode, {1} industryCode and {2} rulesDate. Null means no node matched.
    /// Otherwise any flag or text whose path selects nothing keeps whatever a new PaymentReason
    /// starts with.
    /// </summary>
    public PaymentReason LoadPaymentReason(string paymentMethodTypeCode, string industryCode, string rulesDate)
    {
        string expression = string.Format(getPaymentreasonIterator, paymentMethodTypeCode, industryCode, rulesDate);

        XPathNodeIterator it = XmlQueryRunner.SelectNodes(RulesFileCache.RuleKeys.DocumentKey, expression);

        PaymentReason paymentReason = null;

        if (it.MoveNext())
        {
            paymentReason = new PaymentReason();
            paymentReason.SetIsValid(true);

            XPathNodeIterator item = it.Current.Select(PaymentReasonPath);

            if (item.MoveNext())
            {
                paymentReason.SetPaymentReasonCode(item.Current.Value);
            }

            item = it.Current.Select(ObsoletePath);

            if (item.MoveNext())
            {
                // Every flag below goes through the base class's ParseBool, so the accepted
                // spellings of true and false are decided there.
                paymentReason.SetIsObsolete(ParseBool(item.Current.Value));
            }

            item = it.Current.Select(DescriptionPath);

            if (item.MoveNext())
            {
                paymentReason.SetDescription(item.Current.Value);
            }

            item = it.Current.Select(TaxItemAllowedPath);

            if (item.MoveNext())
            {
                paymentReason.SetIsTaxItemAllowed(ParseBool(item.Current.Value));
            }

            item = it.Current.Select(PenaltyAllowedPath);

            if (item.MoveNext())
            {
                paymentReason.SetIsPenaltyAllowed(ParseBool(item.Current.Value));
            }

            item = it.Current.Select(InterestAllowedPath);

            if (item.MoveNext())
            {
                paymentReason.SetIsInterestAllowed(ParseBool(item.Current.Value));
            }

            item = it.Current.Select(OtherExpenseAllowedPath);

            if (item.MoveNext())
            {
                paymentReason.SetIsOtherExpenseAllowed(ParseBool(item.Current.Value));
            }
        }

        return paymentReason;
    }


    #endregion
    static PaymentReasonCache()
    {
        // A failure in any of these lookups makes the type unusable for the rest of the process,
        // because of TypeInitializationException.
        int a = 0;
        getComplianceItemSettingsIterator = ResourceLoader.GetResourceLoader().GetResourceString(Module.Decode("", a));
        getPaymentreasonIterator = ResourceLoader.GetResourceLoader().GetResourceString(Module.Decode("", a));
        PaymentReasonPath = ResourceLoader.GetResourceLoader().GetResourceString(Module.Decode("", a));
        ObsoletePath = ResourceLoader.GetResourceLoader().GetResourceString(Module.Decode("", a));
        DescriptionPath = ResourceLoader.GetResourceLoader().GetResourceString(Module.Decode("", a));
        TaxItemAllowedPath = ResourceLoader.GetResourceLoader().GetResourceString(Module.Decode("", a));
        PenaltyAllowedPath = ResourceLoader.GetResourceLoader().GetResourceString(Module.Decode("", a));
        InterestAllowedPath = ResourceLoader.GetResourceLoader().GetResourceString(Module.Decode("", a));
        OtherExpenseAllowedPath = ResourceLoader.GetResourceLoader().GetResourceString(Module.Decode("", a));
    }
}
