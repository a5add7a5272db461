using System;
using System.Runtime.InteropServices;
// ReSharper disable CheckNamespace
namespace Intuit.Payroll.Rules.Api
// ReSharper restore CheckNamespace
{
	/// <summary>
	/// Values are fixed by number so COM clients can rely on them; do not renumber.
	/// </summary>
	[Guid("FFFA2B89-19C0-4568-B6A8-A5749DFA096C")]
	public enum ReleaseStatus
	{
        Alpha = 0,
	    Beta = 1,
	    Production = 2,
	    Obsolete = 3,
	}
}
