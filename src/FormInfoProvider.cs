/*
 * Builds form metadata for a form id by running an XPath query over the settings rules document,
 * and caches each result by id. The static constructor loads the query format and every field path
 * from resources once. GetFormInfo checks the cache and otherwise calls LoadFormInfo, which takes
 * the first matching form node and copies each field whose path matches into a new FormInfo. Text
 * fields are stored as found and flag fields go through ParseBool. Fields with no matching element
 * keep FormInfo's defaults.
 */
using System.Xml.XPath;
using Intuit.Payroll.Rules.Api;

internal class FormInfoProvider : RulesFileCacheBase, IFormInfoProvider
{
	/// <summary>
	/// This is a composite format whose {0} receives the form id to select the form node; the other
	/// paths are evaluated relative to that node.
	/// </summary>
	private static string formQueryFormat;

	private static string formIdPath;

	private static string formSetIdPath;

	private static string formNamePath;

	private static string formCategoryPath;

	private static string dataBreakoutPeriodPath;

	private static string requiresSsnPath;

	private static string preprintedPath;

	private static string enhancedQbOnlyPath;

	private static string isW2Path;

	private static string is1099Path;

	private static string subscriberOnlyPath;

	private static string requiresEmployeeInfoPath;

	private static string requiresTipsIncomePath;

	private static string requiresHoursWorkedPath;

	private static string requiresEmployeeMonthsWorkedPath;

	public IFormInfo GetFormInfo(string formId)
	{
		// A null or empty id returns null without touching the cache or the rules document.
		if (formId == null || formId == string.Empty)
		{
			return null;
		}
		FormInfo result;
		if (base.IsCached(formId))
		{
			// The cast relies on the cached value being a FormInfo, as stored by AddToCache below.
			result = (FormInfo)GetCached(formId);
		}
		else
		{
			result = LoadFormInfo(formId);
			// Unknown ids are not cached, so every lookup of a missing form runs the query again.
			if (result != null)
			{
				AddToCache(formId, result);
			}
		}
		return result;
	}

	private FormInfo LoadFormInfo(string formId)
	{
		FormInfo formInfo = null;
		string query = string.Format(formQueryFormat, formId);
		XPathNodeIterator forms = XmlQueryRunner.SelectNodes(RulesFileCache.RuleKeys.SettingsKey, query);
		// When no form matches, the result is null.
		if (!forms.MoveNext())
		{
			return formInfo;
		}
		// Only the first matching form node is read, and any further matches are ignored.
		formInfo = new FormInfo();
		XPathNodeIterator nodes = forms.Current.Select(formIdPath);
		// Each field takes the first node its path selects; if the element is missing, the setter
		// is never called.
		if (nodes.MoveNext())
		{
			formInfo.SetFormId(nodes.Current.Value);
		}
		nodes = forms.Current.Select(formSetIdPath);
		if (nodes.MoveNext())
		{
			formInfo.SetFormSetId(nodes.Current.Value);
		}
		nodes = forms.Current.Select(formNamePath);
		if (nodes.MoveNext())
		{
			formInfo.SetFormName(nodes.Current.Value);
		}
		nodes = forms.Current.Select(formCategoryPath);
		if (nodes.MoveNext())
		{
			formInfo.SetFormCategory(nodes.Current.Value);
		}
		nodes = forms.Current.Select(dataBreakoutPeriodPath);
		if (nodes.MoveNext())
		{
			formInfo.SetDataBreakoutPeriod(nodes.Current.Value);
		}
		nodes = forms.Current.Select(requiresSsnPath);
		if (nodes.MoveNext())
		{
			// Flag values are converted by the base class's ParseBool, which decides how
			// unrecognised text is treated.
			formInfo.SetRequiresSsn(base.ParseBool(nodes.Current.Value));
		}
		nodes = forms.Current.Select(preprintedPath);
		if (nodes.MoveNext())
		{
			formInfo.SetPreprinted(base.ParseBool(nodes.Current.Value));
		}
		nodes = forms.Current.Select(enhancedQbOnlyPath);
		if (nodes.MoveNext())
		{
			formInfo.SetEnhancedQbOnly(base.ParseBool(nodes.Current.Value));
		}
		nodes = forms.Current.Select(isW2Path);
		if (nodes.MoveNext())
		{
			formInfo.SetIsW2(base.ParseBool(nodes.Current.Value));
		}
		nodes = forms.Current.Select(is1099Path);
		if (nodes.MoveNext())
		{
			formInfo.SetIs1099(base.ParseBool(nodes.Current.Value));
		}
		nodes = forms.Current.Select(subscriberOnlyPath);
		if (nodes.MoveNext())
		{
			formInfo.SetSubscriberOnly(base.ParseBool(nodes.Current.Value));
		}
		nodes = forms.Current.Select(requiresEmployeeInfoPath);
		if (nodes.MoveNext())
		{
			formInfo.SetRequiresEmployeeInfo(base.ParseBool(nodes.Current.Value));
		}
		nodes = forms.Current.Select(requiresTipsIncomePath);
		if (nodes.MoveNext())
		{
			formInfo.SetRequiresTipsIncome(base.ParseBool(nodes.Current.Value));
		}
		nodes = forms.Current.Select(requiresHoursWorkedPath);
		if (nodes.MoveNext())
		{
			formInfo.SetRequiresHoursWorked(base.ParseBool(nodes.Current.Value));
		}
		nodes = forms.Current.Select(requiresEmployeeMonthsWorkedPath);
		if (nodes.MoveNext())
		{
			formInfo.SetRequiresEmployeeMonthsWorked(base.ParseBool(nodes.Current.Value));
		}
		return formInfo;
	}

