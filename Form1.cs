/*
 * Main window of a plate heat exchanger selection tool. The constructor builds the heat exchanger
 * catalog and the list of media once, and every window opened from here shares them. Selecting an
 * exchanger runs btnDesign_Click, then Design, then GetParams: the input fields are read,
 * converted to SI units and completed by heat balance, then written into m_solver. The solver then
 * searches the catalog, Form9 lists the solutions, and the chosen one opens in Form16 (liquid) or
 * Form5 (steam). GetValue, GetProc, GetParams and Design only report failure by returning false or
 * null; the message text goes in m_LastError, which the click handler then shows.
 */
using System;
using System.Data;
using System.IO;
using System.Windows.Forms;
using GalsaVan;
using PhisicsDependency;
using TalveNex;
using Utility;

namespace HotExchager_Solver
{
	/// <summary>
	/// Главное окно. Общие объекты (солвер с каталогом, среды, уплотнения, материалы пластин,
	/// исполнение, единицы, CRM) создаются один раз и передаются каждому открываемому окну:
	/// подбору (Form9, затем поверочный расчет выбранного ПТО), поверочным расчетам (Form16,
	/// Form5), тепловому пункту (frmELSALIO) и сохраненным расчетам.
	/// </summary>
	public partial class Form1 : Form
	{
		/// <summary>
		/// One solver for the whole window: GetParams overwrites its inputs on every selection, and
		/// Form9, Form16 and Form5 receive this same instance.
		/// </summary>
		private Solver_Base m_solver = new Solver();
		private PhisicFeatureManager m_manager = new PhisicFeatureManager();
		private WrapperManager m_WrapperManager = new WrapperManager();
		private PlaneManager m_PlaneManager = new PlaneManager();
		private PTOSpeciality m_PTOSpeciality = new PTOSpeciality();
		private MesearingUnits m_Units = new MesearingUnits();
		private MyCRM m_MyCRM = new MyCRM();
		/// <summary>
		/// Form1_Load adds these values to comboMaxT in the same order, so comboMaxT.SelectedIndex
		/// indexes this array directly.
		/// </summary>
		private int[] m_MaxT = KitTemperature.MaxT;
		/// <summary>
		/// Holds the text of the latest failure from GetValue, GetProc, GetParams or Design; it is
		/// only ever assigned when something fails.
		/// </summary>
		private string m_LastError = "";

		public Form1()
		{
			InitializeComponent();
			// Каталог в порядке автора (см. PTOPicture): индекс модели равен ее месту в списке.
			m_solver.AddMainList();
			m_solver.AddTinkeredHE();
			m_solver.AddBigSize();
			ReadPh();
			m_solver.SetManager(ref m_manager);
			// Plate material 0 is used here, matching the LambdaIndex = 0 that Design passes to
			// Form9.
			m_solver.LambdaP = m_PlaneManager.GetLambdaP(0);
		}

		/// <summary>
		/// Добавляет к встроенным средам пользовательские файлы сред из ApplicationData, как
		/// Form5.ReadPh.
		/// </summary>
		private void ReadPh()
		{
			string path = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);
			// With no ApplicationData folder, only the built-in media are available.
			if (!Directory.Exists(path))
				return;
			string[] sa = Directory.GetFiles(path, KitConstant.MediumMask + "*.xml");
			for (int i = 0; i < sa.Length; i++)
			{
				MyManagerMedium mm_PhisicFeature = new MyManagerMedium();
				mm_PhisicFeature.ReadXML(sa[i]);
				// User media are appended after the built-in ones, so the medium combos and the
				// solver's ShellHotIndex and ShellColdIndex also reach them.
				m_manager.Add(MediumToPhConvert.GetPh(mm_PhisicFeature));
			}
		}

