/*
 * Computes payment periods, meaning a due date, an accrual date range and a UI string, by running
 * a request through one of four handler chains built from nested rule objects. CreatePaymentPeriod
 * returns the raw chain result. ResolvePaymentPeriod copies it into PaymentPeriodData, and for
 * user-overridden requests it runs two chains and reconciles their dates. The request's
 * RequestType and SubmitMethodId pick the chain. The frequency path first writes a rules file name
 * into the request's FrequencyId. Chains are built on first use and cached in static fields; the
 * static constructor loads the file names and the shared message format.
 */
using System;
using Intuit.Payroll.Rules.Api;

internal class PaymentPeriodFactory
{
	/// <summary>
	/// These six fields hold rules file names from ResourceLoader, set once in the static
	/// constructor; MapFrequency copies one of them into request.FrequencyId.
	/// </summary>
	private static string m_strCustomAnnual;

	private static string m_strCustomQuarterly;

	private static string m_strCustomMonthly;

	private static string m_strCustomWeekly;

	private static string m_strFedSemiweekly;

	private static string m_strFedNextDay;

	/// <summary>
	/// These four fields cache the built chains; each is null until its selector first needs it,
	/// then the same instance is reused for every later request.
	/// </summary>
	private static PaymentPeriodRuleBase m_fileBasedRuleFDxF;

	private static PaymentPeriodRuleBase m_fileBasedRuleFDyF;

	private static PaymentPeriodRuleBase m_fileBasedRuleFyF;

	private static PaymentPeriodRuleBase m_fileBasedRuleFyD;

	/// <summary>
	/// This is the single instance handed out by GetInstance; it is created in the static
	/// constructor, and the private constructor stops other code creating more.
	/// </summary>
	private static readonly PaymentPeriodFactory paymentPeriodRule;

	/// <summary>
	/// This is a format string with two placeholders, filled with a label and the offending value
	/// whenever a request kind, frequency or submit method is rejected.
	/// </summary>
	private static string ERR_INVALID_REQUEST;

	private PaymentPeriodFactory()
	{
	}

	public static PaymentPeriodFactory GetInstance()
	{
		return paymentPeriodRule;
	}

	/// <summary>
	/// For a RulesBased request, a UserFrequency other than the enum default sends it down the
	/// frequency-mapped path; otherwise the SubmitMethodId-selected path is used. UserOverridden
	/// and any other kind throw ArgumentException.
	/// </summary>
	public IPaymentPeriod CreatePaymentPeriod(IPaymentPeriodRequest request)
	{
		switch (request.RequestType)
		{
		case PaymentPeriodRequestType.RulesBased:
			if (request.UserFrequency != default(UserFrequencyType))
			{
				return ExecuteFileBasedRuleFyF(request);
			}
			return ExecuteFileBasedRuleFyD(request);
		case PaymentPeriodRequestType.UserDefined:
			return ExecuteFileBasedRuleFyF(request);
		default:
			throw new ArgumentException(string.Format(ERR_INVALID_REQUEST, Module.Decode("", 10), request.RequestType));
		}
	}

	/// <summary>
	/// Unlike CreatePaymentPeriod, RulesBased here always takes the SubmitMethodId path whatever
	/// UserFrequency holds, and the result is wrapped in PaymentPeriodData with Rls_ or Usd_ fields
	/// filled.
	/// </summary>
	public IPaymentPeriod2 ResolvePaymentPeriod(IPaymentPeriodRequest request)
	{
		switch (request.RequestType)
		{
		case PaymentPeriodRequestType.RulesBased:
		{
			IPaymentPeriod fileBasedRuleResult = ExecuteFileBasedRuleFyD(request);
			return ParseResult(request.RequestType, fileBasedRuleResult);
		}
		case PaymentPeriodRequestType.UserDefined:
		{
			IPaymentPeriod fileBasedRuleResult2 = ExecuteFileBasedRuleFyF(request);
			return ParseResult(request.RequestType, fileBasedRuleResult2);
		}
		case PaymentPeriodRequestType.UserOverridden:
		{
			IPaymentPeriod ruleResult;
			IPaymentPeriod userResult;
			try
			{
				// RequestType is switched to each single kind before its chain runs, so each run
				// sees the request as that kind; the finally block puts UserOverridden back even
				// if either chain throws.
				request.RequestType = PaymentPeriodRequestType.RulesBased;
				ruleResult = ExecuteFileBasedRuleFyD(request);
				request.RequestType = PaymentPeriodRequestType.UserDefined;
				// This call also overwrites request.FrequencyId through MapFrequency, and that
				// change stays on the caller's request.
				userResult = ExecuteFileBasedRuleFyF(request);
			}
			finally
			{
				request.RequestType = PaymentPeriodRequestType.UserOverridden;
			}
			// The restored RequestType is UserOverridden, so the two-result overload is the one
			// that accepts it.
			PaymentPeriodData parseResult = ParseResult(request.RequestType, ruleResult, userResult);
			FixOverlappingDatesInPaystubAndCoverage(parseResult);
			return parseResult;
		}
		default:
			throw new ArgumentException(string.Format(ERR_INVALID_REQUEST, Module.Decode("", 5), request.RequestType));
		}
	}

