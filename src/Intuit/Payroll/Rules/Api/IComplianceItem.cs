using System;
using Intuit.Payroll.Rules.Util;
using System.Runtime.InteropServices;

namespace Intuit.Payroll.Rules.Api
{
    /// <summary>
    /// IComplianceItem provides setup information for the compliance item such as its domain
    /// name, ui name, etc.
    /// </summary>
    [Guid("56C0F853-D468-42b2-91AC-329B1EA33646")]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IComplianceItem
    {
        #region IComplianceItem public properties
        /// <summary>Read-only property indicating the domain COMPLIANCE_ITEM_DOMAIN that this setting belongs to.</summary>
        /// <value>A string that contains the value of the COMPLIANCE_ITEM_DOMAIN element.</value>
        string DomainID { get; }

        /// <summary>Read-only property indicating the ITEM_DOMAIN_NAME that contains the localized name of the compliance item domain.
        /// This is the name of the compliance item domain </summary>
        /// <value>A string that contains the value of the ITEM_DOMAIN_NAME element.</value>
        string ItemDomainName { get; }

        /// <summary>Read-only property indicating the compliance item domain ITEM_DOMAIN_INSTRUCTIONS that this setting belongs to.
        /// This instructions used at the higher grouping level for the compliance items</summary>
        /// <value>A string that contains the value of the ITEM_DOMAIN_INSTRUCTIONS element.</value>
        string ItemDomainInstructions { get; }

        /// <summary>Read-only property indicating the jurisdiction COMPLIANCE_ITEM_JURISDICTION that this setting belongs to.
        /// The jurisdiction propert for a setting identifies both the jurisdiction and its grouping (for example it can
        /// be a vacation policy, frequency, SUI, etc)</summary>
        /// <value>A string that contains the value of the COMPLIANCE_ITEM_JURISDICTION element.</value>
        string JurisdictionID { get; }

        /// <summary>Read-only property indicating the localized JURISDICTION_NAME for the compliance item</summary>
        /// <value>A string that contains the value of the JURISDICTION_NAME element.</value>
        string JurisdictionName { get; }

        /// <summary>Read-only property indicating the STATE_CODE included in the compliance item if one exists
        /// </summary>
        /// <value>A string that contains the value of the STATE_CODE element.</value>
        string StateID { get; }

        /// <summary>Read-only property indicating the ITEM_HELP_LINK included as part of the compliance item if one exists.
        /// </summary>
        /// <value>A string that contains the value of the ITEM_HELP_LINK element.</value>
        string ItemHelpLink { get; }

        /// <summary>Read-only property indicating the starting effective date of this compliance item.</summary>
        /// <value> A DateTime value containing the value of the EFFECTIVE_START_DATE compliance item element.</value>
        DateTime EffectiveStartDate { get; }

        /// <summary>Read-only property indicating the ending effective date of this compliance item.
        /// </summary>
        /// <value>A DateTime value containing the value of the EFFECTIVE_END_DATE compliance item element.</value>
        DateTime EffectiveEndDate { get; }

        /// <summary>Read-only property indicating the ITEM_UI_NAME that is the localized (language dependent) name of the compliance item.
        /// This is probably the most interesting user interface property.</summary>
        /// <value>A string that contains the value of the ITEM_UI_NAME element.</value>
        string ItemUIName { get; }

        /// <summary>Read-only property indicating the ITEM_UI_DESCRIPTION that is the localized (language dependent) description of the compliance item
        /// This can be used to give the users more detailed information about the compliance item.</summary>
        /// <value>A string that contains the value of the ITEM_UI_DESCRIPTION element.</value>
        string ItemUIDescription { get; }

        /// <summary>Read-only property indicating the ITEM_NAME of the compliance item.
        /// This is the name of the item only (for example, RATE), whereas the name that can be
        /// specified to the methods of this interface is fully qualified (for example, SUI.RATE).
        /// </summary>
        /// <value>A string that contains the value of the ITEM_NAME element.</value>
        string ItemName { get; }

        /// <summary>Read-only property indicating the format of the value of this compliance item. For example,
        /// a simple Boolean value, number, text string or a list of possible values.</summary>
        /// <value>An element from the ComplianceItemType enumeration.</value>
        ComplianceItemType ItemType { get; }

        /// <summary>Read-only property indicating the data type for this compliance item. This data type is not
        /// necessarily the same as the format type of this compliance item.</summary>
        /// <value>An element from the ComplianceItemDataType enumeration type.</value>
        ComplianceItemDataType DataType { get; }

        /// <summary>Read-only property indicating the version of the compliance item set in this
        /// compliance setting. </summary>
        /// <value>A long value containing the compliance item version of this setting.</value>
        long RulesVersion { get; }

        #endregion IComplianceSetting public properties

        #region IComplianceSetting public methods
        /// <summary>This method returns the number of list data values contained in this compliance item. The <see cref="GetListDataAtIndex"/> method can be used
        /// to iterate through the values.</summary> 
        /// <returns>An integer containing the number of list data elements contained in this compliance item.</returns>
        int GetListDataCount();

        /// <summary>This is an indexed call. If you would like to retrieve one at a time use this method with the GetListDataCount.</summary>
        /// <param name="index">An integer index 0 containing the index of the compliance item list data value that should be returned.</param>
        /// <returns>An element of the IComplianceItemListData interface. See the class reference for the properties available.</returns>
        IComplianceItemListData GetListDataAtIndex(int index);

        /// <summary> Read-only property indicating if the item this definition is for has been marked as obsolete
        /// </summary>
        /// <value>A bool value indicating the obsolete status of this item</value>
        bool IsObsolete { get; }

        /// <summary>Returns the list data value of this compliance item that matches the given value.</summary>
        /// <param name="value">The neutral language value of the list data element.</param>
        /// <returns>The matching element of the IComplianceItemListData interface.</returns>
        [ComVisible(false)]
        IComplianceItemListData GetListDataByValue(string value);

        /// <summary>Returns the list data values of this compliance item.</summary>
        /// <returns>An array of IComplianceItemListData elements.</returns>
        [ComVisible(false)]
        IComplianceItemListData[] GetListData();

        /// <summary>Returns all list data values of this compliance item, including hidden ones.</summary>
        /// <returns>An array of IComplianceItemListData elements.</returns>
        [ComVisible(false)]
        IComplianceItemListData[] GetListDataAll();

        #endregion IComplianceSetting public methods
    }
}
