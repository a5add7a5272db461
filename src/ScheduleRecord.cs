/*
 * Implements AccrualSettings as a mutable record filled by ScheduleProvider. Strings default to
 * empty, paymentTime to DateTime.MinValue and dayCount to zero until set.
 */
using System;

internal class ScheduleRecord : AccrualSettings
{
	public override int GetDayCount()
	{
		return this.dayCount;
	}

	public void SetDayCount(int value)
	{
		this.dayCount = value;
	}

	public override DateTime GetPaymentTime()
	{
		return this.paymentTime;
	}

	public void SetPaymentTime(DateTime value)
	{
		this.paymentTime = value;
	}

	public void SetLabel(string value)
	{
		this.label = value;
	}

	public override string GetLabel()
	{
		return this.label;
	}

	public string GetName()
	{
		return this.name;
	}

	public void SetName(string value)
	{
		this.name = value;
	}

	private string label = string.Empty;

	private DateTime paymentTime;

	private int dayCount;

	private string name = string.Empty;
}
