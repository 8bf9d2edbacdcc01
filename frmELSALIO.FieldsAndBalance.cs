using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using PhisicsDependency;
using TalveNex;
using ELSALIO_Solution;

namespace HotExchager_Solver
{
	public partial class frmELSALIO : System.Windows.Forms.Form
	{
		#region Поля
		/// <summary>
		/// Теплоёмкость воды ГВС, Дж/(кг К) - та же, что в TwoStepSolution.
		/// </summary>
		private const double c_cp = 4200.0;
		private static readonly string c_DefaultWrapper = Utility.KitConstant.DefaultWrapper;

		// Солверы систем и схем ГВС
		private Solver_Base m_WarmSolver;
		private Solver_Base m_VentSolver;
		private Solver_Base m_GVSSolver;
		private Solver_Base m_SimpleSolver = null;
		private Solver_Base m_TwoStepSolverI = null;
		private Solver_Base m_TwoStepSolverII = null;
		private Solver_Base m_MonoblockSolverI = null;
		private Solver_Base m_MonoblockSolverII = null;
		private Solver_Base m_LowReverseSolver = null;

		// Отобранные решения (не более пяти) и их записи
		private ArrayList m_WarmList = null;
		private ArrayList m_WarmRecords = new ArrayList();
		private ArrayList m_VentList = null;
		private ArrayList m_VentRecords = new ArrayList();
		private ArrayList m_GVSList = null;
		private ArrayList m_GVSRecords = new ArrayList();
		private ArrayList m_SolutionList = null;
		private ArrayList m_RecordList = null;

		// Исходные данные страниц систем
		private ConsDataSystem m_WarmSystem = new ConsDataSystem();
		private ConsDataSystem m_VentSystem = new ConsDataSystem();
		private ConsDataSystem m_GVSSystem = new ConsDataSystem();
		private ConsDataSystem m_SimpleCDS = null;

		private PhisicFeatureManager m_manager = null;
		private PlaneManager m_PlaneManager = new PlaneManager();
		private WrapperManager m_WrapperManager = new WrapperManager();
		private MyCRM m_MyCRM = null;
		private DeltaP_Settings m_DeltaP_Settings = new DeltaP_Settings();
		private PTOPicture m_PTOPicture = new PTOPicture(Application.StartupPath);
		private Graph m_graph = new Graph();
		private int[] m_MaxT = Utility.KitTemperature.MaxT;
		private string m_WrapperName = c_DefaultWrapper;
		private HotRecord m_re = null;
		private string m_LastError = "";
		private System.Data.DataRow m_dr = null;
		private SaveReport w = null;

		// Варианты решения БТП (не более двух), их окна и сохранённые решения
		private MyELSALIOSolution[] m_elsalio = new MyELSALIOSolution[2];
		private frmSingleELSALIO[] m_singleELSALIO = new frmSingleELSALIO[2];
		private ELSALIOSolution[] m_elsalioSolution = new ELSALIOSolution[2];
		private int m_nSolutionCount = 0;
		private bool m_bSolutionCreate = true;
		private bool m_bUpdateSolution = false;

		// Состояние мастера: m_aIndexes - номера страниц по шагам, m_nCount - число шагов
		private int[] m_aIndexes = new int[7];
		private int m_nCount = 0;
		private int m_index = 0;
		private int m_nCurIndex = 0;
		private bool m_bWarmSystem = false;
		private bool m_bVentSystem = false;
		private bool m_bGVSSystem = false;
		private bool m_bGVS = false;
		private bool m_AutoMode = true;
		private bool m_bBlockEvent = false;
		private bool m_bForward = false;

