/*
 * Swaps the rules document that the shared broker reads, through TestRulesConfig.SetRulesFile. It
 * checks that form lookups follow the new file, that a file whose signature no longer matches is
 * refused, and that unknown sources or disabled resets throw. xUnit makes a new instance for each
 * test and calls Dispose after it, restoring the shipped document for later tests.
 */
using System;
using System.IO;
using Intuit.Payroll.Rules.Api;
using Intuit.Payroll.Rules.Test;
using Xunit;

public class TestRulesConfigTests : IDisposable
{
    /// <summary>
    /// Both documents are read from the data folder next to the test assembly.
    /// </summary>
    private static readonly string Shipped = Path.Combine(AppContext.BaseDirectory, "data", "Document.xml");
    private static readonly string Other = Path.Combine(AppContext.BaseDirectory, "data", "OtherDocument.xml");
    private readonly TestRulesConfig config = new TestRulesConfig();

    public void Dispose()
    {
        // Resets are switched back on first, because one test turns them off and SetRulesFile then
        // throws.
        config.AllowDatasourceReset = true;
        config.SetRulesFile(RulesFileCache.RuleKeys.DocumentKey, Shipped);
    }

    private static IFormRulesInfo Forms()
    {
        return RulesObjectBroker.GetInstance().GetFormRulesInfo();
    }

    [Fact]
    public void SetRulesFileReloadsTheDocumentAndClearsTheCaches()
    {
        Assert.NotNull(Forms().GetFormTemplateByFormTemplateID("941-2026"));

        // After the swap, lists and lookups answer only from the other document; nothing cached
        // from the shipped one remains visible.
        config.SetRulesFile(RulesFileCache.RuleKeys.DocumentKey, Other);

        Assert.Equal(new[] { "W2-2026" }, FormRulesInfoTests.Items(Forms().GetActiveFormTemplateIDList()));
        Assert.Null(Forms().GetFormTemplateByFormTemplateID("941-2026"));
        Assert.Equal("Form W-2", Forms().GetFormTemplateByFormTemplateID("W2-2026").Name);
    }

    [Fact]
    public void ATamperedFileIsRefusedAndTheDocumentInUseStays()
    {
        string tampered = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".xml");
        // Changing one text value invalidates the enveloped signature that XmlVerifier checks, so
        // the load fails with the RulesFileTampered code in its message.
        File.WriteAllText(tampered, File.ReadAllText(Other).Replace("Form W-2", "Form W-3"));
        try
        {
            ApplicationException refused = Assert.Throws<ApplicationException>(
                () => config.SetRulesFile(RulesFileCache.RuleKeys.DocumentKey, tampered));

            Assert.Contains("RulesFileTampered", refused.Message);
            // The refused file never replaces the document already loaded.
            Assert.Equal(new[] { "941-2026", "940-2026" }, FormRulesInfoTests.Items(Forms().GetActiveFormTemplateIDList()));
        }
        finally
        {
            File.Delete(tampered);
        }
    }

    [Fact]
    public void AnUnknownSourceOrAResetThatIsNotAllowedIsRefused()
    {
        Assert.True(config.AllowDatasourceReset);
        // An unknown source key is refused even while resets are allowed.
        Assert.Throws<ApplicationException>(() => config.SetRulesFile("NoSuchSource", Other));

        config.AllowDatasourceReset = false;

        Assert.False(config.AllowDatasourceReset);
        Assert.Throws<ApplicationException>(() => config.SetRulesFile(RulesFileCache.RuleKeys.DocumentKey, Other));
        Assert.Equal(new[] { "941-2026", "940-2026" }, FormRulesInfoTests.Items(Forms().GetActiveFormTemplateIDList()));
    }
}
