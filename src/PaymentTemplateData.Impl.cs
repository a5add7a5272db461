internal partial class PaymentTemplateData {
    /// <summary>
    /// Both getters return their backing fields as stored, with no lookup or default.
    /// </summary>
    public string GetPaymentTemplateId() {
        return paymentTemplateId;
    }

    public string GetHolidayGroupId() {
        return holidayGroupId;
    }
}
