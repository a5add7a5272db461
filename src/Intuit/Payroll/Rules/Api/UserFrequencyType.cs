/*
 * User schedule frequencies numbered by position from NoSchedule = 0, so FedAnnual is 9 and
 * AfterEveryPayrollRun is 10; inserting a member shifts every later value.
 */
using System;
using System.Runtime.InteropServices;
// ReSharper disable CheckNamespace
namespace Intuit.Payroll.Rules.Api
// ReSharper restore CheckNamespace
{
	[Guid("2C7F2377-7FF1-422c-B77C-FE67F3ECC2BE")]
	public enum UserFrequencyType
	{
		NoSchedule,
		FedQuarterly,
		FedMonthly,
		FedSemiweekly,
		FedNextDay,
		CustomAnnual,
		CustomQuarterly,
		CustomMonthly,
		CustomWeekly,
		FedAnnual,
		AfterEveryPayrollRun,
	}
}
