using System;
using System.Runtime.InteropServices;

namespace Intuit.Payroll.Rules.Api
{
    /// <summary>
    /// ICredentialFormHeader contains UI stock elements for the header of the credentialling UI.
    /// </summary>
    [Guid("1B266BB4-EFD3-472e-A26C-BB4D89296215"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface ICredentialFormHeader
    {
        #region ICredentialFormHeader public properties
        /// <summary>Read-only property indicating the TITLE_LABEL stock UI string.</summary>
        /// <value>String containing TITLE_LABEL UI string.</value>
        string TitleLabel { get; }

        /// <summary>Read-only property indicating the AGENCY_LABEL stock UI string.</summary>
        /// <value>String containing AGENCY_LABEL UI string.</value>
        string AgencyLabel { get; }

        /// <summary>Read-only property indicating the PERIOD_LABEL stock UI string.</summary>
        /// <value>String containing PERIOD_LABEL UI string.</value>
        string PeriodLabel { get; }

        /// <summary>Read-only property indicating the AMOUNT_LABEL stock UI string.</summary>
        /// <value>String containing AMOUNT_LABEL UI string.</value>
        string AmountLabel { get; }

        /// <summary>Read-only property indicating the SETTLEMENT_DATE stock UI string.</summary>
        /// <value>String containing SETTLEMENT_DATE UI string.</value>
        string SettlementDateLabel { get; }

        /// <summary>Read-only property indicating the REASON_LABEL stock UI string.</summary>
        /// <value>String containing REASON_LABEL UI string.</value>
        string ReasonLabel { get; }
        #endregion ICredentialFormHeader public properties
    }
}
