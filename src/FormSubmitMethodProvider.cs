/*
 * Finds a form submit method by form template id and submit method id in the shared rules XML
 * document, and caches each result under the pair of ids. The static constructor loads the XPath
 * query format and the field paths from resources once per type. GetFormSubmitMethod checks the
 * cache inherited from RulesFileCacheBase and calls LoadFormSubmitMethod only on a miss. The base
 * class empties that cache whenever the rules file changes, so entries are rebuilt from the new
 * document.
 */
using System.Xml.XPath;

using Intuit.Payroll.Rules.Api;

internal class FormSubmitMethodProvider : RulesFileCacheBase, IFormSubmitMethodProvider
{
	static FormSubmitMethodProvider()
	{
		// Each query and path comes from a resource string looked up by key. If a lookup throws
		// here, the type fails to initialise and every use raises TypeInitializationException.
		FormSubmitMethodProvider.queryFormat = ResourceLoader.GetResourceLoader().GetResourceString(Module.Decode("", 0));
		FormSubmitMethodProvider.submitMethodTypePath = ResourceLoader.GetResourceLoader().GetResourceString(Module.Decode("", 0));
		FormSubmitMethodProvider.isObsoletePath = ResourceLoader.GetResourceLoader().GetResourceString(Module.Decode("", 0));
		FormSubmitMethodProvider.descriptionPath = ResourceLoader.GetResourceLoader().GetResourceString(Module.Decode("", 0));
		FormSubmitMethodProvider.enrollmentGroupIdPath = ResourceLoader.GetResourceLoader().GetResourceString(Module.Decode("", 0));
		FormSubmitMethodProvider.sendByOffsetPath = ResourceLoader.GetResourceLoader().GetResourceString(Module.Decode("", 0));
		FormSubmitMethodProvider.releaseStatusPath = ResourceLoader.GetResourceLoader().GetResourceString(Module.Decode("", 0));
	}

	public IFormSubmitMethod GetFormSubmitMethod(string formTemplateId, string submitMethodId)
	{
		FormSubmitMethod formSubmitMethod = null;
		string cacheKey = null;
		// Null or empty ids return null before any query, and nothing is cached for them.
		if (null == formTemplateId || null == submitMethodId)
		{
			return null;
		}
		if (formTemplateId == string.Empty || submitMethodId == string.Empty)
		{
			return null;
		}
		// The key joins the two ids with a separator string, so each (template, method) pair gets
		// its own cache entry.
		cacheKey = formTemplateId + Module.Decode("", 15) + submitMethodId;
		if (this.IsCached(cacheKey))
		{
			formSubmitMethod = (FormSubmitMethod)this.GetCached(cacheKey);
		}
		else
		{
			formSubmitMethod = this.LoadFormSubmitMethod(formTemplateId, submitMethodId);
			// Only found methods are cached, so a pair with no matching node is queried again on
			// every call.
			if (formSubmitMethod != null)
			{
				this.AddToCache(cacheKey, formSubmitMethod);
			}
		}
		return formSubmitMethod;
	}

	private FormSubmitMethod LoadFormSubmitMethod(string formTemplateId, string submitMethodId)
	{
		FormSubmitMethod formSubmitMethod = null;
		XPathNodeIterator xpathNodeIterator = null;
		// formTemplateId is format argument 0 and submitMethodId is argument 1. Only the first
		// matching node is read, and any further matches are ignored.
		XPathNodeIterator submitMethodNodes = this.store.SelectNodes(RulesFileCache.RuleKeys.DocumentKey, string.Format(FormSubmitMethodProvider.queryFormat, formTemplateId, submitMethodId));
		if (!submitMethodNodes.MoveNext())
		{
			return null;
		}
		formSubmitMethod = new FormSubmitMethod();
		// Every field is optional: a path that matches nothing leaves that field at its
		// FormSubmitMethod default. Text that does not parse as a bool, an int or a ReleaseStatus
		// name makes the parse helper throw, and that exception propagates.
		xpathNodeIterator = submitMethodNodes.Current.Select(FormSubmitMethodProvider.submitMethodTypePath);
		if (xpathNodeIterator.MoveNext())
		{
			formSubmitMethod.SetSubmitMethodType(xpathNodeIterator.Current.Value);
		}
		xpathNodeIterator = submitMethodNodes.Current.Select(FormSubmitMethodProvider.isObsoletePath);
		if (xpathNodeIterator.MoveNext())
		{
			formSubmitMethod.SetIsObsolete(this.ParseBool(xpathNodeIterator.Current.Value));
		}
		xpathNodeIterator = submitMethodNodes.Current.Select(FormSubmitMethodProvider.descriptionPath);
		if (xpathNodeIterator.MoveNext())
		{
			formSubmitMethod.SetDescription(xpathNodeIterator.Current.Value);
		}
		xpathNodeIterator = submitMethodNodes.Current.Select(FormSubmitMethodProvider.enrollmentGroupIdPath);
		if (xpathNodeIterator.MoveNext())
		{
			formSubmitMethod.SetEnrollmentGroupId(xpathNodeIterator.Current.Value);
		}
		xpathNodeIterator = submitMethodNodes.Current.Select(FormSubmitMethodProvider.sendByOffsetPath);
		if (xpathNodeIterator.MoveNext())
		{
			formSubmitMethod.SetSendByOffset(this.ParseInt(xpathNodeIterator.Current.Value));
		}
		xpathNodeIterator = submitMethodNodes.Current.Select(FormSubmitMethodProvider.releaseStatusPath);
		if (xpathNodeIterator.MoveNext())
		{
			formSubmitMethod.SetReleaseStatus(this.ParseReleaseStatus(xpathNodeIterator.Current.Value));
		}
		return formSubmitMethod;
	}

	/// <summary>
	/// These static paths are shared by all instances and are set only in the static constructor.
	/// </summary>
	private static string queryFormat;

	private static string submitMethodTypePath;

	private static string isObsoletePath;

	private static string descriptionPath;

	private static string enrollmentGroupIdPath;

	private static string sendByOffsetPath;

	private static string releaseStatusPath;
}
