/*
 * Holds one holiday date and its display text. The interface exposes both read-only, while the
 * public setters let loader code fill the fields after construction.
 */
using System;
using Intuit.Payroll.Rules.Api;

[System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
internal class AgencyHoliday : IAgencyHoliday
{
    private DateTime holidayDate;
    private string uIString;

    public AgencyHoliday()
    {
    }

    DateTime IAgencyHoliday.HolidayDate { get { return holidayDate;} }
    public void SetHolidayDate(DateTime value)
    {
        this.holidayDate = value;
    }

    string IAgencyHoliday.UIString { get { return uIString;} }
    public void SetUiString(string value)
    {
        this.uIString = value;
    }
}
