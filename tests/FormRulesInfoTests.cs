/*
 * Reads form templates from the shipped rules document through the broker's form rules interfaces.
 * It covers active ID lists overall and per law, lookups by template ID and by form ID, the
 * extended template members, and null on unknown IDs. The assembly attribute below turns off
 * parallel test runs for the whole test project. That keeps TestRulesConfigTests from swapping the
 * broker's shared document while other tests read it.
 */
using Intuit.Payroll.Rules.Api;
using Intuit.Payroll.Rules.Util;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class FormRulesInfoTests
{
    /// <summary>
    /// Turns a rules list into a string array by calling ToString on each item, so Assert.Equal
    /// compares both contents and order; TestRulesConfigTests uses it too.
    /// </summary>
    internal static string[] Items(IRulesList list)
    {
        string[] items = new string[list.Count];
        for (int i = 0; i < list.Count; i++)
        {
            items[i] = list.Item(i).ToString();
        }
        return items;
    }

    private static IFormRulesInfo2 Forms()
    {
        return RulesObjectBroker.GetInstance().GetIFormRulesInfo2();
    }

    [Fact]
    public void ActiveFormTemplateIDListHoldsTheShippedActiveTemplates()
    {
        IRulesList ids = RulesObjectBroker.GetInstance().GetFormRulesInfo().GetActiveFormTemplateIDList();

        // Order matters: 941-2026 comes before 940-2026, and the obsolete 941-2025, which is still
        // found by ID further down, is absent.
        Assert.Equal(new[] { "941-2026", "940-2026" }, Items(ids));
    }

    [Fact]
    public void ActiveFormTemplateIDListFromOneLawIDHoldsThatLawsActiveTemplates()
    {
        IRulesList shared = RulesObjectBroker.GetInstance().CreateRulesList(new[] { "1002" });
        IRulesList withObsolete = RulesObjectBroker.GetInstance().CreateRulesList(new[] { "1001" });

        // Law 1002 yields both active templates, while law 1001 yields only 941-2026.
        Assert.Equal(new[] { "941-2026", "940-2026" }, Items(Forms().GetActiveFormTemplateIDListFromLawIDs(shared)));
        Assert.Equal(new[] { "941-2026" }, Items(Forms().GetActiveFormTemplateIDListFromLawIDs(withObsolete)));
    }

    [Fact]
    public void FormTemplateByFormTemplateIDReadsItsFields()
    {
        IRulesFormTemplate template = Forms().GetFormTemplateByFormTemplateID("941-2026");

        Assert.Equal("941-2026", template.FormTemplateID);
        Assert.Equal("941", template.FormID);
        Assert.Equal("IRS", template.AgencyID);
        Assert.Equal("Form 941", template.Name);
        Assert.Equal("Employer's Quarterly Federal Tax Return", template.Description);
        Assert.False(template.IsObsolete);
        Assert.True(template.IsRequired);
        Assert.Equal("941", template.RulesFormTemplateGroupID);
        Assert.Equal("EFile", template.DefaultSubmitMethodID);
        // The test expects the returned object to also implement IRulesFormTemplate2, and 941-2026
        // needs no payment with it.
        Assert.False(((IRulesFormTemplate2)template).MustSubmitWithPayment);
    }

    [Fact]
    public void FormTemplateByFormIDReadsTheTemplateThatGoesWithAPayment()
    {
        // Looked up by form ID 940, this template must go in with the FUTA payment.
        IRulesFormTemplate2 template = (IRulesFormTemplate2)Forms().GetFormTemplateByFormID("940");

        Assert.Equal("940-2026", template.FormTemplateID);
        Assert.True(template.MustSubmitWithPayment);
        Assert.Equal("FUTA", template.PaymentSubmittedWith);
    }

    [Fact]
    public void FormTemplate2LookupsReturnTheExtendedTemplate()
    {
        // The TaxFormId of 940-2026 is the same 940 that finds it by form ID in the test above.
        Assert.Equal("940", Forms().GetFormTemplate2ByFormTemplateID("940-2026").TaxFormId);
        Assert.Equal("941-2026", Forms().GetFormTemplate2ByFormID("941").FormTemplateID);
    }

    [Fact]
    public void ObsoleteTemplateIsFoundByIDAndMarkedObsolete()
    {
        // An obsolete template stays reachable by ID even though the active list leaves it out.
        Assert.True(Forms().GetFormTemplateByFormTemplateID("941-2025").IsObsolete);
    }

    [Fact]
    public void UnknownOrEmptyIDsGiveNull()
    {
        // Misses, an empty ID and a null ID all return null instead of throwing.
        Assert.Null(Forms().GetFormTemplateByFormTemplateID("no-such-template"));
        Assert.Null(Forms().GetFormTemplateByFormID("no-such-form"));
        Assert.Null(Forms().GetFormTemplate2ByFormTemplateID("no-such-template"));
        Assert.Null(Forms().GetFormTemplate2ByFormID("no-such-form"));
        Assert.Null(Forms().GetFormTemplateByFormTemplateID(""));
        Assert.Null(Forms().GetFormTemplateByFormID(null));
    }

    [Fact]
    public void TemplateListsItsLawsAndItsGroupsActiveSubmitMethods()
    {
        IRulesFormTemplate template = Forms().GetFormTemplateByFormTemplateID("941-2026");

        // Laws come back as 1001 then 1002, matching the per-law results above; submit methods
        // come back as EFile then Paper.
        Assert.Equal(new[] { "1001", "1002" }, Items(template.GetLawIDList()));
        Assert.Equal(new[] { "EFile", "Paper" }, Items(template.GetActiveSubmitMethodIDList()));
    }
}
