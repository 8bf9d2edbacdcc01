/*
 * Fills the form's substation variant view. SetDataRow copies one DataRow's loads and temperatures
 * into the heating, ventilation and GVS solvers and sets the presence flags. AddTotalSolution
 * creates up to two variant panels, seeded with those flags and the solvers' G1 flows, and
 * SetSolution writes pressure-loss, DU and price text into the newest panel. OnTwoStepChanged
 * recomputes the two-stage GVS figures and keeps their combined price in m_TwoPrice, which
 * SetSolution later adds to the panel total. m_nSolutionCount is shared by AddTotalSolution and
 * SetSolution: it counts the panels, and minus one it indexes the panel being filled.
 */
using System;

namespace HotExchager_Solver
{
    public partial class frmELSALIO : System.Windows.Forms.Form 
    {
        #region Methods
        /// <summary>
        /// Recomputes the display fields and the combined price of the two-stage scheme from the
        /// exchangers picked in comboTwoII and comboTwoI, stage II first, then stage I.
        /// </summary>
        private void OnTwoStepChanged(object sender, EventArgs e)
        {
            // When neither two-stage solver exists, the price label shows dashes and m_TwoPrice is
            // reset to -1, the value that marks "no price".
            if (m_TwoStepSolverII is null && m_TwoStepSolverI is null)
            {
                label54.Text = "Цена: --";
                m_TwoPrice = -1;
                return;
            }
            // Both combos need a selection, since each SelectedIndex indexes straight into its
            // solver's Solution list; -1 on either resets the price the same way.
            if (comboTwoII.SelectedIndex < 0 || comboTwoI.SelectedIndex < 0)
            {
                label54.Text = "Цена: --";
                m_TwoPrice = -1;
                return;
            }
            // Stage II: only the first record of the chosen exchanger feeds the figures below.
            TalveNex.HotExchanger a = (TalveNex.HotExchanger)m_TwoStepSolverII.Solution[comboTwoII.SelectedIndex];

            TalveNex.HotRecord hr = a.GetRecord(0);
            string sName = GetName(a.Name, ref m_TwoStepSolverII);
            // Channel count passed to pricing: a mixed record adds ChannelCount_TM to
            // ChannelsCount, and both forms add one more; e.g. 20 channels and 6 TM channels give
            // 27 when mixed, 21 when not.
            int nCount = hr.Mixed ? hr.ChannelsCount + hr.ChannelCount_TM + 1 : hr.ChannelsCount + 1;
            // The running sum starts with stage II's price, computed with the default wrapper and
            // the first plane name from m_PlaneManager.
            float fSummary = ComputePrice(ref a, ref m_TwoStepSolverII, c_DefaultWrapper, m_PlaneManager.GetName(0), nCount);
            // Each pressure field shows hot then cold, each the sum of the dPc and dPp parts
            // passed through m_DeltaP_Settings.GetDeltaP.
            txtTwoDPII.Text = GetDoubleFormat(m_DeltaP_Settings.GetDeltaP(hr.dPcHot + hr.dPpHot), 2) + " / " + GetDoubleFormat(m_DeltaP_Settings.GetDeltaP(hr.dPcCold + hr.dPpCold), 2);
            txtTwoDQII.Text = GetDoubleFormat(hr.OutDQ, 1);
            // Ki and K are scaled by 860/1000 before display, so a value of 5000 shows as 4300.
            txtTwoKII.Text = GetDoubleFormat(hr.Ki * 860 / 1000, 0) + " / " + GetDoubleFormat(hr.K * 860 / 1000, 0);
            txtTwoWII.Text = GetDoubleFormat(hr.WPHot, 2) + " / " + GetDoubleFormat(hr.WPCold, 2);

            a = (TalveNex.HotExchanger)m_TwoStepSolverI.Solution[comboTwoI.SelectedIndex];
            hr = a.GetRecord(0);
            sName = GetName(a.Name, ref m_TwoStepSolverI);
            nCount = hr.Mixed ? hr.ChannelsCount + hr.ChannelCount_TM + 1 : hr.ChannelsCount + 1;
            fSummary += ComputePrice(ref a, ref m_TwoStepSolverI, c_DefaultWrapper, m_PlaneManager.GetName(0), nCount);
            // m_TwoPrice keeps the sum of both stages so SetSolution can add it to the panel total
            // without recomputing it.
            m_TwoPrice = fSummary;
            label54.Text = "Цена: " + GetDoubleFormat((double)fSummary, 0) + " EUR";
            txtTwoDPI.Text = GetDoubleFormat(m_DeltaP_Settings.GetDeltaP(hr.dPcHot + hr.dPpHot), 2) + " / " + GetDoubleFormat(m_DeltaP_Settings.GetDeltaP(hr.dPcCold + hr.dPpCold), 2);
            txtTwoDQI.Text = GetDoubleFormat(hr.OutDQ, 1);
            txtTwoKI.Text = GetDoubleFormat(hr.Ki * 860 / 1000, 0) + " / " + GetDoubleFormat(hr.K * 860 / 1000, 0);
            txtTwoWI.Text = GetDoubleFormat(hr.WPHot, 2) + " / " + GetDoubleFormat(hr.WPCold, 2);

            // The current substation variant is refreshed only when the two-stage scheme is
            // selected and the last variant already has a detail view in m_singleELSALIO.
            if (radioButtonTwo.Checked)
                if (!(m_nSolutionCount - 1 < 0))
                    if (!(m_singleELSALIO[m_nSolutionCount - 1] is null))
                        SetSolution();
        }


