/*
 * Holds plain values passed between due-date steps. DateSummary carries a period's start, end and
 * due dates plus PayrollFlags. LineItemOptions carries a sequence, code, count, kind, enabled flag
 * and label. Neither class checks what its setters receive.
 */
using System;
using System.Text;
using Intuit.Payroll.Rules.Api;
using Intuit.Payroll.Rules.Util;

class DateSummary
{
    #region Protected members

    /// <summary>
    /// Each date stays DateTime.MinValue until set; DueDateCalculator reads the end date as the
    /// reference for every due-date rule.
    /// </summary>
    private DateTime m_StartDate;
    private DateTime m_EndDate;
    private DateTime m_DueDate;
    /// <summary>
    /// DueDateCalculator.ComputeDueDate resets this, then sets it again when the rule is an offset
    /// form.
    /// </summary>
    private PayrollFlags m_Period;
    #endregion

    #region Public members

    public DateTime GetStartDate()
    {
        return this.m_StartDate;
    }

    public void SetStartDate(DateTime value)
    {
        this.m_StartDate = value;
    }

    public DateTime GetEndDate()
    {
        return this.m_EndDate;
    }

    public void SetEndDate(DateTime value)
    {
        this.m_EndDate = value;
    }

    public DateTime GetDueDate()
    {
        return this.m_DueDate;
    }

    public void SetDueDate(DateTime value)
    {
        this.m_DueDate = value;
    }

    public PayrollFlags GetPeriod()
    {
        return this.m_Period;
    }

    public void SetPeriod(PayrollFlags value)
    {
        this.m_Period = value;
    }
    #endregion

    #region Public methods

    /// <summary>
    /// Builds three lines, each a label constant followed by a culture-dependent short date: the
    /// start date, then the end date, then the due date, with no trailing newline.
    /// </summary>
    public override string ToString()
    {
        StringBuilder sb;

        sb = new StringBuilder();

        sb.Append(Constants.DUE_DATE_LABEL);
        sb.Append(this.m_StartDate.ToShortDateString());
        sb.Append(System.Environment.NewLine);

        sb.Append(Constants.ORIGINAL_LABEL);
        sb.Append(this.m_EndDate.ToShortDateString());
        sb.Append(System.Environment.NewLine);

        sb.Append(Constants.ADJUSTED_LABEL);
        sb.Append(this.m_DueDate.ToShortDateString());

        return sb.ToString();
    }
    #endregion
}

/// <summary>
/// A new instance has zero sequence and count, '\0' code and kind, is disabled, and has the
/// six-character label set in the constructor.
/// </summary>
class LineItemOptions
{
    #region Protected members

    private int m_Sequence;
    private char m_Code;
    private int m_Count;
    private char m_Kind;
    private bool m_Enabled;
    private string m_Label;
    #endregion

    public LineItemOptions()
    {
        const int defaultLen = 6;

        // The label starts as six copies of the Constants.YEAR character rather than empty; it is
        // null only if SetLabel stores null.
        this.m_Label = String.Empty.PadLeft(defaultLen, Constants.YEAR);

    }

    #region Public members

    public int GetSequence()
    {
        return this.m_Sequence;
    }

    public void SetSequence(int value)
    {
        this.m_Sequence = value;
    }

    public char GetCode()
    {
        return this.m_Code;
    }

    public void SetCode(char value)
    {
        this.m_Code = value;
    }

    public int GetCount()
    {
        return this.m_Count;
    }

    public void SetCount(int value)
    {
        this.m_Count = value;
    }

    public char GetKind()
    {
        return this.m_Kind;
    }

    public void SetKind(char value)
    {
        this.m_Kind = value;
    }

    public bool GetEnabled()
    {
        return this.m_Enabled;
    }

    public void SetEnabled(bool value)
    {
        this.m_Enabled = value;
    }

    public string GetLabel()
    {
        return this.m_Label;
    }

    public void SetLabel(string value)
    {
        this.m_Label = value;
    }
    #endregion
}
