/*
 * Declares enumerations for solution kinds and for heat, pressure and mass units, plus an archive
 * contract and a settings class. SelectedHe holds one selection's parameters as mutable values
 * with fixed starting defaults, and shares no state with the other types here.
 */
using System.Windows.Forms;
namespace HotExchager_Solver
{
    #region Справочники
    public enum TypeSolution
    { WarmSolution, VentSolution, GVS_TwoStepII, GVS_TwoStepI, GVS_MonoblockII, GVS_MonoblockI, GVS_LowReverseSolution, GVS_SimpleSolution }
    public enum GVS_Solution
    { TwoSteps, Monoblock, LowReverse }
    public enum QMeasure
    { Gcal, Mwat, kWat, kkal }
    public enum RMeasure
    { kPa, WaterColumn, bar }
    public enum GMeasure
    { T, kg }
    #endregion

    /// <summary>
    /// Items go in through Add and come back as untyped objects from MoveNext, so callers must cast
    /// them; Write and Read report their outcome as a bool.
    /// </summary>
    interface ISyncArchive
    {
        void Add(object o);
        object MoveNext();
        bool Write(string FileName);
        bool Read(string FileName);
    }

    /// <summary>
    /// Every property passes straight through to its field with no checks, so negative or
    /// out-of-range values are stored unchanged.
    /// </summary>
    internal class SelectedHe
    {
        /// <summary>
        /// The defaults give 11 for PlaneCount and 50 for Percent.
        /// </summary>
        private int m_SelectedHe = 0, m_PlaneCount = 11, m_Configure = 0, m_Percent = 50;
        private double m_Q = 0;
        /// <summary>
        /// MaxPowerIndex starts at 1 rather than 0.
        /// </summary>
        private int m_MaxPowerIndex = 1, m_Speciality = 0, m_ForwardFlow = 0;
        private int m_ShellHot = 0, m_ShellCold = 0;
        /// <summary>
        /// Both start at 50, and nothing ties the two values to each other.
        /// </summary>
        private int m_PercentHot = 50, m_PercentCold = 50;

        public int ForwardFlow { get { return m_ForwardFlow; } set { m_ForwardFlow = value; } }
        public int Speciality { get { return m_Speciality; } set { m_Speciality = value; } }
        public double Q { get { return m_Q; } set { m_Q = value; } }
        public int SelHe { get { return m_SelectedHe; } set { m_SelectedHe = value; } }
        public int PlaneCount { get { return m_PlaneCount; } set { m_PlaneCount = value; } }
        public int Configure { get { return m_Configure; } set { m_Configure = value; } }
        public int Percent { get { return m_Percent; } set { m_Percent = value; } }
        public int MaxPowerIndex { get { return m_MaxPowerIndex; } set { m_MaxPowerIndex = value; } }
        public int ShellHot { get { return m_ShellHot; } set { m_ShellHot = value; } }
        public int ShellCold { get { return m_ShellCold; } set { m_ShellCold = value; } }
        public int PercentHot { get { return m_PercentHot; } set { m_PercentHot = value; } }
        public int PercentCold { get { return m_PercentCold; } set { m_PercentCold = value; } }
    }
}
