/*
 * Holds one compliance list item's value, UI name, UI description and obsolete flag. Code that
 * builds the item fills it through the public Set methods, and consumers read it only through
 * IComplianceItemListData, since every getter is an explicit interface member.
 */
using System.Runtime.InteropServices;
using Intuit.Payroll.Rules.Api;
using Intuit.Payroll.Rules.Util;

/// <summary>
/// No class interface is generated, so COM clients reach this object only through the interfaces it
/// implements.
/// </summary>
[ClassInterface(ClassInterfaceType.None)]
class ComplianceItemData: IComplianceItemListData {
	/// <summary>
	/// The three strings stay null until their Set methods are called.
	/// </summary>
	string itemValueUIName;
	string itemValue;
	string itemvalueDescription;
	bool isObsolete;

	string IComplianceItemListData.ItemValue {
		get { return itemValue; }
	}

	public void SetItemValue(string value) {
		itemValue = value;
	}

	string IComplianceItemListData.ItemValueUIDescription {
		get { return itemvalueDescription; }
	}

	public void SetItemValueUIDescription(string value) {
		itemvalueDescription = value;
	}

	string IComplianceItemListData.ItemValueUIName {
		get { return itemValueUIName; }
	}

	public void SetItemValueUIName(string value) {
		itemValueUIName = value;
	}

	bool IComplianceItemListData.IsObsolete {
		get { return isObsolete; }
	}

	public void SetIsObsolete(bool value) {
		isObsolete = value;
	}

	public ComplianceItemData() {
	}
} // class ComplianceItemData
