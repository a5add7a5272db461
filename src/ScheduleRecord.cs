using System;

internal class ScheduleRecord : AccrualSettings
{
	public int GetScheduleNumber()
	{
		return this.scheduleNumber;
	}

	public void SetScheduleNumber(int A_0)
	{
		this.scheduleNumber = A_0;
	}

	public DateTime GetAccrualDate()
	{
		return this.accrualDate;
	}

	public void SetAccrualDate(DateTime A_0)
	{
		this.accrualDate = A_0;
	}

	public void SetLabel(string A_0)
	{
		this.label = A_0;
	}

	public override string GetLabel()
	{
		return this.label;
	}

	public override int GetDayCount()
	{
		return this.scheduleNumber;
	}

	public override DateTime GetPaymentTime()
	{
		return this.accrualDate;
	}

	public string GetName()
	{
		return this.name;
	}

	public void SetName(string A_0)
	{
		this.name = A_0;
	}

	private string label = string.Empty;

	private DateTime accrualDate;

	private int scheduleNumber;

	private string name = string.Empty;
}