		private void Form1_Load(object sender, EventArgs e)
		{
			this.Text = this.Text + " v. " + VersionControl.HeatExchangerVersion.Version;
			// Порядок единиц тот же, что в Form9: MyUnits передает ей эти индексы.
			comboQ.Items.AddRange(new object[] { "кВт", "МВт", "ккал / ч", "Гкал / ч" });
			comboQ.SelectedIndex = 0;
			comboG.Items.AddRange(new object[] { "кг / с", "т / ч" });
			comboG.SelectedIndex = 1;
			comboP.Items.AddRange(new object[] { "кПа", "м. вод. ст.", "бар" });
			comboP.SelectedIndex = 0;
			comboBox2.Items.Add("10");
			comboBox2.Items.Add("16");
			// Assumes MaxPowerIndex is 0 or 1, the only two entries; GetParams writes the choice
			// back into the solver.
			comboBox2.SelectedIndex = m_solver.MaxPowerIndex;
			for (int i = 0; i < m_manager.Count; i++)
				comboShell2.Items.Add(m_manager.GetName(i));
			comboShell2.SelectedIndex = 0;
			// CheckedChanged does not fire for the initial unchecked state, so the handler is
			// called by hand to fill comboShell and enable the liquid fields.
			chkAir_CheckedChanged(this, EventArgs.Empty);
			for (int i = 0; i < m_MaxT.Length; i++)
				comboMaxT.Items.Add(m_MaxT[i]);
			// Changing the selection from -1 fires comboMaxT_SelectedIndexChanged, which fills the
			// gasket list.
			comboMaxT.SelectedIndex = KitTemperature.DefaultIndex;
			comboBox1.Items.Add("Искать среди всех типов");
			comboBox1.Items.Add("Разборные ПТО");
			comboBox1.Items.Add("Паянные ПТО");
			// Items 0 to 2 are search modes; after them comes one item per catalog model in
			// HotExchangerList order, which is what Design relies on when it subtracts 3.
			foreach (HotExchanger he in m_solver.HotExchangerList)
				comboBox1.Items.Add(he.Name.Replace('-', '№'));
			comboBox1.SelectedIndex = m_solver.SearchProperty;
		}

		/// <summary>
		/// Пар берется насыщенным при заданном давлении (T1 = Ts), греющая среда - из
		/// двухфазных сред.
		/// </summary>
		private void chkAir_CheckedChanged(object sender, EventArgs e)
		{
			bool bAir = chkAir.Checked;
			comboShell.Items.Clear();
			// Steam takes the heating medium from the two-phase list and liquid from the ordinary
			// list; selecting index 0 assumes the chosen list is not empty.
			int count = bAir ? m_manager.CombineCount : m_manager.Count;
			for (int i = 0; i < count; i++)
				comboShell.Items.Add(bAir ? m_manager.GetCombineName(i) : m_manager.GetName(i));
			comboShell.SelectedIndex = 0;
			// For steam, GetParams takes T1 from the saturation pressure and never reads the
			// hot-side percentage, so those fields are disabled.
			txtT1.Enabled = !bAir;
			txtProc1.Enabled = !bAir;
			txtPs.Enabled = bAir;
			txtX.Enabled = bAir;
		}

		/// <summary>
		/// Уплотнения для выбранной максимальной температуры, как в frmELSALIO.
		/// </summary>
		private void comboMaxT_SelectedIndexChanged(object sender, EventArgs e)
		{
			int nIndex = comboMaxT.SelectedIndex;
			// -1 occurs while the combo has no selection; the hot list is then left unchanged.
			if (nIndex < 0)
				return;
			m_WrapperManager.CreateHotList(m_MaxT[nIndex]);
			int num = 0;
			comboBoxWrapper.Items.Clear();
			for (int i = 0; i < m_WrapperManager.HotListCount; i++)
			{
				string s = m_WrapperManager.GetNameFromHotList(i);
				// The default gasket is preselected if it fits the temperature, otherwise the
				// first entry; if the name appears twice, the last one wins.
				if (s == KitConstant.DefaultWrapper)
					num = i;
				comboBoxWrapper.Items.Add(s);
			}
			comboBoxWrapper.SelectedIndex = num;
		}

