/*
 * A read-only view of one validation outcome, as returned by IComplianceRulesValidator.Validate:
 * the setting's name and value, a description of that value, its status, and text explaining that
 * status.
 */
using System;
using Intuit.Payroll.Rules.Util;
using System.Runtime.InteropServices;

namespace Intuit.Payroll.Rules.Api
{
    /// <summary>
    /// IComplianceValidationResult
    /// </summary>
    [Guid("C9184B8A-0B3D-49ae-A13C-C83E62E186D8"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    [ComVisible(true)]
    public interface IComplianceValidationResult
    {
        string Name { get; }
        string Value { get; }
        string ValueDescription { get; }
        ComplianceValidationStatus Status { get; }
        string ValidationDescription { get; }
    }
}
