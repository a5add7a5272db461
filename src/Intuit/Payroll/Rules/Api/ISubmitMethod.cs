/*
 * COM view of one submit method for a payment template. It covers type and description, enrollment
 * group, due time and send-by offset, payment reason codes and the reasons they resolve to,
 * negative line item rules and settlement dates. Today is the only writable member and sits beside
 * ValidateSettlementDate and GetDefaultSettlementDate.
 */
using System;
using System.Runtime.InteropServices;
using Intuit.Payroll.Rules.Util;

namespace Intuit.Payroll.Rules.Api
{
	[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	[Guid("BF550964-B2C8-4e99-B458-44CA348B8FDA")]
	public interface ISubmitMethod
	{

		string SubmitMethodType		{ get; }

		bool IsObsolete				{ get; }
		
		bool IsValid				{ get; }
		
		string Description			{ get; }

		string EnrollmentGroupID	{ get; }

		string PaymentTemplateID	{ get; }

        DateTime TimeDue            { get; }

		int SendByOffset			{ get; }
    
        string DefaultPaymentReasonCode	{ get; }

        bool IsNegativeLineItemAllowed	{ get; }
        
        IRulesList GetActivePaymentReasonCodeList();
        
        IPaymentReason GetPaymentReason(string code);

        IRulesList GetTaxIDToAllowNegativesList();

        string SettlementDescription	{ get; }
        
        DateTime Today					{ get; set;	}
        
        bool ValidateSettlementDate(DateTime date);

        DateTime GetDefaultSettlementDate();

        ReleaseStatus ReleaseStatus     { get; }
	}
}
