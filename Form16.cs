/*
 * Runs a check calculation of a plate heat exchanger for a given heat load. CheckValid validates
 * the media, temperatures, load and plate layout read from the controls. GetData turns them into
 * solver inputs and derived mass flows, and PerformAction has the solver produce a HotRecord. That
 * record, kept in m_re2, feeds the displays, weight, frame picture, unit switches and the reports
 * built on save. Form16_Load reads what HeList, SetManager, SetSolver and LoadReport stored, so
 * those calls must come before the form is shown.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Threading;
using System.Windows.Forms;
using PhisicsDependency;
using TalveNex;
using GalsaVan;
using Utility;
using VersionControl;
namespace HotExchager_Solver
{
	/// <summary>
	/// Handler state is held in fields. m_re2 stays null until a calculation succeeds, and most
	/// displays and handlers return early or do nothing while it is null.
	/// </summary>
	public class Form16 : Form
	{
		/// <summary>
		/// Raised by RaiseCloseEvent while the form is closing; it carries no arguments.
		/// </summary>
		public event Form16.MeClosed OnMeClosed;

		/// <summary>
		/// The two points are where cmbHe_SelectedIndexChanged moves cmbGeometry: pointZero for
		/// plain exchangers, pointOne for the other type. The number format is captured once here
		/// and used by most of the key-press filters.
		/// </summary>
		public Form16()
		{
			InitializeComponent();
			pointZero = new Point(290, 13);
			pointOne = new Point(198, 13);
			m_nfi = Thread.CurrentThread.CurrentCulture.NumberFormat;
		}

		/// <summary>
		/// Reads and writes the solver's exchanger list directly. cmbHe indices map one to one onto
		/// this list, so it must be set before Load and keep its order.
		/// </summary>
		public ArrayList HeList
		{
			get
			{
				return m_solver2.HotExchangerList;
			}
			set
			{
				m_solver2.HotExchangerList = value;
			}
		}

		/// <summary>
		/// Frame key passed to GetFrameIndex10/16 whenever a frame number is worked out from a
		/// plate count.
		/// </summary>
		public int DFrame
		{
			get
			{
				return m_DFrame;
			}
			set
			{
				m_DFrame = value;
			}
		}

		/// <summary>
		/// Saved selection that Load uses in normal mode to restore the exchanger, layout, media,
		/// percentages, plate count and flow direction.
		/// </summary>
		internal SelectedHe SelHe
		{
			get
			{
				return m_SelectedHe;
			}
			set
			{
				m_SelectedHe = value;
			}
		}

		/// <summary>
		/// OnMeClosed is invoked only when a handler is attached.
		/// </summary>
		public void RaiseCloseEvent()
		{
			if (OnMeClosed != null)
			{
				OnMeClosed();
			}
		}

		/// <summary>
		/// Copies Wmin to the solver, stores the lambda index and refreshes the solver's LambdaP
		/// from m_PlaneManager for that index.
		/// </summary>
		internal void SetAppendex(double Wmax, double Wmin, double Rotl, int LambdaIndex)
		{
			m_solver2.Wmin = Wmin;
			m_LambdaIndex = LambdaIndex;
			m_solver2.LambdaP = m_PlaneManager.GetLambdaP(m_LambdaIndex);
		}

		/// <summary>
		/// Every media lookup, the media combos and GetData's SetManager call go through this
		/// manager, so it must be set before Load.
		/// </summary>
		internal void SetManager(ref PhisicFeatureManager manager)
		{
			m_manager = manager;
		}

		/// <summary>
		/// Copies the caller's operating point into this form's own solver. m_LambdaIndex is passed
		/// back to SetAppendex, so the lambda index stays as it was and only LambdaP is re-read.
		/// MaxPowerIndex also goes into m_SelectedHe, which Load uses to preselect comboBox2.
		/// </summary>
		internal void SetSolver(ref Solver_Base solver)
		{
			SetAppendex(solver.Wmax, solver.Wmin, solver.Rolt, m_LambdaIndex);
			m_solver2.T1 = solver.T1;
			m_solver2.T3 = solver.T3;
			m_solver2.T2 = solver.T2;
			m_solver2.T4 = solver.T4;
			m_solver2.G1 = solver.G1;
			m_solver2.G2 = solver.G2;
			m_solver2.Q = solver.Q;
			m_solver2.MaxPowerIndex = solver.MaxPowerIndex;
			m_SelectedHe.MaxPowerIndex = solver.MaxPowerIndex;
			m_solver2.ForwardFlow = solver.ForwardFlow;
		}

		/// <summary>
		/// Switches Load into report mode and builds the header shown in lblReport. Example: a
		/// 130-character header keeps its first 100 characters and gets "..." appended, 103
		/// characters in all.
		/// </summary>
		internal void LoadReport(CheckForReportPlus report)
		{
			m_report = report;
			m_bLoadFromReport = true;
			m_CommonString = string.Concat(new object[]
			{
				"Расчет №: ",
				report.NReport,
				"; ",
				report.Object,
				"; ",
				report.Company,
				"; ",
				report.Autor,
				"; ",
				report.Date,
				"; ",
				report.Version
			});
			if (m_CommonString.Length > 100)
			{
				m_CommonString = m_CommonString.Substring(0, 100) + "...";
			}
		}

		/// <summary>
		/// Closing by any path, including button1, raises OnMeClosed.
		/// </summary>
		private void Form16_FormClosing(object sender, FormClosingEventArgs e)
		{
			RaiseCloseEvent();
		}

		/// <summary>
		/// Validates the inputs as a chain in which each step runs only if the previous one parsed.
		/// It returns false with m_LastError set when a step fails. Only the hot inlet has an upper
		/// bound (the hot medium's MaxT), and only the cold inlet has a lower bound (the cold
		/// medium's MinT). The outlets only need to parse; their order is checked later in GetData
		/// through the sign of G1 and G2.
		/// </summary>
		private bool CheckValid(ref HotExchanger he)
		{
			double num = 0.0;
			int num2 = 0;
			bool result = true;
			if (he.PTOType == PTOType.Plain)
			{
				// A plain exchanger needs at least MinChannels + 1 plates, so with MinChannels 4 a
				// count of 4 fails and 5 passes. Layout indices 3 and 4 (TKTM, TMTL) also need a
				// whole percentage from 1 to 99.
				if (!int.TryParse(txtCheckCount.Text, out num2) || num2 < m_solver2.MinChannels + 1)
				{
					result = false;
					m_LastError = "Число каналов задано не корректно!";
				}
				else if (cmbGeometry.SelectedIndex > 2 && (!int.TryParse(txtProc.Text, out num2) || num2 < 1 || num2 > 99))
				{
					result = false;
					m_LastError = "Процентное отношение задано не корректно!";
				}
			}
			// These checks run even when the plate checks above failed, so m_LastError ends up
			// holding whichever message was written last.
			string text = txtT1.Text;
			string text2 = txtT3.Text;
			string text3 = textBoxT2.Text;
			string text4 = textBoxT4.Text;
			if (!double.TryParse(text, out num))
			{
				result = false;
				m_LastError = "Температура входа по горячей стороне задана не корректно!";
			}
			else
			{
				// Media are looked up by combo index, so the combo order must match the manager's
				// order. Load keeps them matched by filling both combos from the manager.
				PhisicFeatures phisicFeatures = m_manager.GetPhisicFeatures(comboHot.SelectedIndex);
				if (num > phisicFeatures.MaxT)
				{
					result = false;
					m_LastError = "Температура входа по горячей стороне должна быть не более " + phisicFeatures.MaxT + " C";
				}
				else if (!double.TryParse(text2, out num))
				{
					result = false;
					m_LastError = "Температура входа по холодной стороне задана не корректно!";
				}
				else
				{
					phisicFeatures = m_manager.GetPhisicFeatures(comboCold.SelectedIndex);
					if (num < phisicFeatures.MinT)
					{
						result = false;
						m_LastError = "Температура входа по холодной стороне должна быть не менее " + phisicFeatures.MinT + " C";
					}
					else if (!double.TryParse(text3, out num))
					{
						result = false;
						m_LastError = "Температура выхода по горячей стороне задана не корректно!";
					}
					else if (!double.TryParse(text4, out num))
					{
						result = false;
						m_LastError = "Температура выхода по холодной стороне задана не корректно!";
					}
					else
					{
						// The power must parse and be positive; its unit is applied later, in
						// GetData.
						string text5 = txtQ1.Text;
						if (!double.TryParse(text5, out num) || num <= 0.0)
						{
							result = false;
							m_LastError = "Мощность задана не корректно!";
						}
						else
						{
							// Percentage boxes are visible only for mixed media (see
							// ShowMixedProperty), so other media skip these range checks. A bad
							// hot percentage returns at once; the cold one is the last check and
							// needs no early return.
							if (txtProc1.Visible)
							{
								int num3 = 0;
								if (!int.TryParse(txtProc1.Text, out num3))
								{
									result = false;
									m_LastError = "Процeнтное содержание по горячей стороне задано не корректно!";
									return result;
								}
								else
								{
									phisicFeatures = m_manager.GetPhisicFeatures(comboHot.SelectedIndex);
									if (num3 < phisicFeatures.MinProc || num3 > phisicFeatures.MaxProc)
									{
										result = false;
										m_LastError = string.Concat(new object[]
										{
											"Процентное содержание для среды ",
											phisicFeatures.Name,
											" находится в пределах от ",
											phisicFeatures.MinProc,
											" до ",
											phisicFeatures.MaxProc,
											"."
										});
										return result;
									}
								}
							}
							if (txtProc2.Visible)
							{
								int num3 = 0;
								if (!int.TryParse(txtProc2.Text, out num3))
								{
									result = false;
									m_LastError = "Процeнтное содержание по холодной стороне задано не корректно!";
								}
								else
								{
									phisicFeatures = m_manager.GetPhisicFeatures(comboCold.SelectedIndex);
									if (num3 < phisicFeatures.MinProc || num3 > phisicFeatures.MaxProc)
									{
										result = false;
										m_LastError = string.Concat(new object[]
										{
											"Процентное содержание для среды ",
											phisicFeatures.Name,
											" находится в пределах от ",
											phisicFeatures.MinProc,
											" до ",
											phisicFeatures.MaxProc,
											"."
										});
									}
								}
							}
						}
					}
				}
			}
			return result;
		}

		/// <summary>
		/// Turns the validated text into solver inputs and derived flows. It relies on CheckValid
		/// having run, so a TryParse that fails here just leaves 0. It returns false with
		/// m_LastError set when a medium yields a negative property, or when one side's temperature
		/// order makes its mass flow negative.
		/// </summary>
		private bool GetData(ref HotExchanger he)
		{
			if (he.PTOType == PTOType.Plain)
			{
				string text = txtCheckCount.Text;
				string text2 = txtProc.Text;
				int.TryParse(text, out m_nTotalCount);
				if (cmbGeometry.SelectedIndex > 2)
				{
					int.TryParse(text2, out m_nProc);
				}
			}
			else
			{
				// For the other exchanger type the plate count is the combo item itself, one of
				// 10, 20, 30 and so on.
				m_nTotalCount = (int)comboTinkered.Items[comboTinkered.SelectedIndex];
			}
			// m_nTotalCount holds one less than the plate count. Other code adds 1 back to get
			// plates, and uses the value as is for the channel split and the Process* calls.
			// Example: 21 plates give 20.
			m_nTotalCount--;
			int selectedIndex;
			// Only big-size exchangers offer a choice in comboBox2 (items 10 and 16); every other
			// exchanger is fixed at index 1.
			if (m_BigSize.IsBigSize(he.Name))
			{
				selectedIndex = comboBox2.SelectedIndex;
			}
			else
			{
				selectedIndex = 1;
			}
			m_solver2.MaxPowerIndex = selectedIndex;
			string text3 = txtT1.Text;
			string text4 = txtT3.Text;
			string text5 = textBoxT2.Text;
			string text6 = textBoxT4.Text;
			double num = 0.0;
			double.TryParse(text3, out num);
			m_solver2.T1 = num;
			double.TryParse(text4, out num);
			m_solver2.T3 = num;
			double.TryParse(text5, out num);
			m_solver2.T2 = num;
			double.TryParse(text6, out num);
			m_solver2.T4 = num;
			m_T2 = m_solver2.T2;
			m_T4 = m_solver2.T4;
			string text7 = txtQ1.Text;
			double.TryParse(text7, out num);
			// Converts the power to watts using the comboBox3 labels: kW × 1000, MW × 1,000,000,
			// kcal/h ÷ 0.86, Gcal/h ÷ 860 × 10^9. Example: 1.2 Gcal/h gives 1.2 / 860 × 10^9 ≈
			// 1,395,349 W.
			if (comboBox3.SelectedIndex == 0)
			{
				m_solver2.Q = num * 1000.0;
			}
			else if (comboBox3.SelectedIndex == 1)
			{
				m_solver2.Q = num * 1000000.0;
			}
			else if (comboBox3.SelectedIndex == 2)
			{
				m_solver2.Q = num / 0.86;
			}
			else
			{
				m_solver2.Q = num / 860.0 * Math.Pow(10.0, 9.0);
			}
			// OutDQ is reset on every run; GetSaveReport and the English report read it.
			m_solver2.OutDQ = 0.0;
			int index = comboHot.SelectedIndex;
			// Properties are taken at the mean of inlet and outlet, so T1 90 and T2 70 give 80.
			// The second argument is 0 for the hot side and 1 for the cold side.
			double val = (m_solver2.T1 + m_solver2.T2) / 2.0;
			PhisicFeatures phisicFeatures = m_manager.GetPhisicFeatures(index);
			// For a mixed medium, the percentage typed in txtProc1 is written into the object
			// returned by the manager before its properties are read.
			if (phisicFeatures.Mixed)
			{
				int proc = 0;
				int.TryParse(txtProc1.Text, out proc);
				phisicFeatures.ProcHot = proc;
			}
			m_solver2.RoHot = phisicFeatures.Ro(val, 0);
			m_solver2.LambdaHot = phisicFeatures.Lambda(val, 0);
			m_solver2.VfHot = phisicFeatures.Vf(val, 0);
			m_solver2.VwHot = phisicFeatures.Vw(val, 0);
			m_solver2.CpHot = phisicFeatures.Cp(val, 0);
			if (m_solver2.RoHot < 0.0 || m_solver2.LambdaHot < 0.0 || m_solver2.VfHot < 0.0 || m_solver2.VwHot < 0.0 || m_solver2.CpHot < 0.0)
			{
				m_LastError = "Физические свойства среды <" + phisicFeatures.Name + "> заданы не корректно";
				return false;
			}
			index = comboCold.SelectedIndex;
			val = (m_solver2.T3 + m_solver2.T4) / 2.0;
			PhisicFeatures phisicFeatures2 = m_manager.GetPhisicFeatures(index);
			if (phisicFeatures2.Mixed)
			{
				int proc = 0;
				int.TryParse(txtProc2.Text, out proc);
				phisicFeatures2.ProcCold = proc;
			}
			m_solver2.RoCold = phisicFeatures2.Ro(val, 1);
			m_solver2.LambdaCold = phisicFeatures2.Lambda(val, 1);
			m_solver2.VfCold = phisicFeatures2.Vf(val, 1);
			m_solver2.VwCold = phisicFeatures2.Vw(val, 1);
			m_solver2.CpCold = phisicFeatures2.Cp(val, 1);
			if (m_solver2.RoCold < 0.0 || m_solver2.LambdaCold < 0.0 || m_solver2.VfCold < 0.0 || m_solver2.VwCold < 0.0 || m_solver2.CpCold < 0.0)
			{
				m_LastError = "Физические свойства среды <" + phisicFeatures2.Name + "> заданы не корректно";
				return false;
			}
			// Mass flow comes from the heat balance G = Q / (Cp × ΔT). Example: Q 100,000, CpHot
			// 4,190 and T1 − T2 = 20 give G1 ≈ 1.19. A hot outlet above the hot inlet makes G1
			// negative, and the input is rejected.
			m_solver2.G1 = m_solver2.Q / (m_solver2.CpHot * (m_solver2.T1 - m_solver2.T2));
			if (m_solver2.G1 < 0.0)
			{
				m_LastError = "Температуры по горячей стороне заданы не корректно!";
				return false;
			}
			// On the cold side the outlet T4 must be above the inlet T3 for G2 to stay
			// non-negative.
			m_solver2.G2 = m_solver2.Q / (m_solver2.CpCold * (m_solver2.T4 - m_solver2.T3));
			if (m_solver2.G2 >= 0.0)
			{
				// The solver receives the manager only once the inputs have passed. For the other
				// type, the chosen plate-count index also becomes the solution index of its TP
				// table.
				m_solver2.SetManager(ref m_manager);
				if (he.PTOType == PTOType.Tinkered)
				{
					he.TP.SolutionIndex = comboTinkered.SelectedIndex;
				}
				return true;
			}
			m_LastError = "Температуры по холодной стороне заданы не корректно!";
			return false;
		}

		/// <summary>
		/// Rounds half up for the non-negative values passed here: 2.5 gives 3 and 2.49 gives 2.
		/// </summary>
		private int RoundVal(double dVal)
		{
			return (dVal - (double)((int)dVal) < 0.5) ? ((int)dVal) : (((int)dVal) + 1);
		}

		/// <summary>
		/// Shows the weight as "empty / filled кг". It needs a wrapper selection and a result, and
		/// it uses the plate count and densities left by the last GetData.
		/// </summary>
		private void ComputeWeight()
		{
			if (comboBoxWrapper.SelectedIndex < 0)
			{
				return;
			}
			if (m_re2 == null)
			{
				return;
			}
			HotExchanger he = (HotExchanger)m_solver2.HotExchangerList[cmbHe.SelectedIndex];
			int l;
			if (m_BigSize.IsBigSize(he.Name))
			{
				l = m_BigSize.GetL(he.Name, comboBox2.SelectedIndex);
			}
			else
			{
				l = 1;
			}
			// The plate count is restored from m_nTotalCount, then reduced by one again to get
			// channels. The channels are split between hot and cold, with the cold side taking the
			// odd one. Example: 22 plates give 21 channels, 10 hot and 11 cold.
			int num = m_nTotalCount + 1;
			double weight;
			if (he.PTOType == PTOType.Plain)
			{
				weight = he.GetWeight(num, m_PlaneManager.GetName(m_LambdaIndex), comboBoxWrapper.Text, l, Math.Max(comboSpeciality.SelectedIndex, 0));
			}
			else
			{
				// The other type reads a table by speciality and plate-count index. Math.Max keeps
				// both indices at 0 while a combo has no selection.
				weight = he.Weight16[Math.Max(comboSpeciality.SelectedIndex, 0), Math.Max(comboTinkered.SelectedIndex, 0)];
			}
			m_re2.Weight = weight;
			num--;
			int num2;
			int num3;
			if (num % 2 == 0)
			{
				num2 = (num3 = num / 2);
			}
			else
			{
				num2 = (num - 1) / 2;
				num3 = (num + 1) / 2;
			}
			string text = GetDoubleFormat(weight, 0) + " / ";
			// The filled weight adds the liquid on each side: channels × density × channel volume
			// of this exchanger.
			weight += ((double)num2 * m_solver2.RoHot + (double)num3 * m_solver2.RoCold) * m_solver2.GetChannelVolume(he.Name);
			text += GetDoubleFormat(weight, 0);
			text += " кг";
			txtWeight.Text = text;
		}

		/// <summary>
		/// Runs one check calculation: validate, convert, call the solver branch for the chosen
		/// layout, then fill every result field from m_re2. On an input error it shows a message
		/// box and returns before m_re2 is reassigned, so the previous result stays in place.
		/// </summary>
		private void PerformAction()
		{
			int shellHot = comboHot.SelectedIndex;
			int shellCold = comboCold.SelectedIndex;
			int selectedIndex = cmbHe.SelectedIndex;
			HotExchanger he = (HotExchanger)m_solver2.HotExchangerList[selectedIndex];
			int selectedIndex2 = cmbGeometry.SelectedIndex;
			if (!CheckValid(ref he))
			{
				MessageBox.Show(m_LastError, "Ошибка ввода данных", MessageBoxButtons.OK, MessageBoxIcon.Hand);
				return;
			}
			if (!GetData(ref he))
			{
				MessageBox.Show(m_LastError, "Ошибка ввода данных", MessageBoxButtons.OK, MessageBoxIcon.Hand);
				return;
			}
			// Layout indices 0 to 2 are the single-type layouts; ProcessSimple receives the layout
			// index and the channel count.
			if (selectedIndex2 < 3)
			{
				m_re2 = m_solver2.ProcessSimple(selectedIndex, selectedIndex2, m_nTotalCount, shellHot, shellCold);
				if (m_re2 != null)
				{
					// Pressure losses are shown as "total / in ports": the first value is dPp +
					// dPc and the second is dPp alone. Index 0 (kPa) divides by 1000. Index 1 (m
					// water column) multiplies by 10 and divides by 98067. Index 2 (bar) divides
					// by 98067. Example: 49,033 from the solver shows as 49.03 kPa or 5.00 m.
					if (comboBox5.SelectedIndex == 0)
					{
						txtdPHot1.Text = GetDoubleFormat((m_re2.dPpHot + m_re2.dPcHot) / 1000.0, 2) + " / " + GetDoubleFormat(m_re2.dPpHot / 1000.0, 2);
						txtdPCold1.Text = GetDoubleFormat((m_re2.dPpCold + m_re2.dPcCold) / 1000.0, 2) + " / " + GetDoubleFormat(m_re2.dPpCold / 1000.0, 2);
					}
					else if (comboBox5.SelectedIndex == 1)
					{
						txtdPHot1.Text = GetDoubleFormat((m_re2.dPpHot + m_re2.dPcHot) * 10.0 / 98067.0, 2) + " / " + GetDoubleFormat(m_re2.dPpHot * 10.0 / 98067.0, 2);
						txtdPCold1.Text = GetDoubleFormat((m_re2.dPpCold + m_re2.dPcCold) * 10.0 / 98067.0, 2) + " / " + GetDoubleFormat(m_re2.dPpCold * 10.0 / 98067.0, 2);
					}
					else
					{
						txtdPHot1.Text = GetDoubleFormat((m_re2.dPpHot + m_re2.dPcHot) / 98067.0, 2) + " / " + GetDoubleFormat(m_re2.dPpHot / 98067.0, 2);
						txtdPCold1.Text = GetDoubleFormat((m_re2.dPpCold + m_re2.dPcCold) / 98067.0, 2) + " / " + GetDoubleFormat(m_re2.dPpCold / 98067.0, 2);
					}
					m_re2.Configure = m_re2.ChannelType.ToString();
				}
			}
			else if (selectedIndex2 == 3)
			{
				// Mixed layouts split the channels into two groups. The share is round(percentage
				// × channels / 100), at least 1, and the rest is at least 1; when the rest would
				// be 0, one channel is taken from the share. Example: 20 channels at 30 % give 6
				// and 14, and 4 channels at 99 % give 3 and 1.
				double num = (double)m_nProc * (double)m_nTotalCount / 100.0;
				int num2 = this.RoundVal(num);
				if (num2 < 1)
				{
					num2 = 1;
				}
				int num3 = m_nTotalCount - num2;
				if (num3 < 1)
				{
					num3 = 1;
					num2--;
				}
				// ProcessTKTM takes the remainder before the percentage share, while ProcessTMTL
				// below takes the share first.
				m_re2 = m_solver2.ProcessTKTM(selectedIndex, num3, num2, shellHot, shellCold);
				if (m_re2 != null)
				{
					if (comboBox5.SelectedIndex == 0)
					{
						txtdPHot1.Text = GetDoubleFormat((m_re2.dPpHot + m_re2.dPcHot) / 1000.0, 2) + " / " + GetDoubleFormat(m_re2.dPpHot / 1000.0, 2);
						txtdPCold1.Text = GetDoubleFormat((m_re2.dPpCold + m_re2.dPcCold) / 1000.0, 2) + " / " + GetDoubleFormat(m_re2.dPpCold / 1000.0, 2);
					}
					else if (comboBox5.SelectedIndex == 1)
					{
						txtdPHot1.Text = GetDoubleFormat((m_re2.dPpHot + m_re2.dPcHot) * 10.0 / 98067.0, 2) + " / " + GetDoubleFormat(m_re2.dPpHot * 10.0 / 98067.0, 2);
						txtdPCold1.Text = GetDoubleFormat((m_re2.dPpCold + m_re2.dPcCold) * 10.0 / 98067.0, 2) + " / " + GetDoubleFormat(m_re2.dPpCold * 10.0 / 98067.0, 2);
					}
					else
					{
						txtdPHot1.Text = GetDoubleFormat((m_re2.dPpHot + m_re2.dPcHot) / 98067.0, 2) + " / " + GetDoubleFormat(m_re2.dPpHot / 98067.0, 2);
						txtdPCold1.Text = GetDoubleFormat((m_re2.dPpCold + m_re2.dPcCold) / 98067.0, 2) + " / " + GetDoubleFormat(m_re2.dPpCold / 98067.0, 2);
					}
					// Configure and Proc recorded here build the plate description in the printed
					// reports.
					m_re2.Configure = "TKTM";
					m_re2.Proc = m_nProc;
				}
			}
			else
			{
				double num = (double)m_nProc * (double)m_nTotalCount / 100.0;
				int num2 = this.RoundVal(num);
				if (num2 < 1)
				{
					num2 = 1;
				}
				int num4 = m_nTotalCount - num2;
				if (num4 < 1)
				{
					num4 = 1;
					num2--;
				}
				HotRecord hotRecord = m_solver2.ProcessTMTL(selectedIndex, num2, num4, shellHot, shellCold);
				m_re2 = hotRecord;
				if (m_re2 != null)
				{
					if (comboBox5.SelectedIndex == 0)
					{
						txtdPHot1.Text = GetDoubleFormat((m_re2.dPpHot + m_re2.dPcHot) / 1000.0, 2) + " / " + GetDoubleFormat(m_re2.dPpHot / 1000.0, 2);
						txtdPCold1.Text = GetDoubleFormat((m_re2.dPpCold + m_re2.dPcCold) / 1000.0, 2) + " / " + GetDoubleFormat(m_re2.dPpCold / 1000.0, 2);
					}
					else if (comboBox5.SelectedIndex == 1)
					{
						txtdPHot1.Text = GetDoubleFormat((m_re2.dPpHot + m_re2.dPcHot) * 10.0 / 98067.0, 2) + " / " + GetDoubleFormat(m_re2.dPpHot * 10.0 / 98067.0, 2);
						txtdPCold1.Text = GetDoubleFormat((m_re2.dPpCold + m_re2.dPcCold) * 10.0 / 98067.0, 2) + " / " + GetDoubleFormat(m_re2.dPpCold * 10.0 / 98067.0, 2);
					}
					else
					{
						txtdPHot1.Text = GetDoubleFormat((m_re2.dPpHot + m_re2.dPcHot) / 98067.0, 2) + " / " + GetDoubleFormat(m_re2.dPpHot / 98067.0, 2);
						txtdPCold1.Text = GetDoubleFormat((m_re2.dPpCold + m_re2.dPcCold) / 98067.0, 2) + " / " + GetDoubleFormat(m_re2.dPpCold / 98067.0, 2);
					}
					m_re2.Configure = "TMTL";
					m_re2.Proc = m_nProc;
				}
			}
			// A null result disables Save, so reports are only ever built from a successful run.
			if (m_re2 == null)
			{
				btnSave.Enabled = false;
				MessageBox.Show("Невозможно произвести поверочный расчет с этими данными!");
				return;
			}
			// Pads the area to two decimals: "12" becomes "12,00" and "12,5" becomes "12,50". Only
			// a comma is looked for as the separator.
			string text = GetDoubleFormat(m_re2.Square, 2);
			int num5 = text.IndexOf(',');
			if (num5 < 0)
			{
				text += ",00";
			}
			else if (text.Length - num5 == 2)
			{
				text += "0";
			}
			txtSquare.Text = text;
			// The temperature pairs are echoed exactly as typed, not reformatted.
			txtT2.Text = txtT1.Text + " -> " + textBoxT2.Text;
			txtT4.Text = textBoxT4.Text + " <- " + txtT3.Text;
			// The log-mean temperature difference uses the entered outlets kept in m_T2 and m_T4,
			// together with the flow direction.
			double num6 = Temperature.GetDeltaT(m_solver2.T1, m_T2, m_solver2.T3, m_T4, m_solver2.ForwardFlow);
			// The required coefficient is Ki = Q / (area × ΔT); Q 100,000, area 10 and ΔT 20 give
			// 500. It is shown as "required/calculated" beside the solver's K. Index 1 converts
			// both to kcal/(m² h C) by × 860 / 1000.
			double num7 = m_solver2.Q / (m_re2.Square * num6);
			m_re2.Ki = num7;
			if (comboK1.SelectedIndex == 0)
			{
				txtK1.Text = GetDoubleFormat(num7, 0) + "/" + GetDoubleFormat(m_re2.K, 0);
			}
			else
			{
				txtK1.Text = GetDoubleFormat(num7 * 860.0 / 1000.0, 0) + "/" + GetDoubleFormat(m_re2.K * 860.0 / 1000.0, 0);
			}
			txtTD.Text = GetDoubleFormat(num6, 1);
			// The power reserve is a percentage of the requested load: a result Q of 110,000
			// against 100,000 gives 10. A negative reserve turns the box red.
			double num8 = (m_re2.Q - m_solver2.Q) / m_solver2.Q * 100.0;
			m_solver2.dQ = num8;
			txtReserve.Text = GetDoubleFormat(num8, 1);
			if (num8 < 0.0)
			{
				txtReserve.BackColor = Color.Red;
			}
			else
			{
				txtReserve.BackColor = Color.FromName("Control");
			}
			// Flows are shown in kg/s, or multiplied by 3.6 for t/h.
			if (comboG2.SelectedIndex == 0)
			{
				txtG1.Text = GetDoubleFormat(m_solver2.G1, 3);
				txtG2.Text = GetDoubleFormat(m_solver2.G2, 3);
			}
			else
			{
				txtG1.Text = GetDoubleFormat(m_solver2.G1 * 3.6, 3);
				txtG2.Text = GetDoubleFormat(m_solver2.G2 * 3.6, 3);
			}
			// For single-type layouts, the port and channel velocities are checked against Wmax
			// and both Reynolds numbers against MinRe.
			if (!m_re2.Mixed)
			{
				txtWPHot1.Text = GetDoubleFormat(m_re2.WPHot, 2) + " / " + GetDoubleFormat(m_re2.WCHot, 2);
				txtWPCold1.Text = GetDoubleFormat(m_re2.WPCold, 2) + " / " + GetDoubleFormat(m_re2.WCCold, 2);
				if (m_re2.WPHot > m_solver2.Wmax || m_re2.WCHot > m_solver2.Wmax)
				{
					txtWPHot1.BackColor = Color.Red;
				}
				else
				{
					txtWPHot1.BackColor = Color.FromName("Control");
				}
				if (m_re2.WPCold > m_solver2.Wmax || m_re2.WCCold > m_solver2.Wmax)
				{
					txtWPCold1.BackColor = Color.Red;
				}
				else
				{
					txtWPCold1.BackColor = Color.FromName("Control");
				}
				if (m_re2.ReHot < m_solver2.MinRe || m_re2.ReCold < m_solver2.MinRe)
				{
					lblRe.Text = "Ограничение по Рейнольдсу не выполнено!";
				}
				else
				{
					lblRe.Text = "";
				}
			}
			else
			{
				// Mixed layouts have two channel types. Each side shows and checks the larger of
				// its two channel velocities, and all four Reynolds numbers must reach MinRe.
				double num9 = Math.Max(m_re2.WCHot, m_re2.WCHot_TM);
				double num10 = Math.Max(m_re2.WCCold, m_re2.WCCold_TM);
				txtWPHot1.Text = GetDoubleFormat(m_re2.WPHot, 2) + " / " + GetDoubleFormat(num9, 2);
				txtWPCold1.Text = GetDoubleFormat(m_re2.WPCold, 2) + " / " + GetDoubleFormat(num10, 2);
				if (m_re2.WPHot > m_solver2.Wmax || num9 > m_solver2.Wmax)
				{
					txtWPHot1.BackColor = Color.Red;
				}
				else
				{
					txtWPHot1.BackColor = Color.FromName("Control");
				}
				if (m_re2.WPCold > m_solver2.Wmax || num10 > m_solver2.Wmax)
				{
					txtWPCold1.BackColor = Color.Red;
				}
				else
				{
					txtWPCold1.BackColor = Color.FromName("Control");
				}
				if (m_re2.ReHot < m_solver2.MinRe || m_re2.ReCold < m_solver2.MinRe || m_re2.ReHot_TM < m_solver2.MinRe || m_re2.ReCold_TM < m_solver2.MinRe)
				{
					lblRe.Text = "Ограничение по Рейнольдсу не выполнено!";
				}
				else
				{
					lblRe.Text = "";
				}
			}
			string str;
			// The summary line holds plate thickness, plate material, connection and maximum plate
			// count. A nominal diameter below 0.05 gives a thread; otherwise flanges are sized dy
			// × 1000, so 0.1 gives Ду 100.
			if (m_BigSize.IsBigSize(he.Name))
			{
				str = m_BigSize.GetDeltaPS(he.Name, comboBox2.SelectedIndex) + " мм";
			}
			else
			{
				str = "0.5 мм";
			}
			string text2 = str + "  " + m_PlaneManager.GetName(m_LambdaIndex) + ";  ";
			double dy = m_solver2.GetDy(he.Name);
			if (dy < 0.05)
			{
				text2 += "Наружная резьба 1.25'';  ";
			}
			else
			{
				text2 = text2 + "Фланцы Ду " + ((int)(dy * 1000.0)).ToString() + ";  ";
			}
			int planeCount = m_nTotalCount + 1;
			int maxPlanes = m_solver2.GetMaxPlanes(he.Name, planeCount, m_solver2.MaxPowerIndex);
			text2 = text2 + "Максимальное кол-во пластин: " + maxPlanes;
			txtC.Text = text2;
			// The picture, weight and Save button depend on m_re2 being set, so they are handled
			// last.
			SetupPicture(ref he);
			btnSave.Enabled = true;
			ComputeWeight();
			Refresh();
		}

		/// <summary>
		/// Fills all combos. Unless a report was loaded, it restores the saved selection from
		/// m_SelectedHe and the solver; in report mode the values come from m_report. Order matters
		/// because setting SelectedIndex fires handlers that rebuild or overwrite other controls.
		/// </summary>
		private void Form16_Load(object sender, EventArgs e)
		{
			lblRe.Text = "";
			comboFlow.Items.Add("Противоток");
			comboFlow.Items.Add("Прямоток");
			m_PTOSpeciality.Index = m_SelectedHe.Speciality;
			// comboTinkered is moved onto txtPowerIndex's place, and only one of them is shown at
			// a time.
			comboTinkered.Location = txtPowerIndex.Location;
			pictureBox4.Image = m_PTOPicture.Mounted;
			for (int i = 0; i < m_WrapperManager.Count; i++)
			{
				comboBoxWrapper.Items.Add(m_WrapperManager.GetName(i));
			}
			if (!m_bLoadFromReport)
			{
				int selectedIndex = 0;
				// The loop does not stop at a match, so a name occurring twice selects its last
				// position. When nothing matches, index 0 is used.
				for (int i = 0; i < m_WrapperManager.Count; i++)
				{
					string name = m_WrapperManager.GetName(i);
					if (name == KitConstant.DefaultWrapper)
					{
						selectedIndex = i;
					}
				}
				comboBoxWrapper.SelectedIndex = selectedIndex;
				// m_bBlockEvent stops the comboG2 and comboBox3 handlers from rewriting outputs
				// while the combos are filled.
				m_bBlockEvent = true;
				lblCountChecker.Text = "";
				comboBox2.Location = txtPowerIndex.Location;
				lblReport.Visible = false;
				comboBox2.Items.Add("10");
				comboBox2.Items.Add("16");
				comboBox2.SelectedIndex = m_SelectedHe.MaxPowerIndex;
				txtT1.Text = GetDoubleFormat(m_solver2.T1, 0);
				txtT3.Text = GetDoubleFormat(m_solver2.T3, 0);
				textBoxT2.Text = GetDoubleFormat(m_solver2.T2, 0);
				textBoxT4.Text = GetDoubleFormat(m_solver2.T4, 0);
				// comboBox3 is still empty here, so its SelectedIndex is -1 and the last branch
				// formats Q in Gcal/h. That matches the index 3 chosen later.
				if (comboBox3.SelectedIndex == 0)
				{
					txtQ1.Text = GetDoubleFormat(m_solver2.Q / 1000.0, 0);
				}
				else if (comboBox3.SelectedIndex == 1)
				{
					txtQ1.Text = GetDoubleFormat(m_solver2.Q / 1000000.0, 2);
				}
				else if (comboBox3.SelectedIndex == 2)
				{
					txtQ1.Text = GetDoubleFormat(m_solver2.Q * 0.86, 0);
				}
				else
				{
					txtQ1.Text = GetDoubleFormat(m_solver2.Q * 860.0 * Math.Pow(10.0, -9.0), 4);
				}
				comboK1.Items.Add("Вт / (м2 К)");
				comboK1.Items.Add("ккал / (м2 ч С)");
				comboK1.SelectedIndex = 1;
				comboG2.Items.Add("кг / с");
				comboG2.Items.Add("т / ч");
				comboG2.SelectedIndex = 1;
				ArrayList hotExchangerList = m_solver2.HotExchangerList;
				foreach (object obj in hotExchangerList)
				{
					HotExchanger hotExchanger = (HotExchanger)obj;
					cmbHe.Items.Add(hotExchanger.Name);
				}
				// Selecting the exchanger fires cmbHe_SelectedIndexChanged, which rebuilds
				// cmbGeometry and the plate controls. The plate count, percentage and layout are
				// therefore written after it.
				cmbHe.SelectedIndex = m_SelectedHe.SelHe;
				HotExchanger hotExchanger2 = (HotExchanger)m_solver2.HotExchangerList[m_SelectedHe.SelHe];
				if (hotExchanger2.PTOType == PTOType.Plain)
				{
					txtCheckCount.Text = m_SelectedHe.PlaneCount.ToString();
					txtProc.Text = m_SelectedHe.Percent.ToString();
				}
				else
				{
					// Maps a saved plate count onto the combo items 10, 20, 30 and so on: 30 gives
					// index 2, and a count with no matching item gives index 0.
					int selectedIndex2 = 0;
					for (int i = 0; i < hotExchanger2.TP.Count; i++)
					{
						if ((i + 1) * 10 == m_SelectedHe.PlaneCount)
						{
							selectedIndex2 = i;
							break;
						}
					}
					comboTinkered.SelectedIndex = selectedIndex2;
				}
				cmbGeometry.SelectedIndex = m_SelectedHe.Configure;
				for (int i = 0; i < m_manager.Count; i++)
				{
					string name = m_manager.GetName(i);
					comboHot.Items.Add(name);
					comboCold.Items.Add(name);
				}
				// Selecting a medium fires a handler that writes that medium's stored percentage
				// into txtProc1/2. The saved percentages are therefore written afterwards so they
				// are not overwritten.
				comboHot.SelectedIndex = m_SelectedHe.ShellHot;
				comboCold.SelectedIndex = m_SelectedHe.ShellCold;
				txtProc1.Text = m_SelectedHe.PercentHot.ToString();
				txtProc2.Text = m_SelectedHe.PercentCold.ToString();
				comboBox5.Items.Add("кПа");
				comboBox5.Items.Add("м. вод. ст.");
				comboBox5.Items.Add("бар");
				comboBox5.SelectedIndex = 1;
				comboBox3.Items.Add("кВт");
				comboBox3.Items.Add("МВт");
				comboBox3.Items.Add("ккал / ч");
				comboBox3.Items.Add("Гкал / ч");
				comboBox3.SelectedIndex = 3;
				// This fires comboFlow_SelectedIndexChanged, which sets ForwardFlow true only for
				// index 1.
				comboFlow.SelectedIndex = m_SelectedHe.ForwardFlow;
				m_bBlockEvent = false;
			}
			else
			{
				lblCountChecker.Text = "";
				comboBox2.Location = txtPowerIndex.Location;
				lblReport.Visible = true;
				lblReport.Text = m_CommonString;
				m_PTOSpeciality.Index = m_report.Speciality;
				comboBox2.Items.Add("10");
				comboBox2.Items.Add("16");
				comboBox2.SelectedIndex = m_report.MaxPowerIndex;
				txtG1.Text = GetDoubleFormat(m_report.G1 * 3.6, 3);
				txtG2.Text = GetDoubleFormat(m_report.G2 * 3.6, 3);
				txtT1.Text = GetDoubleFormat(m_report.T1, 0);
				txtT3.Text = GetDoubleFormat(m_report.T3, 0);
				textBoxT2.Text = GetDoubleFormat(m_report.T2, 0);
				textBoxT4.Text = GetDoubleFormat(m_report.T4, 0);
				comboK1.Items.Add("Вт / (м2 К)");
				comboK1.Items.Add("ккал / (м2 ч С)");
				comboK1.SelectedIndex = 1;
				comboG2.Items.Add("кг / с");
				comboG2.Items.Add("т / ч");
				comboG2.SelectedIndex = 1;
				foreach (object obj2 in m_solver2.HotExchangerList)
				{
					HotExchanger hotExchanger3 = (HotExchanger)obj2;
					// In report mode, names are listed with "-" shown as "№". Items keep the list
					// order, so indices still match HotExchangerList.
					cmbHe.Items.Add(hotExchanger3.Name.Replace('-', '№'));
				}
				cmbHe.SelectedIndex = m_report.HeIndex;
				for (int i = 0; i < m_manager.Count; i++)
				{
					string name = m_manager.GetName(i);
					comboHot.Items.Add(name);
					comboCold.Items.Add(name);
				}
				cmbGeometry.SelectedIndex = m_report.ConfigureIndex;
				comboHot.SelectedIndex = m_report.MediemHotIndex;
				comboCold.SelectedIndex = m_report.MediemColdIndex;
				comboBox5.Items.Add("кПа");
				comboBox5.Items.Add("м. вод. ст.");
				comboBox5.Items.Add("бар");
				comboBox5.SelectedIndex = 1;
				comboBox3.Items.Add("кВт");
				comboBox3.Items.Add("МВт");
				comboBox3.Items.Add("ккал / ч");
				comboBox3.Items.Add("Гкал / ч");
				comboBox3.SelectedIndex = 3;
				if (comboBox3.SelectedIndex == 0)
				{
					txtQ1.Text = GetDoubleFormat(m_report.Q / 1000.0, 0);
				}
				else if (comboBox3.SelectedIndex == 1)
				{
					txtQ1.Text = GetDoubleFormat(m_report.Q / 1000000.0, 2);
				}
				else if (comboBox3.SelectedIndex == 2)
				{
					txtQ1.Text = GetDoubleFormat(m_report.Q * 0.86, 0);
				}
				else
				{
					txtQ1.Text = GetDoubleFormat(m_report.Q * 860.0 * Math.Pow(10.0, -9.0), 4);
				}
				// The report's wrapper index is capped at 2 before it is selected.
				comboBoxWrapper.SelectedIndex = Math.Min(m_report.WrapperIndex, 2);
				HotExchanger hotExchanger4 = (HotExchanger)m_solver2.HotExchangerList[m_report.HeIndex];
				if (hotExchanger4.PTOType == PTOType.Plain)
				{
					txtCheckCount.Text = m_report.PlaneCount.ToString();
				}
				else
				{
					int selectedIndex3 = 0;
					for (int i = 0; i < hotExchanger4.TP.Count; i++)
					{
						if ((i + 1) * 10 == m_report.PlaneCount)
						{
							selectedIndex3 = i;
							break;
						}
					}
					comboTinkered.SelectedIndex = selectedIndex3;
				}
				if (txtProc.Visible)
				{
					txtProc.Text = m_report.Proc.ToString();
				}
				if (txtProc1.Visible)
				{
					txtProc1.Text = m_report.MediemHotProc.ToString();
				}
				if (txtProc2.Visible)
				{
					txtProc2.Text = m_report.MediemColdProc.ToString();
				}
				// For the last two exchangers in the list, the report's power index is applied
				// again after the other selections have fired their handlers.
				if (cmbHe.SelectedIndex >= cmbHe.Items.Count - 2)
				{
					comboBox2.SelectedIndex = m_report.MaxPowerIndex;
				}
				comboFlow.SelectedIndex = m_report.ForwardFlow;
				// Report mode recomputes at once, while comboSpeciality is still empty. This is
				// why ComputeWeight reads its index through Math.Max(…, 0) for both kinds of exchanger.
				PerformAction();
			}
			comboSpeciality.Items.Add(KitConstant.PTOSpecialityO);
			comboSpeciality.Items.Add(KitConstant.PTOSpecialityS);
			comboSpeciality.SelectedIndex = m_PTOSpeciality.Index;
		}

		private void button1_Click(object sender, EventArgs e)
		{
			Close();
		}

		/// <summary>
		/// Keeps the solver's hot-medium index in step with the combo and resets the hot percentage
		/// to the medium's stored ProcHot. The percentage box is shown only for mixed media.
		/// </summary>
		private void comboHot_SelectedIndexChanged(object sender, EventArgs e)
		{
			int num = comboHot.SelectedIndex;
			m_solver2.ShellHotIndex = comboHot.SelectedIndex;
			if (num >= 0 && num < m_manager.Count)
			{
				PhisicFeatures phisicFeatures = m_manager.GetPhisicFeatures(num);
				txtProc1.Text = phisicFeatures.ProcHot.ToString();
				ShowMixedProperty(0, phisicFeatures.Mixed);
			}
		}

		/// <summary>
		/// Cold-side counterpart of comboHot_SelectedIndexChanged, using ProcCold and the cold
		/// percentage box.
		/// </summary>
		private void comboCold_SelectedIndexChanged(object sender, EventArgs e)
		{
			int num = comboCold.SelectedIndex;
			m_solver2.ShellColdIndex = comboCold.SelectedIndex;
			if (num >= 0 && num < m_manager.Count)
			{
				PhisicFeatures phisicFeatures = m_manager.GetPhisicFeatures(num);
				txtProc2.Text = phisicFeatures.ProcCold.ToString();
				ShowMixedProperty(1, phisicFeatures.Mixed);
			}
		}

		/// <summary>
		/// Returns the frame length used for the picture and the reports. It takes the frame number
		/// for the current plate count and reads the L10 or L16 table of the exchanger's features.
		/// It returns 0 with no result or an unreadable count. Frame numbers start at 1, hence the
		/// − 1 when indexing.
		/// </summary>
		private int GetL(ref HotExchanger he)
		{
			if (m_re2 == null)
			{
				return 0;
			}
			HotFeatures features = he.Features;
			int num;
			if (he.PTOType == PTOType.Plain)
			{
				if (!int.TryParse(txtCheckCount.Text, out num))
				{
					return 0;
				}
			}
			else
			{
				// Same 10, 20, 30 mapping as comboTinkered's items, so index 2 gives 30 plates.
				num = (comboTinkered.SelectedIndex + 1) * 10;
			}
			BigSizeName bigSizeName = new BigSizeName();
			int num2;
			if (bigSizeName.IsBigSize(he.Name))
			{
				// A big-size exchanger whose L value for the current power index is 0 uses the
				// 10-series frames; every other exchanger uses the 16-series.
				if (bigSizeName.GetL(he.Name, m_solver2.MaxPowerIndex) == 0)
				{
					int frameIndex = he.GetFrameIndex10(m_DFrame, num);
					int[] l = features.L10;
					num2 = l[frameIndex - 1];
				}
				else
				{
					int frameIndex2 = he.GetFrameIndex16(m_DFrame, num);
					int[] l2 = features.L16;
					num2 = l2[frameIndex2 - 1];
				}
			}
			else
			{
				int frameIndex3 = he.GetFrameIndex16(m_DFrame, num);
				int[] l2 = features.L16;
				num2 = l2[frameIndex3 - 1];
			}
			return num2;
		}

		private void SetupPicture(ref HotExchanger he)
		{
			pictureBox4.Image = m_PTOPicture.GetPTOPicture(he.Name, GetL(ref he), pictureBox4.Width, pictureBox4.Height);
		}

		/// <summary>
		/// Reconfigures the input area for the chosen exchanger type. Plain exchangers take a typed
		/// plate count, a wrapper and up to five layouts, indices 3 and 4 being TKTM and TMTL. The
		/// other type takes its plate count from a combo and offers up to three layouts. An
		/// exchanger whose Count is 1 offers only TL, at index 0.
		/// </summary>
		private void cmbHe_SelectedIndexChanged(object sender, EventArgs e)
		{
			int num = cmbHe.SelectedIndex;
			if (num < 0)
			{
				return;
			}
			cmbGeometry.Items.Clear();
			ArrayList hotExchangerList = m_solver2.HotExchangerList;
			HotExchanger hotExchanger = (HotExchanger)hotExchangerList[num];
			if (hotExchanger.PTOType == PTOType.Plain)
			{
				label1.Visible = true;
				txtFrameId.Visible = true;
				txtCheckCount.Visible = true;
				comboTinkered.Visible = false;
				comboBoxWrapper.Visible = true;
				cmbGeometry.Location = pointZero;
				if (hotExchanger.Count == 1)
				{
					cmbGeometry.Items.Add("TL");
				}
				else
				{
					cmbGeometry.Items.Add("TK");
					cmbGeometry.Items.Add("TM");
					cmbGeometry.Items.Add("TL");
					cmbGeometry.Items.Add("TKTM");
					cmbGeometry.Items.Add("TMTL");
				}
				if (m_BigSize.IsBigSize(hotExchanger.Name))
				{
					txtPowerIndex.Visible = false;
					comboBox2.Visible = true;
				}
				else
				{
					txtPowerIndex.Visible = true;
					comboBox2.Visible = false;
				}
				// Resetting to index 0 also hides txtProc through
				// cmbGeometry_SelectedIndexChanged.
				cmbGeometry.SelectedIndex = 0;
				int num2 = 0;
				if (int.TryParse(txtCheckCount.Text, out num2) && num2 > 0)
				{
					if (m_BigSize.IsBigSize(hotExchanger.Name))
					{
						if (m_BigSize.GetL(hotExchanger.Name, comboBox2.SelectedIndex) == 0)
						{
							txtFrameId.Text = hotExchanger.GetFrameIndex10(m_DFrame, num2).ToString();
						}
						else
						{
							txtFrameId.Text = hotExchanger.GetFrameIndex16(m_DFrame, num2).ToString();
						}
					}
					else
					{
						txtFrameId.Text = hotExchanger.GetFrameIndex16(m_DFrame, num2).ToString();
					}
				}
				// An unreadable count leaves num2 at 0, so no warning is shown. Only a warning
				// label is set here.
				if (hotExchanger.MaxChannels + 1 <= num2)
				{
					lblCountChecker.Text = "Недопустимое количество пластин!";
				}
				else
				{
					lblCountChecker.Text = "";
				}
			}
			else
			{
				label1.Visible = false;
				txtFrameId.Visible = false;
				txtCheckCount.Visible = false;
				comboBoxWrapper.Visible = false;
				cmbGeometry.Location = pointOne;
				// BeginUpdate and EndUpdate keep the combo from redrawing while its items are
				// rebuilt.
				comboTinkered.BeginUpdate();
				comboTinkered.Visible = true;
				comboTinkered.Items.Clear();
				for (int i = 0; i < hotExchanger.TP.Count; i++)
				{
					comboTinkered.Items.Add((i + 1) * 10);
				}
				comboTinkered.SelectedIndex = 0;
				comboTinkered.EndUpdate();
				if (hotExchanger.Count == 1)
				{
					cmbGeometry.Items.Add("TL");
				}
				else
				{
					cmbGeometry.Items.Add("TK");
					cmbGeometry.Items.Add("TM");
					cmbGeometry.Items.Add("TL");
				}
				cmbGeometry.SelectedIndex = 0;
			}
		}

		/// <summary>
		/// Recomputes the frame number as the plate count is typed. It warns when the count is
		/// below 5 or above MaxChannels; an empty or unreadable count clears the warning.
		/// </summary>
		private void txtCheckCount_TextChanged(object sender, EventArgs e)
		{
			int num = cmbHe.SelectedIndex;
			if (num < 0)
			{
				return;
			}
			int num2 = 0;
			ArrayList hotExchangerList = m_solver2.HotExchangerList;
			HotExchanger hotExchanger = (HotExchanger)hotExchangerList[num];
			if (int.TryParse(txtCheckCount.Text, out num2) && num2 > 0)
			{
				if (m_BigSize.IsBigSize(hotExchanger.Name))
				{
					if (m_BigSize.GetL(hotExchanger.Name, comboBox2.SelectedIndex) == 0)
					{
						m_FrameIndex = hotExchanger.GetFrameIndex10(m_DFrame, num2);
					}
					else
					{
						m_FrameIndex = hotExchanger.GetFrameIndex16(m_DFrame, num2);
					}
				}
				else
				{
					m_FrameIndex = hotExchanger.GetFrameIndex16(m_DFrame, num2);
				}
				txtFrameId.Text = m_FrameIndex.ToString();
				// With MaxChannels 100, a count of 101 is flagged and 100 is not.
				if (hotExchanger.MaxChannels + 1 <= num2 || num2 < 5)
				{
					lblCountChecker.Text = "Недопустимое количество пластин!";
				}
				else
				{
					lblCountChecker.Text = "";
				}
			}
			else
			{
				lblCountChecker.Text = "";
			}
		}

		private void cmbGeometry_SelectedIndexChanged(object sender, EventArgs e)
		{
			// The percentage box belongs only to the mixed layouts at indices 3 and 4.
			txtProc.Visible = (cmbGeometry.SelectedIndex > 2);
		}

		/// <summary>
		/// Reformats the solver's flows for the chosen unit; ignored during Load's normal-mode
		/// setup.
		/// </summary>
		private void comboG2_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (m_bBlockEvent)
			{
				return;
			}
			if (comboG2.SelectedIndex == 0)
			{
				txtG1.Text = GetDoubleFormat(m_solver2.G1, 3);
				txtG2.Text = GetDoubleFormat(m_solver2.G2, 3);
			}
			else
			{
				txtG1.Text = GetDoubleFormat(m_solver2.G1 * 3.6, 3);
				txtG2.Text = GetDoubleFormat(m_solver2.G2 * 3.6, 3);
			}
		}

		/// <summary>
		/// Rewrites the power in the new unit from the solver's stored Q, not from the text in the
		/// box, using the inverse of GetData's conversion. Example: 1,395,349 W in Gcal/h gives
		/// 1,395,349 × 860 × 10^-9 ≈ 1.2000. An empty box or setup mode leaves it unchanged.
		/// </summary>
		private void comboBox3_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (txtQ1.Text.Length < 1 || m_bBlockEvent)
			{
				return;
			}
			if (comboBox3.SelectedIndex == 0)
			{
				txtQ1.Text = GetDoubleFormat(m_solver2.Q / 1000.0, 0);
				return;
			}
			if (comboBox3.SelectedIndex == 1)
			{
				txtQ1.Text = GetDoubleFormat(m_solver2.Q / 1000000.0, 2);
				return;
			}
			if (comboBox3.SelectedIndex == 2)
			{
				txtQ1.Text = GetDoubleFormat(m_solver2.Q * 0.86, 0);
				return;
			}
			txtQ1.Text = GetDoubleFormat(m_solver2.Q * 860.0 * Math.Pow(10.0, -9.0), 4);
		}

		/// <summary>
		/// Unit switch for the heat transfer coefficient; this handler shows only the solver's K,
		/// without the required value.
		/// </summary>
		private void comboK1_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (m_re2 == null)
			{
				return;
			}
			if (comboK1.SelectedIndex == 0)
			{
				txtK1.Text = GetDoubleFormat(m_re2.K, 0);
				return;
			}
			txtK1.Text = GetDoubleFormat(m_re2.K * 860.0 / 1000.0, 0);
		}

		/// <summary>
		/// Same conversions as in PerformAction, but with 3 decimals for kPa and m water column and
		/// 4 for bar.
		/// </summary>
		private void comboBox5_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (m_re2 == null)
			{
				return;
			}
			if (comboBox5.SelectedIndex == 0)
			{
				txtdPHot1.Text = GetDoubleFormat((m_re2.dPpHot + m_re2.dPcHot) / 1000.0, 3) + " / " + GetDoubleFormat(m_re2.dPpHot / 1000.0, 3);
				txtdPCold1.Text = GetDoubleFormat((m_re2.dPpCold + m_re2.dPcCold) / 1000.0, 3) + " / " + GetDoubleFormat(m_re2.dPpCold / 1000.0, 3);
				return;
			}
			if (comboBox5.SelectedIndex == 1)
			{
				txtdPHot1.Text = GetDoubleFormat((m_re2.dPpHot + m_re2.dPcHot) * 10.0 / 98067.0, 3) + " / " + GetDoubleFormat(m_re2.dPpHot * 10.0 / 98067.0, 3);
				txtdPCold1.Text = GetDoubleFormat((m_re2.dPpCold + m_re2.dPcCold) * 10.0 / 98067.0, 3) + " / " + GetDoubleFormat(m_re2.dPpCold * 10.0 / 98067.0, 3);
				return;
			}
			txtdPHot1.Text = GetDoubleFormat((m_re2.dPpHot + m_re2.dPcHot) / 98067.0, 4) + " / " + GetDoubleFormat(m_re2.dPpHot / 98067.0, 4);
			txtdPCold1.Text = GetDoubleFormat((m_re2.dPpCold + m_re2.dPcCold) / 98067.0, 4) + " / " + GetDoubleFormat(m_re2.dPpCold / 98067.0, 4);
		}

		/// <summary>
		/// Keeps the solver's power index in step with the combo, so GetL, the reports and the
		/// price follow the selection.
		/// </summary>
		private void comboBox2_SelectedIndexChanged(object sender, EventArgs e)
		{
			m_solver2.MaxPowerIndex = comboBox2.SelectedIndex;
		}

		private void button2_Click(object sender, EventArgs e)
		{
			PerformAction();
		}

		/// <summary>
		/// Builds a one-line designation. The other type gives "name plates". Plain exchangers give
		/// "name power/frame plates layout", plus the percentage for mixed layouts; power 16, frame
		/// 3, 41 plates and TK give "&lt;name&gt; 16/3 41 TK".
		/// </summary>
		private string GetSolution(ref HotExchanger he)
		{
			if (he.PTOType != PTOType.Plain)
			{
				return cmbHe.Text + " " + (m_nTotalCount + 1).ToString();
			}
			string text = cmbHe.Text + " ";
			if (comboBox2.Visible)
			{
				text += comboBox2.Text;
			}
			else
			{
				text += txtPowerIndex.Text;
			}
			text += "/";
			text = text + txtFrameId.Text + " ";
			text = text + txtCheckCount.Text + " ";
			text += cmbGeometry.Text;
			if (txtProc.Visible)
			{
				text = text + " " + txtProc.Text;
			}
			return text;
		}

		/// <summary>
		/// Plain exchangers are priced by plate count, plate material name, wrapper and power
		/// index. The other type uses its table entry for the chosen plate count and the result's
		/// channel type.
		/// </summary>
		private float ComputePrice(ref HotExchanger he, ref HotRecord re, string Plane, int nPlaneCount)
		{
			float result;
			if (he.PTOType == PTOType.Plain)
			{
				string text = comboBoxWrapper.Text;
				result = he.GetPrice(nPlaneCount, Plane, text, m_solver2.MaxPowerIndex);
			}
			else
			{
				result = he.TP.GetPrice(comboTinkered.SelectedIndex, re.ChannelType);
			}
			return result;
		}

		/// <summary>
		/// Snapshot of the inputs needed to reopen this calculation through LoadReport: combo
		/// indices, entered temperatures, flows, load and plate count (m_nTotalCount + 1).
		/// Percentages are written only when their boxes are visible and otherwise keep the
		/// object's defaults.
		/// </summary>
		private CheckForReportPlus GetSaveReport()
		{
			CheckForReportPlus checkForReportPlus = new CheckForReportPlus();
			checkForReportPlus.Name = "Поверочный расчет по нагрузке";
			checkForReportPlus.Version = "версия " + HeatExchangerVersion.Version;
			checkForReportPlus.T1 = m_solver2.T1;
			checkForReportPlus.T3 = m_solver2.T3;
			checkForReportPlus.T2 = m_T2;
			checkForReportPlus.T4 = m_T4;
			checkForReportPlus.G1 = m_solver2.G1;
			checkForReportPlus.G2 = m_solver2.G2;
			checkForReportPlus.Q = m_solver2.Q;
			checkForReportPlus.MediemHotName = comboHot.Text;
			checkForReportPlus.MediemColdName = comboCold.Text;
			checkForReportPlus.MediemHotIndex = comboHot.SelectedIndex;
			checkForReportPlus.MediemColdIndex = comboCold.SelectedIndex;
			if (txtProc1.Visible)
			{
				int mediemHotProc = 0;
				int.TryParse(txtProc1.Text, out mediemHotProc);
				checkForReportPlus.MediemHotProc = mediemHotProc;
			}
			if (txtProc2.Visible)
			{
				int mediemColdProc = 0;
				int.TryParse(txtProc2.Text, out mediemColdProc);
				checkForReportPlus.MediemColdProc = mediemColdProc;
			}
			checkForReportPlus.MaxPowerIndex = m_solver2.MaxPowerIndex;
			checkForReportPlus.WrapperIndex = comboBoxWrapper.SelectedIndex;
			checkForReportPlus.WrapperMaterial = comboBoxWrapper.Text;
			checkForReportPlus.PlaneCount = m_nTotalCount + 1;
			checkForReportPlus.PlaneType = cmbGeometry.Text;
			if (txtProc.Visible)
			{
				int proc = 0;
				int.TryParse(txtProc.Text, out proc);
				checkForReportPlus.Proc = proc;
			}
			checkForReportPlus.HeIndex = cmbHe.SelectedIndex;
			checkForReportPlus.HeName = cmbHe.Text;
			checkForReportPlus.ConfigureIndex = cmbGeometry.SelectedIndex;
			checkForReportPlus.DQ = (int)m_solver2.OutDQ;
			checkForReportPlus.Speciality = m_PTOSpeciality.Index;
			checkForReportPlus.ForwardFlow = (m_solver2.ForwardFlow ? 1 : 0);
			return checkForReportPlus;
		}

		/// <summary>
		/// English print report. It reads m_re2 and the controls, so it only works after a
		/// successful calculation. m_PTOSpeciality is switched to English for its names and set
		/// back to Russian before returning.
		/// </summary>
		private ConstractReport GetPrintReport_En()
		{
			ConstractReport constractReport = new ConstractReport();
			m_PTOSpeciality.Language = SpecialityLanguage.English;
			ArrayList hotExchangerList = m_solver2.HotExchangerList;
			HotExchanger hotExchanger = (HotExchanger)hotExchangerList[cmbHe.SelectedIndex];
			constractReport.Name = "Report";
			// The designation is the name with "-" as "№", the speciality short name and a
			// pressure class. The class is 25 for the other type, otherwise 10 or 16 by power
			// index.
			string text = hotExchanger.Name.Replace("-", "№") + " " + m_PTOSpeciality.ShortName + "-";
			if (hotExchanger.PTOType != PTOType.Plain)
			{
				text += "25";
			}
			else if (m_solver2.MaxPowerIndex == 0)
			{
				text += "10";
			}
			else
			{
				text += "16";
			}
			constractReport.Solution = text;
			constractReport.FullSpeciality = m_PTOSpeciality.FullName;
			constractReport.Version = "vesion " + HeatExchangerVersion.Version;
			constractReport.FrameType = m_re2.FrameType;
			constractReport.FrameNumber = m_re2.FrameIndex;
			constractReport.PlaneCount = m_nTotalCount + 1;
			int planeCount = constractReport.PlaneCount;
			if (hotExchanger.PTOType == PTOType.Plain)
			{
				if (m_BigSize.IsBigSize(hotExchanger.Name) && m_solver2.MaxPowerIndex == 0)
				{
					constractReport.MaxPower = "10/15";
				}
				else
				{
					constractReport.MaxPower = "16/23";
				}
			}
			else
			{
				constractReport.MaxPower = "25/36";
			}
			// Plate description such as "21-TK", or "21-TKTM30" for a mixed layout at 30 %.
			string text2 = planeCount + "-";
			text2 += m_re2.Configure;
			if (m_re2.Mixed)
			{
				text2 += m_re2.Proc;
			}
			constractReport.PlateComponent = text2;
			// Same channel split as ComputeWeight, with the cold side taking the odd channel: 22
			// plates give 11 cold and 10 hot. planeCount is restored afterwards for the weight
			// call.
			planeCount--;
			int num;
			int num2;
			if (planeCount % 2 == 0)
			{
				num = (num2 = planeCount / 2);
			}
			else
			{
				num = (planeCount + 1) / 2;
				num2 = (planeCount - 1) / 2;
			}
			planeCount++;
			constractReport.ChannelColdComponent = "1 x " + num + " + 0 x 0";
			constractReport.ChannelHotComponent = "1 x " + num2 + " + 0 x 0";
			// Power × 0.86 gives kcal/h and flows × 3.6 give t/h, matching the form's own display
			// conversions.
			constractReport.Q = m_solver2.Q * 0.86;
			constractReport.T1 = m_solver2.T1;
			constractReport.T2 = m_re2.T2;
			constractReport.T3 = m_solver2.T3;
			constractReport.T4 = m_re2.T4;
			constractReport.G1 = m_solver2.G1 * 3.6;
			constractReport.G2 = m_solver2.G2 * 3.6;
			double num3 = Math.Max(m_re2.WCHot, m_re2.WCHot_TM);
			double wphot = m_re2.WPHot;
			double num4 = Math.Max(m_re2.WCCold, m_re2.WCCold_TM);
			double wpcold = m_re2.WPCold;
			// Velocities are written with "." as decimal separator whatever the culture produces.
			// The channel value is the larger of the two channel types.
			constractReport.SpeedHotString = (GetDoubleFormat(wphot, 2).Replace(",", ".") + "/" + GetDoubleFormat(num3, 2)).Replace(",", ".");
			constractReport.SpeedColdString = (GetDoubleFormat(wpcold, 2).Replace(",", ".") + "/" + GetDoubleFormat(num4, 2)).Replace(",", ".");
			PhisicFeatures phisicFeatures = m_manager.GetPhisicFeatures(comboHot.SelectedIndex);
			PhisicFeatures phisicFeatures2 = m_manager.GetPhisicFeatures(comboCold.SelectedIndex);
			string str = phisicFeatures.EnglishName;
			// Mixed media get their percentage appended, for example "name (40%)".
			if (txtProc1.Visible)
			{
				str = str + " (" + txtProc1.Text + "%)";
			}
			constractReport.MediemHotName = str;
			str = phisicFeatures2.EnglishName;
			if (txtProc2.Visible)
			{
				str = str + " (" + txtProc2.Text + "%)";
			}
			constractReport.MediemColdName = str;
			constractReport.MaxPowerIndex = m_solver2.MaxPowerIndex;
			constractReport.LambdaIndex = m_LambdaIndex;
			constractReport.HeName = hotExchanger.Name;
			constractReport.Proc = m_re2.Proc;
			constractReport.Configure = m_re2.Configure;
			// The maximum temperature comes from the wrapper for plain exchangers and is fixed at
			// 200 otherwise.
			if (hotExchanger.PTOType == PTOType.Plain)
			{
				Wrapper wrapper = m_WrapperManager.GetWrapper(comboBoxWrapper.SelectedIndex);
				constractReport.MaxT = wrapper.MaxT;
			}
			else
			{
				constractReport.MaxT = 200;
			}
			// Pressure drops enter the report in m water column (× 10 / 98067). This report takes
			// DQ from OutDQ and StringTag from the solver's K in kcal/(m² h C).
			constractReport.SourceDQ = (int)m_solver2.dQ;
			constractReport.SourceDPHot = m_re2.dPHot * 10.0 / 98067.0;
			constractReport.SourceDPCold = m_re2.dPCold * 10.0 / 98067.0;
			constractReport.DQ = (int)m_solver2.OutDQ;
			constractReport.SDQ = txtReserve.Text.Replace(',', '.') + " / 0";
			constractReport.StringTag = GetDoubleFormat(m_re2.K * 860.0 / 1000.0, 0);
			constractReport.Square = m_re2.Square;
			string text3;
			if (hotExchanger.PTOType == PTOType.Plain)
			{
				BigSizeName bigSizeName = new BigSizeName();
				if (bigSizeName.IsBigSize(hotExchanger.Name))
				{
					text3 = bigSizeName.GetDeltaPS(hotExchanger.Name, m_solver2.MaxPowerIndex) + " mm";
				}
				else
				{
					text3 = "0.5 mm";
				}
			}
			else
			{
				text3 = "0.4 mm";
			}
			string text4 = text3 + "  " + m_PlaneManager.GetName(m_LambdaIndex);
			constractReport.PlaneMaterial = text4;
			constractReport.WrapperMaterial = ((hotExchanger.PTOType == PTOType.Plain) ? comboBoxWrapper.Text : "---");
			double dy = m_solver2.GetDy(hotExchanger.Name);
			text4 = "";
			// Plain exchangers use the same dy rule as the form's summary line. The other type
			// picks a thread size by exchanger name, with flanges only for SL333 and 2.5'' for any
			// name not listed.
			if (hotExchanger.PTOType == PTOType.Plain)
			{
				if (dy < 0.05)
				{
					text4 += "Outside carving 1.25'';  ";
				}
				else
				{
					text4 = text4 + "Flange " + ((int)(dy * 1000.0)).ToString() + ";  ";
				}
			}
			else if (hotExchanger.Name == "SL333")
			{
				text4 = text4 + "Flange " + ((int)(dy * 1000.0)).ToString() + ";  ";
			}
			else if (hotExchanger.Name == "SL23")
			{
				text4 += "Outside carving 0.75'';  ";
			}
			else if (hotExchanger.Name == "SL32" || hotExchanger.Name == "SL34")
			{
				text4 += "Outside carving 1'';  ";
			}
			else if (hotExchanger.Name == "SL70")
			{
				text4 += "Outside carving 1.5'';  ";
			}
			else
			{
				text4 += "Outside carving 2.5'';  ";
			}
			constractReport.ConnectionHot = text4;
			string text5 = comboBoxWrapper.Text;
			double weight;
			if (hotExchanger.PTOType == PTOType.Plain)
			{
				// The report gets the empty weight only; the filled value shown on the form is not
				// carried over.
				weight = hotExchanger.GetWeight(planeCount, m_PlaneManager.GetName(m_LambdaIndex), text5, m_solver2.MaxPowerIndex, comboSpeciality.SelectedIndex);
			}
			else
			{
				weight = hotExchanger.Weight16[comboSpeciality.SelectedIndex, comboTinkered.SelectedIndex];
			}
			constractReport.Weight = weight;
			int l = GetL(ref hotExchanger);
			constractReport.FrameLength = l;
			constractReport.MaxPlanes = m_solver2.GetMaxPlanes(hotExchanger.Name, m_nTotalCount + 1, m_solver2.MaxPowerIndex);
			constractReport.Record = m_re2;
			constractReport.Price = ComputePrice(ref hotExchanger, ref m_re2, m_PlaneManager.GetName(m_LambdaIndex), m_nTotalCount + 1);
			// Channel volumes per side are multiplied by 1000 and printed with three decimals.
			constractReport.HotVolume = GetDoubleFormat(hotExchanger.ChannelVolume * (double)num2 * 1000.0, 3);
			constractReport.ColdVolume = GetDoubleFormat(hotExchanger.ChannelVolume * (double)num * 1000.0, 3);
			m_PTOSpeciality.Language = SpecialityLanguage.Russian;
			return constractReport;
		}

		/// <summary>
		/// Russian print report, built like the English one. It takes media names from the combos,
		/// DQ from dQ and StringTag from the required coefficient Ki, and leaves m_PTOSpeciality's
		/// language untouched.
		/// </summary>
		private ConstractReport GetPrintReport()
		{
			ConstractReport constractReport = new ConstractReport();
			ArrayList hotExchangerList = m_solver2.HotExchangerList;
			HotExchanger hotExchanger = (HotExchanger)hotExchangerList[cmbHe.SelectedIndex];
			constractReport.Name = "Поверочный расчет +";
			string text = hotExchanger.Name.Replace("-", "№") + " " + m_PTOSpeciality.ShortName + "-";
			if (hotExchanger.PTOType != PTOType.Plain)
			{
				text += "25";
			}
			else if (m_solver2.MaxPowerIndex == 0)
			{
				text += "10";
			}
			else
			{
				text += "16";
			}
			constractReport.Solution = text;
			constractReport.FullSpeciality = m_PTOSpeciality.FullName;
			constractReport.Version = "версия " + HeatExchangerVersion.Version;
			constractReport.FrameType = m_re2.FrameType;
			constractReport.FrameNumber = m_re2.FrameIndex;
			constractReport.PlaneCount = m_nTotalCount + 1;
			int planeCount = constractReport.PlaneCount;
			if (hotExchanger.PTOType == PTOType.Plain)
			{
				if (m_BigSize.IsBigSize(hotExchanger.Name) && m_solver2.MaxPowerIndex == 0)
				{
					constractReport.MaxPower = "10/15";
				}
				else
				{
					constractReport.MaxPower = "16/23";
				}
			}
			else
			{
				constractReport.MaxPower = "25/36";
			}
			string text2 = planeCount + "-";
			text2 += m_re2.Configure;
			if (m_re2.Mixed)
			{
				text2 += m_re2.Proc;
			}
			constractReport.PlateComponent = text2;
			planeCount--;
			int num;
			int num2;
			if (planeCount % 2 == 0)
			{
				num = (num2 = planeCount / 2);
			}
			else
			{
				num = (planeCount + 1) / 2;
				num2 = (planeCount - 1) / 2;
			}
			planeCount++;
			constractReport.ChannelColdComponent = "1 x " + num + " + 0 x 0";
			constractReport.ChannelHotComponent = "1 x " + num2 + " + 0 x 0";
			constractReport.Q = m_solver2.Q * 0.86;
			constractReport.T1 = m_solver2.T1;
			constractReport.T2 = m_re2.T2;
			constractReport.T3 = m_solver2.T3;
			constractReport.T4 = m_re2.T4;
			constractReport.G1 = m_solver2.G1 * 3.6;
			constractReport.G2 = m_solver2.G2 * 3.6;
			double num3 = Math.Max(m_re2.WCHot, m_re2.WCHot_TM);
			double wphot = m_re2.WPHot;
			double num4 = Math.Max(m_re2.WCCold, m_re2.WCCold_TM);
			double wpcold = m_re2.WPCold;
			constractReport.SpeedHotString = GetDoubleFormat(wphot, 2).Replace(",", ".") + "/" + GetDoubleFormat(num3, 2).Replace(",", ".");
			constractReport.SpeedColdString = GetDoubleFormat(wpcold, 2).Replace(",", ".") + "/" + GetDoubleFormat(num4, 2).Replace(",", ".");
			string str = comboHot.Text;
			if (txtProc1.Visible)
			{
				str = str + " (" + txtProc1.Text + "%)";
			}
			constractReport.MediemHotName = str;
			str = comboCold.Text;
			if (txtProc2.Visible)
			{
				str = str + " (" + txtProc2.Text + "%)";
			}
			constractReport.MediemColdName = str;
			constractReport.MaxPowerIndex = m_solver2.MaxPowerIndex;
			constractReport.LambdaIndex = m_LambdaIndex;
			constractReport.HeName = hotExchanger.Name;
			constractReport.Proc = m_re2.Proc;
			constractReport.Configure = m_re2.Configure;
			if (hotExchanger.PTOType == PTOType.Plain)
			{
				Wrapper wrapper = m_WrapperManager.GetWrapper(comboBoxWrapper.SelectedIndex);
				constractReport.MaxT = wrapper.MaxT;
			}
			else
			{
				constractReport.MaxT = 200;
			}
			constractReport.SourceDQ = (int)m_solver2.dQ;
			constractReport.SourceDPHot = m_re2.dPHot * 10.0 / 98067.0;
			constractReport.SourceDPCold = m_re2.dPCold * 10.0 / 98067.0;
			constractReport.DQ = (int)m_solver2.dQ;
			constractReport.SDQ = txtReserve.Text.Replace(',', '.') + " / 0";
			constractReport.StringTag = GetDoubleFormat(m_re2.Ki * 860.0 / 1000.0, 0);
			constractReport.Square = m_re2.Square;
			string text3;
			if (hotExchanger.PTOType == PTOType.Plain)
			{
				if (m_BigSize.IsBigSize(hotExchanger.Name))
				{
					text3 = m_BigSize.GetDeltaPS(hotExchanger.Name, m_solver2.MaxPowerIndex) + " мм";
				}
				else
				{
					text3 = "0.5 мм";
				}
			}
			else
			{
				text3 = "0.4 мм";
			}
			string text4 = text3 + "  " + m_PlaneManager.GetName(m_LambdaIndex);
			constractReport.PlaneMaterial = text4;
			constractReport.WrapperMaterial = ((hotExchanger.PTOType == PTOType.Plain) ? comboBoxWrapper.Text : "---");
			double dy = m_solver2.GetDy(hotExchanger.Name);
			text4 = "";
			if (hotExchanger.PTOType == PTOType.Plain)
			{
				if (dy < 0.05)
				{
					text4 += "Наружная резьба 1.25''";
				}
				else
				{
					text4 = text4 + "Фланцы Ду " + ((int)(dy * 1000.0)).ToString();
				}
			}
			else if (hotExchanger.Name == "SL333")
			{
				text4 = text4 + "Фланцы Ду " + ((int)(dy * 1000.0)).ToString() + ";  ";
			}
			else if (hotExchanger.Name == "SL23")
			{
				text4 += "Наружная резьба 0.75''";
			}
			else if (hotExchanger.Name == "SL32" || hotExchanger.Name == "SL34")
			{
				text4 += "Наружная резьба 1''";
			}
			else if (hotExchanger.Name == "SL70")
			{
				text4 += "Наружная резьба 1.5''";
			}
			else
			{
				text4 += "Наружная резьба 2.5''";
			}
			constractReport.ConnectionHot = text4;
			string text5 = comboBoxWrapper.Text;
			double weight;
			if (hotExchanger.PTOType == PTOType.Plain)
			{
				weight = hotExchanger.GetWeight(planeCount, m_PlaneManager.GetName(m_LambdaIndex), text5, m_solver2.MaxPowerIndex, comboSpeciality.SelectedIndex);
			}
			else
			{
				weight = hotExchanger.Weight16[comboSpeciality.SelectedIndex, comboTinkered.SelectedIndex];
			}
			constractReport.Weight = weight;
			int l = GetL(ref hotExchanger);
			constractReport.FrameLength = l;
			constractReport.MaxPlanes = m_solver2.GetMaxPlanes(hotExchanger.Name, m_nTotalCount + 1, m_solver2.MaxPowerIndex);
			constractReport.Record = m_re2;
			constractReport.Price = ComputePrice(ref hotExchanger, ref m_re2, m_PlaneManager.GetName(m_LambdaIndex), m_nTotalCount + 1);
			constractReport.HotVolume = GetDoubleFormat(hotExchanger.ChannelVolume * (double)num2 * 1000.0, 3);
			constractReport.ColdVolume = GetDoubleFormat(hotExchanger.ChannelVolume * (double)num * 1000.0, 3);
			return constractReport;
		}

		/// <summary>
		/// Builds the save snapshot and both print reports from the last result and passes them to
		/// Form13, shown modally.
		/// </summary>
		private void btnSave_Click(object sender, EventArgs e)
		{
			Form13 form = new Form13();
			form.CheckForReport = true;
			form.CheckReport = GetSaveReport();
			form.PrintReport = GetPrintReport();
			form.PrintReport_en = GetPrintReport_En();
			form.ShowDialog();
		}

		/// <summary>
		/// Lets through digits, backspace, "-" and the first character of the culture's decimal
		/// separator, and swallows any other key. Pasted text bypasses this filter, so CheckValid
		/// still has to parse every value.
		/// </summary>
		private void OnTemperatureKeyPressed(object sender, KeyPressEventArgs e)
		{
			if (!char.IsDigit(e.KeyChar) && e.KeyChar != '\b' && e.KeyChar != '-' && e.KeyChar != m_nfi.NumberDecimalSeparator[0])
			{
				e.Handled = true;
			}
		}

		/// <summary>
		/// Same filter without "-", reading the culture on each key press. A decimal separator can
		/// be typed here, and int.TryParse later rejects such a count.
		/// </summary>
		private void txtCheckCount_KeyPress(object sender, KeyPressEventArgs e)
		{
			NumberFormatInfo numberFormat = Thread.CurrentThread.CurrentCulture.NumberFormat;
			if (!char.IsDigit(e.KeyChar) && e.KeyChar != '\b' && e.KeyChar != numberFormat.NumberDecimalSeparator[0])
			{
				e.Handled = true;
			}
		}

		private void txtProc_KeyPress(object sender, KeyPressEventArgs e)
		{
			if (!char.IsDigit(e.KeyChar) && e.KeyChar != '\b' && e.KeyChar != m_nfi.NumberDecimalSeparator[0])
			{
				e.Handled = true;
			}
		}

		private void txtQ1_KeyPress(object sender, KeyPressEventArgs e)
		{
			if (!char.IsDigit(e.KeyChar) && e.KeyChar != '\b' && e.KeyChar != m_nfi.NumberDecimalSeparator[0])
			{
				e.Handled = true;
			}
		}

		/// <summary>
		/// Shell 0 toggles the hot-side percentage box and its label; any other value toggles the
		/// cold side.
		/// </summary>
		private void ShowMixedProperty(int Shell, bool bShow)
		{
			if (Shell == 0)
			{
				label2.Visible = bShow;
				txtProc1.Visible = bShow;
				return;
			}
			label3.Visible = bShow;
			txtProc2.Visible = bShow;
		}

		/// <summary>
		/// Tracks the speciality index used for report names, weight tables and the report
		/// snapshot.
		/// </summary>
		private void comboSpeciality_SelectedIndexChanged(object sender, EventArgs e)
		{
			m_PTOSpeciality.Index = comboSpeciality.SelectedIndex;
		}

		/// <summary>
		/// Only index 1 sets forward flow; every other index, including -1, clears it.
		/// </summary>
		private void comboFlow_SelectedIndexChanged(object sender, EventArgs e)
		{
			m_solver2.ForwardFlow = (comboFlow.SelectedIndex == 1);
		}

		/// <summary>
		/// Releases the designer's components container before the base form disposes.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Designer layout: creates and places the controls and wires their handlers. Save starts
		/// disabled until PerformAction produces a result. comboFlow starts disabled, so the flow
		/// direction comes from the saved selection or report.
		/// </summary>
		private void InitializeComponent()
		{
			components = new Container();
			toolTip1 = new ToolTip(components);
			btnSave = new Button();
			lblReport = new Label();
			txtProc2 = new TextBox();
			txtProc1 = new TextBox();
			textBox10 = new TextBox();
			txtTD = new TextBox();
			textBox5 = new TextBox();
			txtC = new TextBox();
			lblCountChecker = new Label();
			comboBoxWrapper = new ComboBox();
			txtWeight = new TextBox();
			textBox3 = new TextBox();
			button1 = new Button();
			panel1 = new Panel();
			txtPowerIndex = new TextBox();
			txtFrameId = new TextBox();
			label1 = new Label();
			txtProc = new TextBox();
			txtCheckCount = new TextBox();
			comboBox2 = new ComboBox();
			comboK1 = new ComboBox();
			textBox12 = new TextBox();
			txtSquare = new TextBox();
			textBox8 = new TextBox();
			comboBox5 = new ComboBox();
			textBox30 = new TextBox();
			textBox22 = new TextBox();
			comboBox3 = new ComboBox();
			textBox21 = new TextBox();
			comboG2 = new ComboBox();
			comboCold = new ComboBox();
			textBox13 = new TextBox();
			comboHot = new ComboBox();
			txtT4 = new TextBox();
			txtT2 = new TextBox();
			textBox45 = new TextBox();
			cmbGeometry = new ComboBox();
			cmbHe = new ComboBox();
			label18 = new Label();
			button2 = new Button();
			txtT3 = new TextBox();
			txtT1 = new TextBox();
			textBox39 = new TextBox();
			txtG2 = new TextBox();
			txtG1 = new TextBox();
			textBox40 = new TextBox();
			label16 = new Label();
			label17 = new Label();
			txtdPCold1 = new TextBox();
			txtdPHot1 = new TextBox();
			textBox7 = new TextBox();
			txtK1 = new TextBox();
			textBox26 = new TextBox();
			txtWPCold1 = new TextBox();
			txtWPHot1 = new TextBox();
			textBox35 = new TextBox();
			txtQ1 = new TextBox();
			textBox38 = new TextBox();
			lblRe = new Label();
			textBox9 = new TextBox();
			textBoxT4 = new TextBox();
			textBoxT2 = new TextBox();
			textBox15 = new TextBox();
			textBox16 = new TextBox();
			txtReserve = new TextBox();
			textBox11 = new TextBox();
			comboTinkered = new ComboBox();
			label2 = new Label();
			label3 = new Label();
			textBox1 = new TextBox();
			comboSpeciality = new ComboBox();
			textBox2 = new TextBox();
			pictureBox4 = new PictureBox();
			textBox17 = new TextBox();
			comboFlow = new ComboBox();
			((ISupportInitialize)pictureBox4).BeginInit();
			SuspendLayout();
			btnSave.Enabled = false;
			btnSave.Location = new Point(511, 578);
			btnSave.Name = "btnSave";
			btnSave.Size = new Size(77, 28);
			btnSave.TabIndex = 356;
			btnSave.TabStop = false;
			btnSave.Text = "Сохранить...";
			toolTip1.SetToolTip(btnSave, "Сохранить расчет");
			btnSave.UseVisualStyleBackColor = true;
			btnSave.Click += new EventHandler(btnSave_Click);
			lblReport.AutoSize = true;
			lblReport.ForeColor = Color.Blue;
			lblReport.Location = new Point(11, 582);
			lblReport.Name = "lblReport";
			lblReport.Size = new Size(35, 13);
			lblReport.TabIndex = 355;
			lblReport.Text = "label2";
			txtProc2.Location = new Point(305, 85);
			txtProc2.Name = "txtProc2";
			txtProc2.Size = new Size(28, 20);
			txtProc2.TabIndex = 353;
			txtProc2.Text = "50";
			txtProc2.Visible = false;
			txtProc1.Location = new Point(181, 85);
			txtProc1.Name = "txtProc1";
			txtProc1.Size = new Size(28, 20);
			txtProc1.TabIndex = 351;
			txtProc1.Text = "50";
			txtProc1.Visible = false;
			textBox10.Location = new Point(399, 390);
			textBox10.Name = "textBox10";
			textBox10.ReadOnly = true;
			textBox10.Size = new Size(16, 20);
			textBox10.TabIndex = 349;
			textBox10.TabStop = false;
			textBox10.Text = "C";
			txtTD.Location = new Point(350, 390);
			txtTD.Name = "txtTD";
			txtTD.ReadOnly = true;
			txtTD.Size = new Size(44, 20);
			txtTD.TabIndex = 348;
			txtTD.TabStop = false;
			textBox5.Location = new Point(304, 390);
			textBox5.Name = "textBox5";
			textBox5.ReadOnly = true;
			textBox5.Size = new Size(40, 20);
			textBox5.TabIndex = 347;
			textBox5.TabStop = false;
			textBox5.Text = "LMTD";
			txtC.Location = new Point(15, 524);
			txtC.Name = "txtC";
			txtC.ReadOnly = true;
			txtC.Size = new Size(403, 20);
			txtC.TabIndex = 346;
			txtC.TabStop = false;
			lblCountChecker.AutoSize = true;
			lblCountChecker.ForeColor = Color.Red;
			lblCountChecker.Location = new Point(400, 17);
			lblCountChecker.Name = "lblCountChecker";
			lblCountChecker.Size = new Size(35, 13);
			lblCountChecker.TabIndex = 342;
			lblCountChecker.Text = "label2";
			comboBoxWrapper.DropDownStyle = ComboBoxStyle.DropDownList;
			comboBoxWrapper.FormattingEnabled = true;
			comboBoxWrapper.Location = new Point(181, 193);
			comboBoxWrapper.Name = "comboBoxWrapper";
			comboBoxWrapper.Size = new Size(235, 21);
			comboBoxWrapper.TabIndex = 340;
			comboBoxWrapper.TabStop = false;
			txtWeight.Location = new Point(181, 498);
			txtWeight.Name = "txtWeight";
			txtWeight.ReadOnly = true;
			txtWeight.Size = new Size(237, 20);
			txtWeight.TabIndex = 339;
			txtWeight.TabStop = false;
			textBox3.Location = new Point(15, 498);
			textBox3.Name = "textBox3";
			textBox3.ReadOnly = true;
			textBox3.Size = new Size(160, 20);
			textBox3.TabIndex = 338;
			textBox3.TabStop = false;
			textBox3.Text = "Масса пустой / заполненный";
			button1.Location = new Point(594, 578);
			button1.Name = "button1";
			button1.Size = new Size(77, 28);
			button1.TabIndex = 330;
			button1.TabStop = false;
			button1.Text = "Выход";
			button1.UseVisualStyleBackColor = true;
			button1.Click += new EventHandler(button1_Click);
			panel1.BorderStyle = BorderStyle.FixedSingle;
			panel1.Location = new Point(14, 570);
			panel1.Name = "panel1";
			panel1.Size = new Size(659, 2);
			panel1.TabIndex = 329;
			txtPowerIndex.Location = new Point(131, 13);
			txtPowerIndex.Name = "txtPowerIndex";
			txtPowerIndex.ReadOnly = true;
			txtPowerIndex.Size = new Size(54, 20);
			txtPowerIndex.TabIndex = 328;
			txtPowerIndex.TabStop = false;
			txtPowerIndex.Text = "16";
			txtFrameId.Location = new Point(199, 13);
			txtFrameId.Name = "txtFrameId";
			txtFrameId.ReadOnly = true;
			txtFrameId.Size = new Size(27, 20);
			txtFrameId.TabIndex = 326;
			txtFrameId.TabStop = false;
			label1.AutoSize = true;
			label1.Location = new Point(186, 17);
			label1.Name = "label1";
			label1.Size = new Size(12, 13);
			label1.TabIndex = 325;
			label1.Text = "/";
			txtProc.Location = new Point(359, 13);
			txtProc.Name = "txtProc";
			txtProc.Size = new Size(35, 20);
			txtProc.TabIndex = 323;
			txtProc.KeyPress += new KeyPressEventHandler(txtProc_KeyPress);
			txtCheckCount.Location = new Point(234, 13);
			txtCheckCount.Name = "txtCheckCount";
			txtCheckCount.Size = new Size(48, 20);
			txtCheckCount.TabIndex = 5;
			txtCheckCount.TextChanged += new EventHandler(txtCheckCount_TextChanged);
			txtCheckCount.KeyPress += new KeyPressEventHandler(txtCheckCount_KeyPress);
			comboBox2.DropDownStyle = ComboBoxStyle.DropDownList;
			comboBox2.FormattingEnabled = true;
			comboBox2.Location = new Point(441, 12);
			comboBox2.Name = "comboBox2";
			comboBox2.Size = new Size(54, 21);
			comboBox2.TabIndex = 321;
			comboBox2.TabStop = false;
			comboBox2.SelectedIndexChanged += new EventHandler(comboBox2_SelectedIndexChanged);
			comboK1.DropDownStyle = ComboBoxStyle.DropDownList;
			comboK1.FormattingEnabled = true;
			comboK1.Location = new Point(304, 362);
			comboK1.Name = "comboK1";
			comboK1.Size = new Size(112, 21);
			comboK1.TabIndex = 320;
			comboK1.TabStop = false;
			comboK1.SelectedIndexChanged += new EventHandler(comboK1_SelectedIndexChanged);
			textBox12.Location = new Point(258, 390);
			textBox12.Name = "textBox12";
			textBox12.ReadOnly = true;
			textBox12.Size = new Size(40, 20);
			textBox12.TabIndex = 319;
			textBox12.TabStop = false;
			textBox12.Text = "м2";
			txtSquare.Location = new Point(181, 390);
			txtSquare.Name = "txtSquare";
			txtSquare.ReadOnly = true;
			txtSquare.Size = new Size(72, 20);
			txtSquare.TabIndex = 318;
			txtSquare.TabStop = false;
			textBox8.Location = new Point(15, 390);
			textBox8.Name = "textBox8";
			textBox8.ReadOnly = true;
			textBox8.Size = new Size(160, 20);
			textBox8.TabIndex = 317;
			textBox8.TabStop = false;
			textBox8.Text = "Площадь теплообмена";
			comboBox5.DropDownStyle = ComboBoxStyle.DropDownList;
			comboBox5.FormattingEnabled = true;
			comboBox5.Location = new Point(337, 444);
			comboBox5.Name = "comboBox5";
			comboBox5.Size = new Size(81, 21);
			comboBox5.TabIndex = 316;
			comboBox5.TabStop = false;
			comboBox5.SelectedIndexChanged += new EventHandler(comboBox5_SelectedIndexChanged);
			textBox30.BackColor = SystemColors.Control;
			textBox30.ForeColor = SystemColors.WindowText;
			textBox30.Location = new Point(337, 471);
			textBox30.Name = "textBox30";
			textBox30.ReadOnly = true;
			textBox30.Size = new Size(81, 20);
			textBox30.TabIndex = 315;
			textBox30.TabStop = false;
			textBox30.Text = "м/с";
			textBox22.Location = new Point(337, 416);
			textBox22.Name = "textBox22";
			textBox22.ReadOnly = true;
			textBox22.Size = new Size(81, 20);
			textBox22.TabIndex = 314;
			textBox22.TabStop = false;
			textBox22.Text = "C";
			comboBox3.DropDownStyle = ComboBoxStyle.DropDownList;
			comboBox3.FormattingEnabled = true;
			comboBox3.Location = new Point(304, 114);
			comboBox3.Name = "comboBox3";
			comboBox3.Size = new Size(112, 21);
			comboBox3.TabIndex = 313;
			comboBox3.TabStop = false;
			comboBox3.SelectedIndexChanged += new EventHandler(comboBox3_SelectedIndexChanged);
			textBox21.Location = new Point(339, 141);
			textBox21.Multiline = true;
			textBox21.Name = "textBox21";
			textBox21.ReadOnly = true;
			textBox21.Size = new Size(77, 21);
			textBox21.TabIndex = 312;
			textBox21.TabStop = false;
			textBox21.Text = "C";
			comboG2.DropDownStyle = ComboBoxStyle.DropDownList;
			comboG2.FormattingEnabled = true;
			comboG2.Location = new Point(339, 335);
			comboG2.Name = "comboG2";
			comboG2.Size = new Size(77, 21);
			comboG2.TabIndex = 311;
			comboG2.TabStop = false;
			comboG2.SelectedIndexChanged += new EventHandler(comboG2_SelectedIndexChanged);
			comboCold.DropDownStyle = ComboBoxStyle.DropDownList;
			comboCold.FormattingEnabled = true;
			comboCold.Location = new Point(305, 58);
			comboCold.Name = "comboCold";
			comboCold.Size = new Size(113, 21);
			comboCold.TabIndex = 310;
			comboCold.TabStop = false;
			comboCold.SelectedIndexChanged += new EventHandler(comboCold_SelectedIndexChanged);
			textBox13.Location = new Point(15, 58);
			textBox13.Name = "textBox13";
			textBox13.ReadOnly = true;
			textBox13.Size = new Size(160, 20);
			textBox13.TabIndex = 309;
			textBox13.TabStop = false;
			textBox13.Text = "Тип среды";
			comboHot.DropDownStyle = ComboBoxStyle.DropDownList;
			comboHot.FormattingEnabled = true;
			comboHot.Location = new Point(181, 58);
			comboHot.Name = "comboHot";
			comboHot.Size = new Size(113, 21);
			comboHot.TabIndex = 308;
			comboHot.TabStop = false;
			comboHot.SelectedIndexChanged += new EventHandler(comboHot_SelectedIndexChanged);
			txtT4.Location = new Point(259, 417);
			txtT4.Name = "txtT4";
			txtT4.ReadOnly = true;
			txtT4.Size = new Size(72, 20);
			txtT4.TabIndex = 305;
			txtT4.TabStop = false;
			txtT2.Location = new Point(181, 417);
			txtT2.Name = "txtT2";
			txtT2.ReadOnly = true;
			txtT2.Size = new Size(72, 20);
			txtT2.TabIndex = 304;
			txtT2.TabStop = false;
			textBox45.Location = new Point(15, 417);
			textBox45.Name = "textBox45";
			textBox45.ReadOnly = true;
			textBox45.Size = new Size(160, 20);
			textBox45.TabIndex = 303;
			textBox45.TabStop = false;
			textBox45.Text = "Температура";
			cmbGeometry.DropDownStyle = ComboBoxStyle.DropDownList;
			cmbGeometry.FormattingEnabled = true;
			cmbGeometry.Location = new Point(288, 13);
			cmbGeometry.Name = "cmbGeometry";
			cmbGeometry.Size = new Size(63, 21);
			cmbGeometry.TabIndex = 302;
			cmbGeometry.TabStop = false;
			cmbGeometry.SelectedIndexChanged += new EventHandler(cmbGeometry_SelectedIndexChanged);
			cmbHe.DropDownStyle = ComboBoxStyle.DropDownList;
			cmbHe.FormattingEnabled = true;
			cmbHe.Location = new Point(48, 12);
			cmbHe.Name = "cmbHe";
			cmbHe.Size = new Size(77, 21);
			cmbHe.TabIndex = 301;
			cmbHe.TabStop = false;
			cmbHe.SelectedIndexChanged += new EventHandler(cmbHe_SelectedIndexChanged);
			label18.AutoSize = true;
			label18.Location = new Point(12, 17);
			label18.Name = "label18";
			label18.Size = new Size(33, 13);
			label18.TabIndex = 300;
			label18.Text = "ПТО:";
			button2.ImageAlign = ContentAlignment.MiddleLeft;
			button2.Location = new Point(12, 271);
			button2.Name = "button2";
			button2.Size = new Size(406, 33);
			button2.TabIndex = 299;
			button2.TabStop = false;
			button2.Text = "Произвести расчет";
			button2.Click += new EventHandler(button2_Click);
			txtT3.Location = new Point(261, 141);
			txtT3.Name = "txtT3";
			txtT3.Size = new Size(72, 20);
			txtT3.TabIndex = 2;
			txtT3.KeyPress += new KeyPressEventHandler(OnTemperatureKeyPressed);
			txtT1.Location = new Point(181, 141);
			txtT1.Name = "txtT1";
			txtT1.Size = new Size(72, 20);
			txtT1.TabIndex = 1;
			txtT1.KeyPress += new KeyPressEventHandler(OnTemperatureKeyPressed);
			textBox39.Location = new Point(15, 141);
			textBox39.Name = "textBox39";
			textBox39.ReadOnly = true;
			textBox39.Size = new Size(160, 20);
			textBox39.TabIndex = 296;
			textBox39.TabStop = false;
			textBox39.Text = "Температура на входе";
			txtG2.Location = new Point(261, 336);
			txtG2.Name = "txtG2";
			txtG2.ReadOnly = true;
			txtG2.Size = new Size(72, 20);
			txtG2.TabIndex = 295;
			txtG2.TabStop = false;
			txtG1.Location = new Point(181, 336);
			txtG1.Name = "txtG1";
			txtG1.ReadOnly = true;
			txtG1.Size = new Size(72, 20);
			txtG1.TabIndex = 294;
			txtG1.TabStop = false;
			textBox40.Location = new Point(15, 336);
			textBox40.Name = "textBox40";
			textBox40.ReadOnly = true;
			textBox40.Size = new Size(160, 20);
			textBox40.TabIndex = 293;
			textBox40.TabStop = false;
			textBox40.Text = "Массовый расход";
			label16.AutoSize = true;
			label16.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 204);
			label16.ForeColor = Color.Blue;
			label16.Location = new Point(304, 42);
			label16.Name = "label16";
			label16.Size = new Size(29, 13);
			label16.TabIndex = 292;
			label16.Text = "Хол.";
			label17.AutoSize = true;
			label17.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 204);
			label17.ForeColor = Color.Red;
			label17.Location = new Point(181, 42);
			label17.Name = "label17";
			label17.Size = new Size(28, 13);
			label17.TabIndex = 291;
			label17.Text = "Гор.";
			txtdPCold1.Location = new Point(259, 444);
			txtdPCold1.Name = "txtdPCold1";
			txtdPCold1.ReadOnly = true;
			txtdPCold1.Size = new Size(72, 20);
			txtdPCold1.TabIndex = 290;
			txtdPCold1.TabStop = false;
			txtdPHot1.Location = new Point(181, 444);
			txtdPHot1.Name = "txtdPHot1";
			txtdPHot1.ReadOnly = true;
			txtdPHot1.Size = new Size(72, 20);
			txtdPHot1.TabIndex = 289;
			txtdPHot1.TabStop = false;
			textBox7.Location = new Point(15, 444);
			textBox7.Name = "textBox7";
			textBox7.ReadOnly = true;
			textBox7.Size = new Size(160, 20);
			textBox7.TabIndex = 288;
			textBox7.TabStop = false;
			textBox7.Text = "Потери давления / в портах";
			txtK1.Location = new Point(181, 363);
			txtK1.Name = "txtK1";
			txtK1.ReadOnly = true;
			txtK1.Size = new Size(117, 20);
			txtK1.TabIndex = 287;
			txtK1.TabStop = false;
			textBox26.Location = new Point(15, 363);
			textBox26.Name = "textBox26";
			textBox26.ReadOnly = true;
			textBox26.Size = new Size(160, 20);
			textBox26.TabIndex = 286;
			textBox26.TabStop = false;
			textBox26.Text = "К-т  т. треб./расч.";
			txtWPCold1.Location = new Point(259, 471);
			txtWPCold1.Name = "txtWPCold1";
			txtWPCold1.ReadOnly = true;
			txtWPCold1.Size = new Size(72, 20);
			txtWPCold1.TabIndex = 285;
			txtWPCold1.TabStop = false;
			txtWPHot1.Location = new Point(181, 471);
			txtWPHot1.Name = "txtWPHot1";
			txtWPHot1.ReadOnly = true;
			txtWPHot1.Size = new Size(72, 20);
			txtWPHot1.TabIndex = 284;
			txtWPHot1.TabStop = false;
			textBox35.Location = new Point(15, 471);
			textBox35.Name = "textBox35";
			textBox35.ReadOnly = true;
			textBox35.Size = new Size(160, 20);
			textBox35.TabIndex = 283;
			textBox35.TabStop = false;
			textBox35.Text = "Скорость в портах / каналах";
			txtQ1.Location = new Point(181, 115);
			txtQ1.Name = "txtQ1";
			txtQ1.Size = new Size(117, 20);
			txtQ1.TabIndex = 0;
			txtQ1.KeyPress += new KeyPressEventHandler(txtQ1_KeyPress);
			textBox38.Location = new Point(15, 115);
			textBox38.Name = "textBox38";
			textBox38.ReadOnly = true;
			textBox38.Size = new Size(160, 20);
			textBox38.TabIndex = 281;
			textBox38.TabStop = false;
			textBox38.Text = "Тепловая мощность";
			lblRe.AutoSize = true;
			lblRe.ForeColor = Color.Red;
			lblRe.Location = new Point(11, 551);
			lblRe.Name = "lblRe";
			lblRe.Size = new Size(35, 13);
			lblRe.TabIndex = 361;
			lblRe.Text = "label2";
			textBox9.Location = new Point(339, 167);
			textBox9.Multiline = true;
			textBox9.Name = "textBox9";
			textBox9.ReadOnly = true;
			textBox9.Size = new Size(77, 21);
			textBox9.TabIndex = 365;
			textBox9.TabStop = false;
			textBox9.Text = "C";
			textBoxT4.Location = new Point(261, 167);
			textBoxT4.Name = "textBoxT4";
			textBoxT4.Size = new Size(72, 20);
			textBoxT4.TabIndex = 4;
			textBoxT4.KeyPress += new KeyPressEventHandler(OnTemperatureKeyPressed);
			textBoxT2.Location = new Point(181, 167);
			textBoxT2.Name = "textBoxT2";
			textBoxT2.Size = new Size(72, 20);
			textBoxT2.TabIndex = 3;
			textBoxT2.KeyPress += new KeyPressEventHandler(OnTemperatureKeyPressed);
			textBox15.Location = new Point(15, 167);
			textBox15.Name = "textBox15";
			textBox15.ReadOnly = true;
			textBox15.Size = new Size(160, 20);
			textBox15.TabIndex = 362;
			textBox15.TabStop = false;
			textBox15.Text = "Температура на выходе";
			textBox16.Location = new Point(15, 310);
			textBox16.Name = "textBox16";
			textBox16.ReadOnly = true;
			textBox16.Size = new Size(160, 20);
			textBox16.TabIndex = 366;
			textBox16.TabStop = false;
			textBox16.Text = "Резерв мощности";
			txtReserve.Location = new Point(181, 310);
			txtReserve.Name = "txtReserve";
			txtReserve.ReadOnly = true;
			txtReserve.Size = new Size(72, 20);
			txtReserve.TabIndex = 367;
			txtReserve.TabStop = false;
			textBox11.Location = new Point(261, 310);
			textBox11.Name = "textBox11";
			textBox11.ReadOnly = true;
			textBox11.Size = new Size(21, 20);
			textBox11.TabIndex = 368;
			textBox11.TabStop = false;
			textBox11.Text = "%";
			comboTinkered.DropDownStyle = ComboBoxStyle.DropDownList;
			comboTinkered.FormattingEnabled = true;
			comboTinkered.Location = new Point(161, 578);
			comboTinkered.Name = "comboTinkered";
			comboTinkered.Size = new Size(60, 21);
			comboTinkered.TabIndex = 370;
			label2.AutoSize = true;
			label2.Location = new Point(215, 88);
			label2.Name = "label2";
			label2.Size = new Size(15, 13);
			label2.TabIndex = 372;
			label2.Text = "%";
			label3.AutoSize = true;
			label3.Location = new Point(339, 88);
			label3.Name = "label3";
			label3.Size = new Size(15, 13);
			label3.TabIndex = 373;
			label3.Text = "%";
			textBox1.Location = new Point(15, 193);
			textBox1.Name = "textBox1";
			textBox1.ReadOnly = true;
			textBox1.Size = new Size(160, 20);
			textBox1.TabIndex = 374;
			textBox1.TabStop = false;
			textBox1.Text = "Прокладка";
			comboSpeciality.DropDownStyle = ComboBoxStyle.DropDownList;
			comboSpeciality.FormattingEnabled = true;
			comboSpeciality.Location = new Point(181, 218);
			comboSpeciality.Name = "comboSpeciality";
			comboSpeciality.Size = new Size(235, 21);
			comboSpeciality.TabIndex = 376;
			comboSpeciality.SelectedIndexChanged += new EventHandler(comboSpeciality_SelectedIndexChanged);
			textBox2.Location = new Point(15, 219);
			textBox2.Name = "textBox2";
			textBox2.ReadOnly = true;
			textBox2.Size = new Size(160, 20);
			textBox2.TabIndex = 375;
			textBox2.TabStop = false;
			textBox2.Text = "Назначение";
			pictureBox4.BackColor = Color.White;
			pictureBox4.Location = new Point(424, 58);
			pictureBox4.Name = "pictureBox4";
			pictureBox4.Size = new Size(247, 486);
			pictureBox4.SizeMode = PictureBoxSizeMode.CenterImage;
			pictureBox4.TabIndex = 377;
			pictureBox4.TabStop = false;
			textBox17.Location = new Point(15, 245);
			textBox17.Name = "textBox17";
			textBox17.ReadOnly = true;
			textBox17.Size = new Size(160, 20);
			textBox17.TabIndex = 379;
			textBox17.TabStop = false;
			textBox17.Text = "Направление потоков";
			comboFlow.DropDownStyle = ComboBoxStyle.DropDownList;
			comboFlow.Enabled = false;
			comboFlow.FormattingEnabled = true;
			comboFlow.Location = new Point(181, 244);
			comboFlow.Name = "comboFlow";
			comboFlow.Size = new Size(235, 21);
			comboFlow.TabIndex = 378;
			comboFlow.SelectedIndexChanged += new EventHandler(comboFlow_SelectedIndexChanged);
			AutoScaleDimensions = new SizeF(6f, 13f);
			AutoScaleMode = AutoScaleMode.Font;
			ClientSize = new Size(683, 618);
			Controls.Add(textBox17);
			Controls.Add(comboFlow);
			Controls.Add(pictureBox4);
			Controls.Add(comboSpeciality);
			Controls.Add(textBox2);
			Controls.Add(textBox1);
			Controls.Add(label3);
			Controls.Add(label2);
			Controls.Add(comboTinkered);
			Controls.Add(textBox11);
			Controls.Add(txtReserve);
			Controls.Add(textBox16);
			Controls.Add(textBox9);
			Controls.Add(textBoxT4);
			Controls.Add(textBoxT2);
			Controls.Add(textBox15);
			Controls.Add(lblRe);
			Controls.Add(btnSave);
			Controls.Add(lblReport);
			Controls.Add(txtProc2);
			Controls.Add(txtProc1);
			Controls.Add(textBox10);
			Controls.Add(txtTD);
			Controls.Add(textBox5);
			Controls.Add(txtC);
			Controls.Add(lblCountChecker);
			Controls.Add(comboBoxWrapper);
			Controls.Add(txtWeight);
			Controls.Add(textBox3);
			Controls.Add(button1);
			Controls.Add(panel1);
			Controls.Add(txtPowerIndex);
			Controls.Add(txtFrameId);
			Controls.Add(label1);
			Controls.Add(txtProc);
			Controls.Add(txtCheckCount);
			Controls.Add(comboBox2);
			Controls.Add(comboK1);
			Controls.Add(textBox12);
			Controls.Add(txtSquare);
			Controls.Add(textBox8);
			Controls.Add(comboBox5);
			Controls.Add(textBox30);
			Controls.Add(textBox22);
			Controls.Add(comboBox3);
			Controls.Add(textBox21);
			Controls.Add(comboG2);
			Controls.Add(comboCold);
			Controls.Add(textBox13);
			Controls.Add(comboHot);
			Controls.Add(txtT4);
			Controls.Add(txtT2);
			Controls.Add(textBox45);
			Controls.Add(cmbGeometry);
			Controls.Add(cmbHe);
			Controls.Add(label18);
			Controls.Add(button2);
			Controls.Add(txtT3);
			Controls.Add(txtT1);
			Controls.Add(textBox39);
			Controls.Add(txtG2);
			Controls.Add(txtG1);
			Controls.Add(textBox40);
			Controls.Add(label16);
			Controls.Add(label17);
			Controls.Add(txtdPCold1);
			Controls.Add(txtdPHot1);
			Controls.Add(textBox7);
			Controls.Add(txtK1);
			Controls.Add(textBox26);
			Controls.Add(txtWPCold1);
			Controls.Add(txtWPHot1);
			Controls.Add(textBox35);
			Controls.Add(txtQ1);
			Controls.Add(textBox38);
			FormBorderStyle = FormBorderStyle.FixedSingle;
			MaximizeBox = false;
			Name = "Form16";
			StartPosition = FormStartPosition.CenterParent;
			Text = "Поверочный расчет +";
			Load += new EventHandler(Form16_Load);
			FormClosing += new FormClosingEventHandler(Form16_FormClosing);
			((ISupportInitialize)pictureBox4).EndInit();
			ResumeLayout(false);
			PerformLayout();
		}

		private IContainer components = null;

		/// <summary>
		/// Message of the last failed check or conversion, shown by PerformAction.
		/// </summary>
		private string m_LastError = "";

		/// <summary>
		/// True only during Load's normal-mode setup.
		/// </summary>
		private bool m_bBlockEvent = false;

		/// <summary>
		/// Holds inputs, media properties and derived flows between GetData, PerformAction, the
		/// handlers and the reports; SetSolver copies the caller's values into it.
		/// </summary>
		private Solver_Base m_solver2 = new Solver();

		private WrapperManager m_WrapperManager = new WrapperManager();

		private PlaneManager m_PlaneManager = new PlaneManager();

		private SelectedHe m_SelectedHe = new SelectedHe();

		private CheckForReportPlus m_report = new CheckForReportPlus();

		/// <summary>
		/// Set only by LoadReport; it chooses Load's report mode.
		/// </summary>
		private bool m_bLoadFromReport = false;

		private string m_CommonString = "";

		/// <summary>
		/// Plate count minus one, written by GetData.
		/// </summary>
		private int m_nTotalCount = 0;

		/// <summary>
		/// Mixed-layout percentage, read by GetData only for layout indices above 2.
		/// </summary>
		private int m_nProc = 0;

		private int m_LambdaIndex = 0;

		/// <summary>
		/// Frame number for the last typed plate count, written by txtCheckCount_TextChanged.
		/// </summary>
		private int m_FrameIndex = 0;

		private int m_DFrame = 0;

		/// <summary>
		/// Entered outlet temperatures, kept for the LMTD and the save snapshot.
		/// </summary>
		private double m_T2 = 0.0;

		private double m_T4 = 0.0;

		/// <summary>
		/// Result of the last successful calculation; null before the first one and after a failed
		/// one.
		/// </summary>
		private HotRecord m_re2 = null;

		private PhisicFeatureManager m_manager = null;

		/// <summary>
		/// Number format of the thread culture when the form was constructed.
		/// </summary>
		private NumberFormatInfo m_nfi = null;

		/// <summary>
		/// Formats a value with the given number of decimals; every number shown or reported passes
		/// through it.
		/// </summary>
		private Form16.GDF GetDoubleFormat = new Form16.GDF(DigitalProcess.GetDoubleFormat);

		private BigSizeName m_BigSize = new BigSizeName();

		private PTOSpeciality m_PTOSpeciality = new PTOSpeciality();

		private PTOPicture m_PTOPicture = new PTOPicture(Application.StartupPath);

		/// <summary>
		/// cmbGeometry position for plain exchangers; pointOne below serves the other type.
		/// </summary>
		private Point pointZero;

		private Point pointOne;

		private ToolTip toolTip1;

		private Button btnSave;

		private Label lblReport;

		private TextBox txtProc2;

		private TextBox txtProc1;

		private TextBox textBox10;

		private TextBox txtTD;

		private TextBox textBox5;

		private TextBox txtC;

		private Label lblCountChecker;

		private ComboBox comboBoxWrapper;

		private TextBox txtWeight;

		private TextBox textBox3;

		private Button button1;

		private Panel panel1;

		private TextBox txtPowerIndex;

		private TextBox txtFrameId;

		private Label label1;

		private TextBox txtProc;

		private TextBox txtCheckCount;

		private ComboBox comboBox2;

		private ComboBox comboK1;

		private TextBox textBox12;

		private TextBox txtSquare;

		private TextBox textBox8;

		private ComboBox comboBox5;

		private TextBox textBox30;

		private TextBox textBox22;

		private ComboBox comboBox3;

		private TextBox textBox21;

		private ComboBox comboG2;

		private ComboBox comboCold;

		private TextBox textBox13;

		private ComboBox comboHot;

		private TextBox txtT4;

		private TextBox txtT2;

		private TextBox textBox45;

		private ComboBox cmbGeometry;

		private ComboBox cmbHe;

		private Label label18;

		private Button button2;

		private TextBox txtT3;

		private TextBox txtT1;

		private TextBox textBox39;

		private TextBox txtG2;

		private TextBox txtG1;

		private TextBox textBox40;

		private Label label16;

		private Label label17;

		private TextBox txtdPCold1;

		private TextBox txtdPHot1;

		private TextBox textBox7;

		private TextBox txtK1;

		private TextBox textBox26;

		private TextBox txtWPCold1;

		private TextBox txtWPHot1;

		private TextBox textBox35;

		private TextBox txtQ1;

		private TextBox textBox38;

		private Label lblRe;

		private TextBox textBox9;

		private TextBox textBoxT4;

		private TextBox textBoxT2;

		private TextBox textBox15;

		private TextBox textBox16;

		private TextBox txtReserve;

		private TextBox textBox11;

		private ComboBox comboTinkered;

		private Label label2;

		private Label label3;

		private TextBox textBox1;

		private ComboBox comboSpeciality;

		private TextBox textBox2;

		private PictureBox pictureBox4;

		private TextBox textBox17;

		private ComboBox comboFlow;

		/// <summary>
		/// Signature of DigitalProcess.GetDoubleFormat: the value and the number of decimals.
		/// </summary>
		private delegate string GDF(double val, int sign);

		/// <summary>
		/// Handler type for OnMeClosed.
		/// </summary>
		public delegate void MeClosed();
	}
}
