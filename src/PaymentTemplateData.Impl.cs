internal partial class PaymentTemplateData {
    public string GetPaymentTemplateId() {
        return paymentTemplateId;
    }

    public string GetHolidayGroupId() {
        return holidayGroupId;
    }

    // The setters under the names that XmlRulesProvider calls.
    public void a(bool value) { SetIsValid(value); }
    public void b(bool value) { SetMustSubmitWithForm(value); }
    public void c(bool value) { SetPaymentMaySpanReconciliationPeriods(value); }
    public void d(bool value) { SetIsObsolete(value); }
    public void e(bool value) { SetIsFrequencyOverrideAllowed(value); }
    public void a(string value) { SetDefaultPaymentFrequencyId(value); }
    public void b(string value) { SetDescription(value); }
    public void c(string value) { SetHolidayGroupId(value); }
    public void d(string value) { SetReconciliationFrequency(value); }
    public void e(string value) { SetDefaultSubmitMethodId(value); }
    public void f(string value) { paymentTemplateId = value; }
    public void g(string value) { SetAgencyId(value); }
    public void h(string value) { SetFormSubmittedWith(value); }
    public void i(string value) { SetLongDescription(value); }
}
