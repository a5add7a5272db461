/*
 * Resolves the payment period that contains a request's accrual date. GetPaymentPeriod runs one
 * formatted query against the cached rules document, and ExecuteQuery turns each matching node
 * into a PaymentPeriod. GetNextPaymentPeriod instead reads raw records through GetPPData, has
 * RuleDispatcher compute each period's dates, and builds periods from those results. Both paths
 * end in FindPeriodOnDate, which picks the first period whose range covers the date. The queries
 * and child selectors are static strings loaded from resources once, and `store` comes from
 * RulesFileCacheBase.
 */
using System;
using System.Xml.XPath;
using Intuit.Payroll.Rules.Api;
using System.Collections;

internal class AccrualPeriodProvider :
								RulesFileCacheBase,
								IPaymentPeriodProvider
{	
	/// <summary>
	/// The query strings are format templates: {0} receives the payment template id and {1} the
	/// frequency id, which matches the argument order of each String.Format call below.
	/// </summary>
	private static string PAYMENT_PERIOD_SQL =
	  ResourceLoader.GetResourceLoader().GetResourceString("fpp.sql.paymentperiodbypaymenttemplate");

	private static string PAYMENT_PERIOD_BY_TEMPLATE_FREQUENCY_SQL =
	ResourceLoader.GetResourceLoader().GetResourceString("di.sql.paymentperiodbypaymenttemplatefrequency");

	/// <summary>
	/// The four selectors below are paths evaluated relative to each matched node; ExecuteQuery and
	/// GetPPData both use all four but store the values they select into different fields.
	/// </summary>
	private static string BEGIN_DATE =
		ResourceLoader.GetResourceLoader().GetResourceString(Module.Decode("", 0));

	private static string END_DATE =
		ResourceLoader.GetResourceLoader().GetResourceString(Module.Decode("", 0));

	private static string PAY_DATE =
		ResourceLoader.GetResourceLoader().GetResourceString(Module.Decode("", 0));

	private static string PAYPERIOD_NAME =
		ResourceLoader.GetResourceLoader().GetResourceString(Module.Decode("", 0));

	public AccrualPeriodProvider()
	{
	}

	#region IPaymentPeriodProvider Members

	public PaymentPeriod GetPaymentPeriod(IPaymentPeriodRequest request)
	{
		String SQL = String.Format(
									PAYMENT_PERIOD_BY_TEMPLATE_FREQUENCY_SQL,
									request.PaymentTemplateId,
									request.FrequencyId
								  );

		PaymentPeriod [] ppList = ExecuteQuery(SQL);
		// Returns null when no period covers the date, including when the query matches no nodes.
		return FindPeriodOnDate(ppList,  request.AccrualDate);

	}

	public PaymentPeriod GetNextPaymentPeriod(IPaymentPeriodRequest request)
	{
		PeriodRecord ppd;

		// Each record becomes a FileStamp carrying the request's accrual date, and RuleDispatcher
		// computes that period's dates; the record's RulesKey only supplies the name template.
		ArrayList dataList = GetPPData(request);
		IEnumerator te = dataList.GetEnumerator();
		ArrayList ppList = new ArrayList(dataList.Count);
		while(te.MoveNext())
		{
			ppd = (PeriodRecord)te.Current;
			FileStamp pp = new FileStamp(ppd.TemplateId, ppd.FrequencyId, ppd.VersionCode, request.AccrualDate); 
			DateSummary tempPP = RuleDispatcher.Dispatch(pp);
			PaymentPeriod finalPP = new PaymentPeriod();
			finalPP.SetStartDate(tempPP.GetStartDate());
			finalPP.SetEndDate(tempPP.GetEndDate());
			finalPP.SetDueDate(tempPP.GetDueDate());
			finalPP.SetPeriodKind(tempPP.GetPeriod());
			// The name is formatted with the end date, so SetEndDate must run before this line.
			finalPP.SetPayPeriodName(FormatPeriodName(ppd.RulesKey, finalPP.GetEndDate()));
			ppList.Add(finalPP);
		}
		PaymentPeriod[] dataSet = (PaymentPeriod[])ppList.ToArray(typeof(PaymentPeriod));
		return FindPeriodOnDate(dataSet, request.AccrualDate);
	}
	#endregion

	#region Private methods
	/// <summary>
	/// Bounds are inclusive at both ends and compared as full DateTime values, so the time of day
	/// counts: a period whose end is midnight does not contain a later time on that same day. When
	/// ranges overlap, the first covering period in array order wins, and an empty array or no
	/// match gives null.
	/// </summary>
	protected PaymentPeriod FindPeriodOnDate(PaymentPeriod[] ppList, DateTime accrualDate)
	{	
		PaymentPeriod period = null;
		for(int index = 0; index < ppList.Length; index++)
		{
			period = ppList[index];
			DateTime beginDate = period.GetStartDate();
			int pp1 = beginDate.CompareTo(accrualDate);
			DateTime endDate = period.GetEndDate();
			int pp2 = endDate.CompareTo(accrualDate);

			if (pp1 <= 0 && pp2 >= 0)  // accrual Date falls in the period range
			{
				return period;
			}
		}
		return null;
	}


	private PaymentPeriod[] ExecuteQuery(String sql)
	{
		PaymentPeriod pp = null;

		// Every node that matches sql becomes one PaymentPeriod; a missing child element leaves
		// that field at its default rather than failing.
		XPathNodeIterator nodeIterList
			=  store.SelectNodes(RulesFileCache.RuleKeys.DocumentKey, sql);
		ArrayList list = new ArrayList();
		while (nodeIterList.MoveNext())
		{
			pp = new PaymentPeriod();

			XPathNodeIterator nodeIter = nodeIterList.Current.Select(BEGIN_DATE);
			if (nodeIter.MoveNext())
			{
				pp.SetStartDate(ParseDateTime(nodeIter.Current.Value));
			}

			nodeIter = nodeIterList.Current.Select(END_DATE);
			if (nodeIter.MoveNext())
			{
				pp.SetEndDate(ParseDateTime(nodeIter.Current.Value));
			}

			nodeIter = nodeIterList.Current.Select(PAY_DATE);
			if (nodeIter.MoveNext())
			{
				pp.SetDueDate(ParseDateTime(nodeIter.Current.Value));
			}

			// The name is read last so that GetEndDate already holds the parsed end date the name
			// is formatted with.
			nodeIter = nodeIterList.Current.Select(PAYPERIOD_NAME);
			if (nodeIter.MoveNext())
			{
				String payPeriodName = nodeIter.Current.Value.ToString();
				pp.SetPayPeriodName(FormatPeriodName(payPeriodName, pp.GetEndDate()));
			}

			list.Add(pp);
		}
		 return (PaymentPeriod[])list.ToArray(typeof(PaymentPeriod));
	}

	/// <summary>
	/// Gets the payperiod data using Payroll Pay Period Template Id and Frequency Id
	/// </summary>
	/// <param name="request">The payperiod request.</param>
	/// <returns>ArrayList containing resultset</returns>
	private ArrayList GetPPData(IPaymentPeriodRequest request)
	{
		PeriodRecord ppd;
		XPathNodeIterator nodeIterList = null;
		// Rules-based requests query the document store with the request's template id; every
		// other request type queries the schedule store, with a Module.Decode value in place of
		// the template id and the request's frequency id kept.
		if (request.RequestType == PaymentPeriodRequestType.RulesBased)
		{
			String SQL = String.Format(
				PAYMENT_PERIOD_SQL,
				request.PaymentTemplateId,
				request.FrequencyId);

			nodeIterList = store.SelectNodes(RulesFileCache.RuleKeys.DocumentKey, SQL);
		}
		else
		{
			String SQLActuals = String.Format(
				PAYMENT_PERIOD_SQL,
				Module.Decode("", 4),
				request.FrequencyId);

			nodeIterList = store.SelectNodes(RulesFileCache.RuleKeys.ScheduleKey, SQLActuals);
		}
		ArrayList arrayList = new ArrayList();

		// Values are kept as raw strings, and a field whose child node is absent stays null in the
		// struct.
		while (nodeIterList.MoveNext())
		{
			ppd = new PeriodRecord();

			XPathNodeIterator nodeIter = nodeIterList.Current.Select(BEGIN_DATE);
			if (nodeIter.MoveNext())
			{
				ppd.TemplateId = nodeIter.Current.Value;
			}

			nodeIter = nodeIterList.Current.Select(END_DATE);
			if (nodeIter.MoveNext())
			{
				ppd.FrequencyId = nodeIter.Current.Value;
			}

			nodeIter = nodeIterList.Current.Select(PAY_DATE);
			if (nodeIter.MoveNext())
			{
				ppd.VersionCode = nodeIter.Current.Value;
			}

			nodeIter = nodeIterList.Current.Select(PAYPERIOD_NAME);
			if (nodeIter.MoveNext())
			{
				ppd.RulesKey = nodeIter.Current.Value.ToString();
			}

			arrayList.Add(ppd);
		}
		return arrayList;
	}

	/// <summary>
	/// Replaces the first {format} token of the name with the date formatted by that format.
	/// </summary>
	private string FormatPeriodName(string name, DateTime date)
	{
		// Null, empty or whitespace-only names yield an empty string, and a name with no '{' comes
		// back unchanged.
		if (name == null || name.Trim().Length == 0)
			return "";

		int openIndex = name.IndexOf('{');
		int closeIndex = name.IndexOf('}');
		if (openIndex < 0)
			return name;

		// Worked example: "Q{MM/yyyy}" gives openIndex 1 and closeIndex 9, so length is 8, the
		// token is "{MM/yyyy}" and the format is "MM/yyyy". If '}' is missing or comes before the
		// first '{', length is negative and Substring throws ArgumentOutOfRangeException.
		int length = closeIndex - openIndex;
		string token = name.Substring(openIndex, length + 1);
		string format = token.Substring(token.IndexOf('{') + 1, length - 1);
		string formattedDate = date.ToString(format);
		// Replace swaps every occurrence of the token, and the date text follows the current
		// culture.
		return name.Replace(token, formattedDate);
	}
	#endregion

	/// <summary>
	/// Intermediate row that GetPPData fills from a node and GetNextPaymentPeriod turns into a
	/// FileStamp.
	/// </summary>
	private struct PeriodRecord
	{
		public string TemplateId;
		public string FrequencyId;
		public string VersionCode;
		public string RulesKey;
	}
}
