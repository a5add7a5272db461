/*
 * Holds one schedule entry: a date, an active flag, display text and line-item options. Only the
 * active flag can change after construction. m_inclusive and m_version are the fields behind
 * GetIsActive and GetLineItemOptions.
 */
using System;
using Intuit.Payroll.Rules.Impl;

internal class ScheduleEntry
{
    private System.DateTime m_dt;
    private bool m_inclusive;
    private string m_displayStr;
    private LineItemOptions m_version;

    public System.DateTime GetDate()
    {
        return this.m_dt;
    }

    public bool GetIsActive()
    {
        return this.m_inclusive;
    }
    public void SetIsActive(bool isActive)
    {
        this.m_inclusive = isActive;
    }
    public string GetDisplayText()
    {
        return this.m_displayStr;
    }
    public LineItemOptions GetLineItemOptions()
    {
        return this.m_version;
    }

    public ScheduleEntry(System.DateTime date, bool isActive, string displayText, LineItemOptions options)
    {
        m_dt = date;
        this.SetIsActive(isActive);
        m_displayStr = displayText;
        m_version = options;
    }
}
