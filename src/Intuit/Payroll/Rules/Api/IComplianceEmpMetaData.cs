using System;
using Intuit.Payroll.Rules.Util;
using System.Runtime.InteropServices;

namespace Intuit.Payroll.Rules.Api
{
    /// <summary>
    /// IComplianceEmpMetaData holds the employee meta data that is used when compliance settings are checked.
    /// </summary>
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    [ComVisible(true)]
    [Guid("F14E8273-D8D6-4cec-A08A-11FD0490F4D2")]
    public interface IComplianceEmpMetaData
    {
        /// <summary>Read or Write the property indicating the state the employee lives in.</summary>
        string StateLive { get; set; }

        /// <summary>Read or Write the property indicating the state the employee works in.</summary>
        string StateWork { get; set; }

        /// <summary>Read or Write the property indicating the compliance item domain.</summary>
        string DomainID { get; set; }

        /// <summary>Read or Write the property indicating the jurisdiction.</summary>
        string JurisdictionID { get; set; }

        /// <summary>Read or Write the property indicating the names of the compliance settings.</summary>
        IRulesList Names { get; set; }
    }
}
