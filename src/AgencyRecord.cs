/*
 * Holds one agency's fields as a mutable record. Loading code fills it through the public Set
 * methods, while callers read it only through IAgency, whose properties are implemented explicitly
 * and so are not visible on an AgencyRecord reference.
 */
using System.Runtime.InteropServices;

using Intuit.Payroll.Rules.Api;

/// <summary>
/// With ClassInterfaceType.None no class interface is generated for COM, so COM callers reach the
/// object only through the interfaces it implements.
/// </summary>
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

	public void SetAgencyId(string value)
	{
		this.agencyId = value;
	}

	bool IAgency.IsObsolete
	{
		get
		{
			return this.isObsolete;
		}
	}

	public void SetIsObsolete(bool value)
	{
		this.isObsolete = value;
	}

	bool IAgency.IsValid
	{
		get
		{
			return this.isValid;
		}
	}

	public void SetIsValid(bool value)
	{
		this.isValid = value;
	}

	string IAgency.Description
	{
		get
		{
			return this.description;
		}
	}

	public void SetDescription(string value)
	{
		this.description = value;
	}

	string IAgency.JurisdictionID
	{
		get
		{
			return this.jurisdictionId;
		}
	}

	public void SetJurisdictionId(string value)
	{
		this.jurisdictionId = value;
	}

	string IAgency.Name
	{
		get
		{
			return this.name;
		}
	}

	public void SetAgencyName(string value)
	{
		this.name = value;
	}

	/// <summary>
	/// String fields start out empty, so an unset field reads as an empty string rather than null.
	/// A setter can still store null.
	/// </summary>
	private string agencyId = string.Empty;

	private bool isObsolete;

	private bool isValid;

	private string description = string.Empty;

	private string jurisdictionId = string.Empty;

	private string name = string.Empty;
}
