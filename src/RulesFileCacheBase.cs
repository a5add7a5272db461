using System;
using System.Collections;
using System.Xml;

using Intuit.Payroll.Rules.Api;
using Intuit.Payroll.Rules.Util;

internal abstract class RulesFileCacheBase
{
	public RulesFileCacheBase()
	{
		this.store = RulesFileCache.GetInstance();
		ResourceLoader.GetResourceLoader().AddRulesFileChangedHandler(new RulesFileChangedEvent(this.GetEnrollmentGroupByIds));
	}

	public virtual void GetEnrollmentGroupByIds(string A_0, string A_1)
	{
		this.cache.Clear();
	}

	protected bool IsCached(object A_0)
	{
		return this.cache.Contains(A_0);
	}

	protected object GetCached(object A_0)
	{
		return this.cache[A_0];
	}

	protected void AddToCache(object A_0, object A_1)
	{
		this.cache.Add(A_0, A_1);
	}

	protected bool GetEnrollmentGroup(string A_0)
	{
		return XmlConvert.ToBoolean(A_0);
	}

	protected DateTime ParseDateTime(string A_0)
	{
		return XmlConvert.ToDateTime(A_0, XmlDateTimeSerializationMode.Local);
	}

	protected int ParseInt(string A_0)
	{
		return XmlConvert.ToInt32(A_0);
	}

	protected ReleaseStatus ParseReleaseStatus(string A_0)
	{
		return (ReleaseStatus)Enum.Parse(typeof(ReleaseStatus), A_0);
	}

	protected RulesFileCache store;

	protected RulesFileCache XmlQueryRunner
	{
		get { return this.store; }
	}

	private Hashtable cache = new Hashtable();
}
