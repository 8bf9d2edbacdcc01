/*
 * Keeps four parallel arrays of length Count, one entry per alternative solution: a single price
 * for each channel type TL, TM and TK, plus a channel volume. SolutionIndex picks which solution
 * GetPrice(channel) reads. The index-based setters and getters write and read one slot directly.
 * Count must stay in step with the arrays, because nothing here resizes them.
 */
using Utility;

namespace TalveNex
{
    public class TinkeredProperty
    {
        // Копирующий конструктор
        public TinkeredProperty(TinkeredProperty tp)
        {
            // Copies element by element into new arrays, so the copy shares no array with tp. Each
            // of tp's arrays must hold at least tp.Count items.
            m_Count = tp.Count;
            m_SolutionIndex = tp.SolutionIndex;
            m_SinglePriceTL = new float[m_Count];
            m_SinglePriceTM = new float[m_Count];
            m_SinglePriceTK = new float[m_Count];
            m_ChannelVolume = new double[m_Count];
            for (int i = 0; i < m_Count; i ++)
            {
                m_SinglePriceTL[i] = tp.SinglePriceTL[i];
                m_SinglePriceTM[i] = tp.SinglePriceTM[i];
                m_SinglePriceTK[i] = tp.SinglePriceTK[i];
                m_ChannelVolume[i] = tp.m_ChannelVolume[i];
            }
        }

        // Конструктор
        public TinkeredProperty(int Count)
        {
            m_Count = Count;
            m_SinglePriceTL = new float[m_Count];
            m_SinglePriceTM = new float[m_Count];
            m_SinglePriceTK = new float[m_Count];
            m_ChannelVolume = new double[m_Count];
            for (int i = 0; i < m_Count; i ++){
                m_SinglePriceTL[i] = m_SinglePriceTM[i] = m_SinglePriceTK[i] = 0;
                m_ChannelVolume[i] = 0;
            }
        }

        // пустой Конструктор
        public TinkeredProperty()
        {
            // The arrays stay null here, so the index-based methods throw NullReferenceException
            // until arrays are assigned through the properties.
            m_Count = 0;
        }

        /// <summary>
        /// Writes only to the TL array.
        /// </summary>
        public void SetPrice(int index, float price)
        {
            m_SinglePriceTL[index] = price;
        }

        public void SetPrice(int index, Channel channel, float price)
        {
            // Any channel other than TL or TM, including TK, goes to the TK array, and GetPrice
            // uses the same fallback.
            if (channel == Channel.TL)
                m_SinglePriceTL[index] = price;
            else if (channel == Channel.TM)
                m_SinglePriceTM[index] = price;
            else
                m_SinglePriceTK[index] = price;
        }

        public float GetPrice(int index, Channel channel)
        {
            return channel == Channel.TL ? m_SinglePriceTL[index] :
                                          (channel == Channel.TM ? m_SinglePriceTM[index] :
                                            m_SinglePriceTK[index]);
        }

        public float GetPrice(Channel channel)
        {
            // SolutionIndex starts at -1, so this throws IndexOutOfRangeException until a solution
            // is chosen.
            return channel == Channel.TL ? m_SinglePriceTL[m_SolutionIndex] :
                                          (channel == Channel.TM ? m_SinglePriceTM[m_SolutionIndex] :
                                            m_SinglePriceTK[m_SolutionIndex]);
        }

        public void SetChannelVolume(int index, double ChannelVolume)
        {
            m_ChannelVolume[index] = ChannelVolume;
        }

        public double GetChannelVolume(int index)
        {
            return m_ChannelVolume[index];
        }

        // Количество альтернативных решений
        public int Count
        {
            get { return m_Count; }
            // Changing Count does not reallocate the arrays, yet the copy constructor uses it as
            // the length to copy.
            set { m_Count = value; }
        }

        // Индекс выбранного решения
        public int SolutionIndex
        {
            get { return m_SolutionIndex; }
            set { m_SolutionIndex = value; }
        }

        public float[] SinglePriceTL
        {
            get { return m_SinglePriceTL; }
            set { m_SinglePriceTL = value; }
        }

        public float[] SinglePriceTM
        {
            get { return m_SinglePriceTM; }
            set { m_SinglePriceTM = value; }
        }

        public float[] SinglePriceTK
        {
            get { return m_SinglePriceTK; }
            set { m_SinglePriceTK = value; }
        }

        public double[] ChannelVolume
        {
            get { return m_ChannelVolume; }
            set { m_ChannelVolume = value; }
        }

        private float[] m_SinglePriceTL = null;
        private float[] m_SinglePriceTM = null;
        private float[] m_SinglePriceTK = null;
        private double[] m_ChannelVolume = null;
        private int m_Count = 0;
        private int m_SolutionIndex = -1;
    }
}
