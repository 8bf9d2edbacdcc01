/*
 * Handles user input on the frmELSALIO form for two calculations. The first is a heat balance held
 * in the solver from GetCurSolver (duty Q, flows G1 and G2, temperatures T1 to T4, heat capacities
 * and pressure drops), drawn on solvotroChart1. The second is a set of m_ fields whose valid
 * changes end in Recalc. Text-change handlers parse a box, convert it from the unit chosen in its
 * combo to the stored base unit, and in auto mode re-derive the dependent flow or outlet
 * temperature and write it back. Unit-combo handlers work the other way, re-rendering the stored
 * base value in the newly chosen unit.
 */
using System;
using System.Windows.Forms;
using HotExchager_Solver;

namespace HotExchager_Solver {
    public partial class frmELSALIO : Form {
        #region Обработчики событий

        /// <summary>
        /// Choosing a hot-side fluid loads its property set by list index and evaluates Cp at the
        /// mean of T1 and T2. The second argument is 0 on the hot side and 1 on the cold side. In
        /// auto mode G1 is re-derived from G1 = Q / (Cp·(T1 − T2)). For example, Q = 100000, Cp =
        /// 4190, T1 = 90 and T2 = 70 give about 1.193, shown as about 4.296 when comboG1 is on its
        /// second unit (×3.6). The percentage box and its label are visible only for a mixed fluid.
        /// </summary>
        private void comboShell_SelectedIndexChanged(object sender, EventArgs e) {
            // Every path through this handler reaches the matching UnlockEvents; keep it that way
            // if an early return is added.
            LockEvents();
            var idx = comboShell.SelectedIndex;
            var bf = GetCurSolver();
            var pp = m_manager.GetPhisicFeatures(idx);
            bf.CpHot = pp.Cp((bf.T1+bf.T2)/2,0);
            bf.ShellHotProc = pp.ProcHot;
            if (m_AutoMode) {
                bf.G1 = bf.Q / (bf.CpHot * (bf.T1 - bf.T2));
                if (comboG1.SelectedIndex == 0) {
                    txtG1.Text = GetDoubleFormat(bf.G1);
                } else {
                    txtG1.Text = GetDoubleFormat(bf.G1 * 3.6);
                }
            }
            // Writing ProcHot into txtProc1 can raise txtProc1_TextChanged, which returns at once
            // while m_bBlockEvent is set.
            txtProc1.Text = pp.ProcHot.ToString();
            txtProc1.Visible = pp.Mixed;
            lblProc1.Visible = pp.Mixed;
            UnlockEvents();
        }

        /// <summary>
        /// Cold-side counterpart of comboShell_SelectedIndexChanged. Cp is taken at the mean of T3
        /// and T4 with side argument 1, and the auto-mode flow uses T4 − T3 because the cold stream
        /// is heated. G2 is displayed in the unit chosen in comboG1, as is every G2 display in this
        /// form.
        /// </summary>
        private void comboShell2_SelectedIndexChanged(object sender, EventArgs e) {
            LockEvents();
            var idx = comboShell2.SelectedIndex;
            var bf = GetCurSolver();
            var pp = m_manager.GetPhisicFeatures(idx);
            bf.CpCold = pp.Cp((bf.T3 + bf.T4) / 2, 1);
            bf.ShellColdProc = pp.ProcCold;
            if (m_AutoMode) {
                // For example, Q = 100000, Cp = 4180, T3 = 10 and T4 = 60 give G2 = 100000 /
                // (4180·50) ≈ 0.478.
                bf.G2 = bf.Q / (bf.CpCold * (bf.T4 - bf.T3));
                if (comboG1.SelectedIndex == 0) {
                    txtG2.Text = GetDoubleFormat(bf.G2);
                } else {
                    txtG2.Text = GetDoubleFormat(bf.G2 * 3.6);
                }
            }
            txtProc2.Text = pp.ProcCold.ToString();
            txtProc2.Visible = pp.Mixed;
            lblProc2.Visible = pp.Mixed;
            UnlockEvents();

        }

        /// <summary>
        /// Switching the flow unit re-renders both flow boxes from the stored G1 and G2, which are
        /// kept in the first unit; the typed text is not converted. A box is rewritten only if its
        /// current text parses, so an empty box stays empty after a unit switch.
        /// </summary>
        private void comboG1_SelectedIndexChanged(object sender, EventArgs e) {
            // The dot is replaced by a comma before parsing, so either separator is read under a
            // culture whose decimal separator is the comma. Only the success flags are used
            // afterwards, not the parsed numbers.
            var str = txtG1.Text.Replace('.', ',');
            var x = 0.0;
            var res = Double.TryParse(str, out x);
            str = txtG2.Text.Replace('.', ',');
            var x2 = 0.0;
            var res2 = Double.TryParse(str, out x2);

            LockEvents();
            var bf = GetCurSolver();
            if (comboG1.SelectedIndex == 0) {
                if (res)
                    txtG1.Text = GetDoubleFormat(bf.G1);
                if(res2)
                    txtG2.Text = GetDoubleFormat(bf.G2);
            } else {
                if (res)
                    txtG1.Text = GetDoubleFormat(bf.G1 * 3.6);
                if (res2)
                    txtG2.Text = GetDoubleFormat(bf.G2 * 3.6);
            }
            UnlockEvents();
        }

