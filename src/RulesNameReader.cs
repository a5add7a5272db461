/*
 * Returns the text of the first node that a resource-loaded XPath path selects in the rules
 * document, or an empty string when nothing matches. The path is loaded once, in the static
 * constructor.
 */
using System.Xml.XPath;

internal class RulesNameReader : RulesFileCacheBase, IRulesNameSource
{
	private static string namePath;

	public string GetName()
	{
		XPathNodeIterator val = XmlQueryRunner.SelectNodes(RulesFileCache.RuleKeys.DocumentKey, namePath);
		if (val.MoveNext())
		{
			return val.Current.Value;
		}
		return string.Empty;
	}

	static RulesNameReader()
	{
		int num = 6;
		IRulesFileWatcher loader = ResourceLoader.GetResourceLoader();
		string text = Module.Decode("", num);
		namePath = loader.GetResourceString(text);
	}
}
