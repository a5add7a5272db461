/*
 * Holds the label texts of a credential form header. Each label is written through a public Set
 * method and can be read back only through an ICredentialFormHeader reference, because the getters
 * are explicit interface implementations. Every label starts as an empty string, so a getter
 * returns null only if null was passed to its setter. Setters store values exactly as given, with
 * no trimming or checks.
 */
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

	public void SetTitleLabel(string value)
	{
		titleLabel = value;
	}

	string ICredentialFormHeader.AgencyLabel
	{
		get
		{
			return agencyLabel;
		}
	}

	public void SetAgencyLabel(string value)
	{
		agencyLabel = value;
	}

	string ICredentialFormHeader.PeriodLabel
	{
		get
		{
			return periodLabel;
		}
	}

	public void SetPeriodLabel(string value)
	{
		periodLabel = value;
	}

	string ICredentialFormHeader.AmountLabel
	{
		get
		{
			return amountLabel;
		}
	}

	public void SetAmountLabel(string value)
	{
		amountLabel = value;
	}

	string ICredentialFormHeader.SettlementDateLabel
	{
		get
		{
			return settlementDateLabel;
		}
	}

	public void SetSettlementDateLabel(string value)
	{
		settlementDateLabel = value;
	}

	string ICredentialFormHeader.ReasonLabel
	{
		get
		{
			return reasonLabel;
		}
	}

	public void SetReasonLabel(string value)
	{
		reasonLabel = value;
	}
}
