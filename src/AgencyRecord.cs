using System.Runtime.InteropServices;

using Intuit.Payroll.Rules.Api;

[ClassInterface(ClassInterfaceType.None)]
internal class AgencyRecord : IAgency
{
	string IAgency.AgencyID
	{
		get
		{
			return this.agencyId;
		}
	}

	public void SetAgencyId(string A_0)
	{
		this.agencyId = A_0;
	}

	bool IAgency.IsObsolete
	{
		get
		{
			return this.isObsolete;
		}
	}

	public void SetIsObsolete(bool A_0)
	{
		this.isObsolete = A_0;
	}

	bool IAgency.IsValid
	{
		get
		{
			return this.isValid;
		}
	}

	public void SetIsValid(bool A_0)
	{
		this.isValid = A_0;
	}

	string IAgency.Description
	{
		get
		{
			return this.description;
		}
	}

	public void SetDescription(string A_0)
	{
		this.description = A_0;
	}

	string IAgency.JurisdictionID
	{
		get
		{
			return this.jurisdictionId;
		}
	}

	public void SetJurisdictionId(string A_0)
	{
		this.jurisdictionId = A_0;
	}

	string IAgency.Name
	{
		get
		{
			return this.name;
		}
	}

	public void SetAgencyName(string A_0)
	{
		this.name = A_0;
	}

	private string agencyId = string.Empty;

	private bool isObsolete;

	private bool isValid;

	private string description = string.Empty;

	private string jurisdictionId = string.Empty;

	private string name = string.Empty;
}
