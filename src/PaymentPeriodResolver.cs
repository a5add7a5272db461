/*
 * Resolves the payment period for a request and then hands the request and the period to the next
 * rule in the chain. ResolvePeriod asks the rules host's provider for the request's period first,
 * and falls back to the next period only when that returns null. A null fallback result and a
 * PayrollRulesException both end as NoResultsFoundException.
 */
using Intuit.Payroll.Rules.Api;

internal class PaymentPeriodResolver : PaymentPeriodRuleBase
{
	public PaymentPeriodResolver(PaymentPeriodRuleBase next)
	{
		this.nextRule = next;
	}

	/// <summary>
	/// Resolution runs before ApplyNext, so later rules in the chain see the period set here.
	/// </summary>
	public override void Apply(IPaymentPeriodRequest request, ref PaymentPeriod period)
	{
		ResolvePeriod(request, ref period);
		this.ApplyNext(request, ref period);
	}

	protected static void ResolvePeriod(IPaymentPeriodRequest request, ref PaymentPeriod period)
	{
		period = RulesHost.GetInstance().GetPaymentPeriodProvider().GetPaymentPeriod(request);
		if (period != null)
		{
			return;
		}
		try
		{
			period = GetNextPaymentPeriod(request);
			if (period == null)
			{
				throw new NoResultsFoundException(Module.Decode("", 8));
			}
		}
		catch (PayrollRulesException ex)
		{
			// A failed next-period lookup surfaces as the same exception type as a null result,
			// with the cause kept as the inner exception.
			throw new NoResultsFoundException(Module.Decode("", 8), ex);
		}
	}

	protected static PaymentPeriod GetNextPaymentPeriod(IPaymentPeriodRequest request)
	{
		return RulesHost.GetInstance().GetPaymentPeriodProvider().GetNextPaymentPeriod(request);
	}
}