		/// <summary>
		/// Неотрицательное число из поля (точка читается как запятая). Пустое необязательное
		/// поле дает -1.
		/// </summary>
		private bool GetValue(TextBox box, bool bNeed, string Error, out double val)
		{
			// Points become commas before parsing with the current culture, so "12.5" and "12,5"
			// are treated alike.
			string text = box.Text.Replace('.', ',').Trim();
			val = -1;
			// Only optional fields may be empty; they give -1, which GetParams reads as "not
			// given". An empty required field fails TryParse, and negative numbers are rejected.
			if (text.Length == 0 && !bNeed)
				return true;
			if (double.TryParse(text, out val) && val >= 0)
				return true;
			m_LastError = Error;
			return false;
		}

		/// <summary>
		/// Процентное содержание смеси (гликоля и т.п.) в ее пределах; ставится на среду.
		/// </summary>
		private bool GetProc(PhisicFeatures features, TextBox box, bool bHot, out int prc)
		{
			prc = 0;
			// Pure media need no percentage and report 0.
			if (!features.Mixed)
				return true;
			// The percentage must be an integer inside the medium's limits: with MinProc 20 and
			// MaxProc 60, "50" is accepted but "50.5" and "70" fail. It is stored on the shared
			// features object before GetParams reads any property from it.
			if (int.TryParse(box.Text, out prc) && prc >= features.MinProc && prc <= features.MaxProc)
			{
				if (bHot)
					features.ProcHot = prc;
				else
					features.ProcCold = prc;
				return true;
			}
			m_LastError = "Процентное содержание для среды " + features.Name + " находится в пределах от " +
				features.MinProc.ToString() + " до " + features.MaxProc.ToString() + ".";
			return false;
		}

		/// <summary>
		/// Тепло, отдаваемое 1 кг греющей среды от T1 до T2; для пара - конденсация при сухости X
		/// и охлаждение конденсата.
		/// </summary>
		private double HotHeat(PhisicFeatures hot, CombineFeature cf, double T1, double T2, double X)
		{
			// Exactly one of hot and cf is non-null. For steam, the heat is latent heat at dryness
			// X plus cooling of the condensate; with T2 = T1 the second term is 0.
			if (cf != null)
				return cf.AirDH(T1, X, 0) + cf.Liquid.Cp((T1 + T2) / 2, 0) * (T1 - T2);
			// Liquid example: T1 = 90 and T2 = 70 give Cp at 80 times 20.
			return hot.Cp((T1 + T2) / 2, 0) * (T1 - T2);
		}