	/// <summary>
	/// Pulls the user-defined (Usd_) dates into line with the rule-based (Rls_) dates and then
	/// rebuilds the UI string. The checks run in sequence, so a later check sees values changed by
	/// an earlier one.
	/// </summary>
	private static void FixOverlappingDatesInPaystubAndCoverage(PaymentPeriodData parseResult)
	{
		// Example: if Usd_PS_DateDue is day 20 and Rls_PS_FromAccrualDate is day 15, the user due
		// date becomes day 15.
		if (parseResult.Usd_PS_DateDue > parseResult.Rls_PS_FromAccrualDate)
		{
			parseResult.Usd_PS_DateDue = parseResult.Rls_PS_FromAccrualDate;
		}
		if (parseResult.Usd_PS_FromAccrualDate > parseResult.Rls_PS_ToAccrualDate)
		{
			parseResult.Usd_PS_ToAccrualDate = parseResult.Rls_PS_ToAccrualDate;
			parseResult.Usd_PS_UIString = string.Empty;
		}
		if (parseResult.Usd_PS_ToAccrualDate < parseResult.Rls_PS_DateDue)
		{
			parseResult.Usd_PS_FromAccrualDate = parseResult.Rls_PS_DateDue;
			parseResult.Usd_PS_UIString = string.Empty;
		}
		if (parseResult.Usd_PS_ToAccrualDate == parseResult.Rls_PS_DateDue && parseResult.Usd_PS_FromAccrualDate == parseResult.Rls_PS_ToAccrualDate)
		{
			parseResult.Usd_PS_DateDue = parseResult.Rls_PS_FromAccrualDate;
		}
		// Runs after every adjustment so the UI strings, two of which may have been cleared above,
		// are rebuilt from the final dates.
		parseResult.FixupUIString();
	}

	/// <summary>
	/// Copies one chain result into either the Rls_ or the Usd_ fields, chosen by requestType, and
	/// leaves the other set at its defaults. Any other kind throws; ResolvePaymentPeriod never
	/// passes UserOverridden here.
	/// </summary>
	private static PaymentPeriodData ParseResult(PaymentPeriodRequestType requestType, IPaymentPeriod fileBasedRuleResult)
	{
		PaymentPeriodData result = new PaymentPeriodData();
		switch (requestType)
		{
		case PaymentPeriodRequestType.RulesBased:
			result.Rls_PS_DateDue = fileBasedRuleResult.DueDate;
			result.Rls_PS_FromAccrualDate = fileBasedRuleResult.FromAccrualDate;
			result.Rls_PS_ToAccrualDate = fileBasedRuleResult.ToAccrualDate;
			result.Rls_PS_UIString = fileBasedRuleResult.UIString;
			result.PaymentPeriodRequestType = requestType;
			result.FixupUIString();
			return result;
		case PaymentPeriodRequestType.UserDefined:
			result.Usd_PS_DateDue = fileBasedRuleResult.DueDate;
			result.Usd_PS_FromAccrualDate = fileBasedRuleResult.FromAccrualDate;
			result.Usd_PS_ToAccrualDate = fileBasedRuleResult.ToAccrualDate;
			result.Usd_PS_UIString = fileBasedRuleResult.UIString;
			result.PaymentPeriodRequestType = requestType;
			result.FixupUIString();
			return result;
		default:
			throw new ArgumentException(Module.Decode("", 6), Module.Decode("", 6));
		}
	}

