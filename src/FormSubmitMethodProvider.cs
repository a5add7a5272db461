using System.Xml.XPath;

using Intuit.Payroll.Rules.Api;

internal class FormSubmitMethodProvider : RulesFileCacheBase, IFormSubmitMethodProvider
{
	static FormSubmitMethodProvider()
	{
		FormSubmitMethodProvider.queryFormat = ResourceLoader.GetResourceLoader().GetResourceString(Module.Decode("", 0));
		FormSubmitMethodProvider.submitMethodTypePath = ResourceLoader.GetResourceLoader().GetResourceString(Module.Decode("", 0));
		FormSubmitMethodProvider.isObsoletePath = ResourceLoader.GetResourceLoader().GetResourceString(Module.Decode("", 0));
		FormSubmitMethodProvider.descriptionPath = ResourceLoader.GetResourceLoader().GetResourceString(Module.Decode("", 0));
		FormSubmitMethodProvider.enrollmentGroupIdPath = ResourceLoader.GetResourceLoader().GetResourceString(Module.Decode("", 0));
		FormSubmitMethodProvider.sendByOffsetPath = ResourceLoader.GetResourceLoader().GetResourceString(Module.Decode("", 0));
		FormSubmitMethodProvider.releaseStatusPath = ResourceLoader.GetResourceLoader().GetResourceString(Module.Decode("", 0));
	}

	public IFormSubmitMethod GetEnrollmentGroupByIds(string A_0, string A_1)
	{
		FormSubmitMethod formSubmitMethod = null;
		string text = null;
		if (null == A_0 || null == A_1)
		{
			return null;
		}
		if (A_0 == string.Empty || A_1 == string.Empty)
		{
			return null;
		}
		text = A_0 + Module.Decode("", 15) + A_1;
		if (this.IsCached(text))
		{
			formSubmitMethod = (FormSubmitMethod)this.GetCached(text);
		}
		else
		{
			formSubmitMethod = this.LoadFormSubmitMethod(A_0, A_1);
			if (formSubmitMethod != null)
			{
				this.AddToCache(text, formSubmitMethod);
			}
		}
		return formSubmitMethod;
	}

	private FormSubmitMethod LoadFormSubmitMethod(string A_0, string A_1)
	{
		FormSubmitMethod formSubmitMethod = null;
		XPathNodeIterator xpathNodeIterator = null;
		XPathNodeIterator xpathNodeIterator2 = this.store.SelectNodes(RulesFileCache.RuleKeys.DocumentKey, string.Format(FormSubmitMethodProvider.queryFormat, A_0, A_1));
		if (!xpathNodeIterator2.MoveNext())
		{
			return null;
		}
		formSubmitMethod = new FormSubmitMethod();
		xpathNodeIterator = xpathNodeIterator2.Current.Select(FormSubmitMethodProvider.submitMethodTypePath);
		if (xpathNodeIterator.MoveNext())
		{
			formSubmitMethod.SetSubmitMethodType(xpathNodeIterator.Current.Value);
		}
		xpathNodeIterator = xpathNodeIterator2.Current.Select(FormSubmitMethodProvider.isObsoletePath);
		if (xpathNodeIterator.MoveNext())
		{
			formSubmitMethod.SetIsObsolete(this.GetEnrollmentGroup(xpathNodeIterator.Current.Value));
		}
		xpathNodeIterator = xpathNodeIterator2.Current.Select(FormSubmitMethodProvider.descriptionPath);
		if (xpathNodeIterator.MoveNext())
		{
			formSubmitMethod.SetDescription(xpathNodeIterator.Current.Value);
		}
		xpathNodeIterator = xpathNodeIterator2.Current.Select(FormSubmitMethodProvider.enrollmentGroupIdPath);
		if (xpathNodeIterator.MoveNext())
		{
			formSubmitMethod.SetEnrollmentGroupId(xpathNodeIterator.Current.Value);
		}
		xpathNodeIterator = xpathNodeIterator2.Current.Select(FormSubmitMethodProvider.sendByOffsetPath);
		if (xpathNodeIterator.MoveNext())
		{
			formSubmitMethod.SetSendByOffset(this.ParseInt(xpathNodeIterator.Current.Value));
		}
		xpathNodeIterator = xpathNodeIterator2.Current.Select(FormSubmitMethodProvider.releaseStatusPath);
		if (xpathNodeIterator.MoveNext())
		{
			formSubmitMethod.SetReleaseStatus(this.ParseReleaseStatus(xpathNodeIterator.Current.Value));
		}
		return formSubmitMethod;
	}

	private static string queryFormat;

	private static string submitMethodTypePath;

	private static string isObsoletePath;

	private static string descriptionPath;

	private static string enrollmentGroupIdPath;

	private static string sendByOffsetPath;

	private static string releaseStatusPath;
}
