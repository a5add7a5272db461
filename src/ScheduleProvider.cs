/*
 * Reads the schedule settings from the shared rules document into one ScheduleRecord and keeps it.
 * Three paths are static resource strings loaded once per type, while labelPath is loaded per
 * instance in the constructor. GetRulesStore builds the record on its first successful call and
 * returns that same record afterwards.
 */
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
		XPathNodeIterator scheduleNodes = null;
		XPathNodeIterator fieldNodes = null;
		// OnRulesFileChanged clears only the base Hashtable, not this field, so the first record
		// built is returned for the life of the instance.
		if (this.settings != null)
		{
			return this.settings;
		}
		scheduleNodes = this.store.SelectNodes(RulesFileCache.RuleKeys.DocumentKey, ScheduleProvider.scheduleQuery);
		if (!scheduleNodes.MoveNext())
		{
			// No matching schedule node returns null here, and the next call queries again.
			return this.settings;
		}
		this.settings = new ScheduleRecord();
		fieldNodes = scheduleNodes.Current.Select(ScheduleProvider.scheduleNumberPath);
		if (fieldNodes.MoveNext())
		{
			this.settings.SetDayCount(this.ParseInt(fieldNodes.Current.Value));
		}
		fieldNodes = scheduleNodes.Current.Select(ScheduleProvider.accrualDatePath);
		if (fieldNodes.MoveNext())
		{
			// The accrual date is parsed as local time. A field whose path matches nothing keeps
			// the ScheduleRecord default.
			this.settings.SetPaymentTime(this.ParseDateTime(fieldNodes.Current.Value));
		}
		fieldNodes = scheduleNodes.Current.Select(this.labelPath);
		if (fieldNodes.MoveNext())
		{
			this.settings.SetLabel(fieldNodes.Current.Value);
		}
		fieldNodes = scheduleNodes.Current.Select(ScheduleProvider.namePath);
		if (fieldNodes.MoveNext())
		{
			this.settings.SetName(fieldNodes.Current.Value);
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
