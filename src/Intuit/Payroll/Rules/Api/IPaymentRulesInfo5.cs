/*
 * Extends IPaymentRulesInfo4 with a single accessor that returns an IComplianceRulesInfo object.
 */
using System;
using System.Runtime.InteropServices;
using Intuit.Payroll.Rules.Util;

namespace Intuit.Payroll.Rules.Api
{
	[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	[Guid("549B8DBF-3732-49be-BC79-68B93826BF6D")]
	public interface IPaymentRulesInfo5 : IPaymentRulesInfo4
    {
		IComplianceRulesInfo GetComplianceRulesInfo();
	}
}
