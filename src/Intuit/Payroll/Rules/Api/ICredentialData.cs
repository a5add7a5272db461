using System;
using System.Runtime.InteropServices;

namespace Intuit.Payroll.Rules.Api
{
    /// <summary>
    /// ICredentialData contains fields for the login information.
    /// </summary>
    [Guid("0E6F08F5-6C71-49f5-9E00-BB78E61CD158"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface ICredentialData
    {
        #region ICredentialData public properties

        /// <summary>Read-only property indicating the credential window title UI string, for example "Federal Unemployment Tax Credential Form"</summary>
        /// <value>A string that contains the value of the WINDOW_TITLE_UI_STRING element.</value>
        string WindowTitle { get; }

        /// <summary>Read-only property indicating if the dataset contains legal data</summary>
        /// <value>A bool that true if the dataset contains legal data, false if only dummy data exists</value>
        bool IsValid { get; }

        /// <summary>Read-only property of the header stock elements.</summary>
        /// <value>A Header object that contains the header field objects.</value>
        ICredentialFormHeader Header { get; }

        /// <summary>Read-only property of the login fields.</summary>
        /// <value>An ICredentialFormLogin object that contains the login field objects.</value>
        ICredentialFormLogin Login { get; }

        /// <summary>Read-only property of the footer stock elements.</summary>
        /// <value>An ICredentialFormFooter object that contains the footer field objects.</value>
        ICredentialFormFooter Footer { get; }

        #endregion ICredentialData public properties
    }
}