        /// <summary>
        /// Pressure-drop unit switch. DeltaPHot and DeltaPCold are held in the base unit and
        /// converted back out: index 0 divides by 1000, index 1 multiplies by 10 and divides by
        /// 98067, and any other index divides by 98067. A stored 19613.4 shows 19.6134, 2 and 0.2
        /// respectively. As with flows, only boxes whose text currently parses are rewritten.
        /// </summary>
        private void comboP_SelectedIndexChanged(object sender, EventArgs e) {
            var str = "";
            var x = 0.0;
            str = txtdPHot.Text.Replace('.', ',');
            var res = Double.TryParse(str, out x);
            str = txtdPCold.Text.Replace('.', ',');
            // Both parses share x; only res and res2 matter afterwards.
            var res2 = Double.TryParse(str, out x);

            LockEvents();
            var bf = GetCurSolver();
            if (comboP.SelectedIndex == 0) {
                if (res)
                    txtdPHot.Text = GetDoubleFormat(bf.DeltaPHot / 1000);
                if (res2)
                    txtdPCold.Text = GetDoubleFormat(bf.DeltaPCold / 1000);
            } else {
                if (comboP.SelectedIndex == 1) {
                    if (res)
                        txtdPHot.Text = GetDoubleFormat(bf.DeltaPHot * 10 / 98067.0);
                    if (res2)
                        txtdPCold.Text = GetDoubleFormat(bf.DeltaPCold * 10 / 98067.0);
                } else {
                    if (res)
                        txtdPHot.Text = GetDoubleFormat(bf.DeltaPHot / 98067.0);
                    if (res2)
                        txtdPCold.Text = GetDoubleFormat(bf.DeltaPCold / 98067.0);
                }
            }
            UnlockEvents();
        }

        /// <summary>
        /// Accepts an integer hot-side mix share strictly between 0 and 100; 0, 100, a fraction or
        /// non-numeric text is ignored silently. Nothing happens while no hot fluid is selected
        /// (index −1). The share goes into the property set returned by m_manager and into the
        /// solver. In auto mode, Cp at the mean of T1 and T2 and then G1 are re-derived and
        /// redisplayed.
        /// </summary>
        private void txtProc1_TextChanged(object sender, EventArgs e) {
            if (m_bBlockEvent)
                return;
            var idx = comboShell.SelectedIndex;
            if (idx < 0) return;

            var i = 0;
            if (int.TryParse(txtProc1.Text, out i)) {
                if (i > 0 && i < 100) {
                    var pp = m_manager.GetPhisicFeatures(idx);
                    pp.ProcHot = i;
                    var bf = GetCurSolver();
                    bf.ShellHotProc = i;
                    if (m_AutoMode) {
                        // This order puts the new ProcHot on pp before pp.Cp is called.
                        bf.CpHot = pp.Cp((bf.T1 + bf.T2) / 2, 0);
                        bf.G1 = bf.Q / (bf.CpHot * (bf.T1 - bf.T2));
                        LockEvents();
                        if (comboG1.SelectedIndex == 0) {
                            txtG1.Text = GetDoubleFormat(bf.G1);
                        } else {
                            txtG1.Text = GetDoubleFormat(bf.G1 * 3.6);
                        }
                        UnlockEvents();
                    }
                }
            }
        }
        /// <summary>
        /// Cold-side counterpart of txtProc1_TextChanged, using comboShell2, ProcCold, side
        /// argument 1 and the T4 − T3 balance, with the same 1 to 99 integer range.
        /// </summary>
        private void txtProc2_TextChanged(object sender, EventArgs e) {
            if (m_bBlockEvent)
                return;
            var idx = comboShell2.SelectedIndex;
            if (idx < 0) return;

            var i = 0;
            if (int.TryParse(txtProc2.Text, out i)) {
                if (i > 0 && i < 100) {
                    var pp = m_manager.GetPhisicFeatures(idx);
                    pp.ProcCold = i;
                    var bf = GetCurSolver();
                    bf.ShellColdProc = i;
                    if (m_AutoMode) {
                        LockEvents();
                        bf.CpCold = pp.Cp((bf.T3 + bf.T4) / 2, 1);
                        bf.G2 = bf.Q / (bf.CpCold * (bf.T4 - bf.T3));
                        if (comboG1.SelectedIndex == 0) {
                            txtG2.Text = GetDoubleFormat(bf.G2);
                        } else {
                            txtG2.Text = GetDoubleFormat(bf.G2 * 3.6);
                        }
                        UnlockEvents();
                    }
                }
            }
        }

