/*
 * Holds data objects for the rules API and a holiday list repository. ComplianceEmpMetaData,
 * PaymentPeriod and FormInfo keep their values behind explicitly implemented interface members,
 * which are reachable only through the interface type. PaymentPeriod and FormInfo also offer
 * public get and set methods that write the same fields. RulesRepository builds a jurisdiction's
 * holiday list from the cached rules document. It puts the holidays of a referenced jurisdiction,
 * loaded and cached through the same lookup, ahead of the jurisdiction's own holidays.
 */
using System;
using System.Collections.Generic;
using System.Xml.XPath;
using Intuit.Payroll.Rules.Api;
using System.Collections;
using System.Xml.Serialization;
using System.Runtime.InteropServices;

/// <summary>
/// With ClassInterfaceType.None, COM clients see this class only through the interfaces it
/// implements.
/// </summary>
[ClassInterface(ClassInterfaceType.None)]
internal class ComplianceEmpMetaData : Intuit.Payroll.Rules.Api.IComplianceEmpMetaData
{
	string Intuit.Payroll.Rules.Api.IComplianceEmpMetaData.StateLive
	{
		get { return this.m_stateLive; }
		set { this.m_stateLive = value; }
	}

	string Intuit.Payroll.Rules.Api.IComplianceEmpMetaData.StateWork
	{
		get { return this.m_stateWork; }
		set { this.m_stateWork = value; }
	}

	string Intuit.Payroll.Rules.Api.IComplianceEmpMetaData.DomainID
	{
		get { return this.m_DomainID; }
		set { this.m_DomainID = value; }
	}

	string Intuit.Payroll.Rules.Api.IComplianceEmpMetaData.JurisdictionID
	{
		get { return this.m_JurisdictionID; }
		set { this.m_JurisdictionID = value; }
	}

	/// <summary>
	/// The setter stores the caller's list reference, so later changes to that list show through
	/// Names.
	/// </summary>
	Intuit.Payroll.Rules.Util.IRulesList Intuit.Payroll.Rules.Api.IComplianceEmpMetaData.Names
	{
		get { return this.m_Names; }
		set { this.m_Names = value; }
	}

	private string m_stateLive;
	private string m_stateWork;
	private string m_DomainID;
	private string m_JurisdictionID;
	private Intuit.Payroll.Rules.Util.IRulesList m_Names;
}

/// <summary>
/// As with ComplianceEmpMetaData, COM clients reach this class only through IPaymentPeriod and
/// ICloneable.
/// </summary>
[ClassInterface(ClassInterfaceType.None)]
internal class PaymentPeriod : Intuit.Payroll.Rules.Api.IPaymentPeriod, System.ICloneable
{
	DateTime Intuit.Payroll.Rules.Api.IPaymentPeriod.DueDate 
	{
		get { return this.dueDate; }
		set { this.dueDate = value; }
	}

	DateTime Intuit.Payroll.Rules.Api.IPaymentPeriod.FromAccrualDate
	{
		get { return this.fromDate; }
		set { this.fromDate = value; }
	}

	DateTime Intuit.Payroll.Rules.Api.IPaymentPeriod.ToAccrualDate
	{
		get { return this.toDate; }
		set { this.toDate = value; }
	}

	string Intuit.Payroll.Rules.Api.IPaymentPeriod.UIString
	{
		get { return this.uiString; }
		set { this.uiString = value; }
	}

	/// <summary>
	/// The start and end date methods read and write the same fields as FromAccrualDate and
	/// ToAccrualDate.
	/// </summary>
	public DateTime GetStartDate()
	{
		return this.fromDate;
	}

	public void SetStartDate(DateTime x)
	{
		this.fromDate = x;
	}

	public DateTime GetEndDate()
	{
		return this.toDate;
	}

	public void SetEndDate(DateTime x)
	{
		this.toDate = x;
	}

	public DateTime GetDueDate()
	{
		return this.dueDate;
	}

	public void SetDueDate(DateTime x)
	{
		this.dueDate = x;
	}

	/// <summary>
	/// Writes the field that UIString returns, and FixupUIString leaves a value set here untouched.
	/// </summary>
	public void SetPayPeriodName(string x)
	{
		this.uiString = x;
	}

	public PayrollFlags GetPeriodKind()
	{
		return this.periodKind;
	}

	public void SetPeriodKind(PayrollFlags x)
	{
		this.periodKind = x;
	}

