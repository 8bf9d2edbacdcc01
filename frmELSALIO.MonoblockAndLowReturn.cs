/*
 * Sizes two alternative heat-exchanger layouts and shows them on the form. One is a monoblock
 * whose two stages are solved by separate Solver_Base runs. The other is a single low-return unit
 * whose hot flow is searched upward. MonoblockSolution and LowSolution configure and run the
 * solvers. FillGVSForm turns each solver's Solution list into combo box text through GetSolution
 * and preselects the cheapest entry, which TwoMinIndex, MonoMinIndex and LowMinIndex find.
 * Monoblock entries are paired across the two stages by a name taken from m_MonoblockList and are
 * accepted only when their joint channel count fits the frame limit. ClearGVSForm empties the
 * fields and drops the five solver references the other methods read, so it must run before new
 * results are filled in.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using TalveNex;
using PhisicsDependency;
using Utility;

namespace HotExchager_Solver
{
    public partial class frmELSALIO : System.Windows.Forms.Form
    {
        private bool MonoblockSolution(out Solver_Base SolverI, out Solver_Base SolverII)
        {
            PhisicsDependency.PhisicFeatures Features;
            // A single feature set serves both sides; the second argument of each property call (0
            // for the hot side, 1 for the cold side) selects the medium.
            Features = m_manager.GetPhisicFeatures(0);
            // These names are excluded from both monoblock stages; LowSolution sets no exclusion
            // list.
            string[] ExcList = { "HH-08", "HH-07", "HH-20", "HH-22", "HH-47", "HH-42", "HH-62", "HH-43", "HH-65" };
            Solver_Base SolverII_temp;
            SolverII_temp = NewSolver();
            SolverII_temp.DeleteBigSize();
            SolverII_temp.ExcludeList = ExcList;
            SolverII_temp.Rolt = m_GVSSolver.Rolt; SolverII_temp.LambdaP = m_GVSSolver.LambdaP;
            SolverII_temp.MaxPowerIndex = m_GVSSolver.MaxPowerIndex;

            SolverII_temp.T1 = m_T1;
            SolverII_temp.T2 = m_T11;
            SolverII_temp.T3 = m_B11;
            SolverII_temp.T4 = m_T3;

            // The total load is the full cold-side rise times c_cp and flow. It is split so that
            // qI / qII equals m_dQ. For example, a total of 1000 with m_dQ = 0.25 gives qII = 800
            // and qI = 200.
            double gcalTotal = (m_T3 - m_B1) * c_cp * m_Ggvs;
            double qII = gcalTotal / (1.0 + m_dQ);
            double qI = gcalTotal - qII;
            SolverII_temp.Q = qII;
            SolverII_temp.dQ = m_gvsDQ;

            SolverII_temp.DeltaPHot = m_P1;
            SolverII_temp.DeltaPCold = m_P22;
            SolverII_temp.G1 = m_G1;
            SolverII_temp.G2 = m_Ggvs;
            // Hot-side properties are taken at the mean of the hot inlet and outlet. Vw alone uses
            // the mean of all four temperatures.
            double avg = (SolverII_temp.T1 + SolverII_temp.T2) / 2.0;
            SolverII_temp.ShellHotName = Features.Name;
            SolverII_temp.RoHot = Features.Ro(avg, 0);
            SolverII_temp.LambdaHot = Features.Lambda(avg, 0);
            SolverII_temp.VfHot = Features.Vf(avg, 0);
            SolverII_temp.VwHot = Features.Vw((SolverII_temp.T1 + SolverII_temp.T2 + SolverII_temp.T3 + SolverII_temp.T4) / 4.0, 0);
            SolverII_temp.CpHot = Features.Cp(avg, 0);

            // The avg variable is reused for the cold side, so the cold properties must be read
            // after this reassignment.
            avg = (SolverII_temp.T3 + SolverII_temp.T4) / 2.0;
            SolverII_temp.ShellColdName = Features.Name;
            SolverII_temp.RoCold = Features.Ro(avg, 1);
            SolverII_temp.LambdaCold = Features.Lambda(avg, 1);
            SolverII_temp.VfCold = Features.Vf(avg, 1);
            SolverII_temp.VwCold = Features.Vw((SolverII_temp.T1 + SolverII_temp.T2 + SolverII_temp.T3 + SolverII_temp.T4) / 4.0, 1);
            SolverII_temp.CpCold = Features.Cp(avg, 1);

            // A successful PerformChoosing with an empty Solution list still counts as failure,
            // because callers index Solution directly.
            if (SolverII_temp.PerformChoosing() && SolverII_temp.Solution.Count > 0)
            {
                SolverII = SolverII_temp;
            }
            else
            {
                // Both outs are assigned because C# requires every out parameter to be set before
                // returning.
                SolverII = null;
                SolverI = null;
                return false;
            }

            Solver_Base SolverI_temp;
            SolverI_temp = NewSolver();
            SolverI_temp.DeleteBigSize();
            SolverI_temp.ExcludeList = ExcList;
            SolverI_temp.Rolt = m_GVSSolver.Rolt;
            SolverI_temp.MaxPowerIndex = m_GVSSolver.MaxPowerIndex;

            SolverI_temp.T1 = m_T21;
            SolverI_temp.T2 = m_T2;
            SolverI_temp.T3 = m_B1;
            SolverI_temp.T4 = m_B11;

            gcalTotal = (m_T3 - m_B1) * c_cp * m_Ggvs;
            qII = gcalTotal / (1.0 + m_dQ);
            qI = gcalTotal - qII;
            SolverI_temp.Q = qI;
            SolverI_temp.dQ = m_gvsDQ;

            SolverI_temp.LambdaP = m_GVSSolver.LambdaP;
            SolverI_temp.DeltaPHot = m_P2;
            SolverI_temp.DeltaPCold = m_P21;
            SolverI_temp.G1 = m_G1 + m_Gco;
            SolverI_temp.G2 = m_Ggvs;
            avg = (SolverI_temp.T1 + SolverI_temp.T2) / 2.0;
            SolverI_temp.ShellHotName = Features.Name;
            SolverI_temp.RoHot = Features.Ro(avg, 0);
            SolverI_temp.LambdaHot = Features.Lambda(avg, 0);
            SolverI_temp.VfHot = Features.Vf(avg, 0);
            SolverI_temp.VwHot = Features.Vw((SolverI_temp.T1 + SolverI_temp.T2 + SolverI_temp.T3 + SolverI_temp.T4) / 4.0, 0);
            SolverI_temp.CpHot = Features.Cp(avg, 0);

            avg = (SolverI_temp.T3 + SolverI_temp.T4) / 2.0;
            SolverI_temp.ShellColdName = Features.Name;
            SolverI_temp.RoCold = Features.Ro(avg, 1);
            SolverI_temp.LambdaCold = Features.Lambda(avg, 1);
            SolverI_temp.VfCold = Features.Vf(avg, 1);
            SolverI_temp.VwCold = Features.Vw((SolverI_temp.T1 + SolverI_temp.T2 + SolverI_temp.T3 + SolverI_temp.T4) / 4.0, 1);
            SolverI_temp.CpCold = Features.Cp(avg, 1);

            if (SolverI_temp.PerformChoosing() && SolverI_temp.Solution.Count > 0)
            {
                SolverI = SolverI_temp;
            }
            else
            {
                SolverII = null;
                SolverI = null;
                return false;
            }

            return true;
        }

        /// <summary>
        /// Sizes a single exchanger over the whole cold-side rise from m_B1 to m_T3. It first finds
        /// a hot flow and hot outlet temperature by stepping G1 upward. The out parameter is
        /// non-null only when true is returned.
        /// </summary>
        private bool LowSolution(out Solver_Base solver)
        {
            PhisicsDependency.PhisicFeatures Features;
            Features = m_manager.GetPhisicFeatures(0);
            Solver_Base solverTemp;
            solverTemp = NewSolver();
            solverTemp.DeleteBigSize();
            solverTemp.LambdaP = m_GVSSolver.LambdaP;
            solverTemp.MaxPowerIndex = m_GVSSolver.MaxPowerIndex;
            // Unlike the monoblock solvers, this one takes its search criterion from the current
            // comboBoxType selection and gets no exclusion list.
            solverTemp.SearchProperty = comboBoxType.SelectedIndex;

            solverTemp.T3 = m_B1;
            solverTemp.T4 = m_T3;
            solverTemp.G2 = m_Ggvs;
            solverTemp.T1 = m_T1;

            // Steps the hot flow from m_G1 upward by 1% of m_G1 per pass until Dt drops to 4.5 or
            // below. There are at most 11 passes (i = 0 to 10), so G1 never exceeds 1.1 × m_G1. If
            // the limit is never met, the last pass's G1 and T2 are used anyway.
            double G1 = 0, T2 = 0, Dt = 0;
            int iterations = 10, i = 0;
            do
            {
                // Example: with m_G1 = 100, pass i = 0 gives 100, i = 5 gives 105, and i = 10
                // gives 110.
                G1 = 0.1 * m_G1 / iterations * i + m_G1;
                // The heat balance gives the hot outlet. The hot drop is the cold rise scaled by
                // m_Ggvs / G1. For example, m_T1 = 70, m_T3 = 60, m_B1 = 5, m_Ggvs = 10 and G1 =
                // 100 give T2 = 70 − 55 × 10 / 100 = 64.5. A larger G1 therefore raises T2.
                T2 = m_T1 - (m_T3 - m_B1) * m_Ggvs / G1;

                double DeltaT = Temperature.GetDeltaT(m_T1, T2, m_B1, m_T3);
                // Dt is the cold-side rise divided by the value Temperature.GetDeltaT returns for
                // the current temperatures; the loop condition compares it with 4.5.
                Dt = (m_T3 - m_B1) / DeltaT;
                i++;
            } while (Dt > 4.5 && i <= iterations);

            solverTemp.G1 = G1;
            solverTemp.T2 = T2;
            // The full load goes to this one unit, unlike the monoblock split.
            solverTemp.Q = (m_T3 - m_B1) * c_cp * m_Ggvs;
            solverTemp.dQ = m_gvsDQ;

            // The hot-side pressure allowance is the sum of both monoblock stage allowances, and
            // the cold side gets m_P.
            solverTemp.DeltaPHot = m_P1 + m_P2;
            solverTemp.DeltaPCold = m_P;
            double avg = (solverTemp.T1 + solverTemp.T2) / 2.0;
            solverTemp.ShellHotName = Features.Name;
            solverTemp.RoHot = Features.Ro(avg, 0);
            solverTemp.LambdaHot = Features.Lambda(avg, 0);
            solverTemp.VfHot = Features.Vf(avg, 0);
            solverTemp.VwHot = Features.Vw((solverTemp.T1 + solverTemp.T2 + solverTemp.T3 + solverTemp.T4) / 4.0, 0);
            solverTemp.CpHot = Features.Cp(avg, 0);

            avg = (solverTemp.T3 + solverTemp.T4) / 2.0;
            solverTemp.ShellColdName = Features.Name;
            solverTemp.RoCold = Features.Ro(avg, 1);
            solverTemp.LambdaCold = Features.Lambda(avg, 1);
            solverTemp.VfCold = Features.Vf(avg, 1);
            solverTemp.VwCold = Features.Vw((solverTemp.T1 + solverTemp.T2 + solverTemp.T3 + solverTemp.T4) / 4.0, 1);
            solverTemp.CpCold = Features.Cp(avg, 1);

            if (solverTemp.PerformChoosing() && solverTemp.Solution.Count > 0)
            {
                solver = solverTemp;
            }
            else
            {
                solver = null;
                return false;
            }

            return true;
        }

        /// <summary>
        /// Builds the display text for Solution[index] of the given solver. The solver's
        /// MaxPowerIndex also decides the pressure suffix. The text has a leading space, the name
        /// with '-' replaced by '№', the frame type, "-10" or "-16", "/" and the frame index, and
        /// then a channel part. Solutions with a PTOType other than 0 use GetTinkeredSolution
        /// instead.
        /// </summary>
        private string GetSolution(ref Solver_Base solver, int index)
        {
            string res;

            HotExchanger solverTemp = (TalveNex.HotExchanger)solver.Solution[index];

            res = " ";
            if (solverTemp.PTOType == 0)
            {
                HotRecord solverTempRecord;
                solverTempRecord = solverTemp.GetRecord(0);

                res += solverTemp.Name.Replace('-', '№');
                res += " ";
                res += solverTempRecord.FrameType;
                res += "-";
                // The suffix is "10" only for the names HH-43 or HH-65 when MaxPowerIndex is 0;
                // every other case shows "16".
                res += ((solverTemp.Name == "HH-43" || solverTemp.Name == "HH-65") && solver.MaxPowerIndex == 0) ? "10" : "16";
                res += "/";
                res += solverTempRecord.FrameIndex.ToString();
                res += "-";

                // For an unmixed record, the count shown is ChannelsCount + 1 followed by the
                // channel type. For example, ChannelsCount = 24 shows "25-" plus the type.
                if (!solverTempRecord.Mixed)
                {
                    res += (solverTempRecord.ChannelsCount + 1) + "-" + solverTempRecord.ChannelType;
                }
                else
                {
                    // For a mixed record, the count covers both channel groups plus one. The
                    // percentage is one group's share of count − 1. For example, ChannelsCount = 6
                    // and ChannelCount_TM = 3 give count 10. The "TKTM" branch then shows 3 / 9 ×
                    // 100 ≈ 33.3, which is rounded through RoundVal.
                    int count = solverTempRecord.ChannelsCount + solverTempRecord.ChannelCount_TM + 1;
                    res += count;
                    res += "-";
                    double percent;
                    if (solverTempRecord.ChannelType1 == Channel.TK)
                    {
                        res += "TKTM";
                        percent = (double)solverTempRecord.ChannelCount_TM / (double)(count - 1) * 100.0;
                    }
                    else
                    {
                        res += "TMTL";
                        percent = (double)solverTempRecord.ChannelsCount / (double)(count - 1) * 100.0;
                    }

                    int iPercent = (int)RoundVal(percent);
                    res += iPercent;
                }
            }
            else
            {
                res += solverTemp.GetTinkeredSolution("O");
            }

            return res;
        }

        /// <summary>
        /// Does the same formatting as the overload above, but takes the exchanger from the given
        /// list instead of solver.Solution. Here the solver only supplies MaxPowerIndex for the
        /// "10"/"16" suffix.
        /// </summary>
        private string GetSolution(ref Solver_Base solver, ref ArrayList list, int index)
        {
            string res = " ";

            HotExchanger solverTemp = (HotExchanger)list[index];
            if (solverTemp.PTOType == 0)
            {
                HotRecord solverTempRecord;
                solverTempRecord = solverTemp.GetRecord(0);

                res += solverTemp.Name.Replace('-', '№');
                res += " ";
                res += solverTempRecord.FrameType;
                res += "-";
                res += ((solverTemp.Name == "HH-43" || solverTemp.Name == "HH-65") && solver.MaxPowerIndex == 0) ? "10" : "16";
                res += "/";
                res += solverTempRecord.FrameIndex.ToString();
                res += "-";

                if (!solverTempRecord.Mixed)
                {
                    res += (solverTempRecord.ChannelsCount + 1) + "-" + solverTempRecord.ChannelType;
                }
                else
                {
                    int count = solverTempRecord.ChannelsCount + solverTempRecord.ChannelCount_TM + 1;
                    res += count;
                    res += "-";
                    double percent;
                    if (solverTempRecord.ChannelType1 == Channel.TK)
                    {
                        res += "TKTM";
                        percent = (double)solverTempRecord.ChannelCount_TM / (double)(count - 1) * 100.0;
                    }
                    else
                    {
                        res += "TMTL";
                        percent = (double)solverTempRecord.ChannelsCount / (double)(count - 1) * 100.0;
                    }

                    int iPercent = (int)RoundVal(percent);
                    res += iPercent;
                }
            }
            else
            {
                res += solverTemp.GetTinkeredSolution("O");
            }
            return res;
        }

        /// <summary>
        /// Resets all three result groups: the two-step combos and fields, the monoblock texts, and
        /// the low-return combo and fields. It also restores the three price labels to their bare
        /// caption. Nulling the five solver fields makes FillGVSForm skip the two-step and
        /// low-return groups and show the no-solution text for the monoblock.
        /// </summary>
        private void ClearGVSForm()
        {
            comboTwoII.Items.Clear();
            comboTwoI.Items.Clear();
            txtTwoDPII.Text = String.Empty;
            txtTwoDQII.Text = String.Empty;
            txtTwoKII.Text = String.Empty;
            txtTwoWII.Text = String.Empty;

            txtTwoDPI.Text = String.Empty;
            txtTwoDQI.Text = String.Empty;
            txtTwoKI.Text = String.Empty;
            txtTwoWI.Text = String.Empty;
            label54.Text = "Цена:";

            txtII.Text = String.Empty;
            txtI.Text = String.Empty;
            txtMonoDPI.Text = txtMonoDPII.Text = String.Empty;
            txtMonoDQI.Text = txtMonoDQII.Text = String.Empty;
            txtMonoKI.Text = txtMonoKII.Text = String.Empty;
            txtMonoWI.Text = txtMonoWII.Text = String.Empty;
            label72.Text = "Цена:";

            comboBox9.Items.Clear();
            txtLowDP.Text = String.Empty;
            txtLowDQ.Text = String.Empty;
            txtLowK.Text = String.Empty;
            txtLowW.Text = String.Empty;
            textBox37.Text = String.Empty;
            txtT.Text = String.Empty;
            label87.Text = "Цена:";

            m_TwoStepSolverII = m_TwoStepSolverI = null;
            m_MonoblockSolverII = m_MonoblockSolverI = null;
            m_LowReverseSolver = null;
        }

        /// <summary>
        /// Repopulates the form from whichever solver fields are non-null. Each combo box is filled
        /// in Solution order, so a combo index equals a Solution index. The Min* methods rely on
        /// that to preselect the cheapest entry.
        /// </summary>
        private void FillGVSForm()
        {
            int i;
            string sol;
            // The two-step group is refreshed only when both stages have results; otherwise its
            // previous contents stay as they are.
            if (m_TwoStepSolverII != null && m_TwoStepSolverI != null)
            {
                // BeginUpdate and EndUpdate bracket the clearing, adding and selecting, so each
                // list redraws once.
                comboTwoII.BeginUpdate();
                comboTwoI.BeginUpdate();

                comboTwoII.Items.Clear();
                for (i = 0; i < m_TwoStepSolverII.Solution.Count; i++)
                {
                    sol = GetSolution(ref m_TwoStepSolverII, i);
                    comboTwoII.Items.Add(sol);
                }

                comboTwoI.Items.Clear();
                for (i = 0; i < m_TwoStepSolverI.Solution.Count; i++)
                {
                    sol = GetSolution(ref m_TwoStepSolverI, i);
                    comboTwoI.Items.Add(sol);
                }

                int Ii, Iii;
                TwoMinIndex(out Ii, out Iii);

                comboTwoII.SelectedIndex = Ii;
                comboTwoI.SelectedIndex = Iii;

                comboTwoII.EndUpdate();
                comboTwoI.EndUpdate();
            }

            if (m_MonoblockSolverII != null && m_MonoblockSolverI != null)
            {
                int type = cmbPTO.SelectedIndex;
                // The monoblock choice is driven through cmbPTO, whose index refers to
                // m_MonoblockList rather than to a Solution list.
                cmbPTO.SelectedIndex = MonoMinIndex();
                // Assigning the same SelectedIndex raises no SelectedIndexChanged event in
                // WinForms. So when the cheapest entry is already selected, the detail fields are
                // refreshed directly here.
                if (type == cmbPTO.SelectedIndex)
                {
                    SetMonoblockSolution(type);
                }
            }
            else
            {
                txtII.Text = "Нет решений";
                txtI.Text = "Нет решений";
                txtMonoDPI.Text = txtMonoDPII.Text = String.Empty;
                txtMonoDQI.Text = txtMonoDQII.Text = String.Empty;
                txtMonoKI.Text = txtMonoKII.Text = String.Empty;
                txtMonoWI.Text = txtMonoWII.Text = String.Empty;
            }

            if (m_LowReverseSolver != null)
            {
                comboBox9.BeginUpdate();
                comboBox9.Items.Clear();
                for (i = 0; i < m_LowReverseSolver.Solution.Count; i++)
                {
                    sol = GetSolution(ref m_LowReverseSolver, i);
                    comboBox9.Items.Add(sol);
                }
                comboBox9.SelectedIndex = LowMinIndex();
                comboBox9.EndUpdate();
            }

            // All three groups show the same m_DeltaP_Settings text.
            label51.Text = m_DeltaP_Settings.ToString();
            label64.Text = m_DeltaP_Settings.ToString();
            label78.Text = m_DeltaP_Settings.ToString();
        }

        /// <summary>
        /// Returns, for each two-step stage, the Solution index with the lowest ComputePrice.
        /// Because the comparison is strict, ties keep the earlier index. Both results start at 0,
        /// so 0 is returned when no price is below float.MaxValue.
        /// </summary>
        private void TwoMinIndex(out int indexII, out int indexI)
        {
            HotExchanger sol;
            HotRecord sol_rec;
            string sol_name;
            int Front;

            float minValue = float.MaxValue;
            float price = minValue;

            indexII = indexI = 0;
            for (int i = 0; i < m_TwoStepSolverII.Solution.Count; ++i)
            {
                sol = (HotExchanger)m_TwoStepSolverII.Solution[i];
                sol_rec = sol.GetRecord(0);
                sol_name = sol.Name == "HH-43" || sol.Name == "HH-65" ? (sol.Name + "-16") : sol.Name;

                // Front is the channel count used for pricing. It is ChannelsCount + 1 for unmixed
                // records, or both channel groups + 1 for mixed ones, matching the count shown by
                // GetSolution.
                Front = !sol_rec.Mixed ? (sol_rec.ChannelsCount + 1) : (sol_rec.ChannelsCount + sol_rec.ChannelCount_TM + 1);
                price = ComputePrice(ref sol, ref m_TwoStepSolverII, c_DefaultWrapper, m_PlaneManager.GetName(0), Front);
                if (price < minValue)
                {
                    indexII = i;
                    minValue = price;
                }
            }

            minValue = float.MaxValue;
            for (int i = 0; i < m_TwoStepSolverI.Solution.Count; ++i)
            {
                sol = (HotExchanger)m_TwoStepSolverI.Solution[i];
                sol_rec = sol.GetRecord(0);
                sol_name = sol.Name == "HH-43" || sol.Name == "HH-65" ? (sol.Name + "-16") : sol.Name;

                Front = !sol_rec.Mixed ? (sol_rec.ChannelsCount + 1) : (sol_rec.ChannelsCount + sol_rec.ChannelCount_TM + 1);
                price = ComputePrice(ref sol, ref m_TwoStepSolverI, c_DefaultWrapper, m_PlaneManager.GetName(0), Front);

                if (price < minValue)
                {
                    indexI = i;
                    minValue = price;
                }
            }
        }

        /// <summary>
        /// Works like TwoMinIndex for the low-return solver: it returns the first index with the
        /// lowest price, or 0 if there is none.
        /// </summary>
        private int LowMinIndex()
        {
            HotExchanger sol;
            HotRecord sol_rec;
            string sol_name;
            int Front;
            float price;

            float minValue = float.MaxValue;
            int ret = 0;
            for (int i = 0; i < m_LowReverseSolver.Solution.Count; ++i)
            {
                sol = (HotExchanger)m_LowReverseSolver.Solution[i];
                sol_rec = sol.GetRecord(0);
                sol_name = sol.Name == "HH-43" || sol.Name == "HH-65" ? (sol.Name + "-16") : sol.Name;

                Front = !sol_rec.Mixed ? (sol_rec.ChannelsCount + 1) : (sol_rec.ChannelsCount + sol_rec.ChannelCount_TM + 1);
                price = ComputePrice(ref sol, ref m_LowReverseSolver, c_DefaultWrapper, m_PlaneManager.GetName(0), Front);

                if (price < minValue)
                {
                    ret = i;
                    minValue = price;
                }
            }

            return ret;
        }

        private void GetMonoblockIndexes(out int indexI, out int indexII)
        {
            String solution = m_MonoblockList[cmbPTO.SelectedIndex];
            bool found = false;
            HotExchanger exch_I = null, exch_II = null;
            HotRecord rec_I = null, rec_II = null;

            indexII = indexI = -1;

            for (int i = 0; i < m_MonoblockSolverII.Solution.Count && !found; ++i)
            {
                exch_II = (HotExchanger)m_MonoblockSolverII.Solution[i];
                if (exch_II.Name != solution)
                {
                    continue;
                }

                // The found flag ends both loops at the first accepted pair. A pair rejected for
                // size moves on to the next j.
                for (int j = 0; j < m_MonoblockSolverI.Solution.Count && !found; ++j)
                {
                    exch_I = (HotExchanger)m_MonoblockSolverI.Solution[j];
                    if (exch_I.Name != solution)
                    {
                        continue;
                    }

                    rec_I = exch_II.GetRecord(0);
                    rec_II = exch_I.GetRecord(0);

                    // Cnt accumulates each record's channel count plus one. For example, an
                    // unmixed record with 20 channels gives 21, and a mixed record with 10 + 5
                    // channels gives 16, so Cnt = 37. This total must not exceed
                    // GetMaxChannelsByName(name) + 1.
                    int Cnt = 0;

                    if (!rec_I.Mixed)
                    {
                        Cnt += rec_I.ChannelsCount + 1;
                    }
                    else
                    {
                        Cnt += rec_I.ChannelsCount + rec_I.ChannelCount_TM + 1;
                    }

                    int oneCount = Cnt;
                    if (!rec_II.Mixed)
                    {
                        Cnt += rec_II.ChannelsCount + 1;
                    }
                    else
                    {
                        Cnt += rec_II.ChannelsCount + rec_II.ChannelCount_TM + 1;
                    }

                    int twoCount = Cnt - oneCount;

                    // A fresh solver is created only to look up the channel limit for this name.
                    Solver_Base solver = NewSolver();
                    if (Cnt > solver.GetMaxChannelsByName(exch_II.Name) + 1)
                    {
                        continue;
                    }

                    indexII = i;
                    indexI = j;
                    found = true;
                }
            }
        }

        /// <summary>
        /// Returns the index into m_MonoblockList of the name whose first valid stage pair has the
        /// lowest combined price. It returns 0 when no name yields a valid pair. The pairing and
        /// size check match SetMonoblockSolution, so the index chosen here is one that
        /// SetMonoblockSolution can display.
        /// </summary>
        private int MonoMinIndex()
        {
            int ret = 0;
            float minValue = float.MaxValue;
            for (int k = 0; k < m_MonoblockList.Length; ++k)
            {
                String solution = m_MonoblockList[k];
                bool found = false;
                HotExchanger exch_I = null, exch_II = null;

                for (int i = 0; i < m_MonoblockSolverII.Solution.Count && !found; ++i)
                {
                    exch_I = (HotExchanger)m_MonoblockSolverII.Solution[i];
                    if (exch_I.Name != solution)
                    {
                        continue;
                    }

                    for (int j = 0; j < m_MonoblockSolverI.Solution.Count && !found; ++j)
                    {
                        exch_II = (HotExchanger)m_MonoblockSolverI.Solution[j];
                        if (exch_II.Name != solution)
                        {
                            continue;
                        }

                        HotRecord rec_I = exch_I.GetRecord(0);
                        HotRecord rec_II = exch_II.GetRecord(0);

                        int Cnt = 0;

                        if (!rec_I.Mixed)
                        {
                            Cnt += rec_I.ChannelsCount + 1;
                        }
                        else
                        {
                            Cnt += rec_I.ChannelsCount + rec_I.ChannelCount_TM + 1;
                        }

                        int oneCount = Cnt;
                        if (!rec_II.Mixed)
                        {
                            Cnt += rec_II.ChannelsCount + 1;
                        }
                        else
                        {
                            Cnt += rec_II.ChannelsCount + rec_II.ChannelCount_TM + 1;
                        }

                        int twoCount = Cnt - oneCount;

                        Solver_Base solver = NewSolver();
                        if (Cnt > solver.GetMaxChannelsByName(exch_I.Name) + 1)
                        {
                            continue;
                        }

                        found = true;

                        rec_I = exch_I.GetRecord(0);
                        rec_II = exch_II.GetRecord(0);
                        
                        float price = 0;
                        // The combined price is the two stage prices, minus the two frame prices
                        // for oneCount and twoCount, plus one frame price for the joint count. For
                        // example, 500 + 400 − 50 − 40 + 70 = 880.
                        price += ComputePrice(ref exch_I, ref m_MonoblockSolverII, c_DefaultWrapper, m_PlaneManager.GetName(0), oneCount);
                        price += ComputePrice(ref exch_II, ref m_MonoblockSolverI, c_DefaultWrapper, m_PlaneManager.GetName(0), twoCount);
                        price -= exch_I.GetFramePrice(oneCount, m_MonoblockSolverII.MaxPowerIndex);
                        price -= exch_I.GetFramePrice(twoCount, m_MonoblockSolverII.MaxPowerIndex);
                        price += exch_I.GetFramePrice(oneCount + twoCount, m_MonoblockSolverII.MaxPowerIndex);
                        // Only the first valid pair per name is priced, because found stops the
                        // loops; a later, cheaper pair with the same name is not considered.
                        if (price < minValue)
                        {
                            minValue = price;
                            ret = k;
                        }
                    }
                }
            }

            return ret;
        }

        /// <summary>
        /// Shows the monoblock pair for m_MonoblockList[index]. It finds the pair with the same
        /// search as MonoMinIndex, writes both stages' details and label text, and stores the
        /// combined price in m_MonoPrice. When no pair fits, the no-solution state is shown and
        /// m_MonoPrice is −1.
        /// </summary>
        private void SetMonoblockSolution(int index)
        {
            // A negative index, such as a combo box with no selection, returns without touching
            // any field.
            if (index < 0)
                return;

            String solution = m_MonoblockList[index];
            bool found = false;
            HotExchanger exch_I = null, exch_II = null;
            HotRecord rec_I = null, rec_II = null;

            for (int i = 0; i < m_MonoblockSolverII.Solution.Count && !found; ++i)
            {
                exch_I = (HotExchanger)m_MonoblockSolverII.Solution[i];
                if (exch_I.Name != solution)
                {
                    continue;
                }

                for (int j = 0; j < m_MonoblockSolverI.Solution.Count && !found; ++j)
                {
                    exch_II = (HotExchanger)m_MonoblockSolverI.Solution[j];
                    if (exch_II.Name != solution)
                    {
                        continue;
                    }

                    rec_I = exch_I.GetRecord(0);
                    rec_II = exch_II.GetRecord(0);

                    int Cnt = 0;

                    if (!rec_I.Mixed)
                    {
                        Cnt += rec_I.ChannelsCount + 1;
                    }
                    else
                    {
                        Cnt += rec_I.ChannelsCount + rec_I.ChannelCount_TM + 1;
                    }

                    int oneCount = Cnt;
                    if (!rec_II.Mixed)
                    {
                        Cnt += rec_II.ChannelsCount + 1;
                    }
                    else
                    {
                        Cnt += rec_II.ChannelsCount + rec_II.ChannelCount_TM + 1;
                    }

                    int twoCount = Cnt - oneCount;

                    Solver_Base solver = NewSolver();
                    if (Cnt > solver.GetMaxChannelsByName(exch_I.Name) + 1)
                    {
                        continue;
                    }

                    found = true;

                    rec_I = exch_I.GetRecord(0);
                    rec_II = exch_II.GetRecord(0);
                    // The stage II fields are filled from rec_I. The pressure text is the channel
                    // plus port losses per side, passed through m_DeltaP_Settings.GetDeltaP and
                    // shown as hot / cold.
                    txtMonoDPII.Text = GetDoubleFormat(m_DeltaP_Settings.GetDeltaP(rec_I.dPcHot + rec_I.dPpHot), 2) + " / "
                        + GetDoubleFormat(m_DeltaP_Settings.GetDeltaP(rec_I.dPcCold + rec_I.dPpCold), 2);
                    txtMonoDQII.Text = GetDoubleFormat(rec_I.OutDQ, 1);
                    // Both heat-transfer values are scaled by 860 / 1000 before display, so 5000
                    // shows as 4300.
                    txtMonoKII.Text = GetDoubleFormat(rec_I.Ki * 860.0 / 1000.0, 0) + " / " + GetDoubleFormat(rec_I.K * 860.0 / 1000.0, 0);
                    txtMonoWII.Text = GetDoubleFormat(rec_I.WPHot, 2) + " / " + GetDoubleFormat(rec_I.WPCold, 2);

                    txtMonoDPI.Text = GetDoubleFormat(m_DeltaP_Settings.GetDeltaP(rec_II.dPcHot + rec_II.dPpHot), 2) + " / "
                        + GetDoubleFormat(m_DeltaP_Settings.GetDeltaP(rec_II.dPcCold + rec_II.dPpCold), 2);
                    txtMonoDQI.Text = GetDoubleFormat(rec_II.OutDQ, 1);
                    txtMonoKI.Text = GetDoubleFormat(rec_II.Ki * 860.0 / 1000.0, 0) + " / " + GetDoubleFormat(rec_II.K * 860.0 / 1000.0, 0);
                    txtMonoWI.Text = GetDoubleFormat(rec_II.WPHot, 2) + " / " + GetDoubleFormat(rec_II.WPCold, 2);

                    string tmpSolution = " ";
                    tmpSolution += exch_I.Name.Replace('-', '№');
                    tmpSolution += " ";
                    tmpSolution += rec_I.FrameType;
                    tmpSolution += "-";
                    // Unlike GetSolution, the "10"/"16" suffix here depends only on MaxPowerIndex
                    // and not on the name.
                    tmpSolution += (m_MonoblockSolverII.MaxPowerIndex == 0) ? "10" : "16";
                    tmpSolution += "/";
                    // The frame index comes from the joint channel count of both stages, each
                    // taken as ChannelsCount + ChannelCount_TM + 1. So both stage labels show the
                    // same frame index.
                    tmpSolution += solver.GetFrameIndex(exch_I.Name, rec_I.ChannelsCount + rec_I.ChannelCount_TM + 1 + rec_II.ChannelsCount + rec_II.ChannelCount_TM + 1, 1);
                    tmpSolution += "-";

                    if (!rec_I.Mixed)
                    {
                        tmpSolution += (rec_I.ChannelsCount + 1) + "-" + rec_I.ChannelType;
                    }
                    else
                    {
                        int count = rec_I.ChannelsCount + rec_I.ChannelCount_TM + 1;
                        tmpSolution += count;
                        tmpSolution += "-";
                        double percent;
                        if (rec_I.ChannelType1 == Channel.TK)
                        {
                            tmpSolution += "TKTM";
                            percent = (double)rec_I.ChannelCount_TM / (double)(count - 1) * 100.0;
                        }
                        else
                        {
                            tmpSolution += "TMTL";
                            percent = (double)rec_I.ChannelsCount / (double)(count - 1) * 100.0;
                        }

                        int iPercent = (int)RoundVal(percent);
                        tmpSolution += iPercent;
                    }

                    txtII.Text = tmpSolution;

                    tmpSolution = " ";
                    tmpSolution += exch_II.Name.Replace('-', '№');
                    tmpSolution += " ";
                    tmpSolution += rec_II.FrameType;
                    tmpSolution += "-";
                    tmpSolution += (m_MonoblockSolverII.MaxPowerIndex == 0) ? "10" : "16";
                    tmpSolution += "/";
                    tmpSolution += solver.GetFrameIndex(exch_II.Name, rec_I.ChannelsCount + rec_I.ChannelCount_TM + 1 + rec_II.ChannelsCount + rec_II.ChannelCount_TM + 1, 1);
                    tmpSolution += "-";

                    if (!rec_II.Mixed)
                    {
                        tmpSolution += (rec_II.ChannelsCount + 1) + "-" + rec_II.ChannelType;
                    }
                    else
                    {
                        int count = rec_II.ChannelsCount + rec_II.ChannelCount_TM + 1;
                        tmpSolution += count;
                        tmpSolution += "-";
                        double percent;
                        if (rec_II.ChannelType1 == Channel.TK)
                        {
                            tmpSolution += "TKTM";
                            percent = (double)rec_II.ChannelCount_TM / (double)(count - 1) * 100.0;
                        }
                        else
                        {
                            tmpSolution += "TMTL";
                            percent = (double)rec_II.ChannelsCount / (double)(count - 1) * 100.0;
                        }

                        int iPercent = (int)RoundVal(percent);
                        tmpSolution += iPercent;
                    }

                    txtI.Text = tmpSolution;

                    // This is the same price formula as in MonoMinIndex, so the shown price
                    // matches the value used to preselect this entry.
                    float price = 0;
                    price += ComputePrice(ref exch_I, ref m_MonoblockSolverII, c_DefaultWrapper, m_PlaneManager.GetName(0), oneCount);
                    price += ComputePrice(ref exch_II, ref m_MonoblockSolverI, c_DefaultWrapper, m_PlaneManager.GetName(0), twoCount);
                    price -= exch_I.GetFramePrice(oneCount, m_MonoblockSolverII.MaxPowerIndex);
                    price -= exch_I.GetFramePrice(twoCount, m_MonoblockSolverII.MaxPowerIndex);
                    price += exch_I.GetFramePrice(oneCount + twoCount, m_MonoblockSolverII.MaxPowerIndex);
                    m_MonoPrice = price;
                    label72.Text = "Цена: " + GetDoubleFormat(price, 0) + " EUR";
                }
            }

            // The no-solution state is also reached when the name exists in both stages but every
            // pair exceeds the channel limit.
            if (!found)
            {
                txtII.Text = "Нет решений";
                txtI.Text = "Нет решений";
                label72.Text = "Цена: --";
                m_MonoPrice = -1;
                txtMonoDPI.Text = txtMonoDPII.Text = String.Empty;
                txtMonoDQI.Text = txtMonoDQII.Text = String.Empty;
                txtMonoKI.Text = txtMonoKII.Text = String.Empty;
                txtMonoWI.Text = txtMonoWII.Text = String.Empty;
            }
        }

        /// <summary>
        /// Appends "-10" when MaxPowerIndex is 0, or "-16" otherwise, to the names HH-43 and HH-65.
        /// Any other name is returned unchanged.
        /// </summary>
        private string GetName(string Name, ref Solver_Base solver)
        {
            string ret = Name;
            if (Name == "HH-43" || Name == "HH-65")
            {
                if (solver.MaxPowerIndex == 0)
                    ret += "-10";
                else
                    ret += "-16";
            }

            return ret;
        }
    }
}
