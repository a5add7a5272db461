/*
 * Holds one compliance check outcome: a name, a value and its description, a status and a
 * validation description. Code that holds the class writes each field through a public Set method.
 * Code that holds IComplianceValidationResult can only read them, through the explicitly
 * implemented properties.
 */
using Intuit.Payroll.Rules.Api;

/// <summary>
/// ClassInterfaceType.None stops COM from generating a class interface, so COM clients reach these
/// members only through IComplianceValidationResult.
/// </summary>
[global::System.Runtime.InteropServices.ClassInterface(global::System.Runtime.InteropServices.ClassInterfaceType.None)]
internal class ComplianceValidationResult : IComplianceValidationResult
{
	string IComplianceValidationResult.Name
	{
		get
		{
			return this.name;
		}
	}

	public void SetName(string value)
	{
		this.name = value;
	}

	string IComplianceValidationResult.Value
	{
		get
		{
			return this.value;
		}
	}

	public void SetValue(string value)
	{
		this.value = value;
	}

	string IComplianceValidationResult.ValueDescription
	{
		get
		{
			return this.valueDescription;
		}
	}

	public void SetValueDescription(string value)
	{
		this.valueDescription = value;
	}

	ComplianceValidationStatus IComplianceValidationResult.Status
	{
		get
		{
			return this.status;
		}
	}

	public void SetStatus(ComplianceValidationStatus value)
	{
		this.status = value;
	}

	string IComplianceValidationResult.ValidationDescription
	{
		get
		{
			return this.validationDescription;
		}
	}

	public void SetValidationDescription(string value)
	{
		this.validationDescription = value;
	}

	private string name;

	private string value;

	private string valueDescription;

	private ComplianceValidationStatus status;

	private string validationDescription;
}
