using System.Collections;
using MathCore;
using Utility;

namespace GalsaVan
{
	/// <summary>
	/// Used by Technology and Winforms
	/// </summary>
	public partial class Solver : TalveNex.Solver_Base
	{
		/// <summary>
		/// Used in search distribution of heat over the channels
		/// </summary>
		private const double m_Wmax = 6.0; 
		/// <summary>
		/// Reynold number, used in search distribution of heat over the channels
		/// </summary>
		private const double m_Re = 100.0;
		/// <summary>
		/// Minimum number of channels
		/// </summary>
		private const int c_nMinChannel = 10;
		/// <summary>
		/// Copied from and to other solvers through the ZFactor property in CreateFrom.
		/// </summary>
		private int m_ZFactor;
		/// <summary>
		///		Список найденных решений.
		/// </summary>
		private ArrayList m_list = new ArrayList();
		// Values		
		private string[] m_ExcludeList = null;
		/// <summary>
		///		List of solution of the system of rational equations
		/// </summary>
		private ArrayList m_solution = null;
		/// <summary>
		///		Program Solution
		/// </summary>
		private MyVector m_SystemSolution = new MyVector();
		/// <summary>
		///		Thermal Power
		/// </summary>
		private double m_Q = 0;	
		/// <summary>
		///		Average Thermal losses Power
		/// </summary>
		private double m_outDQ = 0;	
		/// <summary>
		///		Max Thermal losses Power
		/// </summary>
		private double m_dQ = 0;	
		/// <summary>
		///		Temperature of the heated fluid at the inlet to the heater
		/// </summary>
		private double m_T1 = 0;	
		/// <summary>
		///		Temperature of the heated fluid at the outlet to the heater
		/// </summary>
		private double m_T2 = 0;
		/// <summary>
		///		Temperature of the heating substance at the inlet to the heater
		/// </summary>
		private double m_T3 = 0;
		/// <summary>
		///		Temperature of the heating substance at the outlet to the heater
		/// </summary>
		private double m_T4 = 0;	
		/// <summary>
		///		Temperature of heat transfer surface
		/// </summary>
		private double m_Ts = 0;	
		/// <summary>
		///		Consumption of the heated fluid
		/// </summary>
		private double m_G1 = 0;	
		/// <summary>
		///		Heating Costs
		/// </summary>
		private double m_G2 = 0;	
		/// <summary>
		///		Relative Roughness
		/// </summary>
		private double m_Rotl = 0;
		/// <summary>
		///		Air thermal conductivity
		/// </summary>	
		private double m_lambdaP = 0;	
		/// <summary>
		///		Thermal conductivity of heated fluid
		/// </summary>	
		private double m_lambdaHot = 0;	
		/// <summary>
		///		Thermal conductivity of heating substance 
		/// </summary>		
		private double m_lambdaCold = 0;	
		/// <summary>
		///		Density of heated fluid
		/// </summary>		
		private double m_RoHot = 0;	
		/// <summary>
		///		Density of heating substance
		/// </summary>		
		private double m_RoCold = 0;	
		/// <summary>
		///		Kinematic viscosity of heated fluid 
		/// </summary>	
		private double m_VfHot = 0;
		/// <summary>
		///		Kinematic viscosity of heating substance
		/// </summary>
		private double m_VfCold = 0;
		/// <summary>
		///		Dynamic viscosity of heated fluid
		/// </summary>		
		private double m_VwHot = 0;	
		/// <summary>
		///		Dynamic viscosity of heating substance
		/// </summary>		
		private double m_VwCold = 0;	
		/// <summary>
		///		Heat capacity of the heated fluid
		/// </summary>		
		private double m_CpHot = 0;	
		/// <summary>
		///		Heat capacity of the heating substance
		/// </summary>		
		private double m_CpCold = 0;
		/// <summary>
		///		Pressure due to friction on the heated medium
		/// </summary>	
		private double m_deltaPHot = 0;	
		/// <summary>
		///		Pressure due to friction on the heating substance
		/// </summary>	
		private double m_deltaPCold = 0;	
		/// <summary>
		///		Full Pressure of air flow
		/// </summary>		
		private double m_deltaAirP = 0;
		/// <summary>
		///		Pressure drop in the grilles 
		/// </summary>
		private  double m_DeltaP = 0.0005; 
		/// <summary>
		///		Power index for the error caused by the solar heating, 
		///		the lower the better
		/// </summary>
		private int m_nMaxPowerIndex = 1;
		/// <summary>
		///		(0.001 ... 0.01) 
		/// </summary>
		private double m_Wmin = 0;
		/// <summary>
		///		Surface area 
		/// </summary>
		private double m_A = 1;
		/// <summary>
		///		Hot Shell Name
		/// </summary>
		private string m_ShellHotName = "";
		/// <summary>
		///		Cold Shell Name
		/// </summary>
		private string m_ShellColdName = "";
		/// <summary>
		///		Number of frames between each parts of the heater housing in the direction of the heated medium
		/// </summary>
		private  int m_dFrame = 0; 
		/// <summary>
		///		Limits the maximum dimensions of the grille in terms of the area in meters squared
		/// </summary>
		private double m_Kmax = 6978;
		/// <summary>
		///		 n = 1, B=20, площадные, S=1.0x1.0, 2.0x2.0, 4.0x3.2,
		///		 n = 2, B=20, канальные, S=1.0x0.5, 1.0x1.0, 
		///		 n = 3, B=20, теплообменники, S=800x1500, 1200x2000, 1500x2000, 1200x2500, 1500x3000, 1600x3000, 1200x3200, 2000x3200, 2200x3200, 1500x3400, 2500x3600, 1200x4000, 1500x4000, 2500x4000, 1500x4400, 1200x5000, 1500x5000, 2000x5000, 1600x6200, 2000x6200, 1750x7000, 2000x7400, 2500x8000, 2000x9000, 2500x9000, 3000x9000, 3100x9000, 2800x10500, 3000x12000, 2800x13000, 2800x14000, 3400x14000
		/// </summary>
		private int m_SearchProperty = 1;
		/// <summary>
		///		Input budget of optimization
		/// </summary>
		private double m_Xin = 1;
		/// <summary>
		///		Output budget of optimization
		/// </summary>
		private double m_Xout = 0;
		/// <summary>
		///		Big Sizes Manager
		/// </summary>
		private BigSizeName m_BigSize = new BigSizeName();
		/// <summary>
		/// Initial value is 1.0.
		/// </summary>
		private double m_KM = 1.0;
		private double m_KP = 1.0;
		/// <summary>
		///		Manager of PhysicsDependency Features
		/// </summary>
		private PhisicsDependency.PhisicFeatureManager m_manager = null;
		/// <summary>
		///		Statistics
		/// </summary>
		/// <remarks>
		///		Only with new instance of Solver
		/// </remarks>
		private int m_SolutionCounter = 0;
		/// <summary>
		///	Direction of energy transfer from hot to cold (forward or back)
		/// </summary>
		private bool m_bForwardFlow = false;

