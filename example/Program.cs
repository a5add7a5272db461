/*
 * Walks the rules library from a caller's side: it takes the shared broker and prints every active
 * form template ID, then the first template's fields. It then lists the compliance domains and
 * validates a freshly created compliance setting with no fields filled in.
 */
using System;
using Intuit.Payroll.Rules.Api;
using Intuit.Payroll.Rules.Util;

// A caller of the rules library: form templates and compliance rules through RulesObjectBroker.
class Program
{
    static void Main()
    {
        RulesObjectBroker broker = RulesObjectBroker.GetInstance();

        IFormRulesInfo forms = broker.GetFormRulesInfo();
        IRulesList ids = forms.GetActiveFormTemplateIDList();
        Console.WriteLine("Active form templates:");
        for (int i = 0; i < ids.Count; i++)
        {
            Console.WriteLine("  " + ids.Item(i));
        }

        // Item returns an object, so the ID is cast to string before the lookup; index 0 needs a
        // non-empty list.
        IRulesFormTemplate template = forms.GetFormTemplateByFormTemplateID((string)ids.Item(0));
        Console.WriteLine("Template {0}: form {1}, {2} ({3})", template.FormTemplateID, template.FormID,
            template.Name, template.Description);

        IComplianceRulesInfo compliance = broker.GetComplianceRulesInfo();
        Console.WriteLine("Compliance domains:");
        for (int i = 0; i < compliance.GetComplianceDomainCount(); i++)
        {
            Console.WriteLine("  " + compliance.GetComplianceDomainAtIndex(i));
        }

        IComplianceRulesValidator validator = compliance.GetComplianceRulesValidator();
        // The setting comes from the validator itself and is passed on without setting any of its
        // fields.
        IComplianceValidationResult result = validator.Validate(validator.GetComplianceItemSetting());
        Console.WriteLine("Empty setting: {0} ({1})", result.Status, result.ValidationDescription);
    }
}