        /// <summary>
        /// In auto mode dependent values follow each edit; the Restore and Clear buttons are shown
        /// only when it is off. Turning it on while m_bBlockEvent is clear calls
        /// RestoreBalance(false), whereas the Restore button passes true. A programmatic check
        /// while events are blocked only flips the mode.
        /// </summary>
        private void checkBox1_CheckedChanged(object sender, EventArgs e) {
            m_AutoMode = checkBox1.Checked;
            btnRestore.Visible = !m_AutoMode;
            btnClearForm.Visible = !m_AutoMode;
            if (m_AutoMode) {
                if(!m_bBlockEvent)
                    RestoreBalance(false);
            }
        }

        /// <summary>
        /// Stores the hot-side pressure drop in the base unit, the inverse of
        /// comboP_SelectedIndexChanged: index 0 multiplies by 1000, index 1 by 98067/10, and any
        /// other index by 98067. For example, 2 with index 1 gives 19613.4. Text that does not
        /// parse leaves the stored value unchanged, and no range check is made.
        /// </summary>
        private void txtdPHot_TextChanged(object sender, EventArgs e) {
            if (m_bBlockEvent)
                return;
            var str = txtdPHot.Text.Replace('.', ',');
            var x = 0.0;
            if (!Double.TryParse(str, out x)) return;
            
            var bf = GetCurSolver();
            if (comboP.SelectedIndex == 0) {
                bf.DeltaPHot = x * 1000;
            } else {
                if (comboP.SelectedIndex == 1) {
                    bf.DeltaPHot = x * 98067 / 10;
                }else
                    bf.DeltaPHot = x * 98067;
            }
        }

        /// <summary>
        /// Cold-side twin of txtdPHot_TextChanged, using the same comboP unit and factors.
        /// </summary>
        private void txtdPCold_TextChanged(object sender, EventArgs e) {
            if (m_bBlockEvent)
                return;
            var str = txtdPCold.Text.Replace('.', ',');
            var x = 0.0;
            if (!Double.TryParse(str, out x)) return;
            var bf = GetCurSolver();
            if (comboP.SelectedIndex == 0) {
                bf.DeltaPCold = x * 1000;
            } else {
                if (comboP.SelectedIndex == 1) {
                    bf.DeltaPCold = x * 98067 / 10;
                } else
                    bf.DeltaPCold = x * 98067;
            }
        }

