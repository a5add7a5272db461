/*
 * The data types a compliance item's value can carry; None is zero and so is the default.
 */
using System;
using System.Runtime.InteropServices;

namespace Intuit.Payroll.Rules.Api
{
    [Guid("77BECC17-A24F-4818-A167-1BF2A29DA7F8")]
    [ComVisible(true)]
    public enum ComplianceItemDataType
    {
        None,
        String,
        Integer,
        Float,
        Percent,
        Currency,
        Date
    }
}