	/// <summary>
	/// This runs once, before the type is first used. If any resource lookup throws, the type fails
	/// to initialise and every later use raises TypeInitializationException.
	/// </summary>
	static FormInfoProvider()
	{
		int num = 12;
		formQueryFormat = ResourceLoader.GetResourceLoader().GetResourceString(Module.Decode("", num));
		formIdPath = ResourceLoader.GetResourceLoader().GetResourceString(Module.Decode("", num));
		formSetIdPath = ResourceLoader.GetResourceLoader().GetResourceString(Module.Decode("", num));
		formNamePath = ResourceLoader.GetResourceLoader().GetResourceString(Module.Decode("", num));
		formCategoryPath = ResourceLoader.GetResourceLoader().GetResourceString(Module.Decode("", num));
		dataBreakoutPeriodPath = ResourceLoader.GetResourceLoader().GetResourceString(Module.Decode("", num));
		requiresSsnPath = ResourceLoader.GetResourceLoader().GetResourceString(Module.Decode("", num));
		preprintedPath = ResourceLoader.GetResourceLoader().GetResourceString(Module.Decode("", num));
		enhancedQbOnlyPath = ResourceLoader.GetResourceLoader().GetResourceString(Module.Decode("", num));
		isW2Path = ResourceLoader.GetResourceLoader().GetResourceString(Module.Decode("", num));
		is1099Path = ResourceLoader.GetResourceLoader().GetResourceString(Module.Decode("", num));
		subscriberOnlyPath = ResourceLoader.GetResourceLoader().GetResourceString(Module.Decode("", num));
		requiresEmployeeInfoPath = ResourceLoader.GetResourceLoader().GetResourceString(Module.Decode("", num));
		requiresTipsIncomePath = ResourceLoader.GetResourceLoader().GetResourceString(Module.Decode("", num));
		requiresHoursWorkedPath = ResourceLoader.GetResourceLoader().GetResourceString(Module.Decode("", num));
		requiresEmployeeMonthsWorkedPath = ResourceLoader.GetResourceLoader().GetResourceString(Module.Decode("", num));
	}
}
