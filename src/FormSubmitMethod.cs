/*
 * Holds the settings of one form submission method. Each value is written with a public Set method
 * and read only through the explicit getters of the IFormSubmitMethod interface.
 */
using System;
using Intuit.Payroll.Rules.Api;

internal class FormSubmitMethod : IFormSubmitMethod
{
	private string enrollmentGroupId = string.Empty;

	private string description = string.Empty;

	/// <summary>
	/// Stays 0 until SetSendByOffset is called, and the getter returns it unchanged.
	/// </summary>
	private int sendByOffset = 0;

	private string submitMethodType = string.Empty;

	/// <summary>
	/// Defaults to Obsolete while isObsolete defaults to false. The two are separate fields, and
	/// setting one never changes the other.
	/// </summary>
	private ReleaseStatus releaseStatus = ReleaseStatus.Obsolete;

	private bool isObsolete = false;

	string IFormSubmitMethod.SubmitMethodType
	{
		get
		{
			return submitMethodType;
		}
	}

	public void SetSubmitMethodType(string value)
	{
		submitMethodType = value;
	}

	bool IFormSubmitMethod.IsObsolete
	{
		get
		{
			return isObsolete;
		}
	}

	public void SetIsObsolete(bool value)
	{
		isObsolete = value;
	}

	string IFormSubmitMethod.Description
	{
		get
		{
			return description;
		}
	}

	public void SetDescription(string value)
	{
		description = value;
	}

	string IFormSubmitMethod.EnrollmentGroupID
	{
		get
		{
			return enrollmentGroupId;
		}
	}

	public void SetEnrollmentGroupId(string value)
	{
		enrollmentGroupId = value;
	}

	int IFormSubmitMethod.SendByOffset
	{
		get
		{
			return sendByOffset;
		}
	}

	public void SetSendByOffset(int value)
	{
		sendByOffset = value;
	}

	ReleaseStatus IFormSubmitMethod.ReleaseStatus
	{
		get
		{
			return releaseStatus;
		}
	}

	public void SetReleaseStatus(ReleaseStatus value)
	{
		releaseStatus = value;
	}
}
