/*
 * Turns a key into a string by putting the key into an XPath format loaded from a resource. It
 * runs that XPath against the main rules document through the store and takes the first match's
 * value. Found values are memoized in the base class cache.
 */
using System.Xml.XPath;
using Intuit.Payroll.Rules.Api;

internal class XPathValueResolver : RulesFileCacheBase, IStringResolver
{
	public string ResolveValue(string key)
	{
		string text = null;
		if (key == null)
		{
			return null;
		}
		// Null and empty keys return null without touching the cache or the store.
		if (key == string.Empty)
		{
			return null;
		}
		if (base.IsCached(key))
		{
			text = (string)this.GetCached(key);
			return text;
		}
		text = this.LookupValue(key);
		// A miss is not cached, so an unmatched key queries the document again on every call.
		if (text != null)
		{
			this.AddToCache(key, text);
		}
		return text;
	}

	string IStringResolver.GetDescriptionByLawId(string key)
	{
		return this.ResolveValue(key);
	}

	private string LookupValue(string key)
	{
		string result = null;
		string xpath = string.Format(XPathValueResolver.queryFormat, key);
		XPathNodeIterator xpathNodeIterator = this.store.SelectNodes(RulesFileCache.RuleKeys.DocumentKey, xpath);
		if (xpathNodeIterator.MoveNext())
		{
			result = xpathNodeIterator.Current.Value;
		}
		return result;
	}

	public XPathValueResolver()
	{
	}

	static XPathValueResolver()
	{
		int key = 12;
		// The format is read once, before the type is first used.
		XPathValueResolver.queryFormat = ResourceLoader.GetResourceLoader().GetResourceString(Module.Decode("qXQ [Yn>:r.o77Vk&:}\n+2xwcEbON*/z.[YYUu`.b,V", key));
	}

	private static string queryFormat;
}
