using System;
using Intuit.Payroll.Rules.Util;
using System.Runtime.InteropServices;

namespace Intuit.Payroll.Rules.Api
{
    [Guid("21AD7ADD-6836-48de-89ED-FCDE47EB12F2"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    [ComVisible(true)]
    public interface IComplianceRulesValidator
    {
        /// <summary>
        /// Validate will use the rules information and parameters defined in the rules object. If there are
        /// any out of sync conditions or invalid data conditions in the compliance settings these will be
        /// returned in the ComplianceValidationResults. Note that if there are rules that service errors for
        /// a particular method I think we must validate against those situations as well and return those.
        /// </summary>
        IComplianceValidationResult Validate(IComplianceItemSetting setting);
        IComplianceItemSetting GetComplianceItemSetting();
        IComplianceEmpMetaData GetComplianceEmpMetaData();
        /// <summary>
        /// OK, this is a little subtle. The caller of this method has to pass in the employee meta data which may have been returned
        /// via any of the other methods. This empMetaData instance must have been initialized with the MetaData properties. The caller
        /// may have in fact gotten the data from how calling the GetMissing... method. Anyway and so the call can use the passed
        /// MetaData. This call returns any MetaData of the formath XXX.YYY.exe_precheck_value which indicate that a rules check (verifyTEMP)
        /// is needed prior to performing the initial exe_precheck. Otherwise there could be an error thrown if the exe_precheck tried to call the
        /// rules check without good info (that could be anything in there). If the parameter passed in has no such values (for example,
        /// because it was not obtained using this or another service.
        /// </summary>
        IRulesList GetAnyMissingComplianceSettings(IComplianceEmpMetaData empMetaData);
    }
}
