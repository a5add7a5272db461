/*
 * Read-only COM view of a payment reason code: its description, obsolete and validity flags, and
 * four flags stating whether tax items, penalties, interest and other expenses are allowed.
 */
using System;
using System.Runtime.InteropServices;

namespace Intuit.Payroll.Rules.Api
{
	[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	[Guid("717E0856-5CE7-4953-9C6A-08A0EC3F70FB")]
	public interface IPaymentReason
    {
        string PaymentReasonCode { get; }

        bool IsObsolete { get; }
        
        bool IsValid { get; }

        string Description { get; }

        bool IsTaxItemAllowed { get; }

        bool IsPenaltyAllowed { get; }

        bool IsInterestAllowed { get; }

        bool IsOtherExpenseAllowed { get; }
        
    }
}
