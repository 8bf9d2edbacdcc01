/*
 * Drives the frmELSALIO wizard from outside, through reflection. The helpers read and set its
 * private fields, type into its text boxes and call its click handlers directly. Messages answers
 * any modal box opened meanwhile by polling Application.OpenForms on a timer. Each test builds a
 * wizard from a synthetic questionnaire row through Wizard, then steps it with Next or NextTo,
 * which fill the page inputs the row lacks and return any messages raised. It then checks the page
 * index, the exchanger lists, the variant cards or the table that Finish collects from OnMeSave.
 * Expected texts such as "0,5" assume a culture whose decimal separator is a comma.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using ELSALIO_Solution;
using PhisicsDependency;
using Xunit;

namespace HotExchager_Solver.Tests
{
    /// <summary>
    /// frmELSALIO, the substation wizard (with ELSALIO_Solution's variant card), driven through its
    /// own handlers page by page.
    /// </summary>
    public class ElsalioTests
    {
        /// <summary>
        /// Public and non-public instance members together, so the helpers reach the designer's
        /// private controls and handlers as well as public members.
        /// </summary>
        const BindingFlags Any = BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public;

        /// <summary>
        /// Runs once, before the first test of the class creates a form, so the sketch bitmaps are
        /// in place under Application.StartupPath by the time any page loads them.
        /// </summary>
        static ElsalioTests()
        {
            // The sketches are read from Application.StartupPath: the test host's folder.
            foreach (string name in new[] { "he.bmp", "SL333.bmp", "TinkeredHE.bmp" })
            {
                // When the startup folder and the test assembly's base directory are the same,
                // File.Exists is already true and nothing is copied. The check also keeps
                // File.Copy from throwing on a target left by an earlier run.
                string target = Path.Combine(Application.StartupPath, name);
                if (!File.Exists(target))
                    File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, name), target);
            }
        }

        /// <summary>
        /// An unknown field name makes GetField return null, so the call fails with a
        /// NullReferenceException at the misspelled name; a wrong T fails at the cast instead.
        /// </summary>
        static T Get<T>(object o, string field) { return (T)o.GetType().GetField(field, Any).GetValue(o); }
        /// <summary>
        /// Works on any Control field, so it reads labels, combo boxes and text boxes alike.
        /// </summary>
        static string Text(object form, string box) { return Get<Control>(form, box).Text; }
        /// <summary>
        /// Setting Text raises the control's TextChanged handlers, which is how typing into txtG
        /// updates m_G1 at once in the wrong-value test.
        /// </summary>
        static void Type(object form, string box, string text) { Get<Control>(form, box).Text = text; }
        /// <summary>
        /// The handler gets a null sender and EventArgs.Empty. It is called whatever the button's
        /// Enabled or Visible state is.
        /// </summary>
        static void Click(object form, string handler) { form.GetType().GetMethod(handler, Any).Invoke(form, new object[] { null, EventArgs.Empty }); }
        /// <summary>
        /// m_nCurIndex holds the wizard's current page. The tests use 0 and 2 for the heating and
        /// ventilation inputs, 1 and 3 for their lists, 4 and 5 for hot water, and 6 for the
        /// totals.
        /// </summary>
        static int Page(frmELSALIO f) { return Get<int>(f, "m_nCurIndex"); }

        /// <summary>
        /// Runs act, answering every message box it opens; returns their texts.
        /// </summary>
        static List<string> Messages(Action act)
        {
            // Texts in the order the boxes were answered; the list stays empty if act opens none.
            List<string> seen = new List<string>();
            // Each answered box is remembered, because closing takes effect only after the tick
            // returns and the same form can still be listed on the next tick.
            List<Form> done = new List<Form>();
            // A WinForms Timer ticks on the UI thread, only while a message loop runs. A message
            // box's modal loop is such a loop, so ticks arrive while act is blocked inside
            // ShowDialog.
            Timer timer = new Timer();
            timer.Interval = 50;
            timer.Tick += delegate
            {
                // ToArray snapshots OpenForms, since setting DialogResult closes a form and
                // changes the collection.
                foreach (Form box in Application.OpenForms.Cast<Form>().ToArray())
                {
                    // Only modal forms are answered; the wizard itself was opened with Show and is
                    // left alone.
                    if (!box.Modal || done.Contains(box)) continue;
                    done.Add(box);
                    FieldInfo fi = box.GetType().GetField("msgbox_text", Any);
                    // The text comes from a msgbox_text field when the box's type has one,
                    // otherwise from the window caption.
                    seen.Add(fi == null ? box.Text : (string)fi.GetValue(box));
                    // Setting DialogResult on a modal form closes it with Yes, whatever buttons it
                    // shows.
                    box.DialogResult = DialogResult.Yes;
                }
            };
            timer.Start();
            // The finally block stops and disposes the timer even when act throws, so it cannot
            // answer boxes in a later test.
            try { act(); }
            finally { timer.Stop(); timer.Dispose(); }
            return seen;
        }

        /// <summary>
        /// The questionnaire row: heating 0.5, ventilation 0.2 and hot water 0.3 Gcal/h; the hot
        /// water is the two-stage kind unless oneUnit (ConnectScheme true).
        /// </summary>
        static DataRow Row(bool vent, bool oneUnit)
        {
            // A one-row table holding the columns the tests set: four booleans for the connection
            // kinds, then the loads and temperatures as doubles.
            DataTable t = new DataTable();
            foreach (string c in new[] { "UndepConnect", "UndepConnectV", "Closed", "ConnectScheme" })
                t.Columns.Add(c, typeof(bool));
            foreach (string c in new[] { "QHeatingSys", "QVentilSys", "QGVSSys", "T1inW", "T1inS", "ToutW", "ToutS",
                "tin", "tout", "TinV", "ToutV", "TinGvs", "ToutGvs" })
                t.Columns.Add(c, typeof(double));
            DataRow r = t.NewRow();
            // vent switches the ventilation system on or off. oneUnit sets ConnectScheme, which
            // picks the single-unit hot water instead of the two-stage kind.
            r["UndepConnect"] = true; r["UndepConnectV"] = vent; r["Closed"] = true; r["ConnectScheme"] = oneUnit;
            r["QHeatingSys"] = 0.5; r["QVentilSys"] = 0.2; r["QGVSSys"] = 0.3;
            // Heating network 130 to 60 C and building 50 to 80 C. 0.5 Gcal/h over the 70 K
            // network drop is about 7.14 t/h, which the first test expects as "7,1".
            r["T1inW"] = 130.0; r["ToutW"] = 60.0; r["tin"] = 50.0; r["tout"] = 80.0;
            r["TinV"] = 40.0; r["ToutV"] = 70.0;
            // Hot water: network 70 to 30 C, tap water 5 to 60 C.
            r["T1inS"] = 70.0; r["ToutS"] = 30.0; r["TinGvs"] = 5.0; r["ToutGvs"] = 60.0;
            return r;
        }

        static frmELSALIO Wizard(bool vent = true, bool oneUnit = false)
        {
            // Manager and CRM are given before the row. SetDataRow must return true, or the test
            // stops here.
            frmELSALIO f = new frmELSALIO();
            PhisicFeatureManager man = new PhisicFeatureManager();
            MyCRM crm = new MyCRM();
            f.SetManager(ref man);
            f.SetCRM(ref crm);
            Assert.True(f.SetDataRow(Row(vent, oneUnit)));
            // Show is needed because a control reports Visible false while its form has never been
            // shown; Next and several tests rely on the panels' Visible.
            f.Show();
            return f;
        }

        /// <summary>
        /// Next, after the inputs the row does not hold: pressure drops on a system page, the
        /// heating return, stage pressure drops and the split on the two-stage hot-water page.
        /// </summary>
        static List<string> Next(frmELSALIO f)
        {
            // Only the source-data pages get these inputs. On list pages neither panel is visible
            // and Next just clicks.
            if (Get<Panel>(f, "pnlConsSourceData").Visible)
            {
                Type(f, "txtdPHot", "5");
                Type(f, "txtdPCold", "5");
            }
            else if (Get<Panel>(f, "pnlGVSSourceData").Visible)
            {
                // The two-stage hot-water page needs the heating return temperature, the two stage
                // pressure drops and the split value in txtP.
                Type(f, "txtTco", "60");
                Type(f, "txtP1", "3");
                Type(f, "txtP2", "3");
                Type(f, "txtP", "5");
            }
            // Returns the messages so callers can require none (a page accepted) or one exact text
            // (a page refused).
            return Messages(() => Click(f, "btnNext_Click"));
        }

        static void NextTo(frmELSALIO f, int page)
        {
            // Stops only on the exact page, so the target must be one the wizard lands on;
            // disabled systems' pages are skipped, as in the last test, where one Next goes from
            // page 1 to 4.
            while (Page(f) != page)
                Assert.Empty(Next(f));
        }

        /// <summary>
        /// Finish, with no message box; returns the table OnMeSave hands on.
        /// </summary>
        static DataTable Finish(frmELSALIO f)
        {
            // Stays null if Finish does not raise OnMeSave; the handler is attached before the
            // click so the table is caught.
            DataTable saved = null;
            f.OnMeSave += dt => saved = dt;
            Assert.Empty(Messages(() => Click(f, "btnFinish_Click")));
            return saved;
        }

        // Mono's DataRow gives an enum column back as its Int32
        static int[] Kinds(params TypeSolution[] kinds) { return kinds.Select(k => (int)k).ToArray(); }
        /// <summary>
        /// Convert.ToInt32 reads the column whether it comes back as the enum or as a boxed Int32,
        /// so both Kinds overloads compare plain integers.
        /// </summary>
        static int[] Kinds(DataTable t) { return t.Rows.Cast<DataRow>().Select(r => Convert.ToInt32(r["TypeSolution"])).ToArray(); }

        static MyELSALIOSolution[] Cards(frmELSALIO f)
        {
            // Sorted by N, so index 0 is the first variant and index 1 the one added by a new
            // pass.
            return Get<Panel>(f, "pnlTotalSolution").Controls.OfType<MyELSALIOSolution>().OrderBy(c => c.N).ToArray();
        }

        [Fact]
        public void HeatingAndVentilationPagesListUpToFiveExchangersWithDetails()
        {
            using (frmELSALIO f = Wizard())
            {
                // the row's heating load and temperatures; the flows follow from them
                Assert.Equal("0,5", Text(f, "txtQ"));
                Assert.Equal("130", Text(f, "txtT1"));
                Assert.Equal("80", Text(f, "txtT4"));
                Assert.Equal("7,1", Text(f, "txtG1"));
                // Page 0 is accepted with the pressure drops Next types, which opens the heating
                // list on page 1.
                Assert.Empty(Next(f));
                Assert.Equal(1, Page(f));
                ListView lv = Get<ListView>(f, "listView1");
                Assert.InRange(lv.Items.Count, 1, 5);
                Assert.StartsWith(" HH№", lv.Items[0].Text);
                float[] prices = lv.Items.Cast<ListViewItem>().Select(i => float.Parse(i.SubItems[1].Text)).ToArray();
                // The list must come back in ascending price order; the second column is parsed
                // with the current culture.
                Assert.Equal(prices.OrderBy(p => p), prices);

                int last = lv.Items.Count - 1;
                // Selecting the last item must move SolutionIndex in m_WarmSystem to it and mark
                // it with image 0. It must also fill the details boxes, the sketch and the length
                // label.
                lv.Items[last].Selected = true;
                Assert.Equal(0, lv.Items[last].ImageIndex);
                Assert.Equal(last, Get<int>(Get<object>(f, "m_WarmSystem"), "SolutionIndex"));
                Assert.Matches(@"^\d+ / \d+$", Text(f, "txtK"));
                Assert.Matches(@"^\d+ / \d+ кг$", Text(f, "txtWeight"));
                Assert.Contains("Максимальное кол-во пластин", Text(f, "txtCommon"));
                Assert.NotNull(Get<PictureBox>(f, "pictureBox2").Image);
                Assert.True(int.Parse(Text(f, "lblL")) > 0);

                // Ventilation input page: its load is 0.2 and its cold-side inlet is the row's
                // TinV of 40.
                Assert.Empty(Next(f));
                Assert.Equal(2, Page(f));
                Assert.Equal("0,2", Text(f, "txtQ"));
                Assert.Equal("40", Text(f, "txtT3"));
                Assert.Empty(Next(f));
                Assert.Equal(3, Page(f));
                Assert.InRange(lv.Items.Count, 1, 5);
            }
        }

        [Fact]
        public void HotWaterPageFindsTwoStageMonoblockAndLowReturnSolutions()
        {
            using (frmELSALIO f = Wizard())
            {
                // NextTo passes pages 0 to 3 with no message, checking on the way that each
                // accepts its typed inputs.
                NextTo(f, 4);
                Assert.True(Get<Panel>(f, "pnlGVSSourceData").Visible);
                // the flows follow from 0.3 Gcal/h heating water from 5 to 60 C
                Assert.Equal("5,43", Text(f, "txtGgvs"));
                // With the stage values Next types, the hot-water page produces page 5. That page
                // offers two-stage combo boxes, a monoblock list and a price label for each
                // option.
                Assert.Empty(Next(f));
                Assert.Equal(5, Page(f));
                Assert.True(Get<ComboBox>(f, "comboTwoII").Items.Count > 0);
                Assert.True(Get<ComboBox>(f, "comboTwoI").Items.Count > 0);
                Assert.Matches(@"^Цена: \d+ EUR$", Text(f, "label54"));
                Assert.StartsWith(" HH№", Text(f, "txtII"));
                Assert.StartsWith(" HH№", Text(f, "txtI"));
                Assert.Matches(@"^Цена: \d+ EUR$", Text(f, "label72"));
                Assert.True(Get<ComboBox>(f, "comboBox9").Items.Count > 0);
                Assert.Matches(@"^Цена: \d+ EUR$", Text(f, "label87"));
            }
        }

        // Where a card draws its check box.
        static Rectangle Box(MyELSALIOSolution card)
        {
            // The check box is a square one pixel smaller than TxtGVS's height. It lies right of
            // TxtGVS, at the top of TxtGVSDP, with the gap depending on card.GVS.
            Control gvs = card.Controls["TxtGVS"];
            return new Rectangle(gvs.Right + (card.GVS ? 14 : 20), card.Controls["TxtGVSDP"].Top, gvs.Height - 1, gvs.Height - 1);
        }

        // A click on a card's check box.
        static void Tick(MyELSALIOSolution card)
        {
            // The click lands 9 pixels in from the box's corner, which is inside the square only
            // while the text box is more than 10 pixels tall.
            Rectangle box = Box(card);
            card.GetType().GetMethod("MyELSALIOSolution_MouseClick", Any).Invoke(card,
                new object[] { null, new MouseEventArgs(MouseButtons.Left, 1, box.X + 9, box.Y + 9, 0) });
        }

        [Fact]
        public void TotalPageShowsTheCardAndANewVariantAddsASecondOne()
        {
            using (frmELSALIO f = Wizard())
            {
                // the first variant takes the second heating exchanger of its list
                NextTo(f, 1);
                // Selecting list item 1 makes the second exchanger the heating choice of the first
                // variant; the matching record is kept to check the export later.
                Get<ListView>(f, "listView1").Items[1].Selected = true;
                TalveNex.HotRecord chosen = (TalveNex.HotRecord)Get<System.Collections.ArrayList>(f, "m_WarmRecords")[1];
                NextTo(f, 6);
                MyELSALIOSolution card = Cards(f).Single();
                Assert.True(card.Checked);
                // the check box lies on the visible page
                Assert.InRange(Get<Panel>(f, "pnlTotalSolution").Left + Box(card).Right, 0, f.ClientSize.Width);
                Assert.StartsWith(" HH№", card.WarmSolution);
                Assert.StartsWith("II - ", card.GVSSolution);
                // 7.1 t/h in 50 mm and 16.66 t/h in 65 mm pipes keep the water under 1.5 m/s
                Assert.Equal("гор. 50 / хол. 65", card.WarmDU);
                int sum = int.Parse(card.WarmPrice) + int.Parse(card.VentPrice) + int.Parse(card.GVSPrice);
                // The total may differ from the sum of the three parts by up to 2, which allows
                // for rounding of each part.
                Assert.InRange(int.Parse(card.TotalPrice), sum - 2, sum + 2);

                // A new variant restarts at page 0, leaving the first card in place.
                Click(f, "btnNewELSALIOSolution_Click");
                Assert.Equal(0, Page(f));
                // the second pass asks for another heating margin
                Type(f, "txtdQ", "10");
                NextTo(f, 6);
                MyELSALIOSolution[] cards = Cards(f);
                Assert.Equal(2, cards.Length);
                Assert.False(cards[1].Checked);
                // After the second card the new-variant button is disabled, and the new card
                // starts unchecked.
                Assert.False(Get<Button>(f, "btnNewELSALIOSolution").Enabled);

                // a click on the second card's check box chooses it
                Tick(cards[1]);
                Assert.True(cards[1].Checked);
                Assert.False(cards[0].Checked);

                // the first variant, chosen again, exports its own exchanger and margin
                Tick(cards[0]);
                DataTable saved = Finish(f);
                DataRow warm = saved.Rows[0];
                Assert.Equal(chosen.ChannelsCount + chosen.ChannelCount_TM + 1, (int)warm["PlatesNum"]);
                Assert.Equal(chosen.Square, (double)warm["HeatExchangeSurface"]);
                Assert.Equal(5.0, (double)warm["XX"]);
            }
        }

        [Fact]
        public void ALowReturnVariantExportsAfterANewVariantIsBegun()
        {
            using (frmELSALIO f = Wizard())
            {
                NextTo(f, 5);
                Get<RadioButton>(f, "radioButtonLow").Checked = true;
                Assert.Empty(Next(f));
                // The new variant is begun and nothing more is entered, so Finish must still
                // export the first variant with its low-return hot-water row.
                Click(f, "btnNewELSALIOSolution_Click");
                DataTable saved = Finish(f);
                Assert.Equal(Kinds(TypeSolution.WarmSolution, TypeSolution.VentSolution, TypeSolution.GVS_LowReverseSolution), Kinds(saved));
            }
        }

        [Fact]
        public void DetachedCardOpensItsWindowAndClosingBringsItsKvsBack()
        {
            using (frmELSALIO f = Wizard())
            {
                NextTo(f, 6);
                MyELSALIOSolution card = Cards(f).Single();
                // Detaching puts a frmSingleELSALIO into slot 0 of m_singleELSALIO and hides the
                // card's TxtWarm while the window is open.
                card.Raise1_Click();
                frmSingleELSALIO single = Get<frmSingleELSALIO[]>(f, "m_singleELSALIO")[0];
                Assert.NotNull(single);
                Assert.True(single.Visible);
                Assert.Equal(card.WarmSolution, single.GetELSALIO().WarmSolution);
                Assert.False(card.Controls["TxtWarm"].Visible);

                single.GetELSALIO().KvsWarm = 0.8;
                // Closing must clear the slot, copy the window's KvsWarm of 0.8 back onto the card
                // and show TxtWarm again.
                single.Close();
                Assert.Null(Get<frmSingleELSALIO[]>(f, "m_singleELSALIO")[0]);
                Assert.Equal(0.8, card.KvsWarm);
                Assert.True(card.Controls["TxtWarm"].Visible);
            }
        }

        [Fact]
        public void FinishRaisesOnMeSaveWithOneRowPerExchanger()
        {
            using (frmELSALIO f = Wizard())
            {
                // heating with VITON seals, ventilation (the last pass) with EPDM
                Type(f, "comboBoxWrapper", "VITON G 200");
                NextTo(f, 2);
                Type(f, "comboBoxWrapper", "EPDM 150");
                NextTo(f, 5);
                Get<RadioButton>(f, "radioButtonMono").Checked = true;
                Assert.Empty(Next(f));
                DataTable saved = Finish(f);

                Assert.Equal(Kinds(TypeSolution.WarmSolution, TypeSolution.VentSolution, TypeSolution.GVS_MonoblockI, TypeSolution.GVS_MonoblockII), Kinds(saved));
                DataRow warm = saved.Rows[0];
                Assert.Equal("НН№", warm["PTOType"]);
                Assert.Equal(130.0, (double)warm["T1"]);
                // the heating unit is weighed with its own seals
                ConsDataSystem cds = Get<ConsDataSystem>(f, "m_WarmSystem");
                TalveNex.HotExchanger he = (TalveNex.HotExchanger)Get<System.Collections.ArrayList>(f, "m_WarmList")[cds.SolutionIndex];
                Assert.Equal("VITON G 200", warm["GasketMaterialId"]);
                // The expected weight uses the exchanger from m_WarmList at the chosen
                // SolutionIndex, with the exported plate count and AISI 316 plates.
                Assert.Equal(he.GetWeight((int)warm["PlatesNum"], "AISI 316", "VITON G 200", 0, 0), (double)warm["NetWeight"]);
                // Gunit 0: t/h
                Assert.Equal(Get<TalveNex.Solver_Base>(f, "m_WarmSolver").G1 * 3.6, (double)warm["G1"], 6);
                // each row's load in kcal/h: heating 0.5 and ventilation 0.2 Gcal/h
                Assert.Equal(500000, (double)warm["Q"], 0);
                Assert.Equal(200000, (double)saved.Rows[1]["Q"], 0);
                // both halves of the monoblock share one frame; its length comes from the catalogue
                Assert.True((double)saved.Rows[2]["FrameLength"] > 0);
                Assert.Equal(saved.Rows[2]["FrameLength"], saved.Rows[3]["FrameLength"]);
                // Both monoblock rows carry one frame length, and the second half exports a net
                // weight of zero.
                Assert.Equal(0.0, (double)saved.Rows[3]["NetWeight"]);
            }
        }

        [Fact]
        public void PageWithAWrongValueShowsItsMessageAndStays()
        {
            using (frmELSALIO f = Wizard())
            {
                // An empty cold-side pressure drop must raise exactly one message and keep page 0.
                Type(f, "txtdPHot", "5");
                Type(f, "txtdPCold", "");
                Assert.Equal(new[] { "Потери давления по холодной стороне заданы не корректно!" },
                    Messages(() => Click(f, "btnNext_Click")));
                Assert.Equal(0, Page(f));

                NextTo(f, 4);
                // the flow in the unit of its own box: 2 kg/s
                Get<ComboBox>(f, "comboBox6").SelectedIndex = 0;
                Type(f, "txtG", "2");
                Assert.Equal(2.0, Get<double>(f, "m_G1"));
                // An empty txtB1 must be refused with one message, leaving page 4 and an empty
                // txtB11.
                Type(f, "txtB1", "");
                Assert.Equal(new[] { "Ошибка ввода данных!" }, Messages(() => Click(f, "btnNext_Click")));
                Assert.Equal(4, Page(f));
                Assert.Equal("", Text(f, "txtB11"));
                // a first-stage share of 100 % or more leaves the second stage none
                Type(f, "txtB1", "5");
                // A first-stage share of 150 leaves nothing for the second stage and must be
                // refused the same way.
                Type(f, "txtQ1", "150");
                Assert.Equal(new[] { "Ошибка ввода данных!" }, Next(f));
                Assert.Equal(4, Page(f));
            }
        }

        [Fact]
        public void RestoreFindsTheMissingValuesFromTheBalanceOfEachSide()
        {
            using (frmELSALIO f = Wizard())
            {
                // With kW and kg/s selected, the given values are checked directly against the
                // heat balance of each side.
                Get<CheckBox>(f, "checkBox1").Checked = false;
                Get<ComboBox>(f, "comboQ").SelectedIndex = 0;     // kW
                Get<ComboBox>(f, "comboG1").SelectedIndex = 0;    // kg/s
                Type(f, "txtQ", "1000");
                Type(f, "txtT1", "90");
                Type(f, "txtT2", "");
                Type(f, "txtG1", "11,93");
                Type(f, "txtT3", "10");
                Type(f, "txtT4", "60");
                Type(f, "txtG2", "");
                // T2 = 90 - 1000 / (11.93 × 4.19) ≈ 70 C, and G2 = 1000 / (4.19 × 50) ≈ 4.77 kg/s.
                // The ranges allow for the heat capacity used.
                Assert.Empty(Messages(() => Click(f, "btnRestore_Click")));
                // 1 MW takes 11.93 kg/s of water from 90 to about 70 C, and 4.78 kg/s from 10 to 60 C
                Assert.InRange(double.Parse(Text(f, "txtT2")), 69.5, 70.5);
                Assert.InRange(double.Parse(Text(f, "txtG2")), 4.7, 4.85);

                // Blanking both network temperatures leaves that side with too few knowns, so
                // Restore must answer with exactly one message.
                Type(f, "txtT1", "");
                Type(f, "txtT2", "");
                Assert.Equal(new[] { "Недостаточно данных для восстановления теплового баланса!" },
                    Messages(() => Click(f, "btnRestore_Click")));
            }
        }

        [Fact]
        public void DisabledSystemsAreSkippedAndOneUnitHotWaterUsesTheSystemPages()
        {
            using (frmELSALIO f = Wizard(vent: false, oneUnit: true))
            {
                // With ventilation off, its two page labels are disabled, and NextTo must pass
                // from page 1 straight to page 4.
                Assert.False(Get<Label>(f, "lbl3").Enabled);
                Assert.False(Get<Label>(f, "lbl4").Enabled);
                NextTo(f, 1);
                Assert.Empty(Next(f));
                Assert.Equal(4, Page(f));
                // The single-unit hot water reuses the system input panel, filled from the row's
                // 0.3 load and 70 C network inlet. Its card text starts with a space rather than
                // "II - ".
                Assert.True(Get<Panel>(f, "pnlConsSourceData").Visible);
                Assert.Equal("0,3", Text(f, "txtQ"));
                Assert.Equal("70", Text(f, "txtT1"));
                NextTo(f, 6);
                Assert.StartsWith(" ", Cards(f).Single().GVSSolution);

                DataTable saved = Finish(f);
                // Only two rows are exported, heating and simple hot water; the hot-water load of
                // 0.3 Gcal/h is 300000 kcal/h.
                Assert.Equal(Kinds(TypeSolution.WarmSolution, TypeSolution.GVS_SimpleSolution), Kinds(saved));
                Assert.Equal(300000, (double)saved.Rows[1]["Q"], 0);
            }
        }
    }
}
