/*
 * Read-only payment period holding two parallel sets of values, preferred and rules-derived, for
 * due date, period begin, period end and display text, plus a RequestType. It does not derive from
 * IPaymentPeriod and has no setters, so callers cannot change a result they receive.
 */
using System;
using System.Runtime.InteropServices;

namespace Intuit.Payroll.Rules.Api
{
	[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	[Guid("66684E4A-92D7-4a82-8647-9F22D4229F29")]
	public interface IPaymentPeriod2
	{

        DateTime PreferredDueDate										{ get; }
        DateTime PreferredPeriodBegin									{ get; }
        DateTime PreferredPeriodEnd										{ get; }
        DateTime RulesDueDate											{ get; }
        DateTime RulesPeriodBegin										{ get; }
        DateTime RulesPeriodEnd										    { get; }
        PaymentPeriodRequestType RequestType                            { get; }

	    string PreferredUIString										{ get; }
	    string RulesUIString											{ get; }
	    void FixupUIString();
    }
}
