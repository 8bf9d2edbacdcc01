/*
 * Holds a float price together with an integer index as a mutable pair; both properties read and
 * write the fields directly, with no checks.
 */
using System;

namespace HotExchager_Solver
{
    class PriceInfo
    {
        private float m_price; //цена отдельно прилагаемых пластин
        private int m_index; //индекс пластины с указанным материалом
        
        
        public PriceInfo(float price, int index)
        {
            m_price = price;
            m_index = index;
        }

        /// <summary>
        /// A new instance starts with price 0 and index 0, the same as calling the other
        /// constructor with (0, 0).
        /// </summary>
        public PriceInfo()
        {
            m_price = 0;
            m_index = 0;
        }

        public float Price
        {
            get
            {
                return m_price;
            }

            set
            {
                m_price = value;
            }
        }

        public int Index
        {
            get
            {
                return m_index;
            }

            set
            {
                m_index = value;
            }
        }
    }
}
