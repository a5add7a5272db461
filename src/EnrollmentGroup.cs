/*
 * Holds one enrollment group's settings. They are written through public setters and read through
 * explicitly implemented IEnrollmentGroup properties, so code holding only the interface sees them
 * as read-only. Credential data for the group is fetched lazily from the host's credential
 * provider using the group ID and kept on the instance. String settings start as empty strings and
 * flags start as false until they are set.
 */
using System;
using System.Security.Permissions;
using System.Xml.XPath;
using Intuit.Payroll.Rules.Util;
using Intuit.Payroll.Rules.Api;
using System.Runtime.InteropServices;

[ClassInterface(ClassInterfaceType.None)]
internal partial class EnrollmentGroup : IEnrollmentGroup
{
	/// <summary>
	/// Cached provider results; null means either not yet fetched or the provider returned null,
	/// and in both cases the next call asks the provider again.
	/// </summary>
	protected ICredentialData credentialData = null;
	protected ICredentialData enrollmentCredentialData = null;
	private String m_WebSiteEnrollmentURL = String.Empty;
	private String m_WebSiteInstructions = String.Empty;
	private String m_UIDescription = String.Empty;
	private String m_UIString = String.Empty;
	private String m_EnrollmentGroupID = String.Empty;
	private bool m_IsValid = false;
	private bool m_EnrollViaWebsite = false;
	private bool m_EnrollmentRequired = false;
	private bool m_IsObsolete = false;

	public EnrollmentGroup()
	{
	}

	String IEnrollmentGroup.EnrollmentGroupID
	{
		get
		{
			return this.m_EnrollmentGroupID;
		}
	}

	public void SetEnrollmentGroupID(String value)
	{
		this.m_EnrollmentGroupID = value;
	}

	bool IEnrollmentGroup.IsObsolete
	{
		get
		{
			return this.m_IsObsolete;
		}
	}

	public void SetIsObsolete(bool value)
	{
		this.m_IsObsolete = value;
	}

	String IEnrollmentGroup.UIString
	{
		get
		{
			return this.m_UIString;
		}
	}

	public void SetUIString(String value)
	{
		this.m_UIString = value;
	}

	String IEnrollmentGroup.UIDescription
	{
		get
		{
			return this.m_UIDescription;
		}
	}

	public void SetUIDescription(String value)
	{
		this.m_UIDescription = value;
	}

	bool IEnrollmentGroup.EnrollmentRequired
	{
		get
		{
			return m_EnrollmentRequired;
		}
	}

	public void SetEnrollmentRequired(bool value)
	{
		this.m_EnrollmentRequired = value;
	}

	bool IEnrollmentGroup.EnrollViaWebsite
	{
		get
		{
			return this.m_EnrollViaWebsite;
		}
	}

	public void SetEnrollViaWebsite(bool value)
	{
		this.m_EnrollViaWebsite = value;
	}

	String IEnrollmentGroup.WebSiteInstructions
	{
		get
		{
			return this.m_WebSiteInstructions;
		}
	}

	public void SetWebSiteInstructions(String value)
	{
		this.m_WebSiteInstructions = value;
	}

	String IEnrollmentGroup.WebSiteEnrollmentURL
	{
		get
		{
			return this.m_WebSiteEnrollmentURL;
		}
	}

	public void SetWebSiteEnrollmentURL(String value)
	{
		this.m_WebSiteEnrollmentURL = value;
	}

	bool IEnrollmentGroup.IsValid
	{
		get
		{
			return this.m_IsValid;
		}
	}

	public void SetIsValid(bool value)
	{
		this.m_IsValid = value;
	}


	/// <summary>
	/// Uses the ID-based provider lookup. Set the group ID before the first call, because a result
	/// fetched with an earlier ID is kept.
	/// </summary>
	public ICredentialData GetCredentialData()
	{
		if (credentialData == null)
		{
			credentialData = RulesHost.GetInstance().GetCredentialDataProvider().GetCredentialData(this.m_EnrollmentGroupID);
		}
		return credentialData;
	}

    /// <summary>
    /// Uses the name-based lookup, cached separately from GetCredentialData even though both pass
    /// the same group ID.
    /// </summary>
    public ICredentialData GetEnrollmentCredentialData()
    {
        if (enrollmentCredentialData == null)
        {
            enrollmentCredentialData = RulesHost.GetInstance().GetCredentialDataProvider().GetCredentialDataByName(this.m_EnrollmentGroupID);
        }
        return enrollmentCredentialData;
    }

	/// <summary>
	/// Not cached: every call asks the host's agency provider again.
	/// </summary>
	public IAgency GetRelatedAgency()
	{
		return RulesHost.GetInstance().GetAgencyProvider().GetAgencyByCode(this.AgencyID);
	}
}
