/*
 * The directions in which a date may be rolled; Forward is zero and so is the default.
 */
using System;
using System.Runtime.InteropServices;

namespace Intuit.Payroll.Rules.Api
{
    [Guid("5A1046B8-E8A0-42f9-8A71-6EDC04B361A3")]
    public enum DateRollingPolicy
    {
        Forward,
        Backward, 
        None
    }

}
