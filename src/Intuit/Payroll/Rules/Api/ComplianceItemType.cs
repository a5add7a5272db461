/*
 * The formats a compliance item's value can take, numbered from None at zero, the default.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace Intuit.Payroll.Rules.Api
{
    [Guid("F515BB53-C3CF-4e46-9265-83C9EF38BE19"), ComVisible(true)]
    public enum ComplianceItemType
    {
        None,
        List,
        Boolean,
        Number,
        Text
    }
}
