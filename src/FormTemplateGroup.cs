/*
 * Holds a form template group's ID, short and long descriptions and obsolete flag. A builder fills
 * it through the public Set methods, and readers see the values only through the explicit
 * IFormTemplateGroup members.
 */
using Intuit.Payroll.Rules.Api;
using Intuit.Payroll.Rules.Util;

class FormTemplateGroup : IFormTemplateGroup
{
    /// <summary>
    /// The three strings start empty rather than null and the obsolete flag starts false, so a
    /// group that was never set up still reads as empty text and false.
    /// </summary>
    string longDescription = "";

    string IFormTemplateGroup.LongDescription
    {
        get { return longDescription; }
    }

    public void SetLongDescription(string value)
    {
        longDescription = value;
    }

    string shortDescription = "";

    string IFormTemplateGroup.ShortDescription
    {
        get { return shortDescription; }
    }

    public void SetShortDescription(string value)
    {
        shortDescription = value;
    }

    string formTemplateGroupId = "";

    string IFormTemplateGroup.FormTemplateGroupID
    {
        get { return formTemplateGroupId; }
    }

    public void SetFormTemplateGroupId(string value)
    {
        formTemplateGroupId = value;
    }

    bool isObsolete;

    bool IFormTemplateGroup.IsObsolete
    {
        get { return isObsolete; }
    }

    public void SetIsObsolete(bool value)
    {
        isObsolete = value;
    }

    public FormTemplateGroup()
    {
    }
}
