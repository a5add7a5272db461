using System;

/// <summary>
/// The accrual settings that the payment period and settlement rules read.
/// </summary>
internal abstract class AccrualSettings
{
	public abstract int GetDayCount();

	public abstract DateTime GetPaymentTime();

	public abstract string GetLabel();
}
