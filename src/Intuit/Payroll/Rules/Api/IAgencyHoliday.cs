/*
 * A read-only holiday entry that pairs its calendar date with a display string for the user
 * interface.
 */
using System;
using System.Runtime.InteropServices;

namespace Intuit.Payroll.Rules.Api
{
    [Guid("4B79B491-89F1-4032-AAEC-2DA698FA3367")]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IAgencyHoliday
    {
        DateTime HolidayDate { get; }
        string UIString { get; }
    }
}
