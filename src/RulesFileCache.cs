/*
 * Keeps one process-wide set of parsed rules files as XPath navigators keyed by file name, and
 * answers XPath queries against them. The constructor registers a change handler with the resource
 * loader, then loads the four files named in RuleKeys; a change notification reloads just that
 * file. Loading reads a stream from the watcher, checks its XML signature unless the file is
 * exempt, and parses it. Query methods turn node string values into rules lists or count tables,
 * and throw ApplicationException for a file that is unknown or not loaded.
 */
using System;
using System.Collections;
using System.Xml;
using System.Xml.XPath;
using Intuit.Payroll.Rules.Util;

internal class RulesFileCache
{
	/// <summary>
	/// Holds the four rules file names, set once by the static constructor; they serve both as
	/// Hashtable keys and as the names passed to the watcher.
	/// </summary>
	public class RuleKeys
	{
		public static string DocumentKey;

		public static string SettingsKey;

		public static string ScheduleKey;

		public static string CalendarKey;

		static RuleKeys()
		{
			int key = 2;
			DocumentKey = Module.Decode("@\u0011tN&8\u0014\u0002\u0002", key);
			SettingsKey = Module.Decode("@\u0011tN&8\u0017\u0002\u0002", key);
			ScheduleKey = Module.Decode("@\u0011tN&8\u0007\u0013\u0002", key);
			CalendarKey = Module.Decode("@\u0011tN<?\t", key);
		}
	}

	/// <summary>
	/// Maps file name to XPathNavigator; a null value means the file is registered but not loaded.
	/// </summary>
	private Hashtable documents;

	private IRulesFileWatcher watcher;

	private static RulesFileCache instance;

	/// <summary>
	/// Never changed in this class, so every file except the one exempted in RequiresVerification
	/// is signature checked.
	/// </summary>
	private bool verifySignatures = true;

	private RulesFileCache()
	{
		int key = 3;
		try
		{
			this.documents = new Hashtable();
			this.watcher = ResourceLoader.GetResourceLoader();
			this.watcher.AddRulesFileChangedHandler(new RulesFileChangedEvent(this.OnRulesFileChanged));
			this.Initialize();
		}
		catch (ApplicationException ex)
		{
			// ApplicationException, including signature failures and PayrollRulesException,
			// propagates as is; anything else becomes a FileLoadException with the original as its
			// inner exception.
			throw ex;
		}
		catch (Exception e)
		{
			throw new System.IO.FileLoadException(Module.Decode("<\u0015tA698\"\u0006r:&-Py~\u001c", key), e);
		}
	}

	public static RulesFileCache GetInstance()
	{
		// Creates the cache on first call; if the constructor throws, instance stays null and the
		// next call tries again.
		if (RulesFileCache.instance == null)
		{
			RulesFileCache.instance = new RulesFileCache();
		}
		return RulesFileCache.instance;
	}

	/// <summary>
	/// Reloads only the named file; the second argument is not used.
	/// </summary>
	public void OnRulesFileChanged(string rulesFile, string fileName)
	{
		this.LoadRulesFile(rulesFile);
	}

	private void Initialize()
	{
		// Seeding the keys with null makes LoadAll's key snapshot hold exactly these four names.
		this.documents.Add(RulesFileCache.RuleKeys.DocumentKey, null);
		this.documents.Add(RulesFileCache.RuleKeys.SettingsKey, null);
		this.documents.Add(RulesFileCache.RuleKeys.ScheduleKey, null);
		this.documents.Add(RulesFileCache.RuleKeys.CalendarKey, null);
		this.LoadAll();
	}

	private void LoadAll()
	{
		// Keys are copied first because LoadRulesFile writes to the table, which would break a
		// live enumeration of its keys.
		ArrayList rulesFiles = new ArrayList(this.documents.Keys);
		foreach (string rulesFile in rulesFiles)
		{
			this.LoadRulesFile(rulesFile);
		}
	}

	private void LoadRulesFile(string rulesFile)
	{
		XPathNavigator xpathNavigator = null;
		int key = 19;
		System.IO.Stream stream = this.watcher.GetRulesStream(rulesFile);
		// A null stream is skipped silently and the previous entry is kept, which is null on first
		// load, so later queries on that file throw from SelectNodes.
		if (stream != null)
		{
			try
			{
				if (this.RequiresVerification(rulesFile))
				{
					this.VerifySignature(stream);
					// VerifySignature has read the whole stream into an XmlDocument, so the stream
					// is rewound before it is parsed again; this needs a seekable stream.
					stream.Position = 0L;
				}
				XmlReaderSettings settings = new XmlReaderSettings();
				settings.DtdProcessing = DtdProcessing.Parse;
				// DTDs are parsed, but with no resolver, external entities and DTD files are not
				// fetched.
				settings.XmlResolver = null;
				XPathDocument document = new XPathDocument(XmlReader.Create(stream, settings));
				xpathNavigator = document.CreateNavigator();
				// A file name not among the four keys, as from a change notification, is added
				// rather than replaced.
				if (!this.documents.ContainsKey(rulesFile))
				{
					this.documents.Add(rulesFile, xpathNavigator);
				}
				else
				{
					this.documents[rulesFile] = xpathNavigator;
				}
			}
			catch (ApplicationException ex)
			{
				throw ex;
			}
			catch (Exception e)
			{
				throw new System.IO.FileLoadException(Module.Decode("|\u0015tA23\u0016r-18Py~\u001c", key), e);
			}
		}
	}

