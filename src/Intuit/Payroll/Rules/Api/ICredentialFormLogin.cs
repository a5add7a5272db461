/*
 * Read-only COM contract for a credential login form, giving three display strings plus its input
 * fields as an IRulesList.
 */
using System;
using System.Runtime.InteropServices;
using Intuit.Payroll.Rules.Util;

namespace Intuit.Payroll.Rules.Api
{
	[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	[Guid("0C2F7757-7689-4324-8B66-AEEE3BC8E8CB")]

	public interface ICredentialFormLogin
    {
		string TitleLabel	{ get; }

		string LoginText	{ get; }

		string EnrollText	{ get;	}

		IRulesList InputFields { get; }

    }
}
