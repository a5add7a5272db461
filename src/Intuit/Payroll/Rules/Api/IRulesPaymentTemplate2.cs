/*
 * Extends IRulesPaymentTemplate with members for submitting together with a form and a submit
 * method lookup that returns ISubmitMethod3.
 */
using System;
using System.Runtime.InteropServices;
using Intuit.Payroll.Rules.Util;

namespace Intuit.Payroll.Rules.Api
{
	[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	[Guid("940CD9FC-5927-408c-B54A-0DD443F5E99E")]
	public interface IRulesPaymentTemplate2 : IRulesPaymentTemplate
	{
        bool MustSubmitWithForm { get; }
		string FormSubmittedWith { get; }

		ISubmitMethod3 GetSubmitMethod3(string submitMethodId);

	}
}
