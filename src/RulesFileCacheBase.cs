/*
 * Serves as the base for providers that query the singleton RulesFileCache and keep their results
 * in a Hashtable. The constructor registers OnRulesFileChanged with the resource loader, so every
 * rules file change clears this instance's cache. The parse helpers use XmlConvert (XML Schema
 * text formats) and Enum.Parse, which throw on malformed text.
 */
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
		ResourceLoader.GetResourceLoader().AddRulesFileChangedHandler(new RulesFileChangedEvent(this.OnRulesFileChanged));
	}

	public virtual void OnRulesFileChanged(string resourceName, string path)
	{
		this.cache.Clear();
	}

	protected bool IsCached(object key)
	{
		return this.cache.Contains(key);
	}

	protected object GetCached(object key)
	{
		return this.cache[key];
	}

	protected void AddToCache(object key, object value)
	{
		// Hashtable.Add throws on a duplicate key, so callers must check IsCached first.
		this.cache.Add(key, value);
	}

	protected bool ParseBool(string value)
	{
		return XmlConvert.ToBoolean(value);
	}

	protected DateTime ParseDateTime(string value)
	{
		return XmlConvert.ToDateTime(value, XmlDateTimeSerializationMode.Local);
	}

	protected int ParseInt(string value)
	{
		return XmlConvert.ToInt32(value);
	}

	protected ReleaseStatus ParseReleaseStatus(string value)
	{
		return (ReleaseStatus)Enum.Parse(typeof(ReleaseStatus), value);
	}

	protected RulesFileCache store;

	protected RulesFileCache XmlQueryRunner
	{
		get { return this.store; }
	}

	private Hashtable cache = new Hashtable();
}
