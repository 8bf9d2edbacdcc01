/*
 * Drives the multi-page wizard of frmELSALIO. The load handler lays out the panels, fills the unit
 * and catalogue combo boxes, and shows stored input values in the selected units before opening
 * the first page. Navigation uses two indexes: m_index counts wizard steps, and m_nCurIndex, read
 * from m_aIndexes, names the page. Pages 0 to 5 pair source-data and solution pages for the warm,
 * vent and GVS systems, and page 6 is the total solution. Before a solution page is shown, the
 * shared m_SimpleSolver, m_SolutionList, m_RecordList, m_WrapperName and m_SimpleCDS fields are
 * pointed at that system's objects and FillListBox is called. Finish turns the chosen stored
 * solution into a DataTable, one row per exchanger, and passes it to RaiseSaveEvent before
 * closing.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;
using ELSALIO_Solution;
using PhisicsDependency;
using Utility;
using VersionControl;

using Graph = SimpleChart1;
using PlaneManager = TalveNex.PlaneManager;
using WrapperManager = PhisicsDependency.WrapperManager;
using System.Data;

namespace HotExchager_Solver
{
	public partial class frmELSALIO : Form
	{
		#region Загрузка формы
		private void frmELSALIO_Load(object sender, EventArgs e)
		{
			int nIndex;
			// Content panels sit to the right of the panel1 column and below the combined height
			// of panel2 and panel3.
			int x = panel1.Width;
			int y = panel2.Height + panel3.Height;
			// All three solvers start from the same first LambdaP value of the plane manager.
			m_WarmSolver.LambdaP = m_PlaneManager.GetLambdaP(0);
			m_VentSolver.LambdaP = m_PlaneManager.GetLambdaP(0);
			m_GVSSolver.LambdaP = m_PlaneManager.GetLambdaP(0);
			pnlConsSourceData.Location = new Point(x + 10, y);
			pnlConsSolution.Location = new Point(x + 10, y);
			pnlGVSSourceData.Location = new Point(x + 10, y);
			pnlGVSSolution.Location = new Point(x + 10, y);
			pnlTotalSolution.Location = new Point(x, y);
			pnlConsSourceData.Size = new Size(743, 354);
			pnlConsSolution.Size = new Size(705, 370);
			pnlGVSSourceData.Size = new Size(695, 458);
			pnlGVSSolution.Size = new Size(746, 460);
			pnlTotalSolution.Size = new Size(Width - panel1.Width, panel1.Height - panel3.Height);
			lbl1.Location = new Point(0, lbl1.Location.Y);
			lbl2.Location = new Point(0, lbl2.Location.Y);
			lbl3.Location = new Point(0, lbl3.Location.Y);
			lbl4.Location = new Point(0, lbl4.Location.Y);
			lbl5.Location = new Point(0, lbl5.Location.Y);
			lbl6.Location = new Point(0, lbl6.Location.Y);
			lbl7.Location = new Point(0, lbl7.Location.Y);
			// Each navigation label is stretched to the full width of the panel1 column.
			lbl1.Size = new Size(panel1.Width, lbl1.Height);
			lbl2.Size = new Size(panel1.Width, lbl2.Height);
			lbl3.Size = new Size(panel1.Width, lbl3.Height);
			lbl4.Size = new Size(panel1.Width, lbl4.Height);
			lbl5.Size = new Size(panel1.Width, lbl5.Height);
			lbl6.Size = new Size(panel1.Width, lbl6.Height);
			lbl7.Size = new Size(panel1.Width, lbl7.Height);
			ComputeRealCount();
			// A disabled WinForms label raises no Click, so the page pair of a missing system
			// cannot be opened from the navigation column.
			if (!m_bWarmSystem)
			{
				lbl1.Enabled = false;
				lbl2.Enabled = false;
			}

			if (!m_bVentSystem)
			{
				lbl3.Enabled = false;
				lbl4.Enabled = false;
			}

			if (!m_bGVSSystem)
			{
				lbl5.Enabled = false;
				lbl6.Enabled = false;
			}

			pictureBox2.Top = listView1.Top;
			// pictureBox3 is placed exactly over pictureBox2, which is aligned with the top of
			// listView1.
			pictureBox3.Location = pictureBox2.Location;
			pictureBox3.Size = pictureBox2.Size;
			checkBox1.Checked = m_AutoMode;
			// In auto mode the restore and clear buttons are hidden.
			btnRestore.Visible = !m_AutoMode;
			btnClearForm.Visible = !m_AutoMode;
			lblToolTip.Text = "";
			#region Заполняем ComboBox с типом ПТО
			IEnumerator ie = m_WarmSolver.HotExchangerList.GetEnumerator();
			// The first three entries are fixed filter choices, so exchanger types start at combo
			// index 3.
			comboBox1.Items.Add("Искать среди всех типов");
			comboBox1.Items.Add("Разборные ПТО");
			comboBox1.Items.Add("Паянные ПТО");

			while (ie.MoveNext())
			{
				TalveNex.HotExchanger obj = (TalveNex.HotExchanger)ie.Current;
				// GetDy is scaled by 1000 for display in mm; for example 0.05 becomes "Ду 50 мм".
				// Hyphens in the name are shown as '№'.
				comboBox1.Items.Add(obj.Name.Replace('-', '№') + "  Ду " + GetDoubleFormat(m_WarmSolver.GetDy(obj.Name) * 1000,0) + " мм");
			}
			#endregion

			#region Заполняем ComboBox с максимальной температурой
			for (nIndex = 0; nIndex < m_MaxT.Length; nIndex++)
			{
				comboMaxT.Items.Add(m_MaxT[nIndex]);
			}
			#endregion

			#region tab "Теплоноситель"
			comboBox2.Items.Add("10");
			comboBox2.Items.Add("16");
			comboQ.Items.Add("кВт");
			comboQ.Items.Add("МВт");
			comboQ.Items.Add("ккал / ч");
			comboQ.Items.Add("Гкал / ч");
			comboG1.Items.Add("кг / с");
			comboG1.Items.Add("т / ч");
			// Only the first two names from m_manager are offered, in both shell combos.
			for (nIndex = 0 ; nIndex < 2 ; nIndex++)
			{
				comboShell.Items.Add(m_manager.GetName(nIndex));
				comboShell2.Items.Add(m_manager.GetName(nIndex));
			}
			comboP.Items.Add("кПа");
			comboP.Items.Add("м. вод. ст.");
			comboP.Items.Add("бар");
			#endregion

			#region tab "Выбор ПТО"
			listView1.Columns[0].Width = 248;
			listView1.Columns[1].Width = 80;
			listView1.Columns[2].Width = 86;
			#endregion

			#region tab "Конфигурация ПТО"
			// The comboK selection below is set between LockEvents and UnlockEvents, as other
			// programmatic control changes in this form are.
			LockEvents();
			txtWrapper.Text = KitConstant.EPDM_150;
			listView1.Columns[1].Text = "Цена (EUR)";
			comboK.Items.Add("Вт / (м2 К)");
			comboK.Items.Add("ккал / (м2 ч С)");
			comboK.SelectedIndex = 1;
			UnlockEvents();
            #endregion

			#region tab "ГВС"
			comboG.Items.Add("кг / с");
			comboG.Items.Add("т / ч");
			comboG.SelectedIndex = 1;
			combodPColdTotal.Items.Add("кПа");
			combodPColdTotal.Items.Add("м. вод. ст.");
			combodPColdTotal.Items.Add("бар");
			combodPColdTotal.SelectedIndex = 1;
			comboBox3.Items.Add("кВт");
			comboBox3.Items.Add("МВт");
			comboBox3.Items.Add("ккал / ч");
			comboBox3.Items.Add("Гкал / ч");
			comboBox3.SelectedIndex = 3;
			m_graph.BackColor = BackColor;
			#endregion

			#region Объединённое решение
			comboBox6.Items.Add("кг/с");
			comboBox6.Items.Add("т/ч");
			comboG2.Items.Add("кг/с");
			comboG2.Items.Add("т/ч");
			comboGco.Items.Add("кг/с");
			comboGco.Items.Add("т/ч");
			comboGgvs.Items.Add("кг/с");
			comboGgvs.Items.Add("т/ч");
			comboP1.Items.Add("кПа");
			comboP1.Items.Add("м. вод. ст.");
			comboP1.Items.Add("бар");
			comboP2.Items.Add("кПа");
			comboP2.Items.Add("м. вод. ст.");
			comboP2.Items.Add("бар");
			comboBox5.Items.Add("кПа");
			comboBox5.Items.Add("м. вод. ст.");
			comboBox5.Items.Add("бар");
			comboBox4.Items.Add("кВт");
			comboBox4.Items.Add("МВт");
			comboBox4.Items.Add("ккал / ч");
			comboBox4.Items.Add("Гкал / ч");
			comboBox6.SelectedIndex = 1;
			comboGco.SelectedIndex = 1;
			comboGgvs.SelectedIndex = 1;
			comboP1.SelectedIndex = 1;
			comboP2.SelectedIndex = 1;
			comboBox5.SelectedIndex = 1;
            comboBox4.SelectedIndex = 3;
            comboG2.SelectedIndex = 1;
            comboBoxType.SelectedIndex = 0;
            char[] cT = { 'D', 'R' };
            String Ts = new string(cT);
			label44.Text = Ts;
			label10.Text = Ts;
			label17.Text = Ts;
			// A stored value is shown only when positive; zero or negative leaves the box empty.
			// txtTco below is the exception and is always filled.
			if (m_T1 > 0)
				textBox36.Text = GetDoubleFormat(m_T1, 1);
			else
				textBox36.Text = "";

			if (m_G1 > 0)
			{
				// comboBox6 was set to index 1 above, so here the ×3.6 kg/s to t/h branch runs;
				// for example m_G1 = 5 gives "18.00".
				if (comboBox6.SelectedIndex == 0)
					txtG.Text = GetDoubleFormat(m_G1, 2);
				else
					txtG.Text = GetDoubleFormat(m_G1 * 3.6, 2);
			}
			if (m_Gco > 0)
			{
				if (comboGco.SelectedIndex == 0)
					txtGco.Text = GetDoubleFormat(m_Gco, 2);
				else
					txtGco.Text = GetDoubleFormat(m_Gco * 3.6, 2);
			}
			else
			{
				txtGco.Text = "";
			}
			txtTco.Text = GetDoubleFormat(m_Tco, 1);
			if (m_Ggvs > 0)
			{
				if (comboGgvs.SelectedIndex == 0)
					txtGgvs.Text = GetDoubleFormat(m_Ggvs, 2);
				else
					txtGgvs.Text = GetDoubleFormat(m_Ggvs * 3.6, 2);
			}
			else
			{
				txtGgvs.Text = "";
			}
			if (m_B1 > 0)
				txtB1.Text = GetDoubleFormat(m_B1, 1);
			else
				txtB1.Text = "";
			if (m_T3 > 0)
				textBox34.Text = GetDoubleFormat(m_T3, 1);
			else
				textBox34.Text = "";

			if (m_P1 > 0)
			{
				// The stored pressure is divided by 1000 for kPa, multiplied by 10/98067 for m
				// water column, or divided by 98067 for the third unit. For example 196134 gives
				// 196.13, 20.00 or 2.00.
				if (comboP1.SelectedIndex == 0)
					txtP1.Text = GetDoubleFormat(m_P1 / 1000, 2);
				else if (comboP1.SelectedIndex == 1)
					txtP1.Text = GetDoubleFormat(m_P1 * 10 / 9.8067e4, 2);
				else
					txtP1.Text = GetDoubleFormat(m_P1 / 9.8067e4, 2);
			}
			else
				txtP1.Text = "";

			if (m_P2 > 0)
			{
				if (comboP2.SelectedIndex == 0)
					txtP2.Text = GetDoubleFormat(m_P2 / 1000, 2);
				else if (comboP2.SelectedIndex == 1)
					txtP2.Text = GetDoubleFormat(m_P2 * 10 / 9.8067e4, 2);
				else
					txtP2.Text = GetDoubleFormat(m_P2 / 9.8067e4, 2);
			}
			else
				txtP2.Text = "";

			if (m_P > 0)
			{
				if (comboBox5.SelectedIndex == 0)
					txtP.Text = GetDoubleFormat(m_P / 1000, 2);
				else if (comboBox5.SelectedIndex == 1)
					txtP.Text = GetDoubleFormat(m_P * 10 / 9.8067e4, 2);
				else
					txtP.Text = GetDoubleFormat(m_P / 9.8067e4, 2);
			}
			else
				txtP.Text = "";

			txtQ1.Text = m_Q1.ToString();
			txtQ2.Text = m_Q2.ToString();
			// The casts give a floating division even for integer fields, so 3 and 2 give 1.5. A
			// zero m_Q2 yields Infinity or NaN rather than an exception.
			this.m_dQ = (double)m_Q1 / (double)m_Q2;

			Recalc();

			string[] Dy = { "Ду 32 мм", "Ду 50 мм", "Ду 100 мм", "Ду 150 мм" };
			// Monoblock names are paired by position with the four nominal diameters in Dy.
			for (int n = 0; n < m_MonoblockList.Length; n++)
				cmbPTO.Items.Add(m_MonoblockList[n] + " " + Dy[n]);
			label53.Text = Ts;
			label66.Text = Ts;
			label80.Text = Ts;
			// The new-solution button sits 6 px from the lower-left corner of the total panel.
			btnNewELSALIOSolution.Location = new Point(6, pnlTotalSolution.Height - 
				btnNewELSALIOSolution.Height - 6);
			#endregion

			// At most two ELSALIO solutions are held. m_singleELSALIO is cleared here and is expected to
			// be allocated with at least two slots.
			m_elsalio = new MyELSALIOSolution[2];
			for (int n = 0; n < 2; n++)
				m_singleELSALIO[n] = null;
			// The wizard opens on the first step, whose page number comes from m_aIndexes.
			m_index = 0;
			m_nCurIndex = m_aIndexes[m_index];
			SetCurPage();
		}
		#endregion
		
		#region Работа с кнопками "Назад", "Далее", "Завершить", "Выбрать"
		/// <summary>
		/// Steps back one wizard step. Leaving a source-data page first reloads the shared list
		/// view with the results of the system that precedes it.
		/// </summary>
		private void btnBack_Click(object sender, System.EventArgs e)
		{
			if (m_index > 0)
			{
				if (m_nCurIndex == 2)
				{
					m_bForward = false;
					m_SimpleSolver = m_WarmSolver;
					m_SolutionList = m_WarmList;
					m_RecordList = m_WarmRecords;
					m_WrapperName = comboBoxWrapper.Text;
					m_SimpleCDS = m_WarmSystem;
					FillListBox();
				}
				else if (m_nCurIndex == 4)
				{
					m_bForward = false;
					m_SimpleSolver = m_VentSolver;
					m_SolutionList = m_VentList;
					m_RecordList = m_VentRecords;
					m_WrapperName = comboBoxWrapper.Text;
					m_SimpleCDS = m_VentSystem;
					FillListBox();
				}
				else if (m_nCurIndex == 6)
				{
					// In the composite GVS mode (m_bGVS) the simple GVS lists are not reloaded.
					if (!m_bGVS)
					{
						m_bForward = false;
						m_SimpleSolver = m_GVSSolver;
						m_SolutionList = m_GVSList;
						m_RecordList = m_GVSRecords;
						m_WrapperName = comboBoxWrapper.Text;
						m_SimpleCDS = m_GVSSystem;
						FillListBox();
					}
				}
				m_index--;
				m_nCurIndex = m_aIndexes[m_index];
				SetCurPage();
			}
		}

		/// <summary>
		/// Advances one step only when the current page's calculation succeeds (bRetVal). Pages
		/// without a calculation advance unconditionally.
		/// </summary>
		private void btnNext_Click(object sender, System.EventArgs e)
		{
			bool bRetVal;
			if (m_index < m_nCount - 1)
			{
				bRetVal = true;
				if (m_nCurIndex == 0)
				{
					// StoreConsData runs whether or not a solution was found, so the entered data
					// is kept even on failure.
					bRetVal = GetSimpleSolution(ref m_WarmSolver, ref m_WarmList,
						ref m_WarmRecords);
					StoreConsData(ref m_WarmSolver, ref m_WarmSystem);
					if (bRetVal)
					{
						SetSolution(ref m_WarmList, ref m_WarmRecords, m_WarmSolver.Solution,
							m_WarmSolver.MaxPowerIndex, comboBoxWrapper.Text);
						m_bForward = false;
						m_SimpleSolver = m_WarmSolver;
						m_SolutionList = m_WarmList;
						m_RecordList = m_WarmRecords;
						m_WrapperName = comboBoxWrapper.Text;
						m_SimpleCDS = m_WarmSystem;
						// SolutionIndex 0 preselects the first variant in the freshly filled list.
						m_SimpleCDS.SolutionIndex = 0;
						FillListBox();
					}
				}
				else if (m_nCurIndex == 2)
				{
					bRetVal = GetSimpleSolution(ref m_VentSolver, ref m_VentList, 
						ref m_VentRecords);
					StoreConsData(ref m_VentSolver, ref m_VentSystem);
					if (bRetVal)
					{
						SetSolution(ref m_VentList, ref m_VentRecords, m_VentSolver.Solution,
							m_VentSolver.MaxPowerIndex, comboBoxWrapper.Text);
						m_bForward = false;
						m_SimpleSolver = m_VentSolver;
						m_SolutionList = m_VentList;
						m_RecordList = m_VentRecords;
						m_WrapperName = comboBoxWrapper.Text;
						m_SimpleCDS = m_VentSystem;
						m_SimpleCDS.SolutionIndex = 0;
						FillListBox();
					}
				}
				else if (m_nCurIndex == 4)
				{
					// Without m_bGVS the GVS system is solved like the warm and vent systems. With
					// it, the two-step, monoblock and low-reverse schemes are each tried.
					if (!m_bGVS)
					{
						bRetVal = GetSimpleSolution(ref m_GVSSolver, ref m_GVSList,
							ref m_GVSRecords);
						StoreConsData(ref m_GVSSolver, ref m_GVSSystem);
						if (bRetVal)
						{
							SetSolution(ref m_GVSList, ref m_GVSRecords, m_GVSSolver.Solution,
								m_GVSSolver.MaxPowerIndex, comboBoxWrapper.Text);
							m_bForward = false;
							m_SimpleSolver = m_GVSSolver;
							m_SolutionList = m_GVSList;
							m_RecordList = m_GVSRecords;
							m_WrapperName = comboBoxWrapper.Text;
							m_SimpleCDS = m_GVSSystem;
							m_SimpleCDS.SolutionIndex = 0;
							FillListBox();
						}
					}
					else
					{
						if (!TryToParse())
						{
							MessageBox.Show("Ошибка ввода данных!");
							return;
						}
						if (!CheckForPressure())
						{
							MessageBox.Show("Перепад давления задан не корректно!");
							return;
						}
						// A dot typed by the user becomes a comma before double.TryParse, which
						// reads with the current culture.
						string s = textBox33.Text.Replace('.', ',');
						// An unparseable or empty reserve counts as 0. A negative reserve stops
						// here and keeps the user on the page.
						if (double.TryParse(s, out this.m_gvsDQ))
						{
							if (this.m_gvsDQ < 0)
							{
							  MessageBox.Show("Запас поверхности задан не корректно!",
								  "Ошибка входных данных", MessageBoxButtons.OK,
								  MessageBoxIcon.Error);
							  return;
							}
						}
						else
						{
							this.m_gvsDQ = 0;  
						}
						bool bHasSolution = false ;
						int nType = comboBoxType.SelectedIndex;
						// Each solver call is on the left of the ?: expression, so every scheme is
						// computed. One success is enough for bHasSolution to become true.
						bHasSolution = (TwoStepSolution(out m_TwoStepSolverI, out m_TwoStepSolverII)) ?
							true : bHasSolution;
						// Monoblock schemes are tried only for the first two types. Otherwise
						// their solvers are set to null so no earlier result remains.
						if (nType < 2)
						{
							bHasSolution = MonoblockSolution(out m_MonoblockSolverI, 
								out m_MonoblockSolverII) ? true : bHasSolution;
						}
						else
						{
							m_MonoblockSolverI = m_MonoblockSolverII = null;
						}
						bHasSolution = LowSolution(out m_LowReverseSolver) ? true : bHasSolution;
						bRetVal = bHasSolution;
						if (bHasSolution)
						{
							FillGVSForm();
						}
						else
						{
							MessageBox.Show("Решений не найдено", "ООО Теплопример",
								MessageBoxButtons.OK, MessageBoxIcon.Error);
						}
					}
				}
				else if (m_nCurIndex == 5)
				{
				}
                if (bRetVal)
                {
                    m_index++;
                    m_nCurIndex = m_aIndexes[m_index];
                    SetCurPage();
                    // On reaching the total page, m_bSolutionCreate decides between adding a new
                    // total solution and refreshing the current one. The flag is cleared after one
                    // add.
                    if (m_nCurIndex == 6)
                    {
                        if (m_bSolutionCreate)
                        {
                            if (IsSolutionComplete())
                            {
                                AddTotalSolution();
                                m_bUpdateSolution = true;
                                SetSolution();
                                m_bSolutionCreate = false;
                                btnNewELSALIOSolution.Visible = true;
                            }
                            else
                            {
                                bRetVal = false ;
                                MessageBox.Show("Решение для БТП не сформировано!");
                            }
                        }
                        else
                        {
                            if (IsSolutionComplete())
                            {
                                m_bUpdateSolution = true;
                                SetSolution();
                                btnNewELSALIOSolution.Visible = true;
                            }
                            else
                            {
                                bRetVal = false;
                                MessageBox.Show("Решение для БТП не сформировано!");
                            }
                        }
                    }
                }
			}
			return;
		}

		/// <summary>
		/// Builds the output table from the first checked stored solution. Save requires at least
		/// one stored solution and, when none is checked, a complete current one.
		/// </summary>
		private void btnFinish_Click(object sender, EventArgs e)
		{
			int i, nCheckedIndex = -1;
			// This looks for the first checked solution. If none is checked, nCheckedIndex stays
			// -1 and is still used to index m_elsalioSolution below.
			for (i = 0; i < m_nSolutionCount; i++)
			{
				if (m_elsalio[i].Checked)
				{
					nCheckedIndex = i;
					break;
				}
			}
			if (nCheckedIndex < 0)
			{
				if (!IsSolutionComplete())
				{
					MessageBox.Show("Решение не сформировано!");
					return;
				}
			}
			if (m_nSolutionCount < 1)
			{
				MessageBox.Show("Решение не сформировано!");
				return;
			}
			// A complete current solution is stored before the table is built.
			if (IsSolutionComplete())
				StoreCurrentSolution();
			DataTable dt = CreateTable();

			ELSALIOSolution sol = m_elsalioSolution[nCheckedIndex];
			// A row is added only for each system enabled on this form; each row is tagged with
			// its TypeSolution.
			if (m_bWarmSystem)
			{
				DataRow dr = dt.NewRow();
				TalveNex.Solver_Base solver = sol.WarmSolver;
				ConsDataSystem cdsAll = sol.WarmSystem;
				ArrayList al0 = sol.WarmList;
				ArrayList al1 = sol.WarmReList;
				FillSimpleRecord(ref dr, ref solver, ref cdsAll, ref al0,
					ref al1, cdsAll.SolutionIndex);
				dr["TypeSolution"] = TypeSolution.WarmSolution;
				dt.Rows.Add(dr);
			}
			if (m_bVentSystem)
			{
				DataRow dr = dt.NewRow();
				TalveNex.Solver_Base solver = sol.VentSolver;
				ConsDataSystem cdsAll = sol.VentSystem;
				ArrayList al0 = sol.VentList;
				ArrayList al1 = sol.VentReList;
				FillSimpleRecord(ref dr, ref solver, ref cdsAll, ref al0,
					ref al1, cdsAll.SolutionIndex);
				dr["TypeSolution"] = TypeSolution.VentSolution;
				dt.Rows.Add(dr);
			}
			if (m_bGVSSystem)
			{
				if (m_bGVS)
				{
					if (sol.GVSType == 0)   // Двухступенчатое решение
					{
						TalveNex.Solver_Base solverII = sol.TwoStepSolverII;
						TalveNex.Solver_Base solverI = sol.TwoStepSolverI;
						int nIndexII = sol.TwoStepIndexII;
						int nIndexI = sol.TwoStepIndexI;
						TalveNex.HotExchanger heI = (TalveNex.HotExchanger)
							solverI.Solution[nIndexI];
						TalveNex.HotRecord hrI = heI.GetRecord(0);
						DataRow dr = dt.NewRow();
						FillDataRow(ref dr, ref solverI, ref hrI, ref heI);
						dr["TypeSolution"] = TypeSolution.GVS_TwoStepI;
						dt.Rows.Add(dr);
						TalveNex.HotExchanger heII =
							(TalveNex.HotExchanger)solverII.Solution[nIndexII];
						TalveNex.HotRecord hrII = heII.GetRecord(0);
						DataRow drII = dt.NewRow();
						FillDataRow(ref drII, ref solverII, ref hrII, ref heII);
						drII["TypeSolution"] = TypeSolution.GVS_TwoStepII;
						dt.Rows.Add(drII);
					}
					else if (sol.GVSType == 1)  // Моноблок
					{
						TalveNex.Solver_Base solverII = sol.MonoblockSolverII;
						TalveNex.Solver_Base solverI = sol.MonoblockSolverI;
						int nIndexII = sol.MonoblockIndexII;
						int nIndexI = sol.MonoblockIndexI;
						TalveNex.HotExchanger heI = (TalveNex.HotExchanger)
							solverI.Solution[nIndexI];
						TalveNex.HotRecord hrI = heI.GetRecord(0);
						DataRow dr = dt.NewRow();
						TalveNex.HotExchanger heII =
							(TalveNex.HotExchanger)solverII.Solution[nIndexII];
						TalveNex.HotRecord hrII = heII.GetRecord(0);
						DataRow drII = dt.NewRow();
						FillDataRow(ref dr, ref solverI, ref hrI, ref heI);
						// Both monoblock rows get one frame length from the combined channel count
						// of both stages, each stage adding ChannelsCount + ChannelCount_TM + 1.
						// For example 20+5+1 and 14+3+1 give 44.
						dr["FrameLength"] = GetLengthForMonoblock(heI.Name, hrI.ChannelsCount +
							hrI.ChannelCount_TM + 1 + hrII.ChannelsCount + hrII.ChannelCount_TM + 1);
						dr["NetWeight"] = ComputeWeightForMonoblock(ref heI, ref solverI,
							ref hrI, ref hrII);
						dr["TypeSolution"] = TypeSolution.GVS_MonoblockI;
						dt.Rows.Add(dr);
						FillDataRow(ref drII, ref solverII, ref hrII, ref heII);
						drII["FrameLength"] = GetLengthForMonoblock(heII.Name, hrI.ChannelsCount +
							hrI.ChannelCount_TM + 1 + hrII.ChannelsCount + hrII.ChannelCount_TM + 1);
						drII["NetWeight"] = 0;
						drII["TypeSolution"] = TypeSolution.GVS_MonoblockII;
						dt.Rows.Add(drII);
					}
					else
					{
						TalveNex.Solver_Base solver = sol.LowReverseSolver;
						int nIndex = sol.LowReverseIndex;
						TalveNex.HotExchanger he = (TalveNex.HotExchanger)
							solver.Solution[nIndex];
						TalveNex.HotRecord hr = he.GetRecord(0);
						DataRow dr = dt.NewRow();
						// The solver, like the exchanger, is the stored variant's.
						FillDataRow(ref dr, ref solver, ref hr, ref he);
						dr["TypeSolution"] = TypeSolution.GVS_LowReverseSolution;
						dt.Rows.Add(dr);
					}
				}
				else
				{
					DataRow dr = dt.NewRow();
					TalveNex.Solver_Base solver = sol.GVSSolver;
					ConsDataSystem cdsAll = sol.GVSSystem;
					ArrayList al0 = sol.GVSList;
					ArrayList al1 = sol.GVSReList;
					FillSimpleRecord(ref dr, ref solver, ref cdsAll, ref al0,
						ref al1, cdsAll.SolutionIndex);
					dr["TypeSolution"] = TypeSolution.GVS_SimpleSolution;
					dt.Rows.Add(dr);
				}
			}
			// The table is handed on through RaiseSaveEvent before the form closes.
			RaiseSaveEvent(dt);
			Close();
		}
		#endregion

		#region Работа с метками выбора страниц
		/// <summary>
		/// Every page label first calls StoreConsSystem to keep the inputs of the page being left.
		/// It then sets m_nCurIndex directly and calls InvertIndex before SetCurPage.
		/// </summary>
		private void lbl1_Click(object sender, EventArgs e)
		{
			StoreConsSystem();
			m_nCurIndex = 0;
			InvertIndex();
			SetCurPage();
		}

		/// <summary>
		/// Solution-page labels re-point the shared list fields at their own system and refill the
		/// list view. Source-data labels only switch pages.
		/// </summary>
		private void lbl2_Click(object sender, EventArgs e)
		{
			StoreConsSystem();
			m_bForward = false;
			m_SimpleSolver = m_WarmSolver;
			m_SolutionList = m_WarmList;
			m_RecordList = m_WarmRecords;
			m_WrapperName = comboBoxWrapper.Text;
			m_SimpleCDS = m_WarmSystem;
			FillListBox();
			m_nCurIndex = 1;
			InvertIndex();
			SetCurPage();
		}

		private void lbl3_Click(object sender, EventArgs e)
		{
			StoreConsSystem();
			m_nCurIndex = 2;
			InvertIndex();
			SetCurPage();
		}

		private void lbl4_Click(object sender, EventArgs e)
		{
			StoreConsSystem();
			m_bForward = false;
			m_SimpleSolver = m_VentSolver;
			m_SolutionList = m_VentList;
			m_RecordList = m_VentRecords;
			m_WrapperName = comboBoxWrapper.Text;
			m_SimpleCDS = m_VentSystem;
			FillListBox();
			m_nCurIndex = 3;
			InvertIndex();
			SetCurPage();
		}

		private void lbl5_Click(object sender, EventArgs e)
		{
			StoreConsSystem();
			m_nCurIndex = 4;
			InvertIndex();
			SetCurPage();
		}

		private void lbl6_Click(object sender, EventArgs e)
		{
			StoreConsSystem();
			if (!m_bGVS)
			{
				m_bForward = false;
				m_SimpleSolver = m_GVSSolver;
				m_SolutionList = m_GVSList;
				m_RecordList = m_GVSRecords;
				m_WrapperName = comboBoxWrapper.Text;
				m_SimpleCDS = m_GVSSystem;
				FillListBox();
			}
			m_nCurIndex = 5;
			InvertIndex();
			SetCurPage();
		}

		private void lbl7_Click(object sender, EventArgs e)
		{
			StoreConsSystem();
			// The total page is refreshed only when the solution is complete. Otherwise it opens
			// with its current content.
			if (IsSolutionComplete())
			{
				SetSolution();
			}
			m_nCurIndex = 6;
			InvertIndex();
			SetCurPage();
		}
		#endregion

		#region Работа с рисунком
		private void pnlGVSSourceData_Paint(object sender, PaintEventArgs e)
		{
			m_graph.Render(e.Graphics);
		}
		#endregion

		#region Изменение графика температур
		/// <summary>
		/// m_bBlockEvent is held true during the update, so guarded handlers such as
		/// comboMaxT_SelectedIndexChanged return early.
		/// </summary>
		private void solvotroChart1_OnChange(int Index, float val)
		{
			m_bBlockEvent = true;
			// The dragged value is truncated, so 70.6 becomes 70.
			float nRetVal = (int)val;
			// Each page pair maps to its solver. In composite GVS mode the change reaches no
			// solver, but the chart is still redrawn.
			if (m_nCurIndex == 0 || m_nCurIndex == 1)
			{
				OnTChange(Index, nRetVal, ref m_WarmSolver);
			}
			else if (m_nCurIndex == 2 || m_nCurIndex == 3)
			{
				OnTChange(Index, nRetVal, ref m_VentSolver);
			}
			else if (m_nCurIndex == 4 || m_nCurIndex == 5)
			{
				if (!m_bGVS)
				{
					OnTChange(Index, nRetVal, ref m_GVSSolver);
				}
			}
			solvotroChart1.DrawChart();
			m_bBlockEvent = false;
		}
        #endregion

        #region Обработка событий для формы

        /// <summary>
        /// The typed text is parsed only to check that it is a number. The box is then rewritten
        /// from solver.Q in the newly chosen unit.
        /// </summary>
        private void comboQ_SelectedIndexChanged(object sender, EventArgs e)
		{
			string s = txtQ.Text.Replace('.', ',');
			double val;
			if (!double.TryParse(s, out val))
			{
				return;
			}
			LockEvents();
			TalveNex.Solver_Base solver = GetCurSolver();
			// The factors treat solver.Q as watts. For 2000000 this gives 2000 kW, 2.0000 MW,
			// 1720000 kcal/h or 1.7200 Gcal/h.
			if (comboQ.SelectedIndex == 0)
			{
				txtQ.Text = GetDoubleFormat(solver.Q / 1000, 0);
			}
			else if (comboQ.SelectedIndex == 1)
			{
				txtQ.Text = GetDoubleFormat(solver.Q / 1000000, 4);
			}
			else if (comboQ.SelectedIndex == 2)
			{
				txtQ.Text = GetDoubleFormat(solver.Q * 0.86, 0);
			}
			else
			{
				txtQ.Text = GetDoubleFormat(solver.Q * 860 * Math.Pow(10,-9), 4);
			}
			UnlockEvents();
		}

		private void comboMaxT_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if (m_bBlockEvent)
				return;
			int nIndex = comboMaxT.SelectedIndex;
			// SelectedIndex is -1 when the combo has no selection.
			if (nIndex < 0)
				return;
			// Rebuilds the wrapper list for the selected maximum temperature. If c_DefaultWrapper
			// occurs several times, the last match is selected; if it is absent, index 0 is
			// selected.
			m_WrapperManager.CreateHotList(m_MaxT[nIndex]);
			int num = 0;
			int i;
			string s;
			for (i = 0; i < m_WrapperManager.HotListCount; i++)
			{
				s = m_WrapperManager.GetNameFromHotList(i);
				if (s == c_DefaultWrapper)
					num = i;
			}
			// BeginUpdate and EndUpdate keep the combo from repainting while it is cleared and
			// refilled.
			comboBoxWrapper.BeginUpdate();
			comboBoxWrapper.Items.Clear();
			for (i = 0; i < m_WrapperManager.HotListCount; i++)
			{
				comboBoxWrapper.Items.Add(m_WrapperManager.GetNameFromHotList(i));
			}
			comboBoxWrapper.SelectedIndex = num;
			comboBoxWrapper.EndUpdate();
		}
		#endregion
	}
}
