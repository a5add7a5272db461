/*
 * Checks compliance domains, compliance validation and the missing-settings lookup, plus two
 * payment rule guards, against the shipped rules data. Most tests reach these objects through the
 * singleton RulesObjectBroker, so they read whatever document the broker has loaded at the time.
 */
using System;
using Intuit.Payroll.Rules.Api;
using Intuit.Payroll.Rules.Util;
using Xunit;

public class ComplianceRulesTests
{
    /// <summary>
    /// Goes through the broker chain each time it is called; the tests below call it once per step
    /// instead of keeping one validator.
    /// </summary>
    private static IComplianceRulesValidator Validator()
    {
        return RulesObjectBroker.GetInstance().GetComplianceRulesInfo().GetComplianceRulesValidator();
    }

    [Fact]
    public void ComplianceDomainsAreTheThreeInOrder()
    {
        // Built from a new RulesInfo rather than through the broker, and expected to report the
        // same three domains at fixed indexes 0 to 2.
        IComplianceRulesInfo compliance = new RulesInfo().GetComplianceRulesInfo();

        Assert.Equal(3, compliance.GetComplianceDomainCount());
        Assert.Equal("Federal", compliance.GetComplianceDomainAtIndex(0));
        Assert.Equal("W2", compliance.GetComplianceDomainAtIndex(1));
        Assert.Equal("1099", compliance.GetComplianceDomainAtIndex(2));
    }

    [Fact]
    public void ValidateAnswersInvalidForNoSettingAndForAnIncompleteOne()
    {
        // A null setting is answered with an Invalid result rather than an exception.
        IComplianceValidationResult none = Validator().Validate(null);
        Assert.Equal(ComplianceValidationStatus.Invalid, none.Status);
        Assert.Equal("2382", none.ValidationDescription);

        IComplianceItemSetting setting = Validator().GetComplianceItemSetting();
        setting.Name = "FilingStatus";
        setting.Value = "Single";
        setting.Domain = "Federal";
        // Setting only Name, Value and Domain still gives Invalid, and the result echoes the
        // setting's Name and Value back.
        IComplianceValidationResult incomplete = Validator().Validate(setting);
        Assert.Equal(ComplianceValidationStatus.Invalid, incomplete.Status);
        Assert.Equal("2453", incomplete.ValidationDescription);
        Assert.Equal("FilingStatus", incomplete.Name);
        Assert.Equal("Single", incomplete.Value);
    }

    [Fact]
    public void MissingSettingsAreEmptyForNullOrIncompleteMetaData()
    {
        // Both a null argument and metadata with only DomainID and StateWork set yield an empty
        // list, not null or an exception.
        Assert.Equal(0, Validator().GetAnyMissingComplianceSettings(null).Count);

        IComplianceEmpMetaData metaData = Validator().GetComplianceEmpMetaData();
        metaData.DomainID = "SD";
        metaData.StateWork = "CA";
        Assert.Equal(0, Validator().GetAnyMissingComplianceSettings(metaData).Count);
    }
}

public class RulesInfoTests
{
    [Fact]
    public void GetPaymentPeriodRefusesANullRequest()
    {
        RulesObjectBroker broker = RulesObjectBroker.GetInstance();

        // Both interface views of the broker's payment rules must reject a null request with
        // ArgumentNullException.
        Assert.Throws<ArgumentNullException>(() => broker.GetRulesInfo().GetPaymentPeriod(null));
        Assert.Throws<ArgumentNullException>(() => broker.GetIPaymentRulesInfo2().GetPaymentPeriod(null));
    }

    [Fact]
    public void ListsFromNoLawIDsAreEmpty()
    {
        IRulesInfo info = RulesObjectBroker.GetInstance().GetRulesInfo();
        IRulesList empty = RulesListFactory.CreateRulesList();

        // A null law list and an empty one from RulesListFactory both give empty lists, for
        // payment templates and for enrollment groups alike.
        Assert.Equal(0, info.GetActivePaymentTemplateIDListFromLawIDs(null).Count);
        Assert.Equal(0, info.GetActivePaymentTemplateIDListFromLawIDs(empty).Count);
        Assert.Equal(0, info.GetActiveEnrollmentGroupIDListFromLawIDs(null, "EFile").Count);
        Assert.Equal(0, info.GetActiveEnrollmentGroupIDListFromLawIDs(empty, "EFile").Count);
    }
}
