/*
 * Converts a pressure drop into one display unit chosen from three stored indices, and returns the
 * label for that unit. GetDeltaP and ToString use the same branching, so a number from one always
 * pairs with the text from the other.
 */
namespace HotExchager_Solver
{
    internal class DeltaP_Settings
    {
     
        public int Index1
        {
            get
            {
                return m_index1;
            }

            set
            {
                m_index1 = value;
            }
        }

        public int Index2
        {
            get
            {
                return m_index2;
            }

            set
            {
                m_index2 = value;
            }
        }

        public int Index3
        {
            get
            {
                return m_index3;
            }

            set
            {
                m_index3 = value;
            }
        }

        /// <summary>
        /// When all three indices are equal, their shared value picks the formula; any value other
        /// than 0 or 1 lands in the last branch. When they differ, the middle formula is used.
        /// Examples: dP = 98067 gives 10 with index 1 and 1 with index 2; dP = 5000 gives 5 with
        /// index 0.
        /// </summary>
        public double GetDeltaP(double dP)
        {
            if (m_index1 == m_index2 && m_index2 == m_index3)
            {
                if (m_index1 == 0) //кПа
                    return dP / 1000;
                else if (m_index1 == 1)//м. вод. ст.
                    return dP * 10 / 98067;
                else//бар
                    return dP / 98067;
            }
            else
                return dP * 10 / 98067;//м. вод. ст.
        }

        /// <summary>
        /// Mirrors the branches of GetDeltaP one for one; change both together, or labels and
        /// values will disagree.
        /// </summary>
        public override string ToString()
        {
            if (m_index1 == m_index2 && m_index2 == m_index3)
            {
                if (m_index1 == 0) //кПа
                    return "кПа";
                else if (m_index1 == 1)//м. вод. ст.
                    return "м. вод. ст.";
                else//бар
                    return "бар";
            }
            else
                return "м. вод. ст.";
        }

        private int m_index1 = 0;
        private int m_index2 = 0;
        private int m_index3 = 0;
    }
}
