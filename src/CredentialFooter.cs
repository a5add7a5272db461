/*
 * Stores a footer's authorization text: SetAuthorizeText replaces it and the explicit interface
 * property returns it, which is empty until first set.
 */
using Intuit.Payroll.Rules.Api;

internal class CredentialFooter : ICredentialFormFooter
{
    #region Internal members

    private string m_AuthorizeText = string.Empty;

    #endregion

    #region ICredentialFormFooter Members

    string ICredentialFormFooter.AuthorizeText
    {
        get { return this.m_AuthorizeText; }
    }

    public void SetAuthorizeText(string value)
    {
        this.m_AuthorizeText = value;
    }
    #endregion
}
