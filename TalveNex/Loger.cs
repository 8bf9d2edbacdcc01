/*
 * Builds a text log in memory by appending lines, each ended with Environment.NewLine, and exposes
 * it through Log until Clear empties it.
 */
using System;

namespace TalveNex
{
    public class Loger
    {
        public Loger()
        {

        }

        private string m_log = "";

        /// <summary>
        /// Cuts Val to Sign decimal places by scaling with 10^Sign and truncating to long. For
        /// example, 3.14159 with Sign 2 gives 314, then 3.14. Only Sign 0 rounds: it adds 0.5 when
        /// the fraction exceeds 0.5, so 2.7 gives 3 but 2.5 gives 2.
        /// </summary>
        private string GetDoubleFormat(double Val, int Sign)
        {
            long tenPow = 1;
            if (Sign == 0)
            {
                if ((Val) - (long)(Val) > 0.5)
                    Val += 0.5;
            }
            for (int i = 0; i < Sign; i++)
                tenPow *= 10;
            return ((double)((long)(Val * tenPow)) / (double)(tenPow)).ToString();
        }

        public void Clear()
        {
            m_log = "";
        }

        public void WriteLine(string Val)
        {
            m_log += Val;
            m_log += Environment.NewLine;
        }

        public void WriteLine(string sVal, double dVal)
        {
            m_log += sVal; 
            m_log += " ";
            m_log += dVal.ToString();
            m_log += Environment.NewLine; 
        }

        public void WriteLine(string sVal, double dVal, int sign)
        {
            m_log += sVal;
            m_log += " ";
            m_log += GetDoubleFormat(dVal, sign);
            m_log += Environment.NewLine; 
        }

        public string Log
        {
            get{ return m_log; }
        }
    }
}
