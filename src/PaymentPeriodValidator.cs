/*
 * Checks a payment-period request and, if it passes, hands it to the next rule in the chain. Each
 * failed check throws an ArgumentException whose message combines strings returned by
 * Module.Decode with the rejected value.
 */
using System;
using Intuit.Payroll.Rules.Api;

internal class PaymentPeriodValidator : PaymentPeriodRuleBase {
    /// <summary>
    /// The given rule becomes the next link, and Apply passes the request to it after validation.
    /// </summary>
    public PaymentPeriodValidator(PaymentPeriodRuleBase next) {
        nextRule = next;
    }

    public override void Apply(IPaymentPeriodRequest request, ref PaymentPeriod period) {
        // Validation comes first, so an invalid request throws before any later rule sees or
        // changes period.
        ValidateRequest(request);
        this.ApplyNext(request, ref period);
    }

    protected static void ValidateRequest(IPaymentPeriodRequest request) {
        int key = 4;
        string format = Module.Decode("", key);
        // An unset accrual date (DateTime.MinValue) is rejected for every frequency.
        if (request.AccrualDate.Equals(DateTime.MinValue)) {
            throw new ArgumentException(string.Format(format, Module.Decode("", key), request.AccrualDate.ToShortDateString()));
        }
        if (request.UserFrequency == UserFrequencyType.NoSchedule) {
            throw new ArgumentException(string.Format(format, Module.Decode("", key), request.UserFrequency));
        }
        // A custom annual schedule needs a real schedule date.
        if (request.UserFrequency == UserFrequencyType.CustomAnnual && request.UserScheduleDate.Equals(DateTime.MinValue)) {
            throw new ArgumentException(string.Format(format, Module.Decode("", key), request.UserScheduleDate.ToShortDateString()));
        }
        // Custom monthly and quarterly schedules need a number of at least 1.
        if ((request.UserFrequency == UserFrequencyType.CustomMonthly || request.UserFrequency == UserFrequencyType.CustomQuarterly)
            && request.UserScheduleNum <= 0L) {
            throw new ArgumentException(string.Format(format, Module.Decode("", key), request.UserScheduleNum));
        }
        // The upper bound of 31 applies to every frequency, not only the custom ones.
        if (request.UserScheduleNum > 31L) {
            throw new ArgumentException(string.Format(format, Module.Decode("", key), request.UserScheduleNum));
        }
        // Weekly numbers must be 0 to 6; for example, 7 passes the check against 31 above but
        // fails here.
        if (request.UserFrequency == UserFrequencyType.CustomWeekly
            && (request.UserScheduleNum > 6L || request.UserScheduleNum < 0L)) {
            throw new ArgumentException(string.Format(format, Module.Decode("", key), request.UserScheduleNum));
        }
    }
}