		// ГВС по двухступенчатой схеме: температуры (C), расходы (кг/с), потери давления (Па)
		private double m_Q = 0;
		private double m_T1 = 0;
		private double m_T11 = 0;
		private double m_T2 = 0;
		private double m_T21 = 0;
		private double m_T3 = 0;
		private double m_B1 = 0;
		private double m_B11 = 0;
		private double m_G1 = 0;
		private double m_Gco = 0;
		private double m_Ggvs = 0;
		private double m_Tco = 70;
		private double m_P = 0;
		private double m_P1 = 0;
		private double m_P2 = 0;
		private double m_P21 = 0;
		private double m_P22 = 0;
		// Доли нагрузки ступеней, %, и их отношение
		private int m_Q1 = 40;
		private int m_Q2 = 60;
		private double m_dQ = 0;
		private double m_gvsDQ = 0;
		private float m_TwoPrice = -1;
		private float m_MonoPrice = -1;
		private float m_LowPrice = -1;
		// Моноблоки: типоразмеры, которые не исключены в MonoblockSolution (Ду 32, 50, 100, 150)
		private string[] m_MonoblockList = { "HH-04", "HH-14", "HH-21", "HH-41" };
		#endregion

		public frmELSALIO()
		{
			InitializeComponent();
			m_WarmSolver = NewSolver();
			m_VentSolver = NewSolver();
			m_GVSSolver = NewSolver();
		}

		/// <summary>
		/// Солвер с полным каталогом: новый GalsaVan.Solver пуст.
		/// </summary>
		private static Solver_Base NewSolver()
		{
			Solver_Base solver = new GalsaVan.Solver();
			solver.AddMainList();
			solver.AddTinkeredHE();
			solver.AddBigSize();
			return solver;
		}

		public void SetManager(ref PhisicFeatureManager manager)
		{
			m_manager = manager;
		}

		public void SetCRM(ref MyCRM crm)
		{
			m_MyCRM = crm;
		}

		#region Вспомогательные
		private string GetDoubleFormat(double Val, int Sign)
		{
			return Utility.DigitalProcess.GetDoubleFormat(Val, Sign);
		}

		/// <summary>
		/// Flows and pressure drops are shown with two decimals.
		/// </summary>
		private string GetDoubleFormat(double Val)
		{
			return GetDoubleFormat(Val, 2);
		}

		private double GetDoubleDigital(double Val, int Sign)
		{
			return Form9.GetDoubleDigital(Val, Sign);
		}

		private int RoundVal(double dVal)
		{
			return Form9.RoundVal(dVal);
		}

		private void LockEvents()
		{
			m_bBlockEvent = true;
		}

		private void UnlockEvents()
		{
			m_bBlockEvent = false;
		}

		/// <summary>
		/// Солвер системы текущей страницы: 0-1 отопление, 2-3 вентиляция, далее ГВС.
		/// </summary>
		private Solver_Base GetCurSolver()
		{
			if (m_nCurIndex < 2)
				return m_WarmSolver;
			if (m_nCurIndex < 4)
				return m_VentSolver;
			return m_GVSSolver;
		}

		private ConsDataSystem GetCurSystem()
		{
			if (m_nCurIndex < 2)
				return m_WarmSystem;
			if (m_nCurIndex < 4)
				return m_VentSystem;
			return m_GVSSystem;
		}
		#endregion

		#region Страницы мастера
		/// <summary>
		/// Шаги мастера: по две страницы на каждую включённую систему и страница решения.
		/// </summary>
		private void ComputeRealCount()
		{
			m_nCount = 0;
			if (m_bWarmSystem)
			{
				m_aIndexes[m_nCount++] = 0;
				m_aIndexes[m_nCount++] = 1;
			}
			if (m_bVentSystem)
			{
				m_aIndexes[m_nCount++] = 2;
				m_aIndexes[m_nCount++] = 3;
			}
			if (m_bGVSSystem)
			{
				m_aIndexes[m_nCount++] = 4;
				m_aIndexes[m_nCount++] = 5;
			}
			m_aIndexes[m_nCount++] = 6;
		}

		/// <summary>
		/// Шаг для страницы m_nCurIndex; страница выключенной системы заменяется следующей.
		/// </summary>
		private void InvertIndex()
		{
			for (m_index = 0; m_index < m_nCount - 1; m_index++)
			{
				if (m_aIndexes[m_index] >= m_nCurIndex)
					break;
			}
			m_nCurIndex = m_aIndexes[m_index];
		}

