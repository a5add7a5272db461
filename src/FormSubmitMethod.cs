using System;
using Intuit.Payroll.Rules.Api;

internal class FormSubmitMethod : IFormSubmitMethod
{
	private string enrollmentGroupId = string.Empty;

	private string description = string.Empty;

	private int sendByOffset = 0;

	private string submitMethodType = string.Empty;

	private ReleaseStatus releaseStatus = ReleaseStatus.Obsolete;

	private bool isObsolete = false;

	string IFormSubmitMethod.SubmitMethodType
	{
		get
		{
			return submitMethodType;
		}
	}

	public void SetSubmitMethodType(string A_0)
	{
		submitMethodType = A_0;
	}

	bool IFormSubmitMethod.IsObsolete
	{
		get
		{
			return isObsolete;
		}
	}

	public void SetIsObsolete(bool A_0)
	{
		isObsolete = A_0;
	}

	string IFormSubmitMethod.Description
	{
		get
		{
			return description;
		}
	}

	public void SetDescription(string A_0)
	{
		description = A_0;
	}

	string IFormSubmitMethod.EnrollmentGroupID
	{
		get
		{
			return enrollmentGroupId;
		}
	}

	public void SetEnrollmentGroupId(string A_0)
	{
		enrollmentGroupId = A_0;
	}

	int IFormSubmitMethod.SendByOffset
	{
		get
		{
			return sendByOffset;
		}
	}

	public void SetSendByOffset(int A_0)
	{
		sendByOffset = A_0;
	}

	ReleaseStatus IFormSubmitMethod.ReleaseStatus
	{
		get
		{
			return releaseStatus;
		}
	}

	public void SetReleaseStatus(ReleaseStatus A_0)
	{
		releaseStatus = A_0;
	}
}