	/// <summary>
	/// Accepts only UserOverridden. It fills both the Usd_ fields from userResult and the Rls_
	/// fields from ruleResult in one object.
	/// </summary>
	private static PaymentPeriodData ParseResult(PaymentPeriodRequestType requestType, IPaymentPeriod ruleResult, IPaymentPeriod userResult)
	{
		int errLabelId = 7;
		if (requestType == PaymentPeriodRequestType.UserOverridden)
		{
			PaymentPeriodData result = new PaymentPeriodData();
			result.Usd_PS_DateDue = userResult.DueDate;
			result.Usd_PS_FromAccrualDate = userResult.FromAccrualDate;
			result.Usd_PS_ToAccrualDate = userResult.ToAccrualDate;
			result.Usd_PS_UIString = userResult.UIString;
			result.Rls_PS_DateDue = ruleResult.DueDate;
			result.Rls_PS_FromAccrualDate = ruleResult.FromAccrualDate;
			result.Rls_PS_ToAccrualDate = ruleResult.ToAccrualDate;
			result.Rls_PS_UIString = ruleResult.UIString;
			result.PaymentPeriodRequestType = requestType;
			result.FixupUIString();
			return result;
		}
		throw new ArgumentException(Module.Decode("乮㻸梺ᜳ掱渹恻匽嬿栁䲄戇〉ᐋ㈍崏", errLabelId), Module.Decode("乮㻸梺ᜳ掱渹恻匽嬿栁䲄戇〉ᐋ㈍崏", errLabelId));
	}

	/// <summary>
	/// Apply fills result through its ref parameter; the method returns whatever Apply leaves
	/// there, which is null if Apply assigns nothing.
	/// </summary>
	private static IPaymentPeriod ExecuteFileBasedRuleFyD(IPaymentPeriodRequest request)
	{
		PaymentPeriodRuleBase paymentPeriodRuleFileBased = GetFyDImplementation(request.SubmitMethodId);
		PaymentPeriod result = null;
		paymentPeriodRuleFileBased.Apply(request, ref result);
		return result;
	}

	/// <summary>
	/// MapFrequency must run before the chain, so FrequencyId is set when Apply reads the request;
	/// an unsupported UserFrequency throws before any chain is built.
	/// </summary>
	private static IPaymentPeriod ExecuteFileBasedRuleFyF(IPaymentPeriodRequest request)
	{
		MapFrequency(request);
		PaymentPeriodRuleBase paymentPeriodRuleFileBased = GetFyFImplementation(request.SubmitMethodId);
		PaymentPeriod result = null;
		paymentPeriodRuleFileBased.Apply(request, ref result);
		return result;
	}

	/// <summary>
	/// A null or empty SubmitMethodId throws. One specific id selects the FDyF chain and every
	/// other id selects the FDxF chain.
	/// </summary>
	private static PaymentPeriodRuleBase GetFyDImplementation(string submitMethodId)
	{
		int num = 4;
		if (submitMethodId == null || submitMethodId.Length == 0)
		{
			throw new ArgumentException(string.Format(ERR_INVALID_REQUEST, Module.Decode("泏苑伓㘕㭗ꄙ䰛䘝漟붡揣沥男ᰩē纯繱縳ㅵ", num), submitMethodId));
		}
		if (submitMethodId.Equals(Module.Decode("圌", num)))
		{
			if (m_fileBasedRuleFDyF == null)
			{
				m_fileBasedRuleFDyF = GetPaymentPeriodRuleFDyF();
			}
			return m_fileBasedRuleFDyF;
		}
		if (m_fileBasedRuleFDxF == null)
		{
			m_fileBasedRuleFDxF = GetPaymentPeriodRuleFDxF();
		}
		return m_fileBasedRuleFDxF;
	}

	/// <summary>
	/// Unlike GetFyDImplementation, a null or empty SubmitMethodId is accepted here: it goes, with
	/// one specific id, to the chain cached in m_fileBasedRuleFyF, and all other ids go to the one
	/// in m_fileBasedRuleFyD.
	/// </summary>
	private static PaymentPeriodRuleBase GetFyFImplementation(string submitMethodId)
	{
		int num = 13;
		if (submitMethodId == null || submitMethodId.Length == 0 || submitMethodId.Equals(Module.Decode("圌", num)))
		{
			if (m_fileBasedRuleFyF == null)
			{
				m_fileBasedRuleFyF = GetPaymentPeriodRuleFyF();
			}
			return m_fileBasedRuleFyF;
		}
		if (m_fileBasedRuleFyD == null)
		{
			m_fileBasedRuleFyD = GetPaymentPeriodRuleFyD();
		}
		return m_fileBasedRuleFyD;
	}

