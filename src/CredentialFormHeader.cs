using Intuit.Payroll.Rules.Api;

internal class CredentialFormHeader : ICredentialFormHeader
{
	private string reasonLabel = string.Empty;

	private string settlementDateLabel = string.Empty;

	private string amountLabel = string.Empty;

	private string periodLabel = string.Empty;

	private string agencyLabel = string.Empty;

	private string titleLabel = string.Empty;

	string ICredentialFormHeader.TitleLabel
	{
		get
		{
			return titleLabel;
		}
	}

	public void SetTitleLabel(string A_0)
	{
		titleLabel = A_0;
	}

	string ICredentialFormHeader.AgencyLabel
	{
		get
		{
			return agencyLabel;
		}
	}

	public void SetAgencyLabel(string A_0)
	{
		agencyLabel = A_0;
	}

	string ICredentialFormHeader.PeriodLabel
	{
		get
		{
			return periodLabel;
		}
	}

	public void SetPeriodLabel(string A_0)
	{
		periodLabel = A_0;
	}

	string ICredentialFormHeader.AmountLabel
	{
		get
		{
			return amountLabel;
		}
	}

	public void SetAmountLabel(string A_0)
	{
		amountLabel = A_0;
	}

	string ICredentialFormHeader.SettlementDateLabel
	{
		get
		{
			return settlementDateLabel;
		}
	}

	public void SetSettlementDateLabel(string A_0)
	{
		settlementDateLabel = A_0;
	}

	string ICredentialFormHeader.ReasonLabel
	{
		get
		{
			return reasonLabel;
		}
	}

	public void SetReasonLabel(string A_0)
	{
		reasonLabel = A_0;
	}
}
