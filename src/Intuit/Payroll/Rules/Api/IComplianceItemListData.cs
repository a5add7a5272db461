using System;
using Intuit.Payroll.Rules.Util;
using System.Runtime.InteropServices;

namespace Intuit.Payroll.Rules.Api
{
    /// <summary>
    /// IComplianceItemListData object holds information that is relevant when a compliance item is returned and it is a list value.
    /// In this case one or multiple list data values may be returned with the item. Check the Item Type to know if the item
    /// is a list type. The list data element is not available at the top level.
    /// </summary>
    [Guid("89690C4D-9EC3-4c2b-94C5-63DAD56B2100")]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    [ComVisible(true)]
    public interface IComplianceItemListData
    {
        /// <summary>Read-only property indicating the localized (language dependent) name of the value of the compliance item setting.
        /// This is the value which should be shown to the users as selectable, for example, in a list box.</summary>
        /// <value>A string that contains the value of the ITEM_VALUE_UI_NAME element.</value>
        string ItemValueUIName { get; }

        /// <summary>Read-only property indicating the value of the setting in a neutral language.
        /// For example, "ALC" could be the value.</summary>
        /// <value>A string that contains the value of the ITEM_VALUE element.</value>
        string ItemValue { get; }

        /// <summary>Read-only property indicating the more detailed description the value of the list item.</summary>
        /// <value>A string that contains the value of the ITEM_VALUE_UI_DESCRIPTION element.</value>
        string ItemValueUIDescription { get; }

        /// <summary>Read-only property indicating if the item this definition is for has been marked as obsolete
        /// </summary>
        /// <value>A bool value indicating the obsolete status of this item</value>
        bool IsObsolete { get; }
    };
}