	/// <summary>
	/// Each constructor receives the next handler, so PaymentPeriodRequestValidator is the outer
	/// object and UIStringFixupHandler is the innermost.
	/// </summary>
	private static PaymentPeriodRuleBase GetPaymentPeriodRuleFDxF()
	{
		UIStringFixupHandler uiStringFixup = new UIStringFixupHandler();
		HolidayPeriodHandler holidayPeriodHandler = new HolidayPeriodHandler(uiStringFixup);
		PaymentTemplateRule paymentTemplateRule = new PaymentTemplateRule(holidayPeriodHandler);
		PaymentPeriodSplitter periodSplitter = new PaymentPeriodSplitter(paymentTemplateRule);
		HolidayAwareDueDateRule holidayDueDateRule = new HolidayAwareDueDateRule(periodSplitter);
		PaymentPeriodResolver periodResolver = new PaymentPeriodResolver(holidayDueDateRule);
		return new PaymentPeriodRequestValidator(periodResolver);
	}

	/// <summary>
	/// This chain is the FDxF chain with AccrualDateHandler, PaymentTimeAdjuster and
	/// SubmitOffsetAdjuster inserted between HolidayPeriodHandler and UIStringFixupHandler.
	/// </summary>
	private static PaymentPeriodRuleBase GetPaymentPeriodRuleFDyF()
	{
		UIStringFixupHandler uiStringFixup = new UIStringFixupHandler();
		AccrualDateHandler accrualDateHandler = new AccrualDateHandler(uiStringFixup);
		PaymentTimeAdjuster paymentTimeAdjuster = new PaymentTimeAdjuster(accrualDateHandler);
		SubmitOffsetAdjuster submitOffsetAdjuster = new SubmitOffsetAdjuster(paymentTimeAdjuster);
		HolidayPeriodHandler holidayPeriodHandler = new HolidayPeriodHandler(submitOffsetAdjuster);
		PaymentTemplateRule paymentTemplateRule = new PaymentTemplateRule(holidayPeriodHandler);
		PaymentPeriodSplitter periodSplitter = new PaymentPeriodSplitter(paymentTemplateRule);
		HolidayAwareDueDateRule holidayDueDateRule = new HolidayAwareDueDateRule(periodSplitter);
		PaymentPeriodResolver periodResolver = new PaymentPeriodResolver(holidayDueDateRule);
		return new PaymentPeriodRequestValidator(periodResolver);
	}

	/// <summary>
	/// This chain is the shortest: a validator and resolver around PeriodScheduleCalculator, ending
	/// in UIStringFixupHandler.
	/// </summary>
	private static PaymentPeriodRuleBase GetPaymentPeriodRuleFyF()
	{
		UIStringFixupHandler uiStringFixup = new UIStringFixupHandler();
		PeriodScheduleCalculator scheduleCalculator = new PeriodScheduleCalculator(uiStringFixup);
		PaymentPeriodResolver periodResolver = new PaymentPeriodResolver(scheduleCalculator);
		return new PaymentPeriodValidator(periodResolver);
	}

	/// <summary>
	/// This chain is the FyF chain with PaymentTimeAdjuster placed between PeriodScheduleCalculator
	/// and UIStringFixupHandler.
	/// </summary>
	private static PaymentPeriodRuleBase GetPaymentPeriodRuleFyD()
	{
		UIStringFixupHandler uiStringFixup = new UIStringFixupHandler();
		PaymentTimeAdjuster paymentTimeAdjuster = new PaymentTimeAdjuster(uiStringFixup);
		PeriodScheduleCalculator scheduleCalculator = new PeriodScheduleCalculator(paymentTimeAdjuster);
		PaymentPeriodResolver periodResolver = new PaymentPeriodResolver(scheduleCalculator);
		return new PaymentPeriodValidator(periodResolver);
	}

