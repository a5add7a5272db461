/*
 * Minimal COM list of untyped objects returned throughout this API, offering a count, indexed
 * read, add, delete by index and clear.
 */
using System;
using System.Runtime.InteropServices;

namespace Intuit.Payroll.Rules.Util
{
	[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	[Guid("5CE59E29-5A4D-4de0-A8D4-8AE8965316D5")]

	public interface IRulesList
    {
         int Count 			{ get; }
	
		 object Item(int index);
	
		 int Add(object value);
	
		 void Delete(int index);
	
		 void Clear();
    }
}