	/// <summary>
	/// Fills in a default label only when none is set, by joining the from and to dates, each
	/// formatted with the same format string; a non-empty label is kept as it is.
	/// </summary>
	public void FixupUIString()
	{
		if (uiString == null || uiString.Length == 0)
		{
			string fromDateString = fromDate.ToString(Module.Decode("᫖曘泚", 6));
			string toDateString = toDate.ToString(Module.Decode("᫖曘泚", 6));
			uiString = fromDateString + toDateString;
		}
	}

	/// <summary>
	/// MemberwiseClone makes a shallow copy, so the DateTime fields are copied by value and the
	/// clone shares the same immutable label string.
	/// </summary>
	public object Clone()
	{
		return this.MemberwiseClone();
	}

	private DateTime dueDate;
	private DateTime fromDate;
	private DateTime toDate;
	private string uiString;
	private PayrollFlags periodKind;
}

/// <summary>
/// The interface exposes only getters and values are set through the public Set methods, so code
/// that holds just an IFormInfo cannot change a form's fields.
/// </summary>
internal class FormInfo : IFormInfo
{
	string Intuit.Payroll.Rules.Api.IFormInfo.FormSetID
	{
		get
		{
			return this._FormSetID;
		}
	}
	public void SetFormSetId(string x)
	{
		this._FormSetID = x;
	}

	string Intuit.Payroll.Rules.Api.IFormInfo.FormID
	{
		get
		{
			return this._FormID;
		}
	}
	public void SetFormId(string x)
	{
		this._FormID = x;
	}

	string Intuit.Payroll.Rules.Api.IFormInfo.FormName
	{
		get
		{
			return this._FormName;
		}
	}
	public void SetFormName(string x)
	{
		this._FormName = x;
	}

	string Intuit.Payroll.Rules.Api.IFormInfo.FormCategory
	{
		get
		{
			return this._FormCategory;
		}
	}
	public void SetFormCategory(string x)
	{
		this._FormCategory = x;
	}

	string Intuit.Payroll.Rules.Api.IFormInfo.DataBreakoutPeriod
	{
		get
		{
			return this._DataBreakoutPeriod;
		}
	}
	public void SetDataBreakoutPeriod(string x)
	{
		this._DataBreakoutPeriod = x;
	}

	bool Intuit.Payroll.Rules.Api.IFormInfo.RequiresSSN
	{
		get
		{
			return this._RequiresSSN;
		}
	}
	public void SetRequiresSsn(bool x)
	{
		this._RequiresSSN = x;
	}

	bool Intuit.Payroll.Rules.Api.IFormInfo.Preprinted
	{
		get
		{
			return this._Preprinted;
		}
	}
	public void SetPreprinted(bool x)
	{
		this._Preprinted = x;
	}

	bool Intuit.Payroll.Rules.Api.IFormInfo.EnhancedQBOnly
	{
		get
		{
			return this._EnhancedQBOnly;
		}
	}
	public void SetEnhancedQbOnly(bool x)
	{
		this._EnhancedQBOnly = x;
	}

	bool Intuit.Payroll.Rules.Api.IFormInfo.IsW2
	{
		get
		{
			return this._IsW2;
		}
	}
	public void SetIsW2(bool x)
	{
		this._IsW2 = x;
	}

	bool Intuit.Payroll.Rules.Api.IFormInfo.Is1099
	{
		get
		{
			return this._Is1099;
		}
	}
	public void SetIs1099(bool x)
	{
		this._Is1099 = x;
	}

	bool Intuit.Payroll.Rules.Api.IFormInfo.SubscriberOnly
	{
		get
		{
			return this._SubscriberOnly;
		}
	}
	public void SetSubscriberOnly(bool x)
	{
		this._SubscriberOnly = x;
	}

	bool Intuit.Payroll.Rules.Api.IFormInfo.RequiresEmployeeInfo
	{
		get
		{
			return this._RequiresEmployeeInfo;
		}
	}
	public void SetRequiresEmployeeInfo(bool x)
	{
		this._RequiresEmployeeInfo = x;
	}

	bool Intuit.Payroll.Rules.Api.IFormInfo.RequiresTipsIncome
	{
		get
		{
			return this._RequiresTipsIncome;
		}
	}
	public void SetRequiresTipsIncome(bool x)
	{
		this._RequiresTipsIncome = x;
	}

	bool Intuit.Payroll.Rules.Api.IFormInfo.RequiresHoursWorked
	{
		get
		{
			return this._RequiresHoursWorked;
		}
	}
	public void SetRequiresHoursWorked(bool x)
	{
		this._RequiresHoursWorked = x;
	}

