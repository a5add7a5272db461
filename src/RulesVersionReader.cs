/*
 * Reads a numeric rules version from the calendar rules document. The first node selected by a
 * resource-loaded XPath has every match of a decoded regex removed, and the remaining text is
 * parsed as a 64-bit integer.
 */
using System;
using Intuit.Payroll.Rules.Api;
using System.Xml.XPath;

internal class RulesVersionReader : RulesFileCacheBase, IRulesVersionProvider
{
    static string RulesVersionString;

    public RulesVersionReader()
    {
    }

    #region IRulesVersionProvider Members

    public long GetRulesVersion()
    {
        XPathNodeIterator item = XmlQueryRunner.SelectNodes(RulesFileCache.RuleKeys.CalendarKey, RulesVersionString);
        // The result stays 0 when no node matches or the text cannot be parsed. Exception types
        // other than the three caught below still propagate.
        long retValue = 0;

        if (item.MoveNext())
        {
            try
            {
                // Regex.Split followed by Join with a null separator concatenates the pieces,
                // which drops every matched substring before parsing.
                string strToParse = string.Join(null, System.Text.RegularExpressions.Regex.Split(item.Current.Value, Module.Decode("", 4)));
                retValue = System.Int64.Parse(strToParse);
            }
            catch (ArgumentNullException)
            {
                // Leave retValue = 0;
            }
            catch (FormatException)
            {
                // Leave retValue = 0;
            }
            catch (OverflowException)
            {
                // Leave retValue = 0;
            }
        }

        return retValue;
    }

    #endregion
    static RulesVersionReader()
    {
        RulesVersionString = ResourceLoader.GetResourceLoader().GetResourceString(Module.Decode("", 11));
    }
}
