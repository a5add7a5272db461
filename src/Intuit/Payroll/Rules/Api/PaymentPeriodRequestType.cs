/*
 * Kinds of payment period request; with no explicit values they are numbered 0 to 3 in declaration
 * order, starting with Unknown at 0.
 */
using System;
using System.Runtime.InteropServices;
// ReSharper disable CheckNamespace
namespace Intuit.Payroll.Rules.Api
// ReSharper restore CheckNamespace
{
    [Guid("CC1BD746-AB00-4524-9165-509496D3A1CC")]
    public enum PaymentPeriodRequestType
    {
        Unknown,
        RulesBased,
        UserDefined,
        UserOverridden,
    }
}
