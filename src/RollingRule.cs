/*
 * Holds a primary and a secondary date rolling policy, and both start as DateRollingPolicy.None
 * until a caller sets them.
 */
using Intuit.Payroll.Rules.Api;

internal class RollingRule
{
	public DateRollingPolicy PrimaryPolicy
	{
		get
		{
			return this.primaryPolicy;
		}
		set
		{
			this.primaryPolicy = value;
		}
	}

	public DateRollingPolicy SecondaryPolicy
	{
		get
		{
			return this.secondaryPolicy;
		}
		set
		{
			this.secondaryPolicy = value;
		}
	}

	private DateRollingPolicy primaryPolicy = DateRollingPolicy.None;

	private DateRollingPolicy secondaryPolicy = DateRollingPolicy.None;
}