	/// <summary>
	/// Maps UserFrequency to a rules file name. Several Fed and Custom pairs share one file, and
	/// AfterEveryPayrollRun shares FedNextDay's. Only FedSemiweekly and CustomWeekly have files of
	/// their own. Any unlisted value throws.
	/// </summary>
	private static void MapFrequency(IPaymentPeriodRequest request)
	{
		int errLabelId = 7;
		switch (request.UserFrequency)
		{
		case UserFrequencyType.FedQuarterly:
		case UserFrequencyType.CustomQuarterly:
			request.FrequencyId = m_strCustomQuarterly;
			break;
		case UserFrequencyType.FedMonthly:
		case UserFrequencyType.CustomMonthly:
			request.FrequencyId = m_strCustomMonthly;
			break;
		case UserFrequencyType.FedSemiweekly:
			request.FrequencyId = m_strFedSemiweekly;
			break;
		case UserFrequencyType.CustomWeekly:
			request.FrequencyId = m_strCustomWeekly;
			break;
		case UserFrequencyType.FedAnnual:
		case UserFrequencyType.CustomAnnual:
			request.FrequencyId = m_strCustomAnnual;
			break;
		case UserFrequencyType.FedNextDay:
		case UserFrequencyType.AfterEveryPayrollRun:
			request.FrequencyId = m_strFedNextDay;
			break;
		default:
			throw new ArgumentException(string.Format(ERR_INVALID_REQUEST, Module.Decode("", errLabelId), request.UserFrequency));
		}
	}

	/// <summary>
	/// This builds the same composition as GetPaymentPeriodRuleFDxF, but as a new instance on every
	/// call, with no caching.
	/// </summary>
	private static PaymentPeriodRuleBase GetDiagnosticsPaymentPeriodRuleFyD()
	{
		UIStringFixupHandler uiStringFixup = new UIStringFixupHandler();
		HolidayPeriodHandler holidayPeriodHandler = new HolidayPeriodHandler(uiStringFixup);
		PaymentTemplateRule paymentTemplateRule = new PaymentTemplateRule(holidayPeriodHandler);
		PaymentPeriodSplitter periodSplitter = new PaymentPeriodSplitter(paymentTemplateRule);
		HolidayAwareDueDateRule holidayDueDateRule = new HolidayAwareDueDateRule(periodSplitter);
		PaymentPeriodResolver periodResolver = new PaymentPeriodResolver(holidayDueDateRule);
		return new PaymentPeriodRequestValidator(periodResolver);
	}

	/// <summary>
	/// This skips the RequestType and SubmitMethodId selection and always runs a freshly built
	/// chain, returning only the due date of the result.
	/// </summary>
	public DateTime GetDueDate(IPaymentPeriodRequest request)
	{
		PaymentPeriodRuleBase paymentPeriodRuleFyF = GetDiagnosticsPaymentPeriodRuleFyD();
		PaymentPeriod result = null;
		paymentPeriodRuleFyF.Apply(request, ref result);
		return result.GetDueDate();
	}

	/// <summary>
	/// Each rules file name is looked up through ResourceLoader once, when the class is first used,
	/// so later requests reuse the stored names.
	/// </summary>
	static PaymentPeriodFactory()
	{
		int errLabelId = 8;
		m_strCustomQuarterly = ResourceLoader.GetResourceLoader().GetRulesFileName(Module.Decode("ल㟭是橱輳ᴵ⼷䀹瀻Ⅽ在摇⅂౅", errLabelId));
		m_strCustomMonthly = ResourceLoader.GetResourceLoader().GetRulesFileName(Module.Decode("ल㟭是橱輳ᴵ縷帹漻Ⅽ房渀⁂", errLabelId));
		m_strCustomWeekly = ResourceLoader.GetResourceLoader().GetRulesFileName(Module.Decode("ल㟭是橱輳ᴵ紷夹緻Ⅽ崿瀀愂么ↄ", errLabelId));
		m_strCustomAnnual = ResourceLoader.GetResourceLoader().GetRulesFileName(Module.Decode("ल㟭是橱輳ᴵᐷ匹猻Ⅽ嘿桁渂愄⁆", errLabelId));
		m_strFedSemiweekly = ResourceLoader.GetResourceLoader().GetRulesFileName(Module.Decode("", errLabelId));
		m_strFedNextDay = ResourceLoader.GetResourceLoader().GetRulesFileName(Module.Decode("ल㟭是橱輳ᴵ買堹繻Ⅽ眿椁樂嘄⁆", errLabelId));
		paymentPeriodRule = new PaymentPeriodFactory();
		// ERR_INVALID_REQUEST is assigned here with the other statics, so it is set before any
		// instance method can use it in string.Format.
		ERR_INVALID_REQUEST = Module.Decode("畉恓䠕䀗〙椛搝漟尡吣㰥㬧壩⸫㐭术愱栳椵⸷", errLabelId);
	}
}
