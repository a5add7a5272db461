using System;
using System.Runtime.InteropServices;

namespace Intuit.Payroll.Rules.Api
{
    /// <summary>
    /// ICredentialFormFooter contains UI stock elements for the footer of the credentialling UI.
    /// </summary>
    [Guid("2B8CE6BA-7F84-42cd-A170-29C09F053123"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface ICredentialFormFooter
    {
        #region ICredentialFormFooter public properties
        /// <summary>Read-only property indicating the AUTHORIZE_TEXT stock UI string.</summary>
        /// <value>String containing AUTHORIZE_TEXT UI string.</value>
        string AuthorizeText { get; }
        #endregion ICredentialFormFooter public properties
    }
}
