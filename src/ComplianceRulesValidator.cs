/*
 * Validates compliance settings and reports unset ones, reading item definitions through the
 * shared RulesHost query service. Validate looks up the item, checks whether it is obsolete, then
 * looks up the value and checks that too. It stops at the first failure with an Invalid or
 * Obsolete result. GetAnyMissingComplianceSettings gathers the items for an employee's state and
 * domain and returns the names the employee has not set. The two Get methods return new setting
 * and metadata objects for callers to fill.
 */
using System;
using System.Collections;
using System.Linq;
using System.Runtime.InteropServices;
using Intuit.Payroll.Rules.Api;
using Intuit.Payroll.Rules.Util;

[ClassInterface(ClassInterfaceType.None)]
internal class ComplianceRulesValidator : IComplianceRulesValidator {
  private RulesHost host;

  public ComplianceRulesValidator() {
    this.host = RulesHost.GetInstance();
  }

  public IComplianceValidationResult Validate(
      IComplianceItemSetting setting) {
    // Fields start as empty strings with Invalid status so that every early return carries a
    // complete result, and only the last path sets Valid.
    ComplianceValidationResult result = new ComplianceValidationResult();
    result.SetName(string.Empty);
    result.SetValue(string.Empty);
    result.SetValueDescription(string.Empty);
    result.SetStatus(ComplianceValidationStatus.Invalid);
    if (setting == null) {
      result.SetValidationDescription("2382");
      return result;
    }
    result.SetName(setting.Name);
    result.SetValue(setting.Value);
    // The item is keyed by jurisdiction, domain and name together, and a null means no known item
    // matches all three.
    IComplianceItem complianceItem = this.host.GetComplianceItemQuery().GetComplianceItem(setting.Jurisdiction, setting.Domain, setting.Name);
    if (complianceItem == null) {
      result.SetValidationDescription("2453");
      return result;
    }
    if (complianceItem.IsObsolete) {
      result.SetStatus(ComplianceValidationStatus.Obsolete);
      result.SetValidationDescription("2553");
      return result;
    }
    IComplianceItemListData listDataByValue = complianceItem.GetListDataByValue(setting.Value);
    if (listDataByValue == null) {
      result.SetValidationDescription("2453");
      return result;
    }
    // This is set before the obsolete check, so an obsolete value still reports its UI name.
    result.SetValueDescription(listDataByValue.ItemValueUIName);
    if (listDataByValue.IsObsolete) {
      result.SetStatus(ComplianceValidationStatus.Obsolete);
      result.SetValidationDescription("2553");
      return result;
    }
    result.SetStatus(ComplianceValidationStatus.Valid);
    result.SetValidationDescription("2434");
    return result;
  }

  public IComplianceItemSetting GetComplianceItemSetting() {
    return new ComplianceItemSetting();
  }

  public IComplianceEmpMetaData GetComplianceEmpMetaData() {
    return new ComplianceEmpMetaData();
  }

  /// <summary>
  /// Returns an empty list when the metadata is null, when the domain, work state or live state is
  /// null or empty, or when the domain is not "SD". Otherwise it adds each collected item whose
  /// ItemName equals no entry in Names, and a null Names reports every item. With work-state items
  /// A, B and C and Names holding B, the result is A and C.
  /// </summary>
  public IRulesList GetAnyMissingComplianceSettings(IComplianceEmpMetaData metaData) {
    IRulesList rulesList = RulesListFactory.CreateRulesList();
    if (metaData == null)
      return rulesList;
    if (metaData.DomainID == null)
      return rulesList;
    if (metaData.DomainID.Equals(string.Empty))
      return rulesList;
    if (metaData.StateWork == null)
      return rulesList;
    if (metaData.StateWork.Equals(string.Empty))
      return rulesList;
    if (metaData.StateLive == null)
      return rulesList;
    if (metaData.StateLive.Equals(string.Empty))
      return rulesList;
    ArrayList arrayList = new ArrayList();
    // For the "SD" domain, items come from the work state.
    if (metaData.DomainID.Equals("SD")) {
      IComplianceItem[] workItems = this.host.GetComplianceItemQuery().GetComplianceItems(metaData.StateWork, "SD", false);
      if (workItems != null) {
        foreach (IComplianceItem complianceItem in workItems)
          arrayList.Add(complianceItem);
      }
    } else if (metaData.DomainID.Equals("SD")) {
      IComplianceItem[] liveItems = this.host.GetComplianceItemQuery().GetComplianceItems(metaData.StateLive, "SD", false);
      if (liveItems != null) {
        foreach (IComplianceItem complianceItem in liveItems)
          arrayList.Add(complianceItem);
      }
    } else if (metaData.DomainID.Equals("SD")) {
      IComplianceItem[] liveItems = this.host.GetComplianceItemQuery().GetComplianceItems(metaData.StateLive, "SD", false);
      IComplianceItem[] workItems = null;
      if (metaData.StateWork != metaData.StateLive)
        workItems = this.host.GetComplianceItemQuery().GetComplianceItems(metaData.StateWork, "SD", false);
      if (liveItems != null) {
        foreach (IComplianceItem complianceItem in liveItems)
          arrayList.Add(complianceItem);
      }
      if (workItems != null) {
        foreach (IComplianceItem complianceItem in workItems)
          arrayList.Add(complianceItem);
      }
    }
    if (arrayList.Count <= 0)
      return rulesList;
    IEnumerator enumerator = arrayList.GetEnumerator();
    {
      while (enumerator.MoveNext()) {
        IComplianceItem current = (IComplianceItem) enumerator.Current;
        bool found = false;
        if (metaData.Names != null) {
          for (int index = 0; index < metaData.Names.Count; ++index) {
            if (current.ItemName.Equals(metaData.Names.Item(index))) {
              found = true;
              break;
            }
          }
        }
        if (!found)
          rulesList.Add(current.ItemName);
      }
    }
    return rulesList;
  }
}