		/// <summary>
		/// Показывает страницу m_nCurIndex. Страницы исходных данных и списка решений общие для
		/// отопления, вентиляции и ГВС (кроме двухступенчатой схемы ГВС, у которой свои).
		/// </summary>
		private void SetCurPage()
		{
			bool bGVSPages = m_bGVS && (m_nCurIndex == 4 || m_nCurIndex == 5);
			pnlConsSourceData.Visible = !bGVSPages && (m_nCurIndex == 0 || m_nCurIndex == 2 || m_nCurIndex == 4);
			pnlConsSolution.Visible = !bGVSPages && (m_nCurIndex == 1 || m_nCurIndex == 3 || m_nCurIndex == 5);
			pnlGVSSourceData.Visible = bGVSPages && m_nCurIndex == 4;
			pnlGVSSolution.Visible = bGVSPages && m_nCurIndex == 5;
			pnlTotalSolution.Visible = m_nCurIndex == 6;

			Label[] labels = { lbl1, lbl2, lbl3, lbl4, lbl5, lbl6, lbl7 };
			for (int i = 0; i < labels.Length; i++)
				labels[i].Font = new Font(labels[i].Font, i == m_nCurIndex ? FontStyle.Bold : FontStyle.Regular);
			btnBack.Enabled = m_index > 0;
			btnNext.Enabled = m_index < m_nCount - 1;

			if (!pnlConsSourceData.Visible)
				return;
			Solver_Base solver = GetCurSolver();
			ConsDataSystem cds = GetCurSystem();
			if (solver.SearchProperty < comboBox1.Items.Count)
				comboBox1.SelectedIndex = solver.SearchProperty;
			comboBox2.SelectedIndex = solver.MaxPowerIndex;
			comboQ.SelectedIndex = cds.QIndex;
			comboG1.SelectedIndex = cds.GIndex;
			comboP.SelectedIndex = cds.DPIndex;
			comboShell.SelectedIndex = solver.ShellHotIndex;
			comboShell2.SelectedIndex = solver.ShellColdIndex;
			comboMaxT.SelectedIndex = cds.MaxTIndex;
			int nWrapper = comboBoxWrapper.FindStringExact(cds.WrapperName);
			if (nWrapper >= 0)
				comboBoxWrapper.SelectedIndex = nWrapper;

			LockEvents();
			double k = comboP.SelectedIndex == 0 ? 1.0 / 1000.0 : (comboP.SelectedIndex == 1 ? 10.0 / 98067.0 : 1.0 / 98067.0);
			txtdPHot.Text = solver.DeltaPHot > 0 ? GetDoubleFormat(solver.DeltaPHot * k) : "";
			txtdPCold.Text = solver.DeltaPCold > 0 ? GetDoubleFormat(solver.DeltaPCold * k) : "";
			txtdQ.Text = cds.DQ ? GetDoubleFormat(solver.dQ, 1) : "";
			UnlockEvents();
			ShowBalance(cds);
			if (m_AutoMode)
				RestoreBalance(false);
		}

		/// <summary>
		/// Пишет в поля страницы исходных данных нагрузку, расходы и температуры текущего солвера
		/// (заданные величины; расход - если он найден) и рисует их на графике.
		/// </summary>
		private void ShowBalance(ConsDataSystem cds)
		{
			Solver_Base solver = GetCurSolver();
			LockEvents();
			string sQ;
			if (comboQ.SelectedIndex == 0)
				sQ = GetDoubleFormat(solver.Q / 1000, 0);
			else if (comboQ.SelectedIndex == 1)
				sQ = GetDoubleFormat(solver.Q / 1000000, 4);
			else if (comboQ.SelectedIndex == 2)
				sQ = GetDoubleFormat(solver.Q * 0.86, 0);
			else
				sQ = GetDoubleFormat(solver.Q * 860 * Math.Pow(10, -9), 4);
			txtQ.Text = cds.Q ? sQ : "";
			txtT1.Text = cds.T1 ? GetDoubleFormat(solver.T1, 1) : "";
			txtT2.Text = cds.T2 ? GetDoubleFormat(solver.T2, 1) : "";
			txtT3.Text = cds.T3 ? GetDoubleFormat(solver.T3, 1) : "";
			txtT4.Text = cds.T4 ? GetDoubleFormat(solver.T4, 1) : "";
			double k = comboG1.SelectedIndex == 0 ? 1.0 : 3.6;
			txtG1.Text = solver.G1 > 0 ? GetDoubleFormat(solver.G1 * k) : "";
			txtG2.Text = solver.G2 > 0 ? GetDoubleFormat(solver.G2 * k) : "";
			if (cds.T1 && cds.T2)
				solvotroChart1.SetHotChart((float)solver.T1, (float)solver.T2);
			else
				solvotroChart1.SetHotChart(-1, -1);
			if (cds.T3 && cds.T4)
				solvotroChart1.SetColdChart((float)solver.T3, (float)solver.T4);
			else
				solvotroChart1.SetColdChart(-1, -1);
			solvotroChart1.DrawChart();
			UnlockEvents();
		}

