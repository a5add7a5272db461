using System.Xml.XPath;

using Intuit.Payroll.Rules.Api;

internal class ScheduleProvider : RulesFileCacheBase, IRulesStoreProvider
{
	static ScheduleProvider()
	{
		ScheduleProvider.scheduleQuery = ResourceLoader.GetResourceLoader().GetResourceString(Module.Decode("", 16));
		ScheduleProvider.scheduleNumberPath = ResourceLoader.GetResourceLoader().GetResourceString(Module.Decode("", 16));
		ScheduleProvider.accrualDatePath = ResourceLoader.GetResourceLoader().GetResourceString(Module.Decode("", 16));
		ScheduleProvider.namePath = ResourceLoader.GetResourceLoader().GetResourceString(Module.Decode("", 16));
	}

	public ScheduleProvider()
	{
		this.labelPath = ResourceLoader.GetResourceLoader().GetResourceString(Module.Decode("", 1));
	}

	public AccrualSettings GetRulesStore()
	{
		XPathNodeIterator xpathNodeIterator = null;
		XPathNodeIterator xpathNodeIterator2 = null;
		if (this.settings != null)
		{
			return this.settings;
		}
		xpathNodeIterator = this.store.SelectNodes(RulesFileCache.RuleKeys.DocumentKey, ScheduleProvider.scheduleQuery);
		if (!xpathNodeIterator.MoveNext())
		{
			return this.settings;
		}
		this.settings = new ScheduleRecord();
		xpathNodeIterator2 = xpathNodeIterator.Current.Select(ScheduleProvider.scheduleNumberPath);
		if (xpathNodeIterator2.MoveNext())
		{
			this.settings.SetScheduleNumber(this.ParseInt(xpathNodeIterator2.Current.Value));
		}
		xpathNodeIterator2 = xpathNodeIterator.Current.Select(ScheduleProvider.accrualDatePath);
		if (xpathNodeIterator2.MoveNext())
		{
			this.settings.SetAccrualDate(this.ParseDateTime(xpathNodeIterator2.Current.Value));
		}
		xpathNodeIterator2 = xpathNodeIterator.Current.Select(this.labelPath);
		if (xpathNodeIterator2.MoveNext())
		{
			this.settings.SetLabel(xpathNodeIterator2.Current.Value);
		}
		xpathNodeIterator2 = xpathNodeIterator.Current.Select(ScheduleProvider.namePath);
		if (xpathNodeIterator2.MoveNext())
		{
			this.settings.SetName(xpathNodeIterator2.Current.Value);
		}
		return this.settings;
	}

	private static string scheduleQuery;

	private static string scheduleNumberPath;

	private static string accrualDatePath;

	private string labelPath;

	private static string namePath;

	private ScheduleRecord settings;
}