        /// <summary>
        /// Adds the next substation variant panel, up to a limit of two. m_nSolutionCount is
        /// incremented before the name and N are set, so the first panel gets "elsalio1" and N = 1
        /// while being stored at index 0.
        /// </summary>
        private void AddTotalSolution()
        {
            // Once two panels exist the call returns, so j is only ever 0 or 1.
            if (m_nSolutionCount == 2)
                return;
            int j = m_nSolutionCount++;

            m_elsalio[j] = new ELSALIO_Solution.MyELSALIOSolution();
            m_elsalio[j].Name = "elsalio" + m_nSolutionCount.ToString();
            // The width of 50 does not last: Dock Top stretches the panel across pnlTotalSolution,
            // while the height stays at OriginalHeight.
            m_elsalio[j].Size = new System.Drawing.Size(50, (int)m_elsalio[j].OriginalHeight);
            m_elsalio[j].Dock = System.Windows.Forms.DockStyle.Top;
            m_elsalio[j].BackColor = this.pnlTotalSolution.BackColor;

            m_elsalio[j].N = m_nSolutionCount;
            m_elsalio[j].GVS = m_bGVS;
            // Only the first panel starts checked.
            m_elsalio[j].Checked = j == 0;
            // The panel is given the three system flags that SetDataRow set from the data row.
            m_elsalio[j].SetSolution(m_bWarmSystem, m_bVentSystem, m_bGVSSystem);
            // Each flow is copied from its solver's G1, or 0 when that system is absent.
            m_elsalio[j].GWarm = m_bWarmSystem ? m_WarmSolver.G1 : 0;
            m_elsalio[j].GVent = m_bVentSystem ? m_VentSolver.G1 : 0;
            if (m_bGVSSystem)
            {
                // For the combined scheme (m_bGVS) the GVS flow is m_G1, which SetDataRow derives
                // from QGVSSys, TinGvs and ToutGvs; otherwise it comes from the separate GVS
                // solver.
                if (m_bGVS)
                    m_elsalio[j].GGVS = m_G1;

                else
                    m_elsalio[j].GGVS = m_GVSSolver.G1;
            }

            else
                m_elsalio[j].GGVS = 0;
            m_elsalio[j].Visible = true;
            // Both panel events are wired to this form's handlers, so each panel reports check
            // changes and raise clicks back here.
            m_elsalio[j].OnCheckedChanged += frmELSALIO_OnCheckedChanged;
            m_elsalio[j].OnRaise1Click += frmELSALIO_OnRaise1Click;

            this.pnlTotalSolution.Controls.Add(m_elsalio[j]);

            // The new-variant button is enabled after the first panel and disabled once the second
            // exists.
            if (j == 0)
                this.btnNewELSALIOSolution.Enabled = true;
            if (m_nSolutionCount == 2)
                this.btnNewELSALIOSolution.Enabled = false;
        }

 

