using Intuit.Payroll.Rules.Util;

internal partial class EnrollmentGroup
{
	/// <summary>
	/// The agency is looked up by the enrollment group's code.
	/// </summary>
	private string AgencyID
	{
		get
		{
			return this.m_EnrollmentGroupID;
		}
	}

	public IRulesList GetPaymentMethodRuleList()
	{
		return RulesHost.GetInstance().GetRulesListRepository().GetEnrollmentGroup(this.m_EnrollmentGroupID);
	}
}
