using System;
using System.Runtime.InteropServices;

namespace Intuit.Payroll.Rules.Util
{
    /// <summary>
	/// This provides a small interface around DateTime and it's subtraction 
	/// operator that can be used to measure performance and gather info on
	/// what practices need to be optimized.
	/// </summary>
    [ComVisible(false)]
	public class Timer
    {
        private DateTime m_start;
        private DateTime m_end;
        private TimeSpan m_difference;
        private bool m_print;


        public Timer() 
        {
            m_print = true;
        }

        public void Start()
        {
            Reset();
        }

        public void Reset()
        {
            m_start = DateTime.Now;
            m_end = m_start;
        }

        public void Stop()
        {
            m_end = DateTime.Now;
            m_difference = m_end.Subtract(m_start);
        }

        public void Stop(string text, string text2)
        {
            Stop();
            PrintResults(text, text2);
        }

        public void PrintResults(string text, string text2)
        {
            if(m_print)
			    Console.WriteLine("TIMING RESULTS:{0} {1} {2}ms", text, text2, TotalMilliseconds.ToString());
		}

        public double TotalMilliseconds
        {
            get
            {
                return m_difference.TotalMilliseconds;
            }
        }
	}
}
