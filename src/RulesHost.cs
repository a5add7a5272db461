using Intuit.Payroll.Rules.Api;

internal abstract class RulesHost {
  private static RulesHost instance;

  public static RulesHost GetInstance() {
    if (RulesHost.instance == null)
      RulesHost.instance = (RulesHost) new ServiceRegistry();
    return RulesHost.instance;
  }
}