		/// <summary>
		/// Переносит исходные данные подбора в солвер так же, как frmELSALIO.GetParams. Из Q, G и
		/// температур выхода можно не задавать те, что следуют из теплового баланса. При ошибке
		/// возвращает false и текст в m_LastError.
		/// </summary>
		private bool GetParams(ref Solver_Base solver, bool bAir)
		{
			// T1 starts at 0 because steam skips the T1 field; X defaults to 1 for liquid.
			double Q, T1 = 0, T2, T3, T4, G1, G2, dPHot, dPCold, dQ, Ps = 0, X = 1;
			// The checks short-circuit, so only the first bad field sets m_LastError.
			if (!GetValue(txtQ, false, "Тепловая мощность задана не корректно!", out Q)
				|| (!bAir && !GetValue(txtT1, true, "Температура входа по горячей стороне задана не корректно!", out T1))
				|| !GetValue(txtT2, false, "Температура выхода по горячей стороне задана не корректно!", out T2)
				|| !GetValue(txtT3, true, "Температура входа по холодной стороне задана не корректно!", out T3)
				|| !GetValue(txtT4, false, "Температура выхода по холодной стороне задана не корректно!", out T4)
				|| !GetValue(txtG1, false, "Расход по горячей стороне задан не корректно!", out G1)
				|| !GetValue(txtG2, false, "Расход по холодной стороне задан не корректно!", out G2)
				|| !GetValue(txtdPHot, true, "Потери давления по горячей стороне заданы не корректно!", out dPHot)
				|| !GetValue(txtdPCold, true, "Потери давления по холодной стороне заданы не корректно!", out dPCold)
				|| !GetValue(txtdQ, true, "Запас поверхности на загрязнение задан не корректно!", out dQ))
				return false;
			// GetValue's own message is empty here and is replaced by this one; a pressure of zero
			// is also refused.
			if (bAir && (!GetValue(txtPs, true, "", out Ps) || Ps == 0))
			{
				m_LastError = "Некорректно задано давление насыщенного пара.";
				return false;
			}
			// GetValue already rejects negatives, so X must lie in [0, 1].
			if (bAir && (!GetValue(txtX, true, "", out X) || X > 1))
			{
				m_LastError = "Нужно обеспечить значение сухости входного пара в диапазоне от 0 до 1 включительно.";
				return false;
			}
			// Единицы окна: Q в Вт, G в кг/с, потери давления в Па.
			double[] kQ = { 1000, 1000000, 1 / 0.86, 1 / (860 * Math.Pow(10, -9)) };
			// Pressure losses are scaled only when they are written to the solver: 5 in the second
			// unit gives 5 × 9806.7 = 49033.5.
			double[] kP = { 1000, 98067.0 / 10, 98067.0 };
			double kG = comboG.SelectedIndex == 0 ? 1 : 1 / 3.6;
			// Only given values are scaled, so the -1 markers stay negative; 36 t/h becomes 10
			// kg/s.
			if (Q >= 0) Q *= kQ[comboQ.SelectedIndex];
			if (G1 >= 0) G1 *= kG;
			if (G2 >= 0) G2 *= kG;

			int prcHot = 0, prcCold;
			PhisicFeatures hot = null;
			CombineFeature cf = null;
			PhisicFeatures cold = m_manager.GetPhisicFeatures(comboShell2.SelectedIndex);
			if (!GetProc(cold, txtProc2, false, out prcCold))
				return false;
			if (bAir)
			{
				cf = m_manager.GetCombineFeature(comboShell.SelectedIndex);
				// T1 is the saturation temperature at Ps. If T2 is not given, the condensate
				// leaves at T1, so the hot branch below always derives G1.
				T1 = cf.AirTs(Ps);
				if (T2 < 0)
					T2 = T1;
			}
			else
			{
				hot = m_manager.GetPhisicFeatures(comboShell.SelectedIndex);
				if (!GetProc(hot, txtProc1, true, out prcHot))
					return false;
			}
			// Тепловой баланс: недостающие Q, расходы и температуры выхода.
			if (Q < 0)
			{
				if (G1 >= 0 && T2 >= 0)
					Q = G1 * HotHeat(hot, cf, T1, T2, X);
				else if (G2 >= 0 && T4 >= 0)
					Q = G2 * cold.Cp((T3 + T4) / 2, 1) * (T4 - T3);
			}
			// A given outlet temperature wins: G1 is then recomputed from Q even if a flow was
			// typed. Otherwise the outlet is solved from the flow.
			if (T2 >= 0)
				G1 = Q / HotHeat(hot, cf, T1, T2, X);
			else if (G1 >= 0)
				T2 = frmELSALIO.SolveOutlet(hot, 0, G1, Q, T1, T1);
			if (T4 >= 0)
				G2 = Q / (cold.Cp((T3 + T4) / 2, 1) * (T4 - T3));
			else if (G2 >= 0)
				T4 = frmELSALIO.SolveOutlet(cold, 1, G2, Q, T3, T3);
			if (T1 <= T3)
			{
				m_LastError = "Температура входа по горячей стороне должна быть больше чем по холодной.";
				return false;
			}
			// Values still missing stay at -1 and fail here, so an underdetermined input gets this
			// single message. Only steam may have T2 equal to T1.
			if (!(Q > 0 && G1 > 0 && G2 > 0 && T2 > T3 && T4 > T3 && T4 < T1 && (bAir ? T2 <= T1 : T2 < T1)))
			{
				m_LastError = "Невозможно восстановить тепловой баланс.";
				return false;
			}
			double maxT = bAir ? cf.MaxT : hot.MaxT;
			if (T1 > maxT)
			{
				m_LastError = "Температура входа по горячей стороне должна быть не более " + maxT.ToString() + " C";
				return false;
			}
			if (T3 < cold.MinT)
			{
				m_LastError = "Температура входа по холодной стороне должна быть не менее " + cold.MinT.ToString() + " C";
				return false;
			}
			// The inlet temperature must also fit the gasket temperature class chosen in
			// comboMaxT.
			if (T1 > m_MaxT[comboMaxT.SelectedIndex])
			{
				m_LastError = "Максимальная температура превышена!";
				return false;
			}

			// The solver is written only after every check has passed, so a failed call leaves its
			// previous inputs intact; only GetProc's percentage on the medium has already been
			// set.
			solver.SearchProperty = comboBox1.SelectedIndex;
			solver.MaxPowerIndex = comboBox2.SelectedIndex;
			solver.Q = Q;
			solver.dQ = dQ;
			solver.T1 = T1;
			solver.T2 = T2;
			solver.T3 = T3;
			solver.T4 = T4;
			solver.G1 = G1;
			solver.G2 = G2;
			solver.DeltaPHot = dPHot * kP[comboP.SelectedIndex];
			solver.DeltaPCold = dPCold * kP[comboP.SelectedIndex];
			solver.ShellHotIndex = comboShell.SelectedIndex;
			solver.ShellColdIndex = comboShell2.SelectedIndex;
			solver.ShellHotProc = prcHot;
			solver.ShellColdProc = prcCold;
			// Свойства берутся при средней температуре среды, вязкость у стенки - при средней
			// из четырех.
			double tw = (T1 + T2 + T3 + T4) / 4;
			double temp = (T3 + T4) / 2.0;
			solver.ShellColdName = cold.Mixed ? cold.Name + " " + prcCold.ToString() + "%" : cold.Name;
			solver.RoCold = cold.Ro(temp, 1);
			solver.LambdaCold = cold.Lambda(temp, 1);
			solver.VfCold = cold.Vf(temp, 1);
			solver.VwCold = cold.Vw(tw, 1);
			solver.CpCold = cold.Cp(temp, 1);
			if (bAir)
			{
				solver.ShellHotName = cf.Name;
				solver.Ts = T1;
				// Ps is multiplied by 98067 in the same way as the largest pressure unit above.
				solver.DeltaAirP = Ps * 98067;
				solver.Xin = X;
			}
			else
			{
				temp = (T1 + T2) / 2.0;
				solver.ShellHotName = hot.Mixed ? hot.Name + " " + prcHot.ToString() + "%" : hot.Name;
				solver.RoHot = hot.Ro(temp, 0);
				solver.LambdaHot = hot.Lambda(temp, 0);
				solver.VfHot = hot.Vf(temp, 0);
				solver.VwHot = hot.Vw(tw, 0);
				solver.CpHot = hot.Cp(temp, 0);
				// A negative result from any property call is treated as invalid medium data at
				// that temperature.
				if (solver.RoHot < 0 || solver.LambdaHot < 0 || solver.VfHot < 0 || solver.VwHot < 0 || solver.CpHot < 0)
				{
					m_LastError = "Физические свойства среды <" + hot.Name + "> заданы не корректно";
					return false;
				}
			}
			if (solver.RoCold < 0 || solver.LambdaCold < 0 || solver.VfCold < 0 || solver.VwCold < 0 || solver.CpCold < 0)
			{
				m_LastError = "Физические свойства среды <" + cold.Name + "> заданы не корректно";
				return false;
			}
			return true;
		}

