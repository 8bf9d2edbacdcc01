using System.Collections;
using TalveNex;

namespace HotExchager_Solver
{
	/// <summary>
	/// Один сохранённый вариант решения БТП (frmELSALIO.StoreCurrentSolution): солверы, списки
	/// решений и исходные данные систем, схема ГВС (GVSType: 0 двухступенчатая, 1 моноблок,
	/// 2 одноступенчатая) и выбранные в ней номера.
	/// </summary>
	internal class ELSALIOSolution
	{
		public Solver_Base WarmSolver;
		public ArrayList WarmList;
		public ArrayList WarmReList;
		public ConsDataSystem WarmSystem;

		public Solver_Base VentSolver;
		public ArrayList VentList;
		public ArrayList VentReList;
		public ConsDataSystem VentSystem;

		public Solver_Base GVSSolver;
		public ArrayList GVSList;
		public ArrayList GVSReList;
		public ConsDataSystem GVSSystem;

		public int GVSType;
		public Solver_Base TwoStepSolverII;
		public Solver_Base TwoStepSolverI;
		public int TwoStepIndexII;
		public int TwoStepIndexI;
		public Solver_Base MonoblockSolverII;
		public Solver_Base MonoblockSolverI;
		public int MonoblockIndexII;
		public int MonoblockIndexI;
		public Solver_Base LowReverseSolver;
		public int LowReverseIndex;
	}
}
