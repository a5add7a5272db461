/*
 * Returns a new, empty RulesList on each call, typed as IRulesList.
 */
using System.Runtime.InteropServices;

namespace Intuit.Payroll.Rules.Util
{
	[ComVisible(false)]
    public sealed class RulesListFactory
    {
        public static IRulesList CreateRulesList()
        {
            return new RulesList();
        }
    }

}