	bool Intuit.Payroll.Rules.Api.IFormInfo.RequiresEmployeeMonthsWorked
	{
		get
		{
			return this._RequiresEmployeeMonthsWorked;
		}
	}
	public void SetRequiresEmployeeMonthsWorked(bool x)
	{
		this._RequiresEmployeeMonthsWorked = x;
	}

	private bool _RequiresEmployeeMonthsWorked;
	private bool _RequiresHoursWorked;
	private bool _RequiresTipsIncome;
	private bool _RequiresEmployeeInfo;
	private bool _SubscriberOnly;
	private bool _Is1099;
	private bool _IsW2;
	private bool _EnhancedQBOnly;
	private bool _Preprinted;
	private bool _RequiresSSN;
	private string _DataBreakoutPeriod;
	private string _FormCategory;
	private string _FormName;
	private string _FormID;
	private string _FormSetID;
}

internal class RulesRepository : RulesFileCacheBase, IListLookup
{
	/// <summary>
	/// A null or empty code returns a new empty list that is not cached. Any other code is built
	/// once and cached even when its list is empty, because BuildHolidayList returns a list in
	/// every case.
	/// </summary>
	public System.Collections.IList LoadRules(string jurisdictionCode)
	{
		System.Collections.IList list;
		if (jurisdictionCode == null || jurisdictionCode.Equals(string.Empty))
		{
			return new ArrayList();
		}
		if (base.IsCached(jurisdictionCode))
		{
			list = (System.Collections.IList)GetCached(jurisdictionCode);
		}
		else
		{
			list = this.BuildHolidayList(jurisdictionCode);
			if (list == null)
			{
				list = new ArrayList();
			}
			else
			{
				this.AddToCache(jurisdictionCode, list);
			}
		}
		return list;
	}

	/// <summary>
	/// Forwards to LoadRules, so interface callers get the same caching and empty-code handling.
	/// </summary>
	System.Collections.IList IListLookup.GetHolidayList(string jurisdictionCode)
	{
		return this.LoadRules(jurisdictionCode);
	}

	/// <summary>
	/// Holidays of a referenced jurisdiction come first in the result, and the jurisdiction's own
	/// holidays are appended after them.
	/// </summary>
	private System.Collections.IList BuildHolidayList(string jurisdictionCode)
	{
		string format = Module.Decode("畠礢穤砦漨洪猬普楰גּ", 2);
		string xpath = string.Format(format, jurisdictionCode);
		System.Xml.XPath.XPathNodeIterator xpathNodeIterator = XmlQueryRunner.SelectNodes(RulesFileCache.RuleKeys.DocumentKey, xpath);
		ArrayList arrayList = new ArrayList();
		if (xpathNodeIterator.MoveNext())
		{
			// Only the first matching node is read, and a null or empty value adds no referenced
			// holidays.
			string value = xpathNodeIterator.Current.Value;
			if (value != null && !value.Equals(string.Empty))
			{
				arrayList.AddRange(this.LoadRules(value));
			}
		}
		arrayList.AddRange(this.ReadHolidays(jurisdictionCode));
		return arrayList;
	}

	/// <summary>
	/// Each matched node becomes one AgencyHoliday. A missing date or label node leaves that field
	/// unset, and the holiday is still added.
	/// </summary>
	private System.Collections.IList ReadHolidays(string jurisdictionCode)
	{
		string format = Module.Decode("⪡執灣攥搧猩㑫⨭畯琱娳獵猷改搻⽽䌿", 1);
		string xpath = string.Format(format, jurisdictionCode);
		System.Xml.XPath.XPathNodeIterator xpathNodeIterator = XmlQueryRunner.SelectNodes(RulesFileCache.RuleKeys.DocumentKey, xpath);
		System.Collections.IList list = new ArrayList();
		while (xpathNodeIterator.MoveNext())
		{
			AgencyHoliday holiday = new AgencyHoliday();
			System.Xml.XPath.XPathNodeIterator fieldNodes = xpathNodeIterator.Current.Select(Module.Decode("㱪摤㑦これ睨㱪佸㑦義晨㥪穬湦愨㱪㉸㑦義晨㥪獬唦匨㱪", 1));
			if (fieldNodes.MoveNext())
			{
				holiday.SetHolidayDate(ParseDateTime(fieldNodes.Current.Value));
			}
			fieldNodes = xpathNodeIterator.Current.Select(Module.Decode("㱪摤㑦義晨㥪璬", 1));
			if (fieldNodes.MoveNext())
			{
				holiday.SetUiString(fieldNodes.Current.Value);
			}
			list.Add(holiday);
		}
		return list;
	}
}
