/*
 * Keeps data streams for four keyed rules XML documents plus two string resource managers, and
 * lets a caller replace a stream with a file on disk. GetResourceLoader creates the single
 * instance on its first call, and the constructor fills the stream table from embedded resources.
 * After each replacement, registered handlers receive the resource key and the file path.
 */
using System;
using System.Collections;
using System.IO;
using System.Reflection;
using System.Resources;
using System.Runtime.CompilerServices;
using Intuit.Payroll.Rules.Util;

internal class ResourceLoader : IRulesFileWatcher
{
	#region Constructors/Distructors
	protected ResourceLoader() : base()
	{
		lock (this)
		{
			m_streams = new Hashtable();
			LoadRulesFileLocations();
		}
	}
	#endregion

	#region Initialization Methods
	public static IRulesFileWatcher GetResourceLoader()
	{
		if (m_instance == null)
		{
			m_instance = new ResourceLoader();			
		}
		return m_instance;
	}

    private void LoadRulesFileLocations()
	{
		m_assembly = EmbeddedResources.GetRulesAssembly();
		m_streams.Add(RulesFileCache.RuleKeys.DocumentKey, EmbeddedResources.GetResourceStream("Rules.Data.Document.xml"));
		m_streams.Add(RulesFileCache.RuleKeys.SettingsKey, EmbeddedResources.GetResourceStream("Rules.Data.Settings.xml"));
		m_streams.Add(RulesFileCache.RuleKeys.ScheduleKey, EmbeddedResources.GetResourceStream("Rules.Data.Schedule.xml"));
		m_streams.Add(RulesFileCache.RuleKeys.CalendarKey, EmbeddedResources.GetResourceStream("Rules.Data.Calendar.xml"));
		m_stringManager = new ResourceManager("Rules.Data.Strings", m_assembly);
		m_xmlStringManager = new ResourceManager("", m_assembly);
	}

	/// <summary>
	/// Replacement runs only while data-source reset is allowed, which is the default; otherwise
	/// the method throws ApplicationException. An unknown key also throws ApplicationException, and
	/// a key whose stored stream is null is left as it is without opening the file. The file is
	/// opened before the old stream is closed, so a failed open leaves the old stream in place and
	/// is rethrown as FileLoadException. ApplicationException passes through unchanged because its
	/// catch comes first.
	/// </summary>
	public void LoadStream(string resourceName, string path)
	{
		if (GetAllowDatasourceReset())
		{
			try
			{
				if (!m_streams.ContainsKey(resourceName))
				{
					throw new ApplicationException("" + resourceName);
				}

				Stream oldStream = m_streams[resourceName] as Stream;
				if (oldStream == null)
				{
					return;
				}

				Stream newStream = File.OpenRead(path);
				oldStream.Close();
				m_streams[resourceName] = newStream;

				// Handlers run after the new stream is stored, so a handler exception leaves this
				// method (as FileLoadException unless it is an ApplicationException) without
				// undoing the swap.
				OnRulesFileChanged(resourceName, path);
				return;
			}
			catch (ApplicationException)
			{
				throw;
			}
			catch (Exception ex)
			{
				throw new FileLoadException(ex.Message, ex);
			}
		}
		throw new ApplicationException("");
	}

	void IRulesFileWatcher.SetRulesFile(string resourceName, string path)
	{
		LoadStream(resourceName, path);		
	}


    public bool GetAllowDatasourceReset()
	{
		return m_allowDatasourceReset;
	}

	public void SetAllowDatasourceReset(bool value)
	{
        this.m_allowDatasourceReset = value;
	}

	private void OnRulesFileChanged(string resourceName, string path)
	{
		try
		{
			if (m_rulesFileChanged != null)
			{
				m_rulesFileChanged(resourceName, path);
			}
		}
		catch (Exception ex)
		{
			throw ex;
		}
	}
    #endregion		

    #region Accessors
    /// <summary>
    /// Returns null for a key that was never loaded instead of throwing.
    /// </summary>
    public Stream GetRulesStream(string resourceName)
	{
		if (m_streams.ContainsKey(resourceName))
		{
			return m_streams[resourceName] as Stream;
		}
		return null;
	}
    public string GetResourceString(string name)
	{
		return m_stringManager.GetString(name);
	}
    public string GetRulesFileName(string name)
    {
        return m_xmlStringManager.GetString(name);
    }
    #endregion
    #region Private Variables
    private bool m_allowDatasourceReset = true;
	private Hashtable m_streams;
	private static IRulesFileWatcher m_instance;
	private Assembly m_assembly;
	private ResourceManager m_stringManager;
	private ResourceManager m_xmlStringManager;
	private RulesFileChangedEvent m_rulesFileChanged;
    #endregion //Private Variables

	#region Event Definitions
    /// <summary>
    /// Synchronized makes adding and removing handlers run one thread at a time on this instance.
    /// </summary>
    [MethodImpl(MethodImplOptions.Synchronized)]
    public void AddRulesFileChangedHandler(RulesFileChangedEvent value)
    {
        m_rulesFileChanged += value;
    }
    [MethodImpl(MethodImplOptions.Synchronized)]
    public void RemoveRulesFileChangedHandler(RulesFileChangedEvent value)
    {
        m_rulesFileChanged -= value;
    }
    #endregion //Event Defintions
}
