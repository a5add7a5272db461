/*
 * Defines an application exception for lookups that find nothing; it is hidden from COM and keeps
 * the standard constructor set.
 */
using System;
using System.Runtime.Serialization;
using Intuit.Payroll.Rules.Api;

namespace Intuit.Payroll.Rules.Api
{
    [System.Runtime.InteropServices.ComVisible(false)]
    public class NoResultsFoundException : ApplicationException, ISerializable
	{
		#region Constructors/Destructors
		public NoResultsFoundException()
		{
		}
		public NoResultsFoundException(string message) : base(message)
		{
		}
		public NoResultsFoundException(string message, Exception inner) : base(message, inner)
		{
		}
		#endregion Constructors/Destructors

		#region Marshall Support Additions
		/// <summary>
		/// Rebuilds the exception from serialized state so it can cross remoting or app-domain
		/// boundaries.
		/// </summary>
		protected NoResultsFoundException(SerializationInfo info, StreamingContext context) : base(info, context) 
		{
		}
		#endregion
	}
}