	/// <summary>
	/// Returns true when the verifier accepts the document and never returns false. Otherwise it
	/// throws an ApplicationException whose message carries the error code, with extra text
	/// appended for RulesFileTampered.
	/// </summary>
	private bool VerifySignature(System.IO.Stream stream)
	{
		int key = 13;
		System.Xml.XmlDocument xmlDocument = new System.Xml.XmlDocument();
		xmlDocument.XmlResolver = null;
		xmlDocument.PreserveWhitespace = true;
		xmlDocument.Load(stream);
		Intuit.QuickBooks.XmlDigitalSignature.XmlSigner.ErrorCodes errorCodes = Intuit.QuickBooks.XmlDigitalSignature.XmlSigner.ErrorCodes.Success;
		bool isVerified = Intuit.QuickBooks.XmlDigitalSignature.XmlVerifier.VerifyXmlFile(xmlDocument, ref errorCodes);
		if (isVerified)
		{
			return isVerified;
		}
		string message = Module.Decode("\u007f\u0015wC73<\u000ePev[E13} fY", key) + errorCodes;
		if (errorCodes == Intuit.QuickBooks.XmlDigitalSignature.XmlSigner.ErrorCodes.RulesFileTampered)
		{
			message += Module.Decode("\u007f\u0015wC34:D~", key);
		}
		throw new ApplicationException(message);
	}

	private bool RequiresVerification(string rulesFile)
	{
		int key = 8;
		// One file name is exempt from signature checks.
		return this.verifySignatures && rulesFile != Module.Decode("\u007f\u0015wC\u0003\u0005\u0018Fp\u001aMR.,n", key);
	}

	public XPathNodeIterator SelectNodes(string rulesFile, string xpath)
	{
		XPathNavigator xpathNavigator = null;
		int key = 7;
		if (this.documents.ContainsKey(rulesFile))
		{
			xpathNavigator = (this.documents[rulesFile] as XPathNavigator);
			if (xpathNavigator != null)
			{
				return xpathNavigator.Select(xpath);
			}
		}
		// Thrown both for an unknown file name and for a file whose load left no navigator.
		throw new ApplicationException(Module.Decode("\u007f\u0015wC\u000b2<invalid ruleslist name", key));
	}

	public IRulesList GetRulesList(string rulesFile, string xpath)
	{
		IRulesList rulesList = RulesListFactory.CreateRulesList();
		XPathNodeIterator nodes = this.SelectNodes(rulesFile, xpath);
		while (nodes.MoveNext())
		{
			// Each matched node contributes its string value, so an element node yields its
			// concatenated text.
			string value = nodes.Current.Value;
			rulesList.Add(value);
		}
		return rulesList;
	}

	public IRulesList GetIntegerRules(string xpath)
	{
		IRulesList rulesList = RulesListFactory.CreateRulesList();
		XPathNodeIterator nodes = this.SelectNodes(RulesFileCache.RuleKeys.DocumentKey, xpath);
		while (nodes.MoveNext())
		{
			try
			{
				// Values that do not parse as int are skipped: nodes '12', 'x' and '99999999999'
				// yield a list holding only 12.
				int value = int.Parse(nodes.Current.Value);
				rulesList.Add(value);
			}
			catch (ArgumentNullException)
			{
			}
			catch (FormatException)
			{
			}
			catch (OverflowException)
			{
			}
		}
		return rulesList;
	}

	public Hashtable CountValues(string xpath)
	{
		Hashtable counts = new Hashtable();
		XPathNodeIterator nodes = this.SelectNodes(RulesFileCache.RuleKeys.DocumentKey, xpath);
		string value = null;
		while (nodes.MoveNext())
		{
			value = nodes.Current.Value;
			if (!counts.ContainsKey(value))
			{
				counts.Add(value, 1);
			}
			else
			{
				// Counts are boxed ints: nodes 'A', 'B', 'A' give A=2 and B=1, and no matches give
				// an empty table.
				counts[value] = (int)counts[value] + 1;
			}
		}
		return counts;
	}
}
