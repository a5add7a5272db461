/*
 * Holds the title, login and enroll texts and the input field list of a credential login form.
 * Values are set through the public Set methods and read only through the explicit
 * ICredentialFormLogin members.
 */
using System;

using Intuit.Payroll.Rules.Util;
using Intuit.Payroll.Rules.Api;

class CredentialLoginForm : ICredentialFormLogin {
	string ICredentialFormLogin.TitleLabel {
		get { return titleLabel; }
	}

	public void SetTitleLabel(string value) {
		titleLabel = value;
	}

	string ICredentialFormLogin.LoginText {
		get { return loginText; }
	}

	public void SetLoginText(string value) {
		loginText = value;
	}

	string ICredentialFormLogin.EnrollText {
		get { return enrollText; }
	}

	public void SetEnrollText(string value) {
		enrollText = value;
	}

	IRulesList ICredentialFormLogin.InputFields {
		get { return inputFields; }
	}

	public void SetInputFields(IRulesList value) {
		inputFields = value;
	}

	/// <summary>
	/// Null until SetInputFields is called, unlike the three texts, which start empty.
	/// </summary>
	IRulesList inputFields;
	string enrollText = String.Empty;
	string loginText = String.Empty;
	string titleLabel = String.Empty;

	public CredentialLoginForm () {
	}
}
