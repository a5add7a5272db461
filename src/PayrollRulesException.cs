/*
 * Being an ApplicationException, it passes through RulesFileCache's ApplicationException catch
 * blocks without being wrapped.
 */
using System;
using System.Runtime.Serialization;

internal class PayrollRulesException : ApplicationException, ISerializable
{
	public PayrollRulesException(string message) : base(message)
	{
	}

	public PayrollRulesException(string message, Exception innerException) : base(message, innerException)
	{
	}
}