        /// <summary>
        /// Shared handler for the Q, G1, G2 and T1 to T4 boxes, dispatching on the sender's Name; a
        /// control with any other name changes nothing. It sets m_bBlockEvent itself for the whole
        /// run, so any handler here that checks the flag returns early on the text this method
        /// writes. Hot edits redraw the hot curve and cold edits the cold one. A curve is set to
        /// (−1, −1), the pair btnClearForm also uses, when an edited temperature is rejected or its
        /// partner temperature box does not parse.
        /// </summary>
        private void OnValueChanged(object sender, EventArgs e) {
            if (m_bBlockEvent)
                return;
            m_bBlockEvent = true;
            var bf = GetCurSolver();
            var name = (sender as Control).Name;
            // All seven boxes are read up front. The temperature strings serve both as the edited
            // value and as the check that the partner temperature box holds a number before
            // drawing.
            var str_Q = txtQ.Text.Replace('.', ',');
            var str_G1 = txtG1.Text.Replace('.', ',');
            var str_G2 = txtG2.Text.Replace('.', ',');

            var str_T1 = txtT1.Text.Replace('.',',');
            var str_T2 = txtT2.Text.Replace('.', ',');
            var str_T3 = txtT3.Text.Replace('.', ',');
            var str_T4 = txtT4.Text.Replace('.', ',');
            if (name == "txtG1") {
                var G1 = 0.0;
                // A flow of zero or less, or unparsable text, is ignored: nothing is stored and
                // the chart is left as it is. The value is divided by 3.6 when comboG1 is on its
                // second unit, so bf.G1 stays in the first unit.
                if (Double.TryParse(str_G1, out G1) && G1 > 0) {
                    if (comboG1.SelectedIndex == 0) {
                        bf.G1 = G1;
                    } else {
                        bf.G1 = G1 / 3.6;
                    }
                    if (m_AutoMode) {
                        // Auto mode keeps T1 and Q and solves for the outlet T2. A first guess
                        // comes from the fixed-Cp balance T2 = T1 − Q / (Cp·G1); for example, T1 =
                        // 90, Q = 100000, Cp = 4190 and G1 = 1.2 give about 70.11.
                        // SolveHotEquation then takes the fluid index, G1, Q, T1 and that guess,
                        // and its result replaces T2.
                        bf.T2 = bf.T1 - bf.Q / (bf.CpHot * bf.G1);
                        var t = SolveHotEquation(comboShell.SelectedIndex, bf.G1, bf.Q,
                            bf.T1, bf.T2);
                        bf.T2 = t;
                        txtT2.Text = GetDoubleFormat(bf.T2, 0);
                        solvotroChart1.SetHotChart((float)bf.T1, (float)bf.T2);
                        solvotroChart1.DrawChart();
                    }
                }
            } else {
                if (name == "txtT1") {
                    var T1 = 0.0;
                    // Inlet temperatures of 0 and above are accepted. Cp is re-evaluated at the
                    // mean of the new T1 and the stored T2 on every accepted edit, even outside
                    // auto mode, so a later flow or Q edit uses the updated Cp.
                    if (Double.TryParse(str_T1, out T1) && T1 >= 0) {
                        bf.T1 = T1;
                        int idx = comboShell.SelectedIndex;
                        var pp = m_manager.GetPhisicFeatures(idx);
                        bf.CpHot = pp.Cp((bf.T1 + bf.T2) / 2, 0);
                        if (m_AutoMode) {
                            // With Q fixed, a new T1 changes the temperature span and therefore
                            // the flow. For example, T1 = 95 with T2 = 70, Q = 100000 and Cp =
                            // 4190 gives G1 ≈ 0.955.
                            bf.G1 = bf.Q / (bf.CpHot * (bf.T1 - bf.T2));
                            if (comboG1.SelectedIndex == 0) {
                                txtG1.Text = GetDoubleFormat(bf.G1);
                            } else {
                                txtG1.Text = GetDoubleFormat(bf.G1 * 3.6);
                            }
                        }
                        var t2 = 0.0;
                        // The curve uses the stored bf.T2, but only after checking that the T2 box
                        // currently holds a number; otherwise the hot curve is blanked.
                        if (Double.TryParse(str_T2, out t2)) {
                            solvotroChart1.SetHotChart((float)bf.T1, (float)bf.T2);
                            solvotroChart1.DrawChart();
                        } else {
                            solvotroChart1.SetHotChart(-1,-1);
                            solvotroChart1.DrawChart();
                        }
                    } else {
                        solvotroChart1.SetHotChart(-1, -1);
                        solvotroChart1.DrawChart();
                    }
                } else {
                    if (name == "txtT2") {
                        var T2 = 0.0;
                        // Mirror of the T1 branch with the roles of T1 and T2 swapped; T2 = 0 is
                        // accepted.
                        if (Double.TryParse(str_T2, out T2) && T2 >= 0) {
                            bf.T2 = T2;
                            int idx = comboShell.SelectedIndex;
                            var pp = m_manager.GetPhisicFeatures(idx);
                            bf.CpHot = pp.Cp((bf.T1 + bf.T2) / 2, 0);
                            if (m_AutoMode) {
                                bf.G1 = bf.Q / (bf.CpHot * (bf.T1 - bf.T2));
                                if (comboG1.SelectedIndex == 0) {
                                    txtG1.Text = GetDoubleFormat(bf.G1);
                                } else {
                                    txtG1.Text = GetDoubleFormat(bf.G1 * 3.6);
                                }
                            }
                            var t1 = 0.0;
                            if (Double.TryParse(str_T1, out t1)) {
                                solvotroChart1.SetHotChart((float)bf.T1, (float)bf.T2);
                                solvotroChart1.DrawChart();
                            } else {
                                solvotroChart1.SetHotChart(-1, -1);
                                solvotroChart1.DrawChart();
                            }
                        } else {
                            solvotroChart1.SetHotChart(-1, -1);
                            solvotroChart1.DrawChart();
                        }
                    } else {
                        if (name == "txtG2") {
                            var G2 = 0.0;
                            // Cold-side twin of the G1 branch. The flow is kept in the first
                            // comboG1 unit, and in auto mode the outlet T4 is first guessed as T3
                            // + Q / (Cp·G2), then refined by SolveColdEquation. For example, T3 =
                            // 10, Q = 100000, Cp = 4180 and G2 = 0.5 give a guess of about 57.85.
                            if (Double.TryParse(str_G2, out G2) && G2 > 0) {
                                if (comboG1.SelectedIndex == 0) {
                                    bf.G2 = G2;
                                } else {
                                    bf.G2 = G2 / 3.6;
                                }
                                if (m_AutoMode) {
                                    bf.T4 = bf.T3 + bf.Q / (bf.CpCold * bf.G2);
                                    var t = SolveColdEquation(comboShell2.SelectedIndex, bf.G2, bf.Q,
                                        bf.T3, bf.T4);
                                    bf.T4 = t;
                                    txtT4.Text = GetDoubleFormat(bf.T4, 0);
                                    solvotroChart1.SetColdChart((float)bf.T3, (float)bf.T4);
                                    solvotroChart1.DrawChart();
                                }
                            }
                        } else {
                            if (name == "txtT3") {
                                var T3 = 0.0;
                                // Unlike T1, T2 and T4, the cold inlet must be strictly positive,
                                // so 0 is rejected and the cold curve is blanked.
                                if (Double.TryParse(str_T3, out T3) && T3 > 0) {
                                    bf.T3 = T3;
                                    int idx = comboShell2.SelectedIndex;
                                    var pp = m_manager.GetPhisicFeatures(idx);
                                    bf.CpCold = pp.Cp((bf.T3 + bf.T4) / 2, 1);
                                    if (m_AutoMode) {
                                        bf.G2 = bf.Q / (bf.CpCold * (bf.T4 - bf.T3));
                                        if (comboG1.SelectedIndex == 0) {
                                            txtG2.Text = GetDoubleFormat(bf.G2);
                                        } else {
                                            txtG2.Text = GetDoubleFormat(bf.G2 * 3.6);
                                        }
                                    }
                                    var t4 = 0.0;
                                    if (Double.TryParse(str_T4, out t4)) {
                                        solvotroChart1.SetColdChart((float)bf.T3, (float)bf.T4);
                                        solvotroChart1.DrawChart();
                                    } else {
                                        solvotroChart1.SetColdChart(-1, -1);
                                        solvotroChart1.DrawChart();
                                    }
                                } else {
                                    solvotroChart1.SetColdChart(-1, -1);
                                    solvotroChart1.DrawChart();
                                }
                            } else {
                                if (name == "txtT4") {
                                    var T4 = 0.0;
                                    // Same pattern as the T3 branch for the cold outlet, with 0
                                    // accepted; Cp is evaluated at the mean of the stored T3 and
                                    // the new T4.
                                    if (Double.TryParse(str_T4, out T4) && T4 >= 0) {
                                        bf.T4 = T4;
                                        int idx = comboShell2.SelectedIndex;
                                        var pp = m_manager.GetPhisicFeatures(idx);
                                        bf.CpCold = pp.Cp((bf.T3 + bf.T4) / 2,1);
                                        if (m_AutoMode) {
                                            bf.G2 = bf.Q / (bf.CpCold * (bf.T4 - bf.T3));
                                            if (comboG1.SelectedIndex == 0) {
                                                txtG2.Text = GetDoubleFormat(bf.G2);
                                            } else {
                                                txtG2.Text = GetDoubleFormat(bf.G2 * 3.6);
                                            }
                                        }
                                        var t3 = 0.0;
                                        if (Double.TryParse(str_T3, out t3)) {
                                            solvotroChart1.SetColdChart((float)bf.T3, (float)bf.T4);
                                            solvotroChart1.DrawChart();
                                        } else {
                                            solvotroChart1.SetColdChart(-1, -1);
                                            solvotroChart1.DrawChart();
                                        }
                                    } else {
                                        solvotroChart1.SetColdChart(-1, -1);
                                        solvotroChart1.DrawChart();
                                    }
                                } else {
                                    if (name == "txtQ") {
                                        var q = 0.0;
                                        // Q must be positive. comboQ selects the factor to the
                                        // base unit: index 0 multiplies by 1000, index 1 by 1 000
                                        // 000, index 2 divides by 0.86, and any other index gives
                                        // (q/860)·10⁹. For example, q = 2 gives 2000, 2 000 000,
                                        // about 2.33 and about 2 325 581 respectively.
                                        if (Double.TryParse(str_Q, out q) && q > 0) {
                                            if (comboQ.SelectedIndex == 0) {
                                                bf.Q = q * 1000;
                                            } else {
                                                if (comboQ.SelectedIndex == 1) {
                                                    bf.Q = q * 1000*1000;
                                                } else {
                                                    if (comboQ.SelectedIndex == 2) {
                                                        bf.Q = q / 0.86;
                                                    } else {
                                                        bf.Q = (q / 860) * Math.Pow(10, 9);
                                                    }
                                                }
                                            }
                                            // In auto mode both flows follow the new duty, using
                                            // the Cp values already stored and the current
                                            // temperatures; the temperatures themselves are kept.
                                            if (m_AutoMode) {
                                                // пересчитываем G
                                                bf.G1 = bf.Q / (bf.CpHot * (bf.T1 - bf.T2));
                                                if (comboG1.SelectedIndex == 0) {
                                                    txtG1.Text = GetDoubleFormat(bf.G1);
                                                } else {
                                                    txtG1.Text = GetDoubleFormat(bf.G1 * 3.6);
                                                }
                                                bf.G2 = bf.Q / (bf.CpCold * (bf.T4 - bf.T3));
                                                if (comboG1.SelectedIndex == 0) {
                                                    txtG2.Text = GetDoubleFormat(bf.G2);
                                                } else {
                                                    txtG2.Text = GetDoubleFormat(bf.G2 * 3.6);
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                            
                        }
                    }
                    
                }
            }
            // The flag is cleared only here, at the single exit, so every branch above must fall
            // through to this line rather than return.
            m_bBlockEvent = false;
        }

        /// <summary>
        /// Empties the Q, flow and temperature boxes and blanks both curves; this method itself
        /// does not change the solver's stored values.
        /// </summary>
        private void btnClearForm_Click(object sender, EventArgs e) {
            LockEvents();
            txtQ.Text = "";
            txtT1.Text = "";
            txtT2.Text = "";
            txtG1.Text = "";
            txtT3.Text = "";
            txtT4.Text = "";
            txtG2.Text = "";
            solvotroChart1.SetHotChart(-1,-1);
            solvotroChart1.SetColdChart(-1, -1);
            solvotroChart1.DrawChart();
            UnlockEvents();
        }

        /// <summary>
        /// Same call checkBox1_CheckedChanged makes when auto mode is switched on, but with true.
        /// </summary>
        private void btnRestore_Click(object sender, EventArgs e) {
            RestoreBalance(true);
        }

        /// <summary>
        /// Key filter for numeric boxes. Digits, comma, dot and backspace (char 8) pass; any other
        /// key, including a minus sign, is swallowed by setting Handled. Each key is judged alone,
        /// so a box can still receive several separators, and TryParse then rejects that text
        /// later.
        /// </summary>
        private void OnKeyPressed(object sender, KeyPressEventArgs e) {
            if (Char.IsDigit(e.KeyChar) || e.KeyChar == ',' || e.KeyChar == '.' || e.KeyChar == 8) {
                
            } else {
                e.Handled = true;
            }
        }

        #endregion

        #region Обработчики событий думки
        /// <summary>
        /// Re-renders textBox32 from m_Q in the unit chosen in comboBox4, only when the box already
        /// holds a number. Index 0 divides by 1000 (format argument 0), index 1 divides by 1 000
        /// 000 (2), index 2 multiplies by 0.86 (0), and any other index multiplies by 860·10⁻⁹ (4).
        /// For example, m_Q = 1 500 000 yields about 1500, 1.5, 1 290 000 and 1.29. These are the
        /// inverses of the comboQ factors in OnValueChanged.
        /// </summary>
        private void comboBox4_SelectedIndexChanged(object sender, EventArgs e) {
            var cq_str = textBox32.Text.Replace('.', ',');
            var cq = 0.0;
            if (!Double.TryParse(cq_str, out cq)) return;
            if (comboBox4.SelectedIndex == 0) {
                textBox32.Text = GetDoubleFormat(m_Q / 1000, 0);
            } else {
                if (comboBox4.SelectedIndex == 1) {
                    textBox32.Text = GetDoubleFormat(m_Q / 1000000, 2);
                } else {
                    if (comboBox4.SelectedIndex == 2) {
                        textBox32.Text = GetDoubleFormat(m_Q * 0.86, 0);
                } else
                        textBox32.Text = GetDoubleFormat((m_Q * 860) * Math.Pow(10, -9),4);
                }
            }
        }

        /// <summary>
        /// Flow unit switch for txtG: the box is regenerated from m_G1, which is kept in the first
        /// unit, and only when its current text is a positive number.
        /// </summary>
        private void comboBox6_SelectedIndexChanged(object sender, EventArgs e) {
            var x = 0.0;
            var str = txtG.Text.Replace('.', ',');
            if (!Double.TryParse(str, out x) || x <= 0)
                return;
            LockEvents();
            if (comboBox6.SelectedIndex == 0) {
                txtG.Text = GetDoubleFormat(m_G1);
            } else {
                txtG.Text = GetDoubleFormat(m_G1 * 3.6);
            }
            UnlockEvents();
        }

        /// <summary>
        /// Same conversion as comboP_SelectedIndexChanged, applied to m_P1. The chosen index is
        /// saved in m_DeltaP_Settings.Index1 even when the box is empty or invalid, so the unit
        /// choice is kept regardless of the value.
        /// </summary>
        private void comboP1_SelectedIndexChanged(object sender, EventArgs e) {
            var x = 0.0;
            var str = txtP1.Text.Replace('.', ',');
            if (Double.TryParse(str, out x) && x > 0) {
                LockEvents();
                if (comboP1.SelectedIndex == 0) {
                    txtP1.Text = GetDoubleFormat(m_P1 / 1000);
                } else {
                    if (comboP1.SelectedIndex == 1) {
                        txtP1.Text = GetDoubleFormat(m_P1 * 10 / 98067.0);
                    } else
                        txtP1.Text = GetDoubleFormat(m_P1 / 98067d);
                }
                UnlockEvents();
            }
            m_DeltaP_Settings.Index1 = comboP1.SelectedIndex;
        }

        /// <summary>
        /// Same as comboBox6_SelectedIndexChanged, for txtGco and m_Gco.
        /// </summary>
        private void comboGco_SelectedIndexChanged(object sender, EventArgs e) {
            var x = 0.0;
            var str = txtGco.Text.Replace('.', ',');
            if (!Double.TryParse(str, out x) || x <= 0)
                return;
            LockEvents();
            if (comboGco.SelectedIndex == 0) {
                txtGco.Text = GetDoubleFormat(m_Gco);
            } else {
                txtGco.Text = GetDoubleFormat(m_Gco * 3.6);
            }
            UnlockEvents();
        }

        /// <summary>
        /// Same as comboP1_SelectedIndexChanged, for txtP2 and m_P2, saving the index in Index2.
        /// </summary>
        private void comboP2_SelectedIndexChanged(object sender, EventArgs e) {
            var x = 0.0;
            var str = txtP2.Text.Replace('.', ',');
            if (Double.TryParse(str, out x) && x > 0) {
                LockEvents();
                if (comboP2.SelectedIndex == 0) {
                    txtP2.Text = GetDoubleFormat(m_P2 / 1000);
                } else {
                    if (comboP2.SelectedIndex == 1) {
                        txtP2.Text = GetDoubleFormat(m_P2 * 10 / 98067.0);
                    } else
                        txtP2.Text = GetDoubleFormat(m_P2 / 98067d);
                }
                UnlockEvents();
            }
            m_DeltaP_Settings.Index2 = comboP2.SelectedIndex;
        }

        /// <summary>
        /// Shows the combined flow m_G1 + m_Gco in textBox31, in the first unit or ×3.6, only when
        /// both txtG and txtGco hold positive numbers; for example, 2 and 0.5 show 2.5 or 9.
        /// Otherwise nothing is written and textBox31 keeps its old text.
        /// </summary>
        private void comboG2_SelectedIndexChanged(object sender, EventArgs e) {
            double x;
            var str = txtG.Text.Replace('.', ',');
            if (!Double.TryParse(str, out x) || x <= 0)
                return;
            str = txtGco.Text.Replace('.', ',');
            if (!Double.TryParse(str, out x) || x <= 0)
                return;
            var value = m_G1 + m_Gco;
            if (comboG2.SelectedIndex == 0) {
                textBox31.Text = GetDoubleFormat(value);
            } else {
                textBox31.Text = GetDoubleFormat(value * 3.6);
            }
        }

        /// <summary>
        /// Same as comboP1_SelectedIndexChanged, for txtP and m_P, saving the index in Index3.
        /// </summary>
        private void comboBox5_SelectedIndexChanged(object sender, EventArgs e) {
            var x = 0.0;
            var str = txtP.Text.Replace('.', ',');
            if (Double.TryParse(str, out x) && x > 0) {
                LockEvents();
                if (comboBox5.SelectedIndex == 0) {
                    txtP.Text = GetDoubleFormat(m_P / 1000);
                } else {
                    if (comboBox5.SelectedIndex == 1) {
                        txtP.Text = GetDoubleFormat(m_P * 10 / 98067.0);
                    } else
                        txtP.Text = GetDoubleFormat(m_P / 98067d);
                }
                UnlockEvents();
            }
            m_DeltaP_Settings.Index3 = comboBox5.SelectedIndex;
        }

        /// <summary>
        /// Same as comboBox6_SelectedIndexChanged, for txtGgvs and m_Ggvs.
        /// </summary>
        private void comboGgvs_SelectedIndexChanged(object sender, EventArgs e) {
            var x = 0.0;
            var str = txtGgvs.Text.Replace('.', ',');
            if (!Double.TryParse(str, out x) || x <= 0)
                return;
            LockEvents();
            if (comboGgvs.SelectedIndex == 0) {
                txtGgvs.Text = GetDoubleFormat(m_Ggvs);
            } else {
                txtGgvs.Text = GetDoubleFormat(m_Ggvs * 3.6);
            }
            UnlockEvents();
        }

        /// <summary>
        /// The split is whole percent. 40 gives m_Q2=60 and m_dQ of about 0.667. An entry outside
        /// 1 to 99, or a fractional one, clears the fields.
        /// </summary>
        private void txtQ1_TextChanged(object sender, EventArgs e) {
            if (m_bBlockEvent)
                return;
            var x = 0;
            var str = txtQ1.Text.Replace('.', ',');
            // m_Q1, m_Q2 and m_dQ are all updated before Recalc runs, and txtQ2 always shows the
            // complement of the accepted share.
            if (int.TryParse(str, out x) && x > 0 && x < 100) {
                m_Q1 = x;
                m_Q2 = 100 - x;
                txtQ2.Text = m_Q2.ToString();
                m_dQ = (double) m_Q1/(double) m_Q2;
                Recalc();
            } else
                ClearFields();
        }

        /// <summary>
        /// A positive number sets m_T1 and recalculates; anything else, including 0 or an empty
        /// box, calls ClearFields. The same accept-or-clear rule holds for textBox34, txtTco, txtB1
        /// and the three flow boxes in this region.
        /// </summary>
        private void textBox36_TextChanged(object sender, EventArgs e) {
            if (m_bBlockEvent)
                return;
            var x = 0.0;
            var str = textBox36.Text.Replace('.', ',');
            if (Double.TryParse(str, out x) && x > 0) {
                m_T1 = x;
                Recalc();
            } else
                ClearFields();
        }

        /// <summary>
        /// The flow is stored in the base unit, dividing by 3.6 for the second comboBox6 unit.
        /// </summary>
        private void txtG_TextChanged(object sender, EventArgs e) {
            if (m_bBlockEvent)
                return;
            var x = 0.0;
            var str = txtG.Text.Replace('.', ',');
            if (!Double.TryParse(str, out x) || x <= 0) {
                ClearFields();
            } else {
                if (comboBox6.SelectedIndex == 0) {
                    m_G1 = x;
                } else {
                    m_G1 = x/3.6;
                }
                Recalc();
            }
        }

        /// <summary>
        /// Pressure boxes differ from the rest: unparsable text returns without ClearFields,
        /// leaving m_P1 and the results unchanged, and any parsed value, including 0, is stored.
        /// The factors match txtdPHot_TextChanged; for example, 3 with index 0 stores 3000.
        /// </summary>
        private void txtP1_TextChanged(object sender, EventArgs e) {
            if (m_bBlockEvent)
                return;
            var str = txtP1.Text.Replace('.', ',');
            var x = 0.0;
            if (!Double.TryParse(str, out x)) return;
            if (comboP1.SelectedIndex == 0) {
                m_P1 = x * 1000;
            } else {
                if (comboP1.SelectedIndex == 1) {
                    m_P1 = x * 98067 / 10;
                } else
                    m_P1 = x * 98067;
            }
            Recalc();
        }

        /// <summary>
        /// Same as txtP1_TextChanged, for m_P2 with comboP2.
        /// </summary>
        private void txtP2_TextChanged(object sender, EventArgs e) {
            if (m_bBlockEvent)
                return;
            var str = txtP2.Text.Replace('.', ',');
            var x = 0.0;
            if (!Double.TryParse(str, out x)) return;
            if (comboP2.SelectedIndex == 0) {
                m_P2 = x * 1000;
            } else {
                if (comboP2.SelectedIndex == 1) {
                    m_P2 = x * 98067 / 10;
                } else
                    m_P2 = x * 98067;
            }
            Recalc();
        }

        private void txtTco_TextChanged(object sender, EventArgs e) {
            if (m_bBlockEvent)
                return;
            var x = 0.0;
            var str = txtTco.Text.Replace('.', ',');
            if (Double.TryParse(str, out x) && x > 0) {
                m_Tco = x;
                Recalc();
            } else
                ClearFields();
        }

        /// <summary>
        /// With comboGco on its second unit, an entry of 1.8 is stored as 0.5.
        /// </summary>
        private void txtGco_TextChanged(object sender, EventArgs e) {
            if (m_bBlockEvent)
                return;
            var x = 0.0;
            var str = txtGco.Text.Replace('.', ',');
            if (!Double.TryParse(str, out x) || x <= 0) {
                ClearFields();
            } else {
                if (comboGco.SelectedIndex == 0) {
                    m_Gco = x;
                } else {
                    m_Gco = x / 3.6;
                }
                Recalc();
            }
        }

        private void textBox34_TextChanged(object sender, EventArgs e) {
            if (m_bBlockEvent)
                return;
            var x = 0.0;
            var str = textBox34.Text.Replace('.', ',');
            if (Double.TryParse(str, out x) && x > 0) {
                m_T3 = x;
                Recalc();
            } else
                ClearFields();
        }

        /// <summary>
        /// Unlike txtP1 and txtP2, txtP also requires a positive value; 0 or bad text returns
        /// without ClearFields.
        /// </summary>
        private void txtP_TextChanged(object sender, EventArgs e) {
            if (m_bBlockEvent)
                return;
            var str = txtP.Text.Replace('.', ',');
            var x = 0.0;
            if (!(Double.TryParse(str, out x) && x > 0))
                return;
            if (comboBox5.SelectedIndex == 0) {
                m_P = x * 1000;
            } else {
                if (comboBox5.SelectedIndex == 1) {
                    m_P = x * 98067 / 10;
                } else
                    m_P = x * 98067;
            }
            Recalc();
        }

        private void txtB1_TextChanged(object sender, EventArgs e) {
            if (m_bBlockEvent)
                return;
            var x = 0.0;
            var str = txtB1.Text.Replace('.', ',');
            if (Double.TryParse(str, out x) && x > 0) {
                m_B1 = x;
                Recalc();
            } else
                ClearFields();
        }

        /// <summary>
        /// The flow is kept in the first unit: with comboGgvs on its second unit, an entry of 7.2
        /// is stored as 2.
        /// </summary>
        private void txtGgvs_TextChanged(object sender, EventArgs e) {
            if (m_bBlockEvent)
                return;
            var x = 0.0;
            var str = txtGgvs.Text.Replace('.', ',');
            if (!Double.TryParse(str, out x) || x <= 0) {
                ClearFields();
            } else {
                if (comboGgvs.SelectedIndex == 0) {
                    m_Ggvs = x;
                } else {
                    m_Ggvs = x / 3.6;
                }
                Recalc();
            }
        }
        #endregion
    }
}
