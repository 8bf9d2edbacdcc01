/*
 * Event handlers for the main heat-exchanger form: they react to picks in the result list, the
 * unit combo boxes, the alternative-solution combos and the radio buttons by reformatting values
 * from the current solver and record into text boxes. Selecting a list row stores that row's
 * HotRecord in m_re, and the unit combos later reformat from it, so they show nothing new until a
 * row has been picked. Several handlers end by calling SetSolution, but only when at least one
 * solution exists and the single form for the last solution is open. Each single form lives in
 * m_singleELSALIO beside its item in m_elsalio; the two arrays are indexed together and held in
 * step by the OnRaise1 toggle.
 */
using System;
using System.Collections;
using System.Windows.Forms;

using TalveNex;

using ELSALIO_Solution;

namespace HotExchager_Solver
{
	// Form form-frontend
	public partial class frmELSALIO: Form
	{
		#region My Form Events

		private void listView1_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// GetCurSel returns a negative value when nothing is selected; that return comes
			// before LockEvents, so no unlock is needed on that path.
			int nCurSel = GetCurSel();

			if (nCurSel < 0) return;		// no selection

			Solver_Base solver = m_SimpleSolver;

			ArrayList list = m_SolutionList;
			ArrayList recordList = m_RecordList;

			// The updates below run between LockEvents and UnlockEvents; the unit combo handlers
			// return early while m_bBlockEvent is set.
			LockEvents();

			// Reformat Selection
			int nPrevSel = m_SimpleCDS.SolutionIndex;

			// An out-of-range stored index falls back to row 0, so clearing the old marker cannot
			// index past the list.
			if (nPrevSel < 0 || nPrevSel >= listView1.Items.Count) nPrevSel = 0;

			listView1.Items[nPrevSel].ImageIndex = -1;
			// The marker image moves from the previously stored row to the new one, and
			// SolutionIndex then records the new row for the next change.
			listView1.Items[nCurSel].ImageIndex = 0;

			m_SimpleCDS.SolutionIndex = nCurSel;

			// m_RecordList and m_SolutionList are read with the same index, so row n of the list
			// view must match entry n in both lists.
			m_re = (HotRecord)recordList[nCurSel];

			txtTD.Text = GetDoubleFormat(m_re.dT, 1);

			if (comboBox3.SelectedIndex == 0)
			{
				// Example with Q = 150000: index 0 gives 150, index 1 gives 0.15, index 2 gives
				// 129000 and any other index gives 0.129.
				textBox29.Text = GetDoubleFormat(solver.Q / 1000.0, 4);
			}
			else if (comboBox3.SelectedIndex == 1)
			{
				textBox29.Text = GetDoubleFormat(solver.Q / (1000.0 * 1000.0), 4);
			}
			else if (comboBox3.SelectedIndex == 2)
			{
				textBox29.Text = GetDoubleFormat(solver.Q * 0.86, 2);
			}
			else
			{
				textBox29.Text = GetDoubleFormat(solver.Q * 860 * Math.Pow(10, -9), 6);
			}

			if (comboK.SelectedIndex == 0)
			{
				// Ki is shown first and K second; other units multiply both by 860/1000, so Ki =
				// 5000 shows as 4300.
				txtK.Text = GetDoubleFormat(m_re.Ki, 0) + " / " + GetDoubleFormat(m_re.K, 0);
			}
			else
			{
				txtK.Text = GetDoubleFormat(m_re.Ki * 860.0 / 1000.0, 0) + " / " + GetDoubleFormat(m_re.K * 860.0 / 1000.0, 0);
			}

			txtZ.Text = GetDoubleFormat(m_re.OutDQ, 1);

