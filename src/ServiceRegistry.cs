/// <summary>
/// Bundles the rules services that a RulesHost hands out, one concrete instance per service
/// interface. Each provider is built in a field initializer when the registry is constructed. Every
/// getter override returns that same field, so callers sharing a registry share the provider and
/// any cache it holds, such as the payment frequency cache in PaymentFrequencyLookup. The mapping
/// must be read from the getters: for example, the rules store provider is the ScheduleProvider and
/// the list loader is the SubmitMethodRepository.
/// </summary>
internal class ServiceRegistry : RulesHost
{
    /// <summary>
    /// Field initializers run before the empty constructor body, so every provider exists once the
    /// registry is constructed.
    /// </summary>
    private ScheduleProvider scheduleProvider = new ScheduleProvider();
    private AgencyLoader agencyLoader = new AgencyLoader();
    private JurisdictionRepository jurisdictionRepository = new JurisdictionRepository();
    /// <summary>
    /// Served by GetRulesListByNameProvider; its cache lives as long as this registry.
    /// </summary>
    private PaymentFrequencyLookup paymentFrequencyLookup = new PaymentFrequencyLookup();
    private XmlRulesProvider xmlRulesProvider = new XmlRulesProvider();
    private AccrualPeriodProvider accrualPeriodProvider = new AccrualPeriodProvider();
    private SubmitMethodRepository submitMethodRepository = new SubmitMethodRepository();
    private PaymentReasonCache paymentReasonCache = new PaymentReasonCache();
    private EnrollmentGroupRepository enrollmentGroupRepository = new EnrollmentGroupRepository();
    private CredentialLoader credentialLoader = new CredentialLoader();
    private RulesNameReader rulesNameSource = new RulesNameReader();
    private RulesRepository rulesRepository = new RulesRepository();
    private RulesFormLookup rulesFormLookup = new RulesFormLookup();
    private FormFilingFrequencyRepository formFilingFrequencyRepository = new FormFilingFrequencyRepository();
    private XPathValueResolver xPathValueResolver = new XPathValueResolver();
    private FormInfoProvider formInfoProvider = new FormInfoProvider();
    private FormSubmitMethodProvider formSubmitMethodProvider = new FormSubmitMethodProvider();
    private FormTemplateProvider formTemplateProvider = new FormTemplateProvider();
    private RulesCatalog rulesCatalog = new RulesCatalog();
    private ComplianceItemRepository complianceItemRepository = new ComplianceItemRepository();
    private RulesVersionReader rulesVersionReader = new RulesVersionReader();

    /// <summary>
    /// No extra setup is needed, because all wiring happens in the field initializers.
    /// </summary>
    public ServiceRegistry()
    {
    }

    public override IAgencyProvider GetAgencyProvider()
    {
        return agencyLoader;
    }

    public override IJurisdictionProvider GetJurisdictionProvider()
    {
        return jurisdictionRepository;
    }

    /// <summary>
    /// Returns the payment frequency lookup, the same instance on every call.
    /// </summary>
    public override IRulesListByNameProvider GetRulesListByNameProvider()
    {
        return paymentFrequencyLookup;
    }

    public override IRulesListFilter GetRulesListFilter()
    {
        return xmlRulesProvider;
    }

    public override IPaymentPeriodProvider GetPaymentPeriodProvider()
    {
        return accrualPeriodProvider;
    }

    public override IRulesListLoader GetRulesListLoader()
    {
        return submitMethodRepository;
    }

    public override IPaymentReasonProvider GetPaymentReasonProvider()
    {
        return paymentReasonCache;
    }

    public override IEnrollmentGroupProvider GetEnrollmentGroupProvider()
    {
        return enrollmentGroupRepository;
    }

    public override ICredentialDataProvider GetCredentialDataProvider()
    {
        return credentialLoader;
    }

    public override IRulesNameSource GetRulesNameSource()
    {
        return rulesNameSource;
    }

    /// <summary>
    /// The store provider is the schedule provider field.
    /// </summary>
    public override IRulesStoreProvider GetRulesStoreProvider()
    {
        return scheduleProvider;
    }

    public override IListLookup GetListLookup()
    {
        // IListLookup is backed by the RulesRepository instance.
        return rulesRepository;
    }

    public override IRulesListReducer GetRulesListReducer()
    {
        return rulesFormLookup;
    }

    public override IFormFilingFrequencyProvider GetFormFilingFrequencyProvider()
    {
        return formFilingFrequencyRepository;
    }

    /// <summary>
    /// String resolution is handled by the XPathValueResolver.
    /// </summary>
    public override IStringResolver GetStringResolver()
    {
        return xPathValueResolver;
    }

    public override IFormInfoProvider GetFormInfoProvider()
    {
        return formInfoProvider;
    }

    public override IFormSubmitMethodProvider GetFormSubmitMethodProvider()
    {
        return formSubmitMethodProvider;
    }

    public override IFormTemplateGroupProvider GetFormTemplateGroupProvider()
    {
        return formTemplateProvider;
    }

    public override IRulesListRepository GetRulesListRepository()
    {
        return rulesCatalog;
    }

    public override IComplianceItemQuery GetComplianceItemQuery()
    {
        return complianceItemRepository;
    }

    public override IRulesVersionProvider GetRulesVersionProvider()
    {
        // Version queries use the RulesVersionReader built with the registry.
        return rulesVersionReader;
    }
}
