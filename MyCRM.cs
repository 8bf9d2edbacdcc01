namespace HotExchager_Solver
{
    /// <summary>
    /// Настройки выгрузки в CRM, которые передает вызывающая программа. Gunit - единица расхода в
    /// выгружаемой строке: 0 т/ч, 1 м3/ч, иначе л/ч.
    /// </summary>
    public class MyCRM
    {
        private int m_Gunit = 0;

        public int Gunit { get { return m_Gunit; } set { m_Gunit = value; } }
    }
}