			if (!m_re.Mixed)
			{
				txtWPHot.Text = GetDoubleFormat(m_re.WPHot, 2) + " / " + GetDoubleFormat(m_re.WCHot, 2);
				txtWPCold.Text = GetDoubleFormat(m_re.WPCold, 2) + " / " + GetDoubleFormat(m_re.WCCold, 2);
			}
			else
			{
				// For a mixed record each side shows the larger of the two WC values, for example
				// 1.2 and 1.5 show as 1.50.
				double dWCHot = Math.Max(m_re.WCHot, m_re.WCHot_TM);
				double dWCCold = Math.Max(m_re.WCCold, m_re.WCCold_TM);

				txtWPHot.Text = GetDoubleFormat(m_re.WPHot, 2) + " / " + GetDoubleFormat(dWCHot, 2);
				txtWPCold.Text = GetDoubleFormat(m_re.WPCold, 2) + " / " + GetDoubleFormat(dWCCold, 2);
			}
			
			if (combodPColdTotal.SelectedIndex == 0)
			{
				// Each box shows the total (dPp + dPc) and then dPp alone; with dPpHot = 20000 and
				// dPcHot = 5000, index 0 gives "25.000 / 20.000".
				textBox25.Text = GetDoubleFormat((m_re.dPpHot + m_re.dPcHot) / 1000.0, 3) + " / " + GetDoubleFormat(m_re.dPpHot / 1000.0, 3);
				textBox22.Text = GetDoubleFormat((m_re.dPpCold + m_re.dPcCold) / 1000.0, 3) + " / " + GetDoubleFormat(m_re.dPpCold / 1000.0, 3);
			}
			else if (combodPColdTotal.SelectedIndex == 1)
			{
				// Here the value is times 10 and divided by 98067: a total of 25000 gives 250000 /
				// 98067, about 2.549.
				textBox25.Text = GetDoubleFormat((m_re.dPpHot + m_re.dPcHot) * 10.0 / 98067.0, 3) + " / " + GetDoubleFormat((m_re.dPpHot) * 10.0 / 98067.0, 3);
				textBox22.Text = GetDoubleFormat((m_re.dPpCold + m_re.dPcCold) * 10.0 / 98067.0, 3) + " / " + GetDoubleFormat((m_re.dPpCold) * 10.0 / 98067.0, 3);
			}
			else
			{
				textBox25.Text = GetDoubleFormat((m_re.dPpHot + m_re.dPcHot) / 98067.0, 4) + " / " + GetDoubleFormat(m_re.dPpHot / 98067.0, 4);
				textBox22.Text = GetDoubleFormat((m_re.dPpCold + m_re.dPcCold) / 98067.0, 4) + " / " + GetDoubleFormat(m_re.dPpCold / 98067.0, 4);
			}

			// add update picture

			HotExchanger curH = ((HotExchanger)list[nCurSel]);

			string sNomSewon;
			// PTOType 0 gives 0.5 мм, or 0.6 мм when the name is one of the two listed and
			// MaxPowerIndex is 1; any other type gives 0.4 мм.
			if (curH.PTOType == 0)
			{
				if (curH.Name == "HH-43" || curH.Name == "HH-65")
				{
					if (solver.MaxPowerIndex == 1) sNomSewon = "0.6 мм";
					else sNomSewon = "0.5 мм";
				}
				else sNomSewon = "0.5 мм";
			}
			else
			{
				sNomSewon = "0.4 мм";
			}

			SetupPicture(ref curH, ref solver);
			
			// The wrapper name is shown only for PTOType 0; other types show "---".
			txtWrapper.Text = curH.PTOType == 0 ? m_WrapperName : "---";

			ComputeWeight();

			UnlockEvents();

			// Update intCommon 

			string strText = sNomSewon + "  " + m_PlaneManager.GetName(0) + ";  ";

			double db = curH.Dy;