		/// <summary>
		/// Подбор по исходным данным окна. Возвращает Form9 с решениями, еще не показанную, или
		/// null и текст ошибки в m_LastError.
		/// </summary>
		private Form9 Design()
		{
			bool bAir = chkAir.Checked;
			if (!GetParams(ref m_solver, bAir))
				return null;
			// Первые три строки - область поиска, дальше - одна модель каталога.
			int index = comboBox1.SelectedIndex;
			bool bRes;
			// For search modes 0 to 2 the mode has already reached the solver through
			// SearchProperty; for a single model, item 5 means model 2.
			if (index < 3)
				bRes = bAir ? m_solver.AirChoosing() : m_solver.PerformChoosing();
			else
				bRes = bAir ? m_solver.AirHeatChoose(index - 3) : m_solver.HeatChoose(index - 3);
			if (!bRes)
			{
				m_LastError = "Невозможно произвести подбор теплообменника";
				return null;
			}
			// A search can succeed and still find nothing; that case gets its own message.
			if (m_solver.Solution.Count == 0)
			{
				m_LastError = "Решений не найдено";
				return null;
			}
			// m_Units is shared, and its indexes follow the combo order that Form9 expects.
			m_Units.Qindex = comboQ.SelectedIndex;
			m_Units.Gindex = comboG.SelectedIndex;
			m_Units.Pindex = comboP.SelectedIndex;

			Form9 frm = new Form9();
			frm.SetManager(ref m_manager);
			frm.PTOSpeciality = m_PTOSpeciality;
			frm.Air = bAir;
			frm.MyUnits = m_Units;
			frm.WrapperName = comboBoxWrapper.Text;
			// WrapperIndex is the position in the full gasket list, not in the hot list. If the
			// name is not found, Form9 keeps its own value; if found twice, the last match wins.
			for (int i = 0; i < m_WrapperManager.Count; i++)
			{
				if (m_WrapperManager.GetName(i) == comboBoxWrapper.Text)
					frm.WrapperIndex = i;
			}
			frm.MaxT = m_MaxT[comboMaxT.SelectedIndex];
			frm.TmaxIndex = comboMaxT.SelectedIndex;
			frm.Q = m_solver.Q;
			frm.dQ = m_solver.dQ;
			frm.LambdaIndex = 0;
			frm.ShellHotIndex = m_solver.ShellHotIndex;
			frm.ShellColdIndex = m_solver.ShellColdIndex;
			frm.ShellHotProc = m_solver.ShellHotProc;
			frm.ShellColdProc = m_solver.ShellColdProc;
			frm.SearchString = comboBox1.Text;
			frm.SearchStringIndex = index;
			frm.DateTimeString = DateTime.Now.ToString();
			frm.SetSolver(m_solver);
			return frm;
		}

