/*
 * Abstract access point for the rules services. GetInstance creates a ServiceRegistry on first
 * call and returns that same instance afterwards. Each abstract getter returns one provider,
 * query, loader, filter or resolver interface that callers use to reach rules data.
 */
using Intuit.Payroll.Rules.Api;

internal abstract class RulesHost {
  private static RulesHost instance;

  /// <summary>
  /// The assignment requires ServiceRegistry to derive from RulesHost. The private field is set
  /// only here, so once created the instance is never replaced.
  /// </summary>
  public static RulesHost GetInstance() {
    if (RulesHost.instance == null)
      RulesHost.instance = new ServiceRegistry();
    return RulesHost.instance;
  }

  public abstract IAgencyProvider GetAgencyProvider();
  public abstract IJurisdictionProvider GetJurisdictionProvider();
  public abstract IRulesListByNameProvider GetRulesListByNameProvider();
  public abstract IRulesListFilter GetRulesListFilter();
  public abstract IPaymentPeriodProvider GetPaymentPeriodProvider();
  public abstract IRulesListLoader GetRulesListLoader();
  public abstract IPaymentReasonProvider GetPaymentReasonProvider();
  public abstract IEnrollmentGroupProvider GetEnrollmentGroupProvider();
  public abstract ICredentialDataProvider GetCredentialDataProvider();
  public abstract IRulesNameSource GetRulesNameSource();
  public abstract IRulesStoreProvider GetRulesStoreProvider();
  public abstract IListLookup GetListLookup();
  public abstract IRulesListReducer GetRulesListReducer();
  public abstract IFormFilingFrequencyProvider GetFormFilingFrequencyProvider();
  public abstract IStringResolver GetStringResolver();
  public abstract IFormInfoProvider GetFormInfoProvider();
  public abstract IFormSubmitMethodProvider GetFormSubmitMethodProvider();
  public abstract IFormTemplateGroupProvider GetFormTemplateGroupProvider();
  public abstract IRulesListRepository GetRulesListRepository();
  public abstract IComplianceItemQuery GetComplianceItemQuery();
  public abstract IRulesVersionProvider GetRulesVersionProvider();
}
