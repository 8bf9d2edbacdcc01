namespace TalveNex
{
    /// <summary>
    /// Gasket-pack layout: single counts A to H plus arrays for the 1.0 and 1.6 MPa ratings; the
    /// arrays stay null until set.
    /// </summary>
    public class HotFeatures
    {
        // строение пакета прокладок
        // тип пакета - 'A' или 'a'
        public int A
        {
            get { return m_A; }
            set { m_A = value; }
        }
        // нижняя прокладка на 1.0 МПА
        public int B
        {
            get { return m_B; }
            set { m_B = value; }
        }

        // средняя прокладка
        public int C
        {
            get { return m_C; }
            set { m_C = value; }
        }

        // верхняя прокладка на 1.6 МПА
        public int D
        {
            get { return m_D; }
            set { m_D = value; }
        }

        // нижняя прокладка на 1.6 МПА
        public int E
        {
            get { return m_E; }
            set { m_E = value; }
        }

        // средняя прокладка
        public int F
        {
            get { return m_F; }
            set { m_F = value; }
        }

        // верхняя прокладка на 1.6 МПА
        public int G
        {
            get { return m_G; }
            set { m_G = value; }
        }

        // тип пакета - 'H' или 'h'
        public int H
        {
            get { return m_H; }
            set { m_H = value; }
        }
        // главный массив на 1.0 МПа
        public int[] L10
        {
            get { return m_L10; }
            set { m_L10 = value; }
        }
        // главный массив на 1.6 МПа
        public int[] L16
        {
            get { return m_L16; }
            set { m_L16 = value; }
        }

        // пакеты прокладок на 1.0 МПа
        public int[] l10
        {
            get { return m_l10; }
            set { m_l10 = value; }
        }

        // пакеты прокладок на 1.6 МПа
        public int[] l16
        {
            get { return m_l16; }
            set { m_l16 = value; }
        }

        private int m_A = 0, m_B = 0, m_C = 0, m_D = 0,
            m_E = 0, m_F = 0, m_G = 0, m_H = 0;

        /// <summary>
        /// The arrays are stored and returned by reference, so a caller that changes a returned
        /// array changes this object.
        /// </summary>
        private int[] m_L10 = null,
                        m_L16 = null,
                        m_l10 = null,
                        m_l16 = null;
    }
}