		private void btnDesign_Click(object sender, EventArgs e)
		{
			Cursor = Cursors.WaitCursor;
			Form9 frm9 = Design();
			Cursor = Cursors.Default;
			if (frm9 == null)
			{
				MessageBox.Show(m_LastError, "Ошибка ввода данных", MessageBoxButtons.OK, MessageBoxIcon.Error);
				return;
			}
			frm9.ShowDialog();
			// Выбранный в списке ПТО открывается в поверочном расчете: пар - в Form5, жидкость -
			// в Form16.
			SelectedHe sel = frm9.GetSelectedHe();
			if (frm9.Air)
			{
				Form5 frm = NewForm5();
				frm.SetSolver(ref m_solver);
				frm.SelHe = sel;
				frm.ShowDialog();
			}
			else
			{
				Form16 frm = NewForm16();
				frm.SetSolver(ref m_solver);
				frm.SelHe = sel;
				frm.ShowDialog();
			}
		}

		private Form16 NewForm16()
		{
			Form16 frm = new Form16();
			frm.HeList = m_solver.HotExchangerList;
			frm.SetManager(ref m_manager);
			// Both factory methods hand the check windows the same catalog and media that the
			// selection uses.
			frm.SetAppendex(m_solver.Wmax, m_solver.Wmin, m_solver.Rolt, 0);
			return frm;
		}

