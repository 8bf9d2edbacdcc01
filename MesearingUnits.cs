namespace HotExchager_Solver
{
    /// <summary>
    /// Единицы, выбранные на форме решений: индексы списков расхода (0 кг/с, 1 т/ч), потерь
    /// давления (0 кПа, 1 м. вод. ст., 2 бар) и мощности (0 кВт, 1 МВт, 2 ккал/ч, 3 Гкал/ч). По
    /// умолчанию те же, что у форм поверочного расчета: т/ч, м. вод. ст., Гкал/ч.
    /// </summary>
    internal class MesearingUnits
    {
        private int m_Gindex = 1, m_Pindex = 1, m_Qindex = 3;

        public int Gindex { get { return m_Gindex; } set { m_Gindex = value; } }
        public int Pindex { get { return m_Pindex; } set { m_Pindex = value; } }
        public int Qindex { get { return m_Qindex; } set { m_Qindex = value; } }
    }
}