		/// <summary>
		/// Direction of energy transfer from hot to cold: true for forward, false for back. It is
		/// false until a caller sets it.
		/// </summary>
		public bool ForwardFlow
		{
			get
			{
				return this.m_bForwardFlow;
			}
			set
			{
				this.m_bForwardFlow = value;
			}
		}

		/// <summary>
		///		Async Mode (Multmedia etc) 
		/// </summary>
		private MyDoEvents m_MyDoEvents = null;
		/// <summary>
		///		Stop call of LocalOpt
		/// </summary>
		private bool m_AsyncStop = false;
		/// <summary>
		///		Async Mode
		/// </summary>
		private bool m_bAsync = false;

		/// <summary>
		///		ShellHotIndex
		/// </summary>
		private int m_ShellHotIndex = 0;
		/// <summary>
		/// Copied together with ShellColdName and ShellColdProc in CreateFrom, so these three
		/// should be kept in step when a new cold housing is selected.
		/// </summary>
		private int m_ShellColdIndex = 0;

		/// <remarks>
		///		<para>0 - Background</para>
		///		<para>1 - AirSolarColector</para>
		///		<para>2 - AirGrille</para>
		///		<para>3 - Air2Water</para>
		///		<para>4 - Hi2Low</para>
		///		<para>5 - Cooler</para>
		///		<para>6 - Turbine</para>
		///		<para>7 - Cumpressor</para>
		///		<para>8 - AirReformator</para>
		///		<para>9 - AirInterFan</para>
		/// </remarks>
		private int m_ShellHotProc = 0;
		/// <summary>
		/// Uses the same numbering from 0 to 9 as m_ShellHotProc.
		/// </summary>
		private int m_ShellColdProc = 0;