        /// <summary>
        /// Fills the newest variant panel, m_elsalio[m_nSolutionCount - 1], with solution text,
        /// pressure-loss strings, DU strings and prices for each active system, and writes the sum
        /// of those prices to TotalPrice.
        /// </summary>
        private void SetSolution()
        {
            // Does nothing while m_bUpdateSolution is false or before AddTotalSolution has made a
            // panel.
            if (!m_bUpdateSolution)
                return;
            int j = m_nSolutionCount - 1;
            if (j < 0)
                return;
            // fSummary collects the price of each system that is present; absent systems add
            // nothing.
            float fSummary = 0;
            MyDUManager mdu = new MyDUManager();

            var elsalioItem = m_elsalio[j];

            if (m_bWarmSystem)
            {
                // Heating: the chosen exchanger is m_WarmList at m_WarmSystem.SolutionIndex, and
                // only its first record is read.
                elsalioItem.WarmSolution = GetSolution(ref m_WarmSolver, ref m_WarmList, m_WarmSystem.SolutionIndex);
                TalveNex.HotExchanger Et = (TalveNex.HotExchanger)m_WarmList[m_WarmSystem.SolutionIndex];
                TalveNex.HotRecord hr = Et.GetRecord(0);
                // Pressure text layout is "гор. a/b; хол. c/d", where a and c come from the
                // solver's DeltaPHot and DeltaPCold and b and d are the record's dPc + dPp sums
                // for that side.
                string sDP = "";
                sDP += "гор. ";
                // Each pressure is multiplied by 10/98067 before formatting, so 98067 shows as
                // 10.00 and 9806.7 as 1.00.
                sDP += GetDoubleFormat(m_WarmSolver.DeltaPHot * 10 / 98067, 2);
                sDP += "/";
                sDP += GetDoubleFormat((hr.dPcHot + hr.dPpHot) * 10 / 98067, 2);
                sDP += "; хол. ";
                sDP += GetDoubleFormat(m_WarmSolver.DeltaPCold * 10 / 98067, 2);
                sDP += "/";
                sDP += GetDoubleFormat((hr.dPcCold + hr.dPpCold) * 10 / 98067, 2);
                elsalioItem.WarmDP = sDP;
                elsalioItem.WarmPrice = GetDoubleFormat(hr.Price, 0);
                fSummary += hr.Price;

                // DU text passes the solver's G1 and G2 flows through MyDUManager.GetDyAsString,
                // labelled hot then cold.
                string sDU = "";
                sDU = "гор. ";
                sDU += mdu.GetDyAsString(m_WarmSolver.G1);
                sDU += " / хол. ";
                sDU += mdu.GetDyAsString(m_WarmSolver.G2);
                elsalioItem.WarmDU = sDU;
            }
            // Ventilation follows the same steps with m_VentSolver, m_VentList and m_VentSystem.
            if (m_bVentSystem)
            {
                elsalioItem.VentSolution = GetSolution(ref m_VentSolver, ref m_VentList, m_VentSystem.SolutionIndex);
                TalveNex.HotExchanger Et = (TalveNex.HotExchanger)m_VentList[m_VentSystem.SolutionIndex];
                TalveNex.HotRecord hr = Et.GetRecord(0);
                string sDP = "";
                sDP += "гор. ";
                sDP += GetDoubleFormat(m_VentSolver.DeltaPHot * 10 / 98067, 2);
                sDP += "/";
                sDP += GetDoubleFormat((hr.dPcHot + hr.dPpHot) * 10 / 98067, 2);
                sDP += "; хол. ";
                sDP += GetDoubleFormat(m_VentSolver.DeltaPCold * 10 / 98067, 2);
                sDP += "/";
                sDP += GetDoubleFormat((hr.dPcCold + hr.dPpCold) * 10 / 98067, 2);
                elsalioItem.VentDP = sDP;
                elsalioItem.VentPrice = GetDoubleFormat(hr.Price, 0);
                fSummary += hr.Price;
                string sDU = "";
                sDU = "гор. ";
                sDU += mdu.GetDyAsString(m_VentSolver.G1);
                sDU += " / хол. ";
                sDU += mdu.GetDyAsString(m_VentSolver.G2);
                elsalioItem.VentDU = sDU;
            }
            // GVS: in the combined scheme (m_bGVS) the radio buttons choose the source; otherwise
            // the separate GVS solver is used the way heating is.
            if (m_bGVSSystem)
                if (m_bGVS)
                {
                    string s1 = "";
                    // Two-stage: the solution text names both stages, and the price is m_TwoPrice
                    // as last computed by OnTwoStepChanged rather than a record price, so that
                    // handler has to run first for the total to include it.
                    if (this.radioButtonTwo.Checked)
                    {
                        s1 += "II - ";
                        s1 += GetSolution(ref m_TwoStepSolverII, comboTwoII.SelectedIndex);
                        s1 += "; I - ";
                        s1 += GetSolution(ref m_TwoStepSolverI, comboTwoI.SelectedIndex);

                        var solverII = m_TwoStepSolverII;
                        TalveNex.HotExchanger Et = (TalveNex.HotExchanger)solverII.Solution[comboTwoII.SelectedIndex];
                        TalveNex.HotRecord hr = Et.GetRecord(0);
                        // One pressure string holds stage II and then stage I, each in the same
                        // hot/cold layout as above.
                        string sDP = "";
                        sDP += "II гор. ";
                        sDP += GetDoubleFormat(solverII.DeltaPHot * 10 / 98067, 2);
                        sDP += "/";
                        sDP += GetDoubleFormat((hr.dPcHot + hr.dPpHot) * 10 / 98067, 2);
                        sDP += "; хол. ";
                        sDP += GetDoubleFormat(solverII.DeltaPCold * 10 / 98067, 2);
                        sDP += "/";
                        sDP += GetDoubleFormat((hr.dPcCold + hr.dPpCold) * 10 / 98067, 2);

                        var solverI = m_TwoStepSolverI;
                        Et = (TalveNex.HotExchanger)solverI.Solution[comboTwoI.SelectedIndex];
                        hr = Et.GetRecord(0);
                        sDP += " I гор. ";
                        sDP += GetDoubleFormat(solverI.DeltaPHot * 10 / 98067, 2);
                        sDP += "/";
                        sDP += GetDoubleFormat((hr.dPcHot + hr.dPpHot) * 10 / 98067, 2);
                        sDP += "; хол. ";
                        sDP += GetDoubleFormat(solverI.DeltaPCold * 10 / 98067, 2);
                        sDP += "/";
                        sDP += GetDoubleFormat((hr.dPcCold + hr.dPpCold) * 10 / 98067, 2);
                        elsalioItem.GVSDP = sDP;

                        elsalioItem.GVSPrice = GetDoubleFormat(m_TwoPrice, 0);
                        fSummary += m_TwoPrice;
                        // The DU string lists stage II then stage I, each part ending in a
                        // semicolon.
                        string sDU = "II - ";
                        sDU += "гор. ";
                        sDU += mdu.GetDyAsString(m_TwoStepSolverII.G1);
                        sDU += " / хол. ";
                        sDU += mdu.GetDyAsString(m_TwoStepSolverII.G2) + ";";
                        sDU += " I - ";
                        sDU += "гор. ";
                        sDU += mdu.GetDyAsString(m_TwoStepSolverI.G1);
                        sDU += " / хол. ";
                        sDU += mdu.GetDyAsString(m_TwoStepSolverI.G2) + ";";
                        elsalioItem.GVSDU = sDU;
                    }
                    else if (this.radioButtonMono.Checked)
                    {
                        // Monoblock: the exchanger name selected in cmbPTO is looked up by exact
                        // name in both solvers' Solution lists; -1 means not found, and the first
                        // match wins.
                        int nII = -1;
                        int nI = -1;
                        string sExactly = m_MonoblockList[cmbPTO.SelectedIndex];
                        for (int j1 = 0; j1 < m_MonoblockSolverII.Solution.Count; j1++)
                        {
                            TalveNex.HotExchanger Et1 = (TalveNex.HotExchanger)m_MonoblockSolverII.Solution[j1];
                            if (Et1.Name == sExactly)
                            {
                                nII = j1;
                                break;
                            }
                        }
                        for (int j1 = 0; j1 < m_MonoblockSolverI.Solution.Count; j1++)
                        {
                            TalveNex.HotExchanger Et1 = (TalveNex.HotExchanger)m_MonoblockSolverI.Solution[j1];
                            if (Et1.Name == sExactly)
                            {
                                nI = j1;
                                break;
                            }
                        }
                        // When either stage lacks the name, s1 stays empty, the GVS pressure, DU
                        // and price fields keep their earlier values, and fSummary gets no GVS
                        // price.
                        if (nII >= 0 && nI >= 0)
                        {
                            // Solution text here comes from txtII and txtI rather than from
                            // GetSolution.
                            s1 += "II - ";
                            s1 += this.txtII.Text;
                            s1 += "; I - ";
                            s1 += this.txtI.Text;
                            
                            var solverII = m_MonoblockSolverII;
                            TalveNex.HotExchanger Et = (TalveNex.HotExchanger)solverII.Solution[nII];
                            TalveNex.HotRecord hr = Et.GetRecord(0);
                            string sDP = "";
                            sDP += "II гор. ";
                            sDP += GetDoubleFormat(solverII.DeltaPHot * 10 / 98067, 2);
                            sDP += "/";
                            sDP += GetDoubleFormat((hr.dPcHot + hr.dPpHot) * 10 / 98067, 2);
                            sDP += "; хол. ";
                            sDP += GetDoubleFormat(solverII.DeltaPCold * 10 / 98067, 2);
                            sDP += "/";
                            sDP += GetDoubleFormat((hr.dPcCold + hr.dPpCold) * 10 / 98067, 2);

                            var solverI = m_MonoblockSolverI;
                            Et = (TalveNex.HotExchanger)solverI.Solution[nI];
                            hr = Et.GetRecord(0);
                            sDP += " I гор. ";
                            sDP += GetDoubleFormat(solverI.DeltaPHot * 10 / 98067, 2);
                            sDP += "/";
                            sDP += GetDoubleFormat((hr.dPcHot + hr.dPpHot) * 10 / 98067, 2);
                            sDP += "; хол. ";
                            sDP += GetDoubleFormat(solverI.DeltaPCold * 10 / 98067, 2);
                            sDP += "/";
                            sDP += GetDoubleFormat((hr.dPcCold + hr.dPpCold) * 10 / 98067, 2);
                            elsalioItem.GVSDP = sDP;
                            // The price is the stored m_MonoPrice, not a record price.
                            elsalioItem.GVSPrice = GetDoubleFormat(m_MonoPrice, 0);
                            fSummary += m_MonoPrice;
                            string sDU = "II - ";
                            sDU += "гор. ";
                            sDU += mdu.GetDyAsString(m_MonoblockSolverII.G1);
                            sDU += " / хол. ";
                            sDU += mdu.GetDyAsString(m_MonoblockSolverII.G2) + ";";
                            sDU += " I - ";
                            sDU += "гор. ";
                            sDU += mdu.GetDyAsString(m_MonoblockSolverI.G1);
                            sDU += " / хол. ";
                            sDU += mdu.GetDyAsString(m_MonoblockSolverI.G2) + ";";
                            elsalioItem.GVSDU = sDU;
                        }
                    }
                    else
                    {
                        // Remaining case, when neither two-stage nor monoblock is checked: a
                        // single exchanger from m_LowReverseSolver picked by comboBox9 and priced
                        // by m_LowPrice.
                        s1 = GetSolution(ref m_LowReverseSolver, comboBox9.SelectedIndex);
                        var solver = m_LowReverseSolver;
                        TalveNex.HotExchanger Et = (TalveNex.HotExchanger)solver.Solution[comboBox9.SelectedIndex];
                        TalveNex.HotRecord hr = Et.GetRecord(0);
                        string sDP = "";
                        Et = (TalveNex.HotExchanger)solver.Solution[comboBox9.SelectedIndex];
                        hr = Et.GetRecord(0);
                        sDP += "гор. ";
                        sDP += GetDoubleFormat(solver.DeltaPHot * 10 / 98067, 2);
                        sDP += "/";
                        sDP += GetDoubleFormat((hr.dPcHot + hr.dPpHot) * 10 / 98067, 2);
                        sDP += "; хол. ";
                        sDP += GetDoubleFormat(solver.DeltaPCold * 10 / 98067, 2);
                        sDP += "/";
                        sDP += GetDoubleFormat((hr.dPcCold + hr.dPpCold) * 10 / 98067, 2);
                        elsalioItem.GVSDP = sDP;
                        elsalioItem.GVSPrice = GetDoubleFormat(m_LowPrice, 0);
                        fSummary += m_LowPrice;
                        string sDU = "гор. ";
                        sDU += mdu.GetDyAsString(m_LowReverseSolver.G1);
                        sDU += " / хол. ";
                        sDU += mdu.GetDyAsString(m_LowReverseSolver.G2);
                        elsalioItem.GVSDU = sDU;

                    }
                    // s1 is written for all three schemes, including the empty string when the
                    // monoblock lookup fails.
                    elsalioItem.GVSSolution = s1;

                }
                else
                {
                    // Separate GVS: handled like heating, with m_GVSSolver, m_GVSList and
                    // m_GVSSystem.
                    elsalioItem.GVSSolution = GetSolution(ref m_GVSSolver, ref m_GVSList, m_GVSSystem.SolutionIndex);

                    TalveNex.HotExchanger Et = (TalveNex.HotExchanger)m_GVSList[m_GVSSystem.SolutionIndex];
                    TalveNex.HotRecord hr = Et.GetRecord(0);
                    string sDP = "";
                    sDP += "гор. ";
                    sDP += GetDoubleFormat(m_GVSSolver.DeltaPHot * 10 / 98067, 2);
                    sDP += "/";
                    sDP += GetDoubleFormat((hr.dPcHot + hr.dPpHot) * 10 / 98067, 2);
                    sDP += "; хол. ";
                    sDP += GetDoubleFormat(m_GVSSolver.DeltaPCold * 10 / 98067, 2);
                    sDP += "/";
                    sDP += GetDoubleFormat((hr.dPcCold + hr.dPpCold) * 10 / 98067, 2);
                    elsalioItem.GVSDP = sDP;
                    elsalioItem.GVSPrice = GetDoubleFormat(hr.Price, 0);
                    fSummary += hr.Price;

                    string sDU = "гор. ";
                    sDU += mdu.GetDyAsString(m_GVSSolver.G1);
                    sDU += " / хол. ";
                    sDU += mdu.GetDyAsString(m_GVSSolver.G2);
                    elsalioItem.GVSDU = sDU;
                }
            // TotalPrice is the sum gathered above; e.g. heating 1200 plus GVS 800 gives 2000.
            elsalioItem.TotalPrice = GetDoubleFormat(fSummary, 0);
            // The detail view for this variant, if one exists, is refreshed so it shows the new
            // values.
            if (!(m_singleELSALIO[j] is null))
                m_singleELSALIO[j].MyUpdate();
        }
        /// <summary>
        /// Loads the substation inputs from one DataRow into the heating, ventilation and GVS
        /// solvers and their setup objects, and returns whether at least one system is present. A
        /// null row returns false with no state changed. Every column read here must exist in the
        /// row's table, because the DataRow indexer throws for an unknown name, and non-null values
        /// must unbox as bool or double.
        /// </summary>
        public bool SetDataRow(System.Data.DataRow dr)
        {
            if (dr is null)
                return false;
            string s1 = "";
            // The three presence flags and m_bGVS are cleared before any column is read, so a
            // DBNull column leaves them false instead of keeping the previous row's values.
            m_dr = dr;
            m_bWarmSystem = false;
            m_bVentSystem = false;
            m_bGVSSystem = false;
            m_WarmSystem.SetupToFalse();
            m_VentSystem.SetupToFalse();
            m_GVSSystem.SetupToFalse();
            m_bGVS = false;
            #region UndepConnect
            // Heating, ventilation and GVS presence come from UndepConnect, UndepConnectV and
            // Closed; DBNull leaves a system absent.
            s1 = "UndepConnect";
            if (this.m_dr[s1] != System.DBNull.Value)
                m_bWarmSystem = (bool)this.m_dr[s1];
            #endregion
            #region UndepConnectV
            s1 = "UndepConnectV";
            if (this.m_dr[s1] != System.DBNull.Value)
                m_bVentSystem = (bool)this.m_dr[s1];
            #endregion
            #region Closed
            s1 = "Closed";
            if (this.m_dr[s1] != System.DBNull.Value)
            {
                m_bGVSSystem = (bool)this.m_dr[s1];
            }
            #endregion
            #region ConnectScheme
            // m_bGVS is the inverse of ConnectScheme. It has to be read before the load and
            // temperature columns, because they check it to decide whether GVS values go to
            // m_GVSSolver.
            s1 = "ConnectScheme";
            if (this.m_dr[s1] != System.DBNull.Value)
            {
                this.m_bGVS = !(bool)this.m_dr[s1];
            }
            #endregion
            #region QWarmSys
            s1 = "QHeatingSys";
            if (this.m_dr[s1] != System.DBNull.Value)
            {
                // Loads are converted by /860 * 10^9, so a stored 1.0 becomes about 1 162 790.7
                // and 0.5 about 581 395.3.
                this.m_WarmSolver.Q = (double)this.m_dr[s1] / 860 * Math.Pow(10, 9);
                this.m_WarmSystem.Q = true;
            }
            #endregion
            #region QVentSys
            s1 = "QVentilSys";
            if (this.m_dr[s1] != System.DBNull.Value)
            {
                this.m_VentSolver.Q = (double)this.m_dr[s1] / 860 * Math.Pow(10, 9);
                this.m_VentSystem.Q = true;
            }
            #endregion
            #region QGVSSys
            // The GVS load reaches m_GVSSolver only when m_bGVS is false; in the combined scheme
            // it is read again further down.
            s1 = "QGVSSys";
            if (this.m_dr[s1] != System.DBNull.Value)
            {
                if (!m_bGVS)
                {
                    this.m_GVSSolver.Q = (double)this.m_dr[s1] / 860d * Math.Pow(10d, 9d);
                    this.m_GVSSystem.Q = true;
                }
            }
            #endregion

            #region T1inW
            // T1inW and ToutW are shared: heating and ventilation both receive them.
            s1 = "T1inW";
            if (this.m_dr[s1] != System.DBNull.Value)
            {
                double dT1 = (double)this.m_dr[s1];
                this.m_WarmSolver.T1 = dT1;
                this.m_VentSolver.T1 = dT1;
                this.m_WarmSystem.T1 = true;
                this.m_VentSystem.T1 = true;
            }
            #endregion
            #region T1inS
            // T1inS and ToutS go to the GVS solver only in the separate scheme.
            s1 = "T1inS";
            if (this.m_dr[s1] != System.DBNull.Value)
            {
                if (!m_bGVS)
                {
                    double dT1 = (double)this.m_dr[s1];
                    this.m_GVSSolver.T1 = dT1;
                    this.m_GVSSystem.T1 = true;
                }
            }
            #endregion
            #region ToutW
            s1 = "ToutW";
            if (this.m_dr[s1] != System.DBNull.Value)
            {
                double dT2 = (double)this.m_dr[s1];
                this.m_WarmSolver.T2 = dT2;
                this.m_VentSolver.T2 = dT2;
                this.m_WarmSystem.T2 = true;
                this.m_VentSystem.T2 = true;
            }
            #endregion
            #region ToutS
            s1 = "ToutS";
            if (this.m_dr[s1] != System.DBNull.Value)
            {
                double dT2 = (double)this.m_dr[s1];
                if (!m_bGVS)
                {
                    this.m_GVSSolver.T2 = dT2;
                    this.m_GVSSystem.T2 = true;
                }
            }
            #endregion
            #region tin
            // tin and tout set the heating T3 and T4; TinV and ToutV set the ventilation ones.
            s1 = "tin";
            if (this.m_dr[s1] != System.DBNull.Value)
            {
                double dT3 = (double)this.m_dr[s1];
                this.m_WarmSolver.T3 = dT3;
                this.m_WarmSystem.T3 = true;
            }
            #endregion
            #region tout
            s1 = "tout";
            if (this.m_dr[s1] != System.DBNull.Value)
            {
                double dT4 = (double)this.m_dr[s1];
                this.m_WarmSolver.T4 = dT4;
                this.m_WarmSystem.T4 = true;
            }
            #endregion
            #region TinV
            s1 = "TinV";
            if (this.m_dr[s1] != System.DBNull.Value)
            {
                double dT3 = (double)this.m_dr[s1];
                this.m_VentSolver.T3 = dT3;
                this.m_VentSystem.T3 = true;
            }
            #endregion
            #region VoutV
            s1 = "ToutV";
            if (this.m_dr[s1] != System.DBNull.Value)
            {
                double dT4 = (double)this.m_dr[s1];
                this.m_VentSolver.T4 = dT4;
                this.m_VentSystem.T4 = true;
            }
            #endregion
            // TinGvs and ToutGvs feed the GVS solver only in the separate scheme.
            if (!m_bGVS)
            {
                
                #region TinGvs
                s1 = "TinGvs";
                if (this.m_dr[s1] != System.DBNull.Value)
                {
                    double dT3 = (double)this.m_dr[s1];
                    this.m_GVSSolver.T3 = dT3;
                    this.m_GVSSystem.T3 = true;
                }
                #endregion
                #region ToutGvs
                s1 = "ToutGvs";
                if (this.m_dr[s1] != System.DBNull.Value)
                {
                    double dT4 = (double)this.m_dr[s1];
                    this.m_GVSSolver.T4 = dT4;
                    this.m_GVSSystem.T4 = true;
                }
                #endregion

            }

            if (m_bGVS)
            {
                //берем решение ГВС для исходных данных для двухступ/мон схемы
                bool bSet1 = !(m_dr["QGVSSys"] == System.DBNull.Value);
                // The GVS flow is derived only when all three columns are present; otherwise m_Q,
                // m_B1, m_T3, m_G1, m_Ggvs and m_Gco keep their earlier values.
                bool bSet2 = !(m_dr["TinGvs"] == System.DBNull.Value);
                bool bSet3 = !(m_dr["ToutGvs"] == System.DBNull.Value);
                if (bSet1 && bSet2 && bSet3)
                {
                    this.m_Q = (double)this.m_dr["QGVSSys"] / 860d * Math.Pow(10d, 9d);
                    this.m_B1 = (double)this.m_dr["TinGvs"];
                    this.m_T3 = (double)this.m_dr["ToutGvs"];
                    // Flow is load over c_cp times the temperature rise; e.g. m_Q 581 395.3 with
                    // TinGvs 5 and ToutGvs 60 gives 581 395.3 / (c_cp * 55), and m_G1 and m_Ggvs
                    // get the same value.
                    m_G1 = m_Ggvs = m_Q / (c_cp * (m_T3 - m_B1));
                    // m_Gco uses the heating solver's Q, T1 and T2 from QHeatingSys, T1inW and
                    // ToutW, read above. If those columns were DBNull, the solver's earlier values
                    // are used.
                    m_Gco = m_WarmSolver.Q / (c_cp * (m_WarmSolver.T1 - m_WarmSolver.T2));
                }
                #region T1inS
            // In this scheme T1inS goes to m_T1 instead of the GVS solver.
            s1 = "T1inS";
            if (this.m_dr[s1] != System.DBNull.Value)
            {
                double dT1 = (double)this.m_dr[s1];
                    this.m_T1 = dT1;
            }
            #endregion

            }

            // dQ is set to 5 and marked as set for all three solvers, whatever the row holds.
            this.m_WarmSolver.dQ = 5;
            m_WarmSystem.DQ = true;
            this.m_VentSolver.dQ = 5;
            m_VentSystem.DQ = true;
            this.m_GVSSolver.dQ = 5;
            this.m_GVSSystem.DQ = true;

            // True when any of the three systems is present.
            return m_bWarmSystem || m_bVentSystem || m_bGVSSystem;
        }
        #endregion

        #region Event
        /// <summary>
        /// Handler type for OnMeSave, taking the table to save.
        /// </summary>
        public delegate void SaveReport(System.Data.DataTable dt);

        /// <summary>
        /// Custom accessors add and remove handlers on the delegate field w.
        /// </summary>
        public event SaveReport OnMeSave
        {
            add
            {
                w += value;
            }
            remove
            {
                w -= value;
            }
        }
        /// <summary>
        /// Invokes the handlers in w with dt; with no subscriber nothing happens.
        /// </summary>
        public void RaiseSaveEvent(System.Data.DataTable dt)
        {
            if (w != null)
                w(dt);
        }
        #endregion
    }
}
