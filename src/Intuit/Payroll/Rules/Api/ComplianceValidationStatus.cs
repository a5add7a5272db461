/*
 * The outcomes a validation result can report; NotSet is zero, so an unassigned status reads as
 * NotSet.
 */
using System;
using System.Runtime.InteropServices;

namespace Intuit.Payroll.Rules.Api
{
    [Guid("4C8BFF44-25D9-4d70-97D0-68E16729B686"), ComVisible(true)]
    public enum ComplianceValidationStatus
    {
        NotSet,
        Valid,
        ValidOutOfSync,
        Invalid,
        InvalidOutOfSync, 
        Obsolete
    }

}
