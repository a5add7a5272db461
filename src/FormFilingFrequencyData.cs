/*
 * Holds one form filing frequency record. The owning code fills it through the public Set methods,
 * and consumers read it only through the read-only explicit IFormFilingFrequency properties.
 */
using Intuit.Payroll.Rules.Api;
using Intuit.Payroll.Rules.Util;

internal class FormFilingFrequencyData : IFormFilingFrequency {
    private bool isObsolete;
    string IFormFilingFrequency.FormFrequencyID {
        get {
            return formFrequencyId;
        }
    }

    /// <summary>
    /// Strings start empty rather than null, so an unset id or description reads as an empty
    /// string, and IsObsolete defaults to false.
    /// </summary>
    string formFrequencyId = string.Empty;

    public void SetFormFrequencyId(string value) {
        formFrequencyId = value;
    }

    bool IFormFilingFrequency.IsObsolete {
        get {
            return isObsolete;
        }
    }

    public void SetIsObsolete(bool value) {
        isObsolete = value;
    }

    string IFormFilingFrequency.ShortDescription {
        get {
            return shortDescription;
        }
    }

    string shortDescription = string.Empty;

    public void SetShortDescription(string value) {
        shortDescription = value;
    }

    string IFormFilingFrequency.LongDescription {
        get {
            return longDescription;
        }
    }

    string longDescription = string.Empty;

    public void SetLongDescription(string value) {
        longDescription = value;
    }
}