		/// <summary>
		/// All fields start at the initial values given in their declarations, such as A = 1, Xin =
		/// 1 and DeltaP = 0.0005, and the lists, the solution and the manager start empty or null.
		/// </summary>
		public Solver()
		{
		}

		/// <summary>
		///		SetDoEvents
		/// </summary>
		public void SetDoEvents(MyDoEvents myDoEvents)
		{
			// Stores the handler used in async mode; it may be null, and it is not copied by
			// CreateFrom.
			m_MyDoEvents = myDoEvents;
		}

		/// <summary>
		///		AsyncMode
		/// </summary>
		public bool AsyncMode
		{
			get
			{
				return m_bAsync;
			}
			set
			{
				// Turns on the async mode that the caller can stop; CreateFrom does not copy it,
				// so a copied solver always starts with it off.
				m_bAsync = value;
			}
		}

		/// <summary>
		///		AsyncStop
		/// </summary>
		public bool AsyncStop
		{
			get
			{
				return m_AsyncStop;
			}
			set
			{
				// Setting this to true asks a running calculation to stop, and it stays true until
				// a caller resets it. CreateFrom never copies it, so a new copy always starts with
				// the flag false.
				m_AsyncStop = value;
			}
		}

		/// <summary>
		///		Синхронизация решателя.
		/// </summary>
		/// <param name="solver">Решатель.</param>
		public static TalveNex.Solver_Base CreateFrom(TalveNex.Solver_Base solver)
		{
			// A null source gives a null result rather than an exception, so callers must check
			// the returned value.
			if(solver==null)
				return null;
			// The copy is typed as the base class, so the returned object carries only the
			// properties that Solver_Base exposes; the async mode, the async stop flag and the
			// DoEvents handler set on the source are never carried over.
			TalveNex.Solver_Base valSolver = new Solver();
			valSolver.Q = solver.Q;
			valSolver.T1 = solver.T1;
			valSolver.T2 = solver.T2;
			valSolver.T3 = solver.T3;
			valSolver.T4 = solver.T4;
			valSolver.Ts = solver.Ts;
			valSolver.G1 = solver.G1;
			valSolver.G2 = solver.G2;
			valSolver.CpHot = solver.CpHot;
			valSolver.CpCold = solver.CpCold;
			valSolver.RoHot = solver.RoHot;
			valSolver.RoCold = solver.RoCold;
			valSolver.LambdaHot = solver.LambdaHot;
			valSolver.LambdaCold = solver.LambdaCold;
			valSolver.VfHot = solver.VfHot;
			valSolver.VfCold = solver.VfCold;
			valSolver.VwHot = solver.VwHot;
			valSolver.VwCold = solver.VwCold;
			valSolver.MaxPowerIndex = solver.MaxPowerIndex;
			valSolver.DeltaAirP = solver.DeltaAirP;
			valSolver.DeltaPHot = solver.DeltaPHot;
			valSolver.DeltaPCold = solver.DeltaPCold;
			valSolver.LambdaP = solver.LambdaP;
			valSolver.A = solver.A;
			valSolver.ShellHotName = solver.ShellHotName;
			valSolver.ShellColdName = solver.ShellColdName;
			valSolver.dQ = solver.dQ;
			valSolver.OutDQ = solver.OutDQ;
			valSolver.Rolt = solver.Rolt;
			valSolver.ShellHotIndex = solver.ShellHotIndex;
			valSolver.ShellColdIndex = solver.ShellColdIndex;
			valSolver.ShellHotProc = solver.ShellHotProc;
			valSolver.ShellColdProc = solver.ShellColdProc;
			valSolver.DFrame = solver.DFrame;
			valSolver.ZFactor = solver.ZFactor;
			valSolver.SearchProperty = solver.SearchProperty;
			valSolver.Xin = solver.Xin;
			valSolver.Xout = solver.Xout;
			// ExcludeList, HotExchangerList and Solution are reference types, so only the
			// references are assigned here and both solvers may then hold the same list or array
			// objects.
			valSolver.ExcludeList = solver.ExcludeList;
			valSolver.HotExchangerList = solver.HotExchangerList;
			valSolver.Solution = solver.Solution;
			// ForwardFlow is copied last; it sets the direction of energy transfer from hot to
			// cold for the new solver.
			valSolver.ForwardFlow = solver.ForwardFlow;
			return valSolver;
		}

	}// Solver
}