			if (curH.PTOType == 0)
			{
				// Dy is multiplied by 1000 and truncated to int, so Dy = 0.1 gives "Ду 100"; below
				// 0.05 a thread text is used instead.
				if (db >= 0.05)
				{
					strText += "Фланцы Ду " + ((int)(db * 1000.0)).ToString() + ";  ";
				}
				else
				{
					strText += "Наружная резьба 1.25'';  ";
				}
			}
			else
			{
				// For types other than 0 the connection text depends only on the name, and any
				// name not listed falls through to the 2.5'' thread.
				if (curH.Name == "SL333")
				{
					strText += "Фланцы Ду " + ((int)(db * 1000.0)).ToString() + ";  ";
				}
				else if (curH.Name == "SL23")
				{
					strText += "Наружная резьба 0.75'';  ";
				}
				else if (curH.Name == "SL32" || curH.Name == "SL34")
				{
					strText += "Наружная резьба 1'';  ";
				}
				else if (curH.Name == "SL70")
				{
					strText += "Наружная резьба 1.5'';  ";
				}
				else
				{
					strText += "Наружная резьба 2.5'';  ";
				}
			}

			// Example: 10 channels plus 0 TM channels gives 11.
			int nSolverIndex = m_re.ChannelsCount + m_re.ChannelCount_TM + 1;

			// Type 0 asks the solver for the plate limit; other types use (SolutionIndex + 1) *
			// 10, so index 2 gives 30.
			int nMaxPlanes = curH.PTOType == 0 ? solver.GetMaxPlanes(curH.Name, nSolverIndex, solver.MaxPowerIndex) : (curH.TP.SolutionIndex + 1) * 10;

			strText += "Максимальное кол-во пластин: " + nMaxPlanes.ToString();

			txtCommon.Text = strText;

			// есть ли решения
			if (m_nSolutionCount - 1 >= 0)
			{
				// открылось ли окно
				if (m_singleELSALIO[m_nSolutionCount - 1] != null)
				{
					// This runs after UnlockEvents, so SetSolution does not run while the form's
					// events are locked.
					SetSolution();
				}
			}
		}

		private void comboBox3_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// While m_bBlockEvent is set this handler does nothing.
			if (m_bBlockEvent) return;

			Solver_Base solver = m_SimpleSolver;
			if (solver == null) return;

