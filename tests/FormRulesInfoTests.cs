using Intuit.Payroll.Rules.Api;
using Intuit.Payroll.Rules.Util;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class FormRulesInfoTests
{
    private static string[] Items(IRulesList list)
    {
        string[] items = new string[list.Count];
        for (int i = 0; i < list.Count; i++)
        {
            items[i] = (string)list.Item(i);
        }
        return items;
    }

    [Fact]
    public void ActiveFormTemplateIDListHoldsTheShippedActiveTemplates()
    {
        IRulesList ids = RulesObjectBroker.GetInstance().GetFormRulesInfo().GetActiveFormTemplateIDList();

        Assert.Equal(new[] { "941-2026", "940-2026" }, Items(ids));
    }
}