		/// <summary>
		/// Запоминает исходные данные страницы системы: что задано, единицы и выбор в списках.
		/// </summary>
		private void StoreConsData(ref Solver_Base solver, ref ConsDataSystem cds)
		{
			double val;
			cds.Q = double.TryParse(txtQ.Text.Replace('.', ','), out val) && val > 0;
			cds.T1 = double.TryParse(txtT1.Text.Replace('.', ','), out val) && val >= 0;
			cds.T2 = double.TryParse(txtT2.Text.Replace('.', ','), out val) && val >= 0;
			cds.T3 = double.TryParse(txtT3.Text.Replace('.', ','), out val) && val > 0;
			cds.T4 = double.TryParse(txtT4.Text.Replace('.', ','), out val) && val >= 0;
			cds.DQ = double.TryParse(txtdQ.Text.Replace('.', ','), out val) && val >= 0;
			if (cds.DQ)
				solver.dQ = val;
			cds.QIndex = comboQ.SelectedIndex;
			cds.GIndex = comboG1.SelectedIndex;
			cds.DPIndex = comboP.SelectedIndex;
			cds.MaxTIndex = comboMaxT.SelectedIndex;
			cds.WrapperName = comboBoxWrapper.Text;
			solver.SearchProperty = comboBox1.SelectedIndex;
			solver.MaxPowerIndex = comboBox2.SelectedIndex;
			solver.ShellHotIndex = comboShell.SelectedIndex;
			solver.ShellColdIndex = comboShell2.SelectedIndex;
		}

		/// <summary>
		/// Сохраняет данные покидаемой страницы исходных данных.
		/// </summary>
		private void StoreConsSystem()
		{
			if (m_nCurIndex == 0)
				StoreConsData(ref m_WarmSolver, ref m_WarmSystem);
			else if (m_nCurIndex == 2)
				StoreConsData(ref m_VentSolver, ref m_VentSystem);
			else if (m_nCurIndex == 4 && !m_bGVS)
				StoreConsData(ref m_GVSSolver, ref m_GVSSystem);
		}

		/// <summary>
		/// Для каждой включённой системы выбрано решение.
		/// </summary>
		private bool IsSolutionComplete()
		{
			if (m_bWarmSystem && (m_WarmList == null || m_WarmList.Count == 0))
				return false;
			if (m_bVentSystem && (m_VentList == null || m_VentList.Count == 0))
				return false;
			if (!m_bGVSSystem)
				return true;
			if (!m_bGVS)
				return m_GVSList != null && m_GVSList.Count > 0;
			if (radioButtonTwo.Checked)
				return m_TwoStepSolverII != null && m_TwoStepSolverI != null
					&& comboTwoII.SelectedIndex >= 0 && comboTwoI.SelectedIndex >= 0;
			if (radioButtonMono.Checked)
			{
				if (m_MonoblockSolverII == null || m_MonoblockSolverI == null || cmbPTO.SelectedIndex < 0)
					return false;
				int nI, nII;
				GetMonoblockIndexes(out nI, out nII);
				return nI >= 0 && nII >= 0;
			}
			return m_LowReverseSolver != null && comboBox9.SelectedIndex >= 0;
		}
		#endregion

