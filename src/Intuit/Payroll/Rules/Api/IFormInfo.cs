/*
 * Read-only COM description of a form. It holds identifiers, name, category and data breakout
 * period, followed by flags for the kind of form (IsW2, Is1099, Preprinted) and for the employee
 * data it requires.
 */
using System;
using System.Runtime.InteropServices;

namespace Intuit.Payroll.Rules.Api
{
	[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	[Guid("109D742A-0BB7-45fe-AD98-9FEF52D1DED2")]
	public interface IFormInfo
	{
        string FormSetID { get; }
		
		string FormID { get; }

        string FormName { get; }
        
        string FormCategory { get; }

        string DataBreakoutPeriod { get; }

        bool RequiresSSN { get; }

        bool Preprinted { get; }
        
        bool EnhancedQBOnly { get; }
        
        bool IsW2 { get; }

        bool Is1099 { get; }
        
        bool SubscriberOnly { get; }

        bool RequiresEmployeeInfo { get; }

        bool RequiresTipsIncome { get; }
        
        bool RequiresHoursWorked { get; }
        
        bool RequiresEmployeeMonthsWorked { get; }
        
	}
}