			if (comboBox3.SelectedIndex == 0)
			{
				// Same unit choices as in the list handler, but with different precision arguments
				// passed to GetDoubleFormat.
				textBox29.Text = GetDoubleFormat(solver.Q / 1000.0, 0);
			}
			else if (comboBox3.SelectedIndex == 1)
			{
				textBox29.Text = GetDoubleFormat(solver.Q / (1000.0 * 1000.0), 2);
			}
			else if (comboBox3.SelectedIndex == 2)
			{
				textBox29.Text = GetDoubleFormat(solver.Q * 0.86, 0);
			}
			else
			{
				textBox29.Text = GetDoubleFormat(solver.Q * 860 * Math.Pow(10, -9), 4);
			}
		}

		private void comboK_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if (m_bBlockEvent) return;
			
			// m_re stays null until a list row has been picked, so before that a unit change
			// leaves txtK as it is.
			if (m_re == null) return;

			if (comboK.SelectedIndex == 0)
			{
				txtK.Text = GetDoubleFormat(m_re.Ki, 0) + " / " + GetDoubleFormat(m_re.K, 0);
			}
			else
			{
				txtK.Text = GetDoubleFormat(m_re.Ki * 860.0 / 1000.0, 0) + " / " + GetDoubleFormat(m_re.K * 860.0 / 1000.0, 0);
			}
		}

		private void comboG_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			Solver_Base solver = m_SimpleSolver;
			if (solver == null) return;

			if (comboG.SelectedIndex == 0)
			{
				// This handler has no m_bBlockEvent check; index 0 shows G1 and G2 as stored, any
				// other index shows them times 3.6.
				txtG11.Text = GetDoubleFormat(solver.G1, 2);
				txtG22.Text = GetDoubleFormat(solver.G2, 2);
			}
			else
			{
				txtG11.Text = GetDoubleFormat(solver.G1 * 3.6, 2);
				txtG22.Text = GetDoubleFormat(solver.G2 * 3.6, 2);
			}
		}

		private void combodPColdTotal_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if (m_bBlockEvent) return;

			// Like comboK, this needs a selected record and shows the same three pressure formats
			// as the list handler.
			if (m_re == null) return;

			if (combodPColdTotal.SelectedIndex == 0)
			{
				textBox25.Text = GetDoubleFormat((m_re.dPpHot + m_re.dPcHot) / 1000.0, 3) + " / " + GetDoubleFormat(m_re.dPpHot / 1000.0, 3);
				textBox22.Text = GetDoubleFormat((m_re.dPpCold + m_re.dPcCold) / 1000.0, 3) + " / " + GetDoubleFormat(m_re.dPpCold / 1000.0, 3);
			}
			else if (combodPColdTotal.SelectedIndex == 1)
			{
				textBox25.Text = GetDoubleFormat((m_re.dPpHot + m_re.dPcHot) * 10.0 / 98067.0, 3) + " / " + GetDoubleFormat((m_re.dPpHot) * 10.0 / 98067.0, 3);
				textBox22.Text = GetDoubleFormat((m_re.dPpCold + m_re.dPcCold) * 10.0 / 98067.0, 3) + " / " + GetDoubleFormat((m_re.dPpCold) * 10.0 / 98067.0, 3);
			}
			else
			{
				textBox25.Text = GetDoubleFormat((m_re.dPpHot + m_re.dPcHot) / 98067.0, 4) + " / " + GetDoubleFormat(m_re.dPpHot / 98067.0, 4);
				textBox22.Text = GetDoubleFormat((m_re.dPpCold + m_re.dPcCold) / 98067.0, 4) + " / " + GetDoubleFormat(m_re.dPpCold / 98067.0, 4);
			}
		}

		private void cmbPTO_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// If either monoblock solver is missing, all monoblock fields are cleared and
			// m_MonoPrice is set to -1, the value used for no price.
			if (m_MonoblockSolverII == null || m_MonoblockSolverI == null)
			{
				txtII.Text = "Нет решений";
				txtI.Text = "Нет решений";
				m_MonoPrice = -1;

				txtMonoDPI.Text = txtMonoDPII.Text = "";
				txtMonoDQI.Text = txtMonoDQII.Text = "";
				txtMonoKI.Text = txtMonoKII.Text = "";
				txtMonoWI.Text = txtMonoWII.Text = "";
			}
			else
			{
				// set current solution
				SetMonoblockSolution(cmbPTO.SelectedIndex);
			}
			
			// есть ли решения
			if (m_nSolutionCount - 1 >= 0)
			{
				// SetSolution is called only when the monoblock radio button is the active choice.
				if (radioButtonMono.Checked)
				{
					// открылось ли окно
					if (m_singleELSALIO[m_nSolutionCount - 1] != null)
					{
						SetSolution();
					}
				}
			}
		}

		private void comboBox9_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// m_LowPrice = -1 marks that there is no low-solution price, either with no solver or
			// with no combo selection.
			if (m_LowReverseSolver == null)
			{
				label87.Text = "Цена: --";
				m_LowPrice = -1;
			}
			else
			{
				if (comboBox9.SelectedIndex < 0)
				{
					label87.Text = "Цена: --";
					m_LowPrice = -1;
					return;
				}

				// The combo index selects an entry in the solver's Solution list, and the first
				// record of that exchanger supplies the values shown.
				HotExchanger hh = (HotExchanger)m_LowReverseSolver.Solution[comboBox9.SelectedIndex];

				HotRecord hr = hh.GetRecord(0);

				string strName = GetName(hh.Name, ref m_LowReverseSolver);
				
				// Mixed records count TM channels as well: 10 + 2 + 1 = 13; unmixed records with
				// 10 channels give 11, truncated to int for ComputePrice.
				double dCH2CH1 = hr.Mixed ? (double)hr.ChannelsCount + (double)hr.ChannelCount_TM + 1.0: (double)hr.ChannelsCount + 1.0;

				// 2в2 временно решили брать дефаулттную кол-во пластин (ChannelCount_TM + 1)
				float dPrice = ComputePrice(ref hh, ref m_LowReverseSolver, c_DefaultWrapper, m_PlaneManager.GetName(0), (int)dCH2CH1);

				m_LowPrice = dPrice;

				label87.Text = "Цена: " + GetDoubleFormat(dPrice, 0) + " EUR";

				// Each side sums its two pressure parts before passing them through
				// m_DeltaP_Settings.GetDeltaP.
				txtLowDP.Text = GetDoubleFormat(m_DeltaP_Settings.GetDeltaP(hr.dPcHot + hr.dPpHot), 2) + " / " + GetDoubleFormat(m_DeltaP_Settings.GetDeltaP(hr.dPcCold + hr.dPpCold), 2);
				txtLowDQ.Text = GetDoubleFormat(hr.OutDQ, 1);
				txtLowK.Text = GetDoubleFormat(hr.Ki * 860.0 / 1000.0, 0) + " / " + GetDoubleFormat(hr.K * 860.0 / 1000.0, 0);
				txtLowW.Text = GetDoubleFormat(hr.WPHot, 2) + " / " + GetDoubleFormat(hr.WPCold, 2);

				textBox37.Text = GetDoubleFormat(m_G1 * 3.6, 2);
				txtT.Text = GetDoubleFormat(m_T2, 1);

				// есть ли решения
				if (m_nSolutionCount - 1 >= 0)
				{
					if (radioButtonLow.Checked)
					{
						// открылось ли окно
						if (m_singleELSALIO[m_nSolutionCount - 1] != null)
						{
							SetSolution();
						}
					}
				}
			}
		}


		// minimum index
		private void button3_Click(object sender, System.EventArgs e)
		{
			if (m_TwoStepSolverII == null || m_TwoStepSolverI == null) return;

			int nII, nI;
			// TwoMinIndex returns one index for each stage; setting SelectedIndex raises each
			// combo's change event when the value differs.
			TwoMinIndex(out nII, out nI);

			comboTwoII.SelectedIndex = nII;
			comboTwoI.SelectedIndex = nI;
		}

		private void button5_Click(object sender, System.EventArgs e)
		{
			if (m_MonoblockSolverII == null || m_MonoblockSolverI == null) return;

			// Setting cmbPTO.SelectedIndex runs cmbPTO_SelectedIndexChanged when the index
			// changes, which fills in the monoblock fields.
			cmbPTO.SelectedIndex = MonoMinIndex();
		}

		private void button7_Click(object sender, System.EventArgs e)
		{
			if (m_LowReverseSolver == null) return;

			comboBox9.SelectedIndex = LowMinIndex();
		}

		#endregion

		#region Создать
		
		/// <summary>
		/// Nothing happens unless the inputs are complete, and the current solution is stored
		/// before any field is reset.
		/// </summary>
		private void btnNewELSALIOSolution_Click(object sender, System.EventArgs e)
		{
			// need input parametres
			if (!IsSolutionComplete()) return;

			// store current solution
			StoreCurrentSolution();

			// reset all values
			m_TwoStepSolverII = null;
			// Solvers and lists are set to null, while each record list is replaced with a new
			// empty ArrayList.
			m_TwoStepSolverI = null;
			
			m_MonoblockSolverII = null;
			m_MonoblockSolverI = null;
			
			m_LowReverseSolver = null;
			
			m_WarmList = null;
			m_WarmRecords = null;
			
			// create new
			m_WarmRecords = new ArrayList();

			m_VentList = null;
			m_VentRecords = null;
			
			// create new
			m_VentRecords = new ArrayList();

			m_GVSList = null;
			m_GVSRecords = null;
			
			// create new
			m_GVSRecords = new ArrayList();

			m_SimpleSolver = null;
			m_SolutionList = null;
			m_RecordList = null;
			m_SimpleCDS = null;
			
			ClearGVSForm();

			FillListBox();
			
			m_bSolutionCreate = true;
		
			m_bUpdateSolution = false;
			
			// set current state
			m_nCurIndex = 0;			// normal
			// m_nCurIndex must be set before InvertIndex and SetCurPage, which are called after
			// it.
			InvertIndex();				// RadioButton logic
            SetCurPage();
		}
		
		#endregion

		#region frmSingleELSALIO Events

		// Правка выбора
		private void frmELSALIO_OnCheckedChanged(int N)
		{
			// Exactly the items whose N equals the given N end up checked and all others
			// unchecked; each open single form is then told to refresh.
			int i = 0;
			while (i < m_nSolutionCount)
			{
				// update items

				m_elsalio[i].Checked = m_elsalio[i].N == N;


				// single form

				if (m_singleELSALIO[i] != null)
				{
					m_singleELSALIO[i].MyUpdate();
				}

				i++;
			}

		}

		// Закрытие одиночной формы из-за Тек Данных
		private void frmELSALIO_OnRaise1Click(int N)
		{
			// N is one-based, so N = 1 uses slot 0.
			int i = N - 1;

			if (m_singleELSALIO[i] == null)
			{
				// With no form in the slot, a single form is opened on the item, subscribed to
				// both events, and the item's own controls are hidden.
				m_singleELSALIO[i] = new frmSingleELSALIO(ref m_elsalio[i]);

				m_singleELSALIO[i].OnCheckedChanged += new frmSingleELSALIO.CheckedChanged(frmELSALIO_OnCheckedChanged);
				m_singleELSALIO[i].OnRaise1 += new frmSingleELSALIO.Raise1(frmELSALIO_OnRaise1Click);
				m_singleELSALIO[i].Show();
				m_elsalio[i].HideControls();
			}
			else
			{
				// With a form already in the slot, its three Kvs values are copied back to the
				// item, the controls are shown again and the slot is cleared.
				ELSALIO_Solution.MyELSALIOSolution brsd = m_singleELSALIO[i].GetELSALIO();
				m_elsalio[i].KvsWarm = brsd.KvsWarm;
				m_elsalio[i].KvsVent = brsd.KvsVent;
				m_elsalio[i].KvsGVS = brsd.KvsGVS;
				
				m_elsalio[i].ShowControls();
				m_singleELSALIO[i] = null;
			}

		}

		#endregion

		private void frmELSALIO_FormClosing(object sender, FormClosingEventArgs e)
		{
			int i = 0;
			// Only slots below m_nSolutionCount are checked, and each open single form there is
			// closed.
			while (i < m_nSolutionCount)
			{
				if (m_singleELSALIO[i] != null)
				{
					m_singleELSALIO[i].Close();
				}

				i++;
			}

		}

		/// <summary>
		/// In a radio group CheckedChanged fires for the button being cleared as well as the one
		/// being set, so this can run on either change.
		/// </summary>
		private void radioButtonTwo_CheckedChanged(object sender, EventArgs e)
		{
			// есть ли решения
			if (m_nSolutionCount - 1 >= 0)
			{
				// открылось ли окно
				if (m_singleELSALIO[m_nSolutionCount - 1] != null)
				{
					SetSolution();
				}
			}
		}

		private void radioButtonMono_CheckedChanged(object sender, EventArgs e)
		{
			// есть ли решения
			if (m_nSolutionCount - 1 >= 0)
			{
				// открылось ли окно
				if (m_singleELSALIO[m_nSolutionCount - 1] != null)
				{
					SetSolution();
				}
			}
		}

		private void radioButtonLow_CheckedChanged(object sender, EventArgs e)
		{
			// есть ли решения
			if (m_nSolutionCount - 1 >= 0)
			{
				// открылось ли окно
				if (m_singleELSALIO[m_nSolutionCount - 1] != null)
				{
					SetSolution();
				}
			}
		}

		#region Cleanup

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// components is released only when disposing is true, then the base form disposes.
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#endregion

	}
}
