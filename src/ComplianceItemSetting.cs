/*
 * Plain data holder for one compliance setting: a name, jurisdiction, domain, value and rules
 * version valid between two dates. Its properties are implemented explicitly, so callers reach
 * them only through IComplianceItemSetting.
 */
using System;
using System.Xml.XPath;
using Intuit.Payroll.Rules.Api;

/// <summary>
/// With ClassInterfaceType.None, COM clients see only the implemented interfaces, not a generated
/// class interface.
/// </summary>
[System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
internal class ComplianceItemSetting : IComplianceItemSetting
{
    DateTime effectiveStartDate;
    DateTime effectiveEndDate;
    string name;
    string jurisdiction;
    string domain;
    string value;
    long rulesVersion;

    DateTime IComplianceItemSetting.EffectiveStartDate { get { return effectiveStartDate; } set { effectiveStartDate = value; } }
    DateTime IComplianceItemSetting.EffectiveEndDate { get { return effectiveEndDate; } set { effectiveEndDate = value; } }
    string IComplianceItemSetting.Name { get { return name; } set { name = value; } }
    string IComplianceItemSetting.Jurisdiction { get { return jurisdiction; } set { jurisdiction = value; } }
    string IComplianceItemSetting.Domain { get { return domain; } set { domain = value; } }
    string IComplianceItemSetting.Value { get { return value; } set { this.value = value; } }
    long IComplianceItemSetting.RulesVersion { get { return rulesVersion; } set { rulesVersion = value; } }

    public ComplianceItemSetting()
    {
    }
}