		#region Тепловой баланс
		/// <summary>
		/// Находит незаданные нагрузку, расходы и температуры страницы из баланса каждой стороны
		/// Q = Cp G1 (T1 - T2) = Cp G2 (T4 - T3) и показывает их. Ложь, если данных не хватает.
		/// </summary>
		private bool RestoreBalance(bool bShowMessage)
		{
			Solver_Base bf = GetCurSolver();
			double val;
			bool bQ = double.TryParse(txtQ.Text.Replace('.', ','), out val) && val > 0;
			bool bG1 = double.TryParse(txtG1.Text.Replace('.', ','), out val) && val > 0;
			bool bG2 = double.TryParse(txtG2.Text.Replace('.', ','), out val) && val > 0;
			bool bT1 = double.TryParse(txtT1.Text.Replace('.', ','), out val) && val >= 0;
			bool bT2 = double.TryParse(txtT2.Text.Replace('.', ','), out val) && val >= 0;
			bool bT3 = double.TryParse(txtT3.Text.Replace('.', ','), out val) && val > 0;
			bool bT4 = double.TryParse(txtT4.Text.Replace('.', ','), out val) && val >= 0;
			int nHot = comboShell.SelectedIndex;
			int nCold = comboShell2.SelectedIndex;
			if (nHot < 0 || nCold < 0)
				return false;
			PhisicFeatures hot = m_manager.GetPhisicFeatures(nHot);
			PhisicFeatures cold = m_manager.GetPhisicFeatures(nCold);

			bool bFound = true;
			while (bFound)
			{
				bFound = false;
				if (bT1 && bT2)
					bf.CpHot = hot.Cp((bf.T1 + bf.T2) / 2, 0);
				if (bT3 && bT4)
					bf.CpCold = cold.Cp((bf.T3 + bf.T4) / 2, 1);
				// греющая сторона: неизвестна одна величина из Q, G1, T1, T2
				if (!bQ && bG1 && bT1 && bT2)
				{
					bf.Q = bf.CpHot * bf.G1 * (bf.T1 - bf.T2);
					bQ = bFound = true;
				}
				else if (bQ && !bG1 && bT1 && bT2)
				{
					bf.G1 = bf.Q / (bf.CpHot * (bf.T1 - bf.T2));
					bG1 = bFound = true;
				}
				else if (bQ && bG1 && bT1 && !bT2)
				{
					bf.T2 = SolveHotEquation(nHot, bf.G1, bf.Q, bf.T1, bf.T1);
					bT2 = bFound = true;
				}
				else if (bQ && bG1 && !bT1 && bT2)
				{
					bf.T1 = SolveHotEquation(nHot, bf.G1, -bf.Q, bf.T2, bf.T2);
					bT1 = bFound = true;
				}
				// нагреваемая сторона: неизвестна одна величина из Q, G2, T3, T4
				if (!bQ && bG2 && bT3 && bT4)
				{
					bf.Q = bf.CpCold * bf.G2 * (bf.T4 - bf.T3);
					bQ = bFound = true;
				}
				else if (bQ && !bG2 && bT3 && bT4)
				{
					bf.G2 = bf.Q / (bf.CpCold * (bf.T4 - bf.T3));
					bG2 = bFound = true;
				}
				else if (bQ && bG2 && bT3 && !bT4)
				{
					bf.T4 = SolveColdEquation(nCold, bf.G2, bf.Q, bf.T3, bf.T3);
					bT4 = bFound = true;
				}
				else if (bQ && bG2 && !bT3 && bT4)
				{
					bf.T3 = SolveColdEquation(nCold, bf.G2, -bf.Q, bf.T4, bf.T4);
					bT3 = bFound = true;
				}
			}
			if (!(bQ && bG1 && bG2 && bT1 && bT2 && bT3 && bT4))
			{
				if (bShowMessage)
					MessageBox.Show("Недостаточно данных для восстановления теплового баланса!", "Ошибка ввода данных", MessageBoxButtons.OK, MessageBoxIcon.Error);
				return false;
			}
			ConsDataSystem cds = GetCurSystem();
			cds.Q = cds.T1 = cds.T2 = cds.T3 = cds.T4 = true;
			ShowBalance(cds);
			return true;
		}

		/// <summary>
		/// Выходная температура греющей среды index из баланса; T2 - начальное приближение. С -Q
		/// даёт входную температуру по выходной.
		/// </summary>
		private double SolveHotEquation(int index, double G, double Q, double T1, double T2)
		{
			return SolveOutlet(m_manager.GetPhisicFeatures(index), 0, G, Q, T1, T2);
		}

