using System;
using Intuit.Payroll.Rules.Util;
using System.Runtime.InteropServices;

namespace Intuit.Payroll.Rules.Api
{
    /// <summary>IComplianceItemSetting may be used to read and write individual compliance item settings in the compliance object dataset.</summary>
    /// <remarks>This object may be used to read and write individual compliance item settings in the compliance object dataset.
    /// Methods are provided to get and set the properties of an individual compliance item.the object is returned. The user of this object is expected
    /// to ensure that any member passed into the service has been initialized to a non-null value. If a null member is encountered
    /// during processsing, a <see cref="FaultException{T}"/> of type <see cref="ArgumentFault"/> will be thrown.</remarks>
    [Guid("76448603-D261-4ca2-8692-E8CA10899AAD"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    [ComVisible(true)]
    public interface IComplianceItemSetting
    {
        /// <summary>Read or Write the property indicating the readable starting date of this compliance item.
        /// </summary>
        /// <value>A DateTime value containing the value of the EFFECTIVE_START_DATE compliance item element.</value>
        DateTime EffectiveStartDate { get; set;  }

        /// <summary>Read or Write the property indicating the readable ending date of this compliance setting.
        /// </summary>
        /// <value>A DateTime value containing the value of the EFFECTIVE_END_DATE compliance item element.</value>
        DateTime EffectiveEndDate { get; set; }

        /// <summary>Read or Write the property indicating the fully qualified name of this compliance item. For example, SY.EMPLOYEE.RATE.</summary>
        /// <value>A string that contains the value of the ITEM fully qualified name element.</value>
        string Name { get; set; }

        /// <summary>Read or Write the property indicating the jurisdiction code of this compliance item. For example, FL for Florida.</summary>
        /// <value>A string that contains the value of the JURISDICTION element.</value>
        string Jurisdiction { get; set; }

        /// <summary>Read or Write the property indicating the compliance item domain of this compliance item. For example, SY for Sales and Use Tax.</summary>
        /// <value>A string that contains the domain element.</value>
        string Domain { get; set; }

        /// <summary>Read or Write the property indicating the value of the compliance item.</summary>
        /// <value>A string that contains the value element of the compliance item.</value>
        string Value { get; set; }

        /// <summary>Read or Write the property indicating the version of the compliance rules used to enter this compliance item.
        /// Note that is may be used to indicate that compliance items have been upgraded or downgraded as the item is
        /// checked.
        /// </summary>
        /// <value>A long value containing the version of this compliance item.</value>
        long RulesVersion { get; set; }
    }
}