		private Form5 NewForm5()
		{
			Form5 frm = new Form5();
			frm.HeList = m_solver.HotExchangerList;
			frm.SetManager(ref m_manager);
			return frm;
		}

		private void btnCheck_Click(object sender, EventArgs e)
		{
			NewForm16().ShowDialog();
		}

		private void btnAirCheck_Click(object sender, EventArgs e)
		{
			NewForm5().ShowDialog();
		}

		private void btnELSALIO_Click(object sender, EventArgs e)
		{
			// Опросный лист: системы и схемы присоединения ГВС - по флажкам, значения вводит пользователь.
			DataTable dt = new DataTable();
			// Only the flags are filled in; the double columns stay DBNull for frmELSALIO to fill.
			// ConnectScheme holds the inverse of chkScheme.
			foreach (string s in new string[] { "UndepConnect", "UndepConnectV", "Closed", "ConnectScheme" })
				dt.Columns.Add(s, typeof(bool));
			foreach (string s in new string[] { "QHeatingSys", "QVentilSys", "QGVSSys", "T1inW", "T1inS", "ToutW",
				"ToutS", "tin", "tout", "TinV", "ToutV", "TinGvs", "ToutGvs" })
				dt.Columns.Add(s, typeof(double));
			DataRow dr = dt.NewRow();
			dr["UndepConnect"] = chkWarm.Checked;
			dr["UndepConnectV"] = chkVent.Checked;
			dr["Closed"] = chkGVS.Checked;
			dr["ConnectScheme"] = !chkScheme.Checked;
			dt.Rows.Add(dr);

			frmELSALIO frm = new frmELSALIO();
			frm.SetManager(ref m_manager);
			frm.SetCRM(ref m_MyCRM);
			frm.SetDataRow(dr);
			// frmELSALIO raises OnMeSave with its result table, which frmELSALIO_OnMeSave then
			// writes to disk.
			frm.OnMeSave += new frmELSALIO.SaveReport(frmELSALIO_OnMeSave);
			frm.ShowDialog();
		}

		/// <summary>
		/// Таблица подобранных для теплового пункта ПТО сохраняется в XML, куда укажет пользователь.
		/// </summary>
		private void frmELSALIO_OnMeSave(DataTable dt)
		{
			SaveFileDialog dlg = new SaveFileDialog();
			dlg.Filter = "XML (*.xml)|*.xml";
			if (dlg.ShowDialog() != DialogResult.OK)
				return;
			// Без имени таблицы WriteXml не пишет.
			dt.TableName = "MyDataTable";
			// WriteSchema stores the column types with the data.
			dt.WriteXml(dlg.FileName, XmlWriteMode.WriteSchema);
		}

		private void btnOpen_Click(object sender, EventArgs e)
		{
			OpenFileDialog dlg = new OpenFileDialog();
			if (dlg.ShowDialog() == DialogResult.OK)
				OpenReport(dlg.FileName);
		}

		/// <summary>
		/// Открывает сохраненный поверочный расчет в его окне: жидкость - в Form16, пар - в Form5.
		/// </summary>
		public void OpenReport(string FileName)
		{
			CheckForReportPlus report = new CheckForReportPlus();
			// An unreadable file is ignored without a message.
			if (!report.ReadXml(FileName))
				return;
			if (report.IsCheckForPlus)
			{
				Form16 frm = NewForm16();
				frm.LoadReport(report);
				frm.ShowDialog();
			}
			else if (report.IsAirCheckFor)
			{
				AirCheckForReport air = new AirCheckForReport();
				// For Form5, the steam report is read again from the same file into its own report
				// type.
				air.ReadXml(FileName);
				Form5 frm = NewForm5();
				frm.LoadReport(air);
				frm.ShowDialog();
			}
			else
			{
				MessageBox.Show("Расчет этого типа не открывается для проверки.", "Открыть расчет",
					MessageBoxButtons.OK, MessageBoxIcon.Information);
			}
		}

		private void btnExit_Click(object sender, EventArgs e)
		{
			this.Close();
		}
	}
}