		/// <summary>
		/// Выходная температура нагреваемой среды index из баланса; T4 - начальное приближение.
		/// </summary>
		private double SolveColdEquation(int index, double G, double Q, double T3, double T4)
		{
			return SolveOutlet(m_manager.GetPhisicFeatures(index), 1, G, Q, T3, T4);
		}

		/// <summary>
		/// Температура выхода стороны side (0 - греющая, отдаёт Q; 1 - нагреваемая, получает Q)
		/// из баланса Q = Cp((Tin + Tout) / 2) G |Tin - Tout|; Tout - начальное приближение, Cp
		/// при средней температуре уточняется итерациями.
		/// </summary>
		internal static double SolveOutlet(PhisicFeatures pp, int side, double G, double Q, double Tin, double Tout)
		{
			for (int i = 0; i < 100; i++)
			{
				double t = Tin + (side == 0 ? -Q : Q) / (pp.Cp((Tin + Tout) / 2, side) * G);
				bool bDone = Math.Abs(t - Tout) < 1e-4;
				Tout = t;
				if (bDone)
					break;
			}
			return Tout;
		}

		/// <summary>
		/// Температура Index (1..4), перетащенная на графике: в солвер и в поле; в автоматическом
		/// режиме пересчитывается расход этой стороны.
		/// </summary>
		private void OnTChange(int Index, float val, ref Solver_Base solver)
		{
			if (Index == 1)
			{
				solver.T1 = val;
				txtT1.Text = GetDoubleFormat(val, 0);
			}
			else if (Index == 2)
			{
				solver.T2 = val;
				txtT2.Text = GetDoubleFormat(val, 0);
			}
			else if (Index == 3)
			{
				solver.T3 = val;
				txtT3.Text = GetDoubleFormat(val, 0);
			}
			else
			{
				solver.T4 = val;
				txtT4.Text = GetDoubleFormat(val, 0);
			}
			double k = comboG1.SelectedIndex == 0 ? 1.0 : 3.6;
			if (Index <= 2)
			{
				solver.CpHot = m_manager.GetPhisicFeatures(comboShell.SelectedIndex).Cp((solver.T1 + solver.T2) / 2, 0);
				if (m_AutoMode)
				{
					solver.G1 = solver.Q / (solver.CpHot * (solver.T1 - solver.T2));
					txtG1.Text = GetDoubleFormat(solver.G1 * k);
				}
			}
			else
			{
				solver.CpCold = m_manager.GetPhisicFeatures(comboShell2.SelectedIndex).Cp((solver.T3 + solver.T4) / 2, 1);
				if (m_AutoMode)
				{
					solver.G2 = solver.Q / (solver.CpCold * (solver.T4 - solver.T3));
					txtG2.Text = GetDoubleFormat(solver.G2 * k);
				}
			}
		}
		#endregion

		/// <summary>
		/// Эскиз выбранного ПТО с длиной рамы (таблица L10 или L16, как в Form9) и его размеры.
		/// Разборные ПТО показываются в pictureBox2, паяные - в pictureBox3 на том же месте.
		/// </summary>
		private void SetupPicture(ref HotExchanger he, ref Solver_Base solver)
		{
			HotFeatures hf = he.Features;
			Utility.BigSizeName bigSize = new Utility.BigSizeName();
			int l;
			if (he.PTOType == 0)
			{
				if (bigSize.IsBigSize(he.Name) && bigSize.GetL(he.Name, solver.MaxPowerIndex) == 0)
					l = hf.L10[m_re.FrameIndex - 1];
				else
					l = hf.L16[m_re.FrameIndex - 1];
			}
			else
			{
				l = hf.L16[he.TP.SolutionIndex];
			}
			PictureBox pb = he.PTOType == 0 ? pictureBox2 : pictureBox3;
			pb.Image = m_PTOPicture.GetPTOPicture(he.Name, l, pb.Width, pb.Height);
			pictureBox2.Visible = he.PTOType == 0;
			pictureBox3.Visible = he.PTOType != 0;
			lblA.Text = hf.A.ToString();
			lblB.Text = hf.B.ToString();
			lblC.Text = hf.C.ToString();
			lblD.Text = hf.D.ToString();
			lblE.Text = hf.E.ToString();
			lblL.Text = l.ToString();
		}
	}
}
