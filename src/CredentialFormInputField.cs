/*
 * Describes one input field of a credential form as a plain value holder: its ID, label, length
 * limits, required, obscure and numeric flags, a list of allowed values, a validation regex with
 * its error text, and a zero flag. A builder sets each value through the public Set methods.
 * Readers get the values only through the explicit ICredentialFormInputField,
 * ICredentialFormInputField2 and ICredentialFormInputField3 members, so the getters do not appear
 * on the class itself. Nothing is checked or derived, and each getter returns exactly what was
 * last set.
 */
using Intuit.Payroll.Rules.Api;
using Intuit.Payroll.Rules.Util;

class CredentialFormInputField : ICredentialFormInputField3
{
    private bool isValid;
    private bool isRequired;
    private bool isObscure;
    private int length;
    private string label;
    private string fieldId;
    private bool isNumericOnly;
    private int minimumLength;
    private string fieldType;
    /// <summary>
    /// Stays null until SetPossibleFieldValues is called, because the constructor does not create
    /// an empty list.
    /// </summary>
    private IRulesList possibleFieldValues;
    private string regexText;
    /// <summary>
    /// Exposed through the RegexErrorUIString member of ICredentialFormInputField2.
    /// </summary>
    private string regexErrorMessage;
    private bool allowZero;

    string ICredentialFormInputField.FieldID
    {
        get { return fieldId; }
    }

    public void SetFieldId(string value)
    {
        fieldId = value;
    }

    string ICredentialFormInputField.Label
    {
        get { return label; }
    }

    public void SetLabel(string value)
    {
        label = value;
    }

    int ICredentialFormInputField.Length
    {
        get { return length; }
    }

    public void SetLength(int value)
    {
        length = value;
    }

    bool ICredentialFormInputField.IsObscure
    {
        get { return isObscure; }
    }

    public void SetIsObscure(bool value)
    {
        isObscure = value;
    }

    bool ICredentialFormInputField.IsRequired
    {
        get { return isRequired; }
    }

    public void SetIsRequired(bool value)
    {
        isRequired = value;
    }

    bool ICredentialFormInputField.IsValid
    {
        get { return isValid; }
    }

    public void SetIsValid(bool value)
    {
        isValid = value;
    }

    int ICredentialFormInputField.MinimumLength
    {
        get { return minimumLength; }
    }

    public void SetMinimumLength(int value)
    {
        minimumLength = value;
    }

    bool ICredentialFormInputField.IsNumericOnly
    {
        get { return isNumericOnly; }
    }

    public void SetIsNumericOnly(bool value)
    {
        isNumericOnly = value;
    }

    string ICredentialFormInputField.FieldType
    {
        get { return fieldType; }
    }

    public void SetFieldType(string value)
    {
        fieldType = value;
    }

    IRulesList ICredentialFormInputField.PossibleFieldValues
    {
        get { return possibleFieldValues; }
    }

    public void SetPossibleFieldValues(IRulesList value)
    {
        possibleFieldValues = value;
    }

    string ICredentialFormInputField2.RegexText
    {
        get { return regexText; }
    }

    public void SetRegexText(string value)
    {
        regexText = value;
    }

    string ICredentialFormInputField2.RegexErrorUIString
    {
        get { return regexErrorMessage; }
    }

    public void SetRegexErrorMessage(string value)
    {
        regexErrorMessage = value;
    }

    bool ICredentialFormInputField3.AllowZero
    {
        get { return allowZero; }
    }

    public void SetAllowZero(bool value)
    {
        allowZero = value;
    }

    /// <summary>
    /// Text members start as empty strings rather than null, so readers of a field that never got a
    /// Set call still receive a usable value. The numeric and boolean members keep their defaults
    /// of zero and false.
    /// </summary>
    public CredentialFormInputField()
    {
        label = string.Empty;
        fieldId = string.Empty;
        // The default field type is looked up once, at construction, from the shared resource
        // loader's rules file names.
        fieldType = ResourceLoader.GetResourceLoader().GetRulesFileName(Module.Decode("", 9));
        regexText = string.Empty;
        regexErrorMessage = string.Empty;
    }
}
