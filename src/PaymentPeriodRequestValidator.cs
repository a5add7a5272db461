/*
 * Checks a payment period request before it goes on down the chain of PaymentPeriodRuleBase rules.
 * Apply validates first and reaches ApplyNext only if no ArgumentException was thrown.
 */
using System;
using Intuit.Payroll.Rules.Api;

internal class PaymentPeriodRequestValidator : PaymentPeriodRuleBase
{
	public PaymentPeriodRequestValidator(PaymentPeriodRuleBase nextRule)
	{
		this.nextRule = nextRule;
	}

	public override void Apply(IPaymentPeriodRequest request, ref PaymentPeriod period)
	{
		PaymentPeriodRequestValidator.ValidateRequest(request);
		this.ApplyNext(request, ref period);
	}

	/// <summary>
	/// Checks run in order and stop at the first failure. The request type must be RulesBased and
	/// the accrual date must not be DateTime.MinValue. The template, submit method and frequency
	/// ids must be non-null and non-empty. A null request fails at the first property read with
	/// NullReferenceException.
	/// </summary>
	protected static void ValidateRequest(IPaymentPeriodRequest request)
	{
		int key = 3;
		string format = Module.Decode("bYQ [Yn>\u00170y:r'(oxwcEbON&'m2/=V:/HNrOx \n}\\b.*m.qLL*\"r&\u001e*w;y>t/\u0002 s;w+D&?x.", key);
		if (request.RequestType != PaymentPeriodRequestType.RulesBased)
		{
			// Every message uses the same format and first argument; only the offending value in
			// the second argument differs.
			throw new ArgumentException(string.Format(format, Module.Decode("XINp9uX}cx", key), request.RequestType));
		}
		DateTime accrualDate = request.AccrualDate;
		if (accrualDate.Equals(DateTime.MinValue))
		{
			throw new ArgumentException(string.Format(format, Module.Decode("XINp9uX}cx", key), request.AccrualDate.ToShortDateString()));
		}
		if (request.PaymentTemplateId == null || request.PaymentTemplateId.Length == 0)
		{
			throw new ArgumentException(string.Format(format, Module.Decode("XINp9uX}cx", key), request.PaymentTemplateId));
		}
		if (request.SubmitMethodId == null || request.SubmitMethodId.Length == 0)
		{
			throw new ArgumentException(string.Format(format, Module.Decode("XINp9uX}cx", key), request.SubmitMethodId));
		}
		if (request.FrequencyId == null || request.FrequencyId.Length == 0)
		{
			throw new ArgumentException(string.Format(format, Module.Decode("XINp9uX}cx", key), request.FrequencyId));
		}
	}
}
