/*
 * Picks, prices, orders and shows plate heat-exchanger solutions, and turns a chosen one into a
 * report row. A solution list and a record list are read side by side by position, so item i of
 * one belongs with item i of the other. SetSolution fills such a pair, prices it, sorts it by
 * price and keeps at most five entries. FillListBox shows the pair held in m_SolutionList and
 * m_RecordList and selects one row, and ComputeWeight reads that selection. CreateTable gives the
 * columns that FillSimpleRecord fills for one solution, and StoreCurrentSolution saves the active
 * solver state into m_elsalioSolution.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using System.Data;
using PhisicsDependency;
using ELSALIO_Solution;
using SimpleChart1;
using TalveNex;
using Channel = System.Int32;
using System.Collections.Generic;

namespace HotExchager_Solver
{
	public partial class frmELSALIO : System.Windows.Forms.Form
	{
        /// <summary>
        /// Replaces SolutionList with a copy of list and rebuilds RecordList from every record of
        /// every exchanger. It then prices the pairs, sorts them by price through SortSolution and
        /// trims both lists to five entries.
        /// </summary>
        private void SetSolution(ref ArrayList SolutionList, ref ArrayList RecordList, ArrayList list, int MaxPowerIndex, string WrapperName)
        {
            // Clearing the old list also empties it for any other holder of that list, because the
            // field is only reassigned afterwards.
            if (SolutionList != null)
            {
                SolutionList.Clear();
            }

            TalveNex.Solver_Base solver = GetCurSolver();

            // A new ArrayList copies the element references from list, so later sorting and
            // trimming leave the caller's list in its original order.
            SolutionList = new ArrayList(list);
            RecordList.Clear();

            IEnumerator myEnum = SolutionList.GetEnumerator();

            int n = 0;

            while (myEnum.MoveNext())
            {
                TalveNex.HotExchanger he
                   = (TalveNex.HotExchanger)myEnum.Current;
                // Numbers the exchangers from 1 in input order. SortSolution with nParam 0 sorts
                // on this number to bring back the original order.
                he.InternalIndex = ++n;

                // Each exchanger adds all of its records, so RecordList holds one entry per
                // record, not one per exchanger.
                for (int i = 0; i < he.Count; i++)
                {
                    TalveNex.HotRecord record = he.GetRecord(i);
                    RecordList.Add(record);
                }
            }
            myEnum.Reset();


            // Цена требует PlaneInfo

            if (SolutionList.Count > 0)
            {
                // Both enumerators step together, and the loop stops when either list runs out.
                // The price of record i is therefore computed with exchanger i.
                IEnumerator myEnum1 = SolutionList.GetEnumerator();
                IEnumerator myEnum2 = RecordList.GetEnumerator();
                while (myEnum1.MoveNext() && myEnum2.MoveNext())
                {
                    TalveNex.HotExchanger he
                        = (TalveNex.HotExchanger)myEnum1.Current;

                    TalveNex.HotRecord record
                        = (TalveNex.HotRecord)myEnum2.Current;

                    // The plane count is the sum of both channel counts plus one. For example, 6
                    // and 4 channels give 11 planes.
                    int nPlaneCount = record.ChannelsCount + record.ChannelCount_TM + 1;

                    record.Price = ComputePrice(ref he, ref solver, WrapperName, m_PlaneManager.GetName(0), nPlaneCount);
                }

                // nParam 1 sorts on Price. SortSolution flips m_bForward on every call, so the
                // direction depends on how many sorts came before.
                SortSolution(ref SolutionList, ref RecordList, 1);

                int nListCount = SolutionList.Count;

                // Both lists lose the same range from index 5 on. RecordList must hold at least as
                // many items as SolutionList, or RemoveRange throws. For example, 8 solutions keep
                // entries 0 to 4 and drop 3.
                if (nListCount > 5)
                {
                    SolutionList.RemoveRange(5, nListCount - 5);
                    RecordList.RemoveRange(5, nListCount - 5);
                }
            }
        }

        /// <summary>
        /// Returns the price of one exchanger. The way it is priced depends on PTOType.
        /// </summary>
        private float ComputePrice(
            ref TalveNex.HotExchanger he
            , ref TalveNex.Solver_Base solver
            , string WrapperName, string Plane
            , int nPlaneCount)
        {
            float price;
            // For PTOType 0 the price depends on the plane count, plate name, wrapper name and the
            // solver's MaxPowerIndex. Any other type is priced only by the channel type of its
            // first record, and nPlaneCount is ignored.
            if (he.PTOType == 0)
            {
                price = he.GetPrice(nPlaneCount, Plane, WrapperName, solver.MaxPowerIndex);
            }
            else
            {
                TalveNex.HotRecord hr = he.GetRecord(0);
                price = he.TP.GetPrice(hr.ChannelType);
            }
            return price;
        }

        /// <summary>
        /// Bubble-sorts the two lists together, so a swap in one is always matched in the other.
        /// nParam 0 sorts on InternalIndex, 1 on Price, and any other value on Square.
        /// </summary>
        private void SortSolution(ref ArrayList SolutionList, ref ArrayList RecordList, int nParam)
        {
            if (SolutionList == null || RecordList == null) return;

            int nCount = SolutionList.Count;
            // Null lists and lists of fewer than two items return before m_bForward is flipped, so
            // they do not change the next direction.
            if (nCount < 2) return;

            bool bSwap = false;
            bool bComplite = true;

            // Each real sort reverses the direction of the one before. Two calls in a row give
            // ascending order, then descending.
            m_bForward = !m_bForward;

            // Passes repeat until a pass makes no swap. Equal keys are never swapped, so tied
            // items keep their relative order.
            do
            {
                bComplite = true;
                for (int i = 0; i < nCount - 1; i++)
                {
                    TalveNex.HotRecord record0
                        = (TalveNex.HotRecord)RecordList[i];
                    TalveNex.HotRecord record1
                        = (TalveNex.HotRecord)RecordList[i + 1];
                    TalveNex.HotExchanger he0
                        = (TalveNex.HotExchanger)SolutionList[i];
                    TalveNex.HotExchanger he1
                        = (TalveNex.HotExchanger)SolutionList[i + 1];
                    bSwap = false;
                    // In forward mode a pair is swapped when the left key is greater, which gives
                    // ascending order. In the other mode it is swapped when the left key is
                    // smaller, which gives descending order.
                    if (m_bForward)
                    {
                        if (nParam == 0)
                        {
                            if (he0.InternalIndex > he1.InternalIndex) bSwap = true;
                        }
                        else if (nParam == 1)
                        {
                            if (record0.Price > record1.Price) bSwap = true;
                        }
                        else
                        {
                            if (record0.Square > record1.Square) bSwap = true;
                        }
                    }
                    else
                    {
                        if (nParam == 0)
                        {
                            if (he0.InternalIndex < he1.InternalIndex) bSwap = true;
                        }
                        else if (nParam == 1)
                        {
                            if (record0.Price < record1.Price) bSwap = true;
                        }
                        else
                        {
                            if (record0.Square < record1.Square) bSwap = true;
                        }
                    }
                    // Swapping the record and the exchanger at the same positions keeps the two
                    // lists aligned.
                    if (bSwap)
                    {
                        TalveNex.HotRecord temp = record0;
                        RecordList[i] = record1;
                        RecordList[i + 1] = temp;
                        TalveNex.HotExchanger hetemp = he0;
                        SolutionList[i] = he1;
                        SolutionList[i + 1] = hetemp;
                        bComplite = false;
                    }
                }
            } while (!bComplite);
        }

        private string GetLastError()
        {
            return m_LastError;
        }

        /// <summary>
        /// Checks the heat balance. Hot-side and cold-side heat are computed from Cp, flow and
        /// temperature difference, and they must differ by less than 1 percent of their mean.
        /// </summary>
        private bool CheckForEquation(ref TalveNex.Solver_Base solver)
        {
            double dQ1 = solver.CpHot * solver.G1 * (solver.T1 - solver.T2);
            double dQ2 = solver.CpCold * solver.G2 * (solver.T4 - solver.T3);
            // If either heat value is negative, for example T2 above T1, the check fails at once.
            if (dQ1 < 0.0 || dQ2 < 0.0) return false;

            // For example, dQ1 = 100 and dQ2 = 99.5 give a mean of 99.75 and a difference of 0.5.
            // That is 0.501 percent, so the check passes. dQ2 = 99 gives 1.005 percent, so it
            // fails. If both values are 0, 0/0 is NaN and the comparison is false.
            double nomin = (dQ1 + dQ2) / 2.0;
            double denom = Math.Abs(dQ1 - dQ2);
            double dRes = 100.0 * denom / nomin;
            bool bRes = dRes < 1.0;
            // When the computed hot-side heat misses, the solver's stored Q is compared with the
            // cold-side heat under the same 1 percent rule.
            if (!bRes)
            {
                dQ1 = solver.Q;
                dQ2 = solver.CpCold * solver.G2 * (solver.T4 - solver.T3);
                if (dQ1 < 0.0 || dQ2 < 0.0) return false;
                nomin = (dQ1 + dQ2) / 2.0;
                denom = Math.Abs(dQ1 - dQ2);
                dRes = 100.0 * denom / nomin;
                bRes = dRes < 1.0;
            }
            return bRes;
        }

        /// <summary>
        /// Passes only when the hot inlet temperature T1 does not exceed the chart's MaxT.
        /// </summary>
        private bool CheckForTemperature(ref TalveNex.Solver_Base solver)
        {
            return solver.T1 <= this.solvotroChart1.MaxT;
        }

        /// <summary>
        /// Shows two weights for the selected solution in txtWeight and stores the second one in
        /// the record's Weight. The first is the exchanger weight from GetWeight or Weight16, and
        /// the second adds a density times channel-volume term.
        /// </summary>
        private void ComputeWeight()
        {
            int nSelected = this.GetCurSel();
            // Nothing is selected when GetCurSel returns -1. The selected index is used directly
            // on both stored lists.
            if (nSelected < 0) return;

            TalveNex.Solver_Base solver = this.m_SimpleSolver;
            ArrayList SList = this.m_SolutionList;
            ArrayList RList = this.m_RecordList;

            if (SList == null || RList == null) return;

            TalveNex.HotRecord hr
                = (TalveNex.HotRecord)RList[nSelected];

            TalveNex.HotExchanger he
                = (TalveNex.HotExchanger)SList[nSelected];

            // For PTOType 0 the plane count includes the second channel count only for mixed
            // records. For other types it comes from the solution index: for example, index 2
            // gives 30.
            int nPlaneCount;
            double dWeight;
            if (he.PTOType == 0)
            {
                nPlaneCount = (hr.Mixed ? hr.ChannelsCount + hr.ChannelCount_TM + 1 : hr.ChannelsCount + 1);

                dWeight
                    = he.GetWeight(nPlaneCount
                        , m_PlaneManager.GetName(0)
                        , m_WrapperName, solver.MaxPowerIndex, 0);
            }
            else
            {
                dWeight = he.Weight16[0, he.TP.SolutionIndex];
                nPlaneCount = (he.TP.SolutionIndex + 1) * 10;
            }
  


            int n1, n2;

            // The planes are split into two counts for the hot and cold density terms. An even
            // count of 12 gives 6 and 6, and an odd count of 11 gives n1 = 5 and n2 = 6.
            if (nPlaneCount % 2 == 0)
            {
                n1 = n2 = nPlaneCount / 2;
            }
            else
            {
                n1 = (nPlaneCount - 1) / 2;
                n2 = (nPlaneCount + 1) / 2;
            }


            // The text is built as "weight / weight with added term kg". The added amount is the
            // hot density times n1 plus the cold density times n2, times the channel volume for
            // this exchanger's name.
            string sWeight = this.GetDoubleFormat(dWeight, 0) + " / ";
            dWeight += (n1 * solver.RoHot + n2 * solver.RoCold) * solver.GetChannelVolume(he.Name);
            sWeight += this.GetDoubleFormat(dWeight, 0);
            sWeight += " кг";
            hr.Weight = dWeight;
            this.txtWeight.Text = sWeight;
        }

        /// <summary>
        /// Clears the result fields and then fills listView1 with one row per solution: a size
        /// designation, the price and the area. It selects the stored solution index and shows
        /// temperatures, flows and names from m_SimpleSolver.
        /// </summary>
        private void FillListBox()
        {

            this.textBox29.Text = "";
            this.txtZ.Text = "";
            this.txtK.Text = "";

            this.txtShellHot.Text = "";
            this.txtShellCold.Text = "";

            this.txtG11.Text = "";
            this.txtG22.Text = "";

            this.txtTHot.Text = "";
            this.txtTCold.Text = "";

            this.textBox22.Text = "";
            this.textBox25.Text = "";

            this.txtWPHot.Text = "";
            this.txtWPCold.Text = "";

            this.txtCommon.Text = "";
            this.txtWeight.Text = "";

            this.txtWrapper.Text = "";

            this.lblA.Text = "X";
            this.lblB.Text = "X";
            this.lblC.Text = "X";
            this.lblD.Text = "X";
            this.lblE.Text = "X";
            this.lblL.Text = "X";



            ArrayList lisSolution = this.m_SolutionList;
            ArrayList lisRecord = this.m_RecordList;
            TalveNex.Solver_Base solver = this.m_SimpleSolver;

            this.listView1.Items.Clear();

            // The fields and the list are cleared before this check, so null lists still leave an
            // empty display.
            if (lisSolution == null || lisRecord == null) return;

            // BeginUpdate and EndUpdate bracket the item additions and the selection, so the list
            // redraws once.
            this.listView1.BeginUpdate();

            TalveNex.HotExchanger he = null;
            TalveNex.HotRecord record = null;

            IEnumerator myEnum1 = lisSolution.GetEnumerator();
            IEnumerator myEnum2 = lisRecord.GetEnumerator();

            while (myEnum1.MoveNext() && myEnum2.MoveNext())
            {
                he = (TalveNex.HotExchanger)myEnum1.Current;
                record = (TalveNex.HotRecord)myEnum2.Current;

                string sSize = " ";
                int nPlaneCount;
                if (he.PTOType == 0)
                {
                    // For PTOType 0 the designation is built from the name with '-' replaced, the
                    // frame type, a pressure class of 10 or 16, the frame index, the plate count
                    // and the arrangement.
                    sSize += he.Name.Replace('-', '№');
                    sSize += " ";
                    sSize += record.FrameType;
                    sSize += "-";
                    // Class 10 is used only for these two names when MaxPowerIndex is 0. Every
                    // other case gets 16.
                    if (he.Name == "HH-43" || he.Name == "HH-65")
                    {
                        if (solver.MaxPowerIndex == 0)
                        {
                            sSize += "10";
                        }
                        else
                        {
                            sSize += "16";
                        }
                    }
                    else
                    {
                        sSize += "16";
                    }
                    sSize += "/";
                    sSize += record.FrameIndex.ToString();
                    sSize += "-";
                    // Non-mixed records count planes as ChannelsCount + 1 and use the channel type
                    // as the arrangement.
                    if (!record.Mixed)
                    {
                        nPlaneCount = record.ChannelsCount + 1;
                        sSize += nPlaneCount.ToString()
                                 + "-" + record.ChannelType.ToString();

                        record.Configure = record.ChannelType.ToString();
                    }
                    else
                    {
                        // Mixed records count both channel kinds. The percentage is the share of
                        // one kind among nPlaneCount - 1 channels: 4 TM channels out of 10 give 40
                        // for TKTM.
                        nPlaneCount = record.ChannelsCount
                                      + record.ChannelCount_TM + 1;
                        sSize += nPlaneCount.ToString();
                        sSize += "-";
                        double dTemp;
                        if (record.ChannelType1 == TalveNex.Channel.TK)
                        {
                            sSize += "TKTM";
                            dTemp = ((double)record.ChannelCount_TM
                                     / (double)(nPlaneCount - 1)) * 100.0;
                            record.Configure = "TKTM";
                        }
                        else
                        {
                            sSize += "TMTL";
                            dTemp = ((double)record.ChannelsCount
                                     / (double)(nPlaneCount - 1)) * 100.0;

                            record.Configure = "TMTL";
                        }
                        int nTemp = (int)this.RoundVal(dTemp);
                        // A rounded share of 100 is shown as 99, so the suffix keeps at most two
                        // digits.
                        if (nTemp > 99) nTemp = 99;

                        record.Proc = nTemp;

                        sSize += nTemp.ToString();
                    }
                }
                else
                {
                    // Other exchanger types take the designation from GetTinkeredSolution and the
                    // plane count from the solution index, as in ComputeWeight.
                    nPlaneCount = (he.TP.SolutionIndex + 1) * 10;
                    record.Configure = record.ChannelType.ToString();
                    sSize = he.GetTinkeredSolution("O");
                }

                ListViewItem lvItem = this.listView1.Items.Add(sSize);

                // Overwrites the Price set in SetSolution, using the plane count worked out in
                // this loop, which for non-mixed records leaves out ChannelCount_TM.
                record.Price = this.ComputePrice(ref he, ref solver, m_WrapperName, m_PlaneManager.GetName(0), nPlaneCount);
                sSize = this.GetDoubleFormat(record.Price, 0);
                lvItem.SubItems.Add(sSize);

                // The area is padded to two decimals after a comma. "12" becomes "12,00" and
                // "12,5" becomes "12,50", while "12,50" is left as it is.
                string sSquare = this.GetDoubleFormat(record.Square, 2);
                int nIndex = sSquare.IndexOf(',');

                if (nIndex < 0)
                {
                    sSquare += ",00";
                }
                else
                {
                    if (sSquare.Length - nIndex == 2)
                    {
                        sSquare += "0";
                    }
                }


                sSize = sSquare;
                lvItem.SubItems.Add(sSize);
            }

            // Selects the row at m_SimpleCDS.SolutionIndex. This is the selection that GetCurSel
            // and ComputeWeight read later.
            if (this.listView1.Items.Count > 0)
            {
                System.Windows.Forms.ListView.SelectedIndexCollection sic =
                    new ListView.SelectedIndexCollection(this.listView1);
                sic.Add(this.m_SimpleCDS.SolutionIndex);
            }

            this.listView1.EndUpdate();

            this.txtShellHot.Text = solver.ShellHotName;
            this.txtShellCold.Text = solver.ShellColdName;

            this.txtTHot.Text = this.GetDoubleFormat(solver.T1, 1) + " -> " + this.GetDoubleFormat(solver.T2, 1);
            this.txtTCold.Text = this.GetDoubleFormat(solver.T4, 1) + " <- " + this.GetDoubleFormat(solver.T3, 1);

            this.txtWrapper.Text = m_WrapperName;



            this.comboBox3.SelectedIndex = this.m_SimpleCDS.QIndex;
            this.comboG.SelectedIndex = this.m_SimpleCDS.GIndex;
            this.combodPColdTotal.SelectedIndex = this.m_SimpleCDS.DPIndex;

            // With comboG at index 0 the flows are shown as stored. Any other index shows them
            // multiplied by 3.6.
            if (this.comboG.SelectedIndex == 0)
            {
                this.txtG11.Text = this.GetDoubleFormat(solver.G1, 2);
                this.txtG22.Text = this.GetDoubleFormat(solver.G2, 2);
            }
            else
            {
                this.txtG11.Text = this.GetDoubleFormat(solver.G1 * 3.6, 2);
                this.txtG22.Text = this.GetDoubleFormat(solver.G2 * 3.6, 2);
            }
        }

        /// <summary>
        /// Returns the first selected row index of listView1, or -1 when no row is selected.
        /// </summary>
        private int GetCurSel()
        {
            int nSelected = -1;
            System.Windows.Forms.ListView.SelectedIndexCollection sic
                = new ListView.SelectedIndexCollection(this.listView1);

            if (sic == null) return nSelected;
            if (sic.Count < 1) return nSelected;

            nSelected = sic[0];

            return nSelected;
        }

        /// <summary>
        /// Builds the column layout that FillSimpleRecord writes into. Columns a row never sets,
        /// such as Percent for non-mixed records, stay DBNull.
        /// </summary>
        private DataTable CreateTable()
        {
            DataTable dt = new DataTable();

            dt.Columns.Add("R1", typeof(double));
            dt.Columns.Add("R2", typeof(double));
            dt.Columns.Add("R1S", typeof(double));
            dt.Columns.Add("R2S", typeof(double));
            dt.Columns.Add("X", typeof(double));
            dt.Columns.Add("XX", typeof(double));
            dt.Columns.Add("PTOType", typeof(string));
            dt.Columns.Add("UsePTOSize", typeof(string));
            dt.Columns.Add("PlateThickness", typeof(string));
            dt.Columns.Add("HeatTransfetFactor", typeof(int));
            dt.Columns.Add("CalcTransferRate", typeof(int));
            dt.Columns.Add("PlateMaterialId", typeof(string));
            dt.Columns.Add("GasketMaterialId", typeof(string));
            dt.Columns.Add("HeatExchangeSurface", typeof(double));
            dt.Columns.Add("PlatesNum", typeof(int));
            dt.Columns.Add("FrameType", typeof(string));
            dt.Columns.Add("Percent", typeof(int));
            dt.Columns.Add("Arrangement", typeof(string));
            dt.Columns.Add("NetWeight", typeof(double));
            dt.Columns.Add("T1", typeof(double));
            dt.Columns.Add("T2", typeof(double));
            dt.Columns.Add("T3", typeof(double));
            dt.Columns.Add("T4", typeof(double));
            dt.Columns.Add("G1", typeof(double));
            dt.Columns.Add("G2", typeof(double));
            dt.Columns.Add("Q", typeof(double));
            dt.Columns.Add("P", typeof(double));
            dt.Columns.Add("T", typeof(double));
            dt.Columns.Add("VelocityInPortHot", typeof(double));
            dt.Columns.Add("VelocityInPortCold", typeof(double));
            dt.Columns.Add("FrameLength", typeof(double));
            dt.Columns.Add("MaxPlateCount", typeof(int));
            dt.Columns.Add("MaxWorkTemp", typeof(double));

            dt.Columns.Add("RO1", typeof(double));
            dt.Columns.Add("RO2", typeof(double));
            dt.Columns.Add("C1", typeof(double));
            dt.Columns.Add("C2", typeof(double));
            dt.Columns.Add("LA1", typeof(double));
            dt.Columns.Add("LA2", typeof(double));
            dt.Columns.Add("PollutionFactorHot", typeof(double));
            dt.Columns.Add("PollutionFactorCold", typeof(double));
            dt.Columns.Add("AverageM1", typeof(double));
            dt.Columns.Add("AverageM2", typeof(double));
            dt.Columns.Add("WallM3", typeof(double));
            dt.Columns.Add("WallM4", typeof(double));
            dt.Columns.Add("liquidVolume", typeof(double));
            dt.Columns.Add("TestPressure", typeof(double));
            dt.Columns.Add("AssemblingHotChanels", typeof(string));
            dt.Columns.Add("AssemblingColdChanels", typeof(string));
            dt.Columns.Add("CustomMediaHot", typeof(string));
            dt.Columns.Add("CustomMediaCold", typeof(string));
            dt.Columns.Add("PercentHot", typeof(double));
            dt.Columns.Add("PercentCold", typeof(double));
            dt.Columns.Add("EffectiveSurface", typeof(double));
            dt.Columns.Add("EnvironmentHotId", typeof(Guid));
            dt.Columns.Add("EnvironmentColdId", typeof(Guid));
            dt.Columns.Add("LMTD", typeof(double));
            dt.Columns.Add("TypeSolution", typeof(TypeSolution));
            return dt;
        }

        /// <summary>
        /// Fills dr from the solution and record at index in list and reList, which must be aligned
        /// by position. It adds solver inputs converted into report units, and the pressure and
        /// temperature limits, weights, frame data and channel split chosen by exchanger type.
        /// </summary>
        private void FillSimpleRecord(
            ref DataRow dr
            , ref TalveNex.Solver_Base solver
            , ref ConsDataSystem cds
            , ref ArrayList list
            , ref ArrayList reList
            , int index)
        {
            TalveNex.HotExchanger he =
                (TalveNex.HotExchanger)list[index];
            TalveNex.HotRecord record
                = (TalveNex.HotRecord)reList[index];

            dr["XX"] = solver.dQ;

            // Both pressure columns add the plate and channel pressure drops of their side, then
            // multiply by 10 and divide by 98067.
            dr["R1"] = (record.dPpHot + record.dPcHot) * 10.0 / 98067.0;
            dr["R2"] = (record.dPpCold + record.dPcCold) * 10.0 / 98067.0;
            dr["R1S"] = solver.DeltaPHot / 1000.0;
            dr["R2S"] = solver.DeltaPCold / 1000.0;

            dr["X"] = record.OutDQ;
            dr["PTOType"] = (he.PTOType == 0 ? "НН№" : "SL");
            dr["UsePTOSize"] = (he.PTOType == 0 ? he.Name.Substring(3) : he.Name.Substring(2));//предполагается, что формат всех наименований "SL XXX" или "НН№XXX"
            if (he.PTOType == 0)
            {
                // Plates are 0.6 thick only for these two names with MaxPowerIndex 1. Other
                // PTOType 0 exchangers get 0.5, and other types get 0.4.
                if ((he.Name == "HH-43" || he.Name == "HH-65")
                    && (solver.MaxPowerIndex == 1))
                    dr["PlateThickness"] = "0.6";
                else dr["PlateThickness"] = "0.5";
            }
            else
            {
                dr["PlateThickness"] = "0.4";
            }

            // 860 / 1000 is the same 0.86 factor applied to Q below.
            dr["HeatTransfetFactor"] = record.Ki * 860.0 / 1000.0;
            dr["CalcTransferRate"] = record.K * 860.0 / 1000.0;
            dr["PlateMaterialId"] = m_PlaneManager.GetName(0).Replace(" ", "");
            dr["GasketMaterialId"] = (he.PTOType == 0 ? cds.WrapperName : "---");

            dr["T1"] = solver.T1;
            dr["T2"] = solver.T2;
            dr["T3"] = solver.T3;
            dr["T4"] = solver.T4;

            dr["LMTD"] = GetDoubleDigital(TalveNex.Temperature.GetDeltaT(solver.T1, solver.T2, solver.T3, solver.T4), 1);

            // This does the same conversion as FillG. For example, G1 = 2 with RoHot = 1000 gives
            // 7.2 for unit 0, 7.2 for unit 1 and 7200 otherwise.
            if (m_MyCRM.Gunit == 0)
            {
                dr["G1"] = solver.G1 * 3.6;
            }
            else if (m_MyCRM.Gunit == 1)
            {
                dr["G1"] = solver.G1 * 3600.0 / solver.RoHot;
            }
            else//литр/час
            {
                dr["G1"] = solver.G1 * 3600000.0 / solver.RoHot;
            }
            if (m_MyCRM.Gunit == 0)
            {
                dr["G2"] = solver.G2 * 3.6;
            }
            else if (m_MyCRM.Gunit == 1)
            {
                dr["G2"] = solver.G2 * 3600.0 / solver.RoCold;
            }
            else//литр/час
            {
                dr["G2"] = solver.G2 * 3600000.0 / solver.RoCold;
            }
            // The factor 0.86 converts W to kcal/h.
            dr["Q"] = solver.Q * 0.86;

            // Working and test pressure follow the same name and MaxPowerIndex rule as the class
            // in FillListBox's designation: 10/15, otherwise 16/23. Other exchanger types get
            // 25/25.
            if (he.PTOType == 0)
            {
                if ((he.Name == "HH-43" || he.Name == "HH-65")
                    && (solver.MaxPowerIndex == 0))
                {
                    dr["P"] = 10;
                    dr["TestPressure"] = 15;
                }
                else
                {
                    dr["P"] = 16;
                    dr["TestPressure"] = 23;
                }
            }
            else
            {
                dr["P"] = 25;
                dr["TestPressure"] = 25;
            }
            // PTOType 0 looks up its temperature limit in m_MaxT at cds.MaxTIndex. Other types use
            // a fixed 200.
            dr["T"] = (he.PTOType == 0 ? m_MaxT[cds.MaxTIndex] : 200);

            dr["FrameType"] = he.FrameType;

            int nPlaneCount = record.ChannelsCount
                              + record.ChannelCount_TM + 1;
            dr["PlatesNum"] = nPlaneCount;
            // PlatesNum always counts both channel kinds. Only mixed records also get a Percent
            // value, worked out as in FillListBox but without the cap at 99.
            if (!record.Mixed)
            {
                dr["Arrangement"] = record.ChannelType.ToString();
            }
            else
            {
                double dTemp;
                if (record.ChannelType1 == TalveNex.Channel.TK)
                {
                    dr["Arrangement"] = "TKTM";
                    dTemp = ((double)record.ChannelCount_TM
                             / (double)(nPlaneCount - 1)) * 100.0;
                }
                else
                {
                    dr["Arrangement"] = "TMTL";
                    dTemp = ((double)record.ChannelsCount
                             / (double)(nPlaneCount - 1)) * 100.0;
                }
                dr["Percent"] = this.RoundVal(dTemp);
            }

            dr["HeatExchangeSurface"] = record.Square;
            dr["EffectiveSurface"] = record.Square;
            // The weight's plane count leaves out ChannelCount_TM for non-mixed records. That
            // makes it differ from PlatesNum above.
            if (he.PTOType == 0)
            {
                nPlaneCount = (!record.Mixed ? record.ChannelsCount + 1 : record.ChannelsCount + record.ChannelCount_TM + 1);
                dr["NetWeight"] = he.GetWeight(nPlaneCount, m_PlaneManager.GetName(0), cds.WrapperName, solver.MaxPowerIndex, 0);
            }
            else
            {
                dr["NetWeight"] = he.Weight16[0, he.TP.SolutionIndex];
                // For other types the plane count becomes (SolutionIndex + 1) * 10. That value
                // also reaches GetMaxPlanes and the channel split below.
                nPlaneCount = (he.TP.SolutionIndex + 1) * 10;
            }
            dr["VelocityInPortHot"] = GetDoubleDigital(record.WPHot, 2);
            dr["VelocityInPortCold"] = GetDoubleDigital(record.WPCold, 2);

            double dTemp2 = 0.0;
            TalveNex.HotFeatures hf = he.Features;
            // The frame length comes from the L10 or L16 table of the features. FrameIndex is
            // 1-based here, while TP.SolutionIndex is used as a 0-based index.
            if (he.PTOType == 0)
            {
                if (he.Name == "HH-43" || he.Name == "HH-65")
                {
                    if (solver.MaxPowerIndex == 0)
                    {
                        int[] nnn = hf.L10;
                        dTemp2 = nnn[record.FrameIndex - 1];
                    }
                    else
                    {
                        int[] nnn = hf.L16;
                        dTemp2 = nnn[record.FrameIndex - 1];
                    }
                }
                else
                {
                    int[] nnn = hf.L16;
                    dTemp2 = nnn[record.FrameIndex - 1];
                }
            }
            else
            {
                int[] nnn = hf.L16;
                dTemp2 = nnn[he.TP.SolutionIndex];
            }

            dr["FrameLength"] = dTemp2;

            dr["MaxPlateCount"] = solver.GetMaxPlanes(he.Name, nPlaneCount, solver.MaxPowerIndex);

            dr["MaxWorkTemp"] = (he.PTOType == 0 ? m_MaxT[cds.MaxTIndex] : 200);

            dr["RO1"] = solver.RoHot / 1000.0;
            dr["RO2"] = solver.RoCold / 1000.0;
            dr["C1"] = solver.CpHot / 1000.0 / 4.187;
            dr["C2"] = solver.CpCold / 1000.0 / 4.187;
            dr["LA1"] = solver.LambdaHot * 860.0 / 1000.0;
            dr["LA2"] = solver.LambdaCold * 860.0 / 1000.0;
            dr["PollutionFactorHot"] = solver.Rolt;
            dr["PollutionFactorCold"] = solver.Rolt;
            dr["AverageM1"] = solver.VfHot * solver.RoHot * 1000.0;
            dr["AverageM2"] = solver.VfCold * solver.RoCold * 1000.0;
            dr["WallM3"] = solver.VwHot * solver.RoHot * 1000.0;
            dr["WallM4"] = solver.VwCold * solver.RoCold * 1000.0;
            // The plane count minus one is split into channels, with n1 taking the larger half.
            // For example, 12 plates give 11 channels: n1 = 6 cold and n2 = 5 hot. The count is
            // restored afterwards.
            int n1, n2;
            nPlaneCount--;
            if (nPlaneCount % 2 == 0)
            {
                n1 = n2 = nPlaneCount / 2;
            }
            else
            {
                n1 = (nPlaneCount + 1) / 2;
                n2 = (nPlaneCount - 1) / 2;
            }
            nPlaneCount++;
            dr["AssemblingColdChanels"] = "1 x " + n1.ToString() + " + 0 x 0";
            dr["AssemblingHotChanels"] = "1 x " + n2.ToString() + " + 0 x 0";

            // Shell index 0 selects the first fixed identifier. Any other index selects the second
            // one and also writes the shell percentage, which otherwise stays DBNull.
            if (solver.ShellHotIndex == 0)
            {
                dr["EnvironmentHotId"] = new Guid("254fd4a4-7657-4075-bf51-911053b2b4b9");
            }
            else
            {
                dr["EnvironmentHotId"] =
                    new Guid("25fb8684-4742-4778-8d80-0c857ec465d4");
                dr["PercentHot"] = solver.ShellHotProc;
            }
            if (solver.ShellColdIndex == 0)
            {
                dr["EnvironmentColdId"] = new Guid("254fd4a4-7657-4075-bf51-911053b2b4b9");
            }
            else
            {
                dr["EnvironmentColdId"] =
                    new Guid("25fb8684-4742-4778-8d80-0c857ec465d4");
                dr["PercentCold"] = solver.ShellColdProc;
            }

            // Uses the n2 hot and n1 cold split from above, which pairs the sides the other way
            // round from ComputeWeight.
            dr["liquidVolume"]
                = (n2 * solver.RoHot + n1 * solver.RoCold)
                  * solver.GetChannelVolume(he.Name);
        }

        /// <summary>
        /// Сохраняем решение в массиве m_elsalioSolution
        /// </summary>
        private void StoreCurrentSolution()
        {
            // The slot for the current solution is m_nSolutionCount - 1, which must be at least 1.
            // A new ELSALIOSolution replaces anything already there. It keeps copies of the solvers
            // and page data, which a further pass changes (its Next resets SolutionIndex to 0).
            int index = m_nSolutionCount - 1;
            m_elsalioSolution[index] = new ELSALIOSolution();
            ELSALIOSolution sln = m_elsalioSolution[index];

            // Solvers and systems are stored through Copy. The lists are assigned as the fields
            // hold them.
            if (m_bWarmSystem)
            {
                sln.WarmSolver = ((GalsaVan.Solver)this.m_WarmSolver).Copy();
                sln.WarmList = this.m_WarmList;
                sln.WarmReList = this.m_WarmRecords;
                sln.WarmSystem = m_WarmSystem.Copy();
            }

            if (m_bVentSystem)
            {
                sln.VentSolver = ((GalsaVan.Solver)m_VentSolver).Copy();
                sln.VentList = this.m_VentList;
                sln.VentReList = this.m_VentRecords;
                sln.VentSystem = m_VentSystem.Copy();
            }

            if (m_bGVSSystem)
            {
                // When m_bGVS is false, the GVS data is stored like the warm and vent data.
                // Otherwise the checked radio button picks one of three solver pairs or sets.
                if (!m_bGVS)
                {
                    sln.GVSSolver = ((GalsaVan.Solver)this.m_GVSSolver).Copy();
                    sln.GVSList = this.m_GVSList;
                    sln.GVSReList = this.m_GVSRecords;
                    sln.GVSSystem = this.m_GVSSystem.Copy();
                }
                else if (this.radioButtonTwo.Checked)
                {
                    // GVSType 0 is the two-step case. It stores both solvers and the selected
                    // index of each combo box.
                    sln.GVSType = 0;

                    sln.TwoStepSolverII = this.m_TwoStepSolverII;
                    sln.TwoStepSolverI = this.m_TwoStepSolverI;
                    sln.TwoStepIndexII = this.comboTwoII.SelectedIndex;
                    sln.TwoStepIndexI = this.comboTwoI.SelectedIndex;
                }
                else if (this.radioButtonMono.Checked)
                {
                    sln.GVSType = 1;

                    int nIII, nII;

                    sln.MonoblockSolverII = this.m_MonoblockSolverII;
                    sln.MonoblockSolverI = this.m_MonoblockSolverI;
                    // GetMonoblockIndexes returns nIII and nII. nIII is stored as MonoblockIndexI
                    // and nII as MonoblockIndexII.
                    GetMonoblockIndexes(out nIII, out nII);
                    sln.MonoblockIndexII = nII;
                    sln.MonoblockIndexI = nIII;
                }
                else
                {
                    // If neither radio button is checked, GVSType 2 is stored with the low-reverse
                    // solver and comboBox9's index.
                    sln.GVSType = 2;
                    sln.LowReverseSolver = this.m_LowReverseSolver;
                    sln.LowReverseIndex = this.comboBox9.SelectedIndex;
                }
            }
        }

        /// <summary>
        /// Writes G in the unit selected by Gunit: t/h, m³/h or l/h, using density for volume units.
        /// </summary>
        private void FillG(ref DataRow dr, ref TalveNex.Solver_Base solver)
        {
            if (this.m_MyCRM.Gunit == 0)
            {
                dr["G1"] = solver.G1 * 3.6;
            }
            else if (this.m_MyCRM.Gunit == 1)
            {
                dr["G1"] = solver.G1 * 3600.0 / solver.RoHot;
            }
            else
            {
                dr["G1"] = solver.G1 * 3600000.0 / solver.RoHot;
            }
            if (this.m_MyCRM.Gunit == 0)
            {
                dr["G2"] = solver.G2 * 3.6;
            }
            else if (this.m_MyCRM.Gunit == 1)
            {
                dr["G2"] = solver.G2 * 3600.0 / solver.RoCold;
            }
            else
            {
                dr["G2"] = solver.G2 * 3600000.0 / solver.RoCold;
            }
        }
    }
}
