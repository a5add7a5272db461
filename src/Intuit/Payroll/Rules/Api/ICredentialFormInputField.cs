using System;
using Intuit.Payroll.Rules.Util;
using System.Runtime.InteropServices;

namespace Intuit.Payroll.Rules.Api
{
    /// <summary>
    /// ICredentialFormInputField contains a login field description.
    /// </summary>
    [Guid("75383D4C-0F1A-46ff-9048-43DA53FFD18B"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface ICredentialFormInputField
    {
        #region ICredentialFormInputField public properties
        /// <summary>Read-only property indicating the fieldid.</summary>
        /// <value>String containing the field id.</value>
        string FieldID { get; }

        /// <summary>Read-only property indicating the UI string label for this field.</summary>
        /// <value>String containing UI string label.</value>
        string Label { get; }

        /// <summary>Read-only property indicating the maximum legal length of this field.</summary>
        /// <value>Int containing the field length.</value>
        int Length { get; }

        /// <summary>Read-only property indicating if the field value should be obscured as it is being entered.</summary>
        /// <value>bool containing the obscure flag.</value>
        bool IsObscure { get; }

        /// <summary>Read-only property indicating if the field is a required entry.</summary>
        /// <value>bool containing the required entry flag.</value>
        bool IsRequired { get; }

        /// <summary>Read-only property indicating if the field value has an edit mask that the field value should match.</summary>
        /// <value>bool containing the edit mask flag.</value>
        bool IsValid { get; }

        /// <summary>Read-only property indicating the minimum valid field value length that the field can have.</summary>
        /// <value>int containing the minimum field length.</value>
        int MinimumLength { get; }

        /// <summary>Read-only property indicating if the field value should contain text, or can contain only numeric data.</summary>
        /// <value>bool containing the numeric only input flag.</value>
        bool IsNumericOnly { get; }

        /// <summary>Read-only property indicating the field type, i.e. TEXT_FIELD or DROPDOWN.</summary>
        /// <value>String containing the field type.</value>
        string FieldType { get; }

        /// <summary> Read-only property indicating the possible list values, or null if the field type is not a dropdown.</summary>
        /// <value>An IRulesList object containing the item name and value list.</value>
        IRulesList PossibleFieldValues { get; }
        #endregion ICredentialFormInputField public properties
    }

    /// <summary>
    /// ICredentialFormInputField contains a login field description.
    /// </summary>
    [Guid("275179A6-7ADE-44B6-9FF7-E098FD58C226"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface ICredentialFormInputField2 : ICredentialFormInputField
    {
        #region ICredentialFormInputField2 public properties
        /// <summary>Read-only property indicating the regular expression that should be validated against in order to pass regular expression validation</summary>
        /// <value>String containing the regex.</value>
        string RegexText { get; }

        /// <summary>Read-only property indicating the regular expression error that should be displayed as the error message if the regular expression validation fails</summary>
        /// <value>String containing the regex error.</value>
        string RegexErrorUIString { get; }
        #endregion ICredentialFormInputField2 public properties 
    }

    /// <summary>
    /// ICredentialFormInputField contains a login field description.
    /// </summary>
    [Guid("81883E34-F9D3-4F44-B07A-AED4919BCF44"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface ICredentialFormInputField3 : ICredentialFormInputField2
    {
        #region ICredentialFormInputField3 public properties
        /// <summary>Read-only property indicating whether 0 should be considered a valid input value for a numeric entry. </summary>
        /// <value> bool true if 0 is a valid entry else false.</value>
        bool AllowZero { get; }
        #endregion ICredentialFormInputField3 public properties
    }
}
