/*
 * Drives Form5, Form9, Form16 and the Form13 dialog with no user: it builds a catalogue solver,
 * sets each form's inputs, calls its non-public click handlers by name and reads the text boxes
 * back. A handler that opens a modal window would block the caller, so Modals runs the handler
 * while a timer finds each new modal window, hands it to the test and closes it with Yes. Get,
 * Text, Type, Call and Click reach fields and methods through reflection with one set of binding
 * flags. A report caught from the Form13 dialog is loaded into a new form to check that a rating
 * comes back with the same results.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using GalsaVan;
using PhisicsDependency;
using TalveNex;
using Xunit;

namespace HotExchager_Solver.Tests
{
    /// <summary>
    /// Form5, Form9, Form16 and the dialogs they open, driven through their own handlers.
    /// </summary>
    public class FormTests
    {
        /// <summary>
        /// Instance members of any visibility; static members are not found with these flags.
        /// </summary>
        const BindingFlags Any = BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public;

        /// <summary>
        /// GetField returns null for a wrong name, which shows up as NullReferenceException, and
        /// the cast throws if the field is not a T.
        /// </summary>
        static T Get<T>(object o, string field) { return (T)o.GetType().GetField(field, Any).GetValue(o); }
        static string Text(object form, string box) { return Get<Control>(form, box).Text; }
        static void Type(object form, string box, string text) { Get<Control>(form, box).Text = text; }
        static object Call(object o, string method, params object[] args) { return o.GetType().GetMethod(method, Any).Invoke(o, args); }
        /// <summary>
        /// Handlers get a null sender and EventArgs.Empty, so this only suits handlers that do not
        /// use their sender.
        /// </summary>
        static void Click(object form, string handler) { Call(form, handler, null, EventArgs.Empty); }

        /// <summary>
        /// Runs act; each modal window it opens (dialog or message box) is handed to look, then
        /// answered Yes, which closes it. Returns the windows in the order they opened.
        /// </summary>
        static List<Form> Modals(Action act, Action<Form> look = null)
        {
            List<Form> seen = new List<Form>();
            // This is the Windows Forms timer, so Tick runs on this thread's message loop; while
            // act is blocked inside a ShowDialog, that dialog's own loop keeps pumping messages,
            // which lets Tick reach the open window.
            Timer timer = new Timer();
            timer.Interval = 50;
            timer.Tick += delegate
            {
                // ToArray takes a snapshot, so the loop does not walk the live OpenForms
                // collection while windows are closing.
                foreach (Form f in Application.OpenForms.Cast<Form>().ToArray())
                {
                    // Non-modal forms, such as the form under test, are skipped, and seen stops a
                    // window that is still open on the next tick from being handled twice.
                    if (!f.Modal || seen.Contains(f)) continue;
                    seen.Add(f);
                    if (look != null) look(f);
                    // Setting DialogResult on a modal form ends its ShowDialog with that result;
                    // Yes also accepts questions such as the export prompt below.
                    f.DialogResult = DialogResult.Yes;
                }
            };
            timer.Start();
            try { act(); }
            finally { timer.Stop(); timer.Dispose(); }
            return seen;
        }

        /// <summary>
        /// A message window keeps its text in a msgbox_text field when it has one; any other window
        /// falls back to its caption.
        /// </summary>
        static string Message(Form box)
        {
            FieldInfo fi = box.GetType().GetField("msgbox_text", Any);
            return fi == null ? box.Text : (string)fi.GetValue(box);
        }

        /// <summary>
        /// SelectedHe.SelHe is a position in HotExchangerList, found here by name; an unknown name
        /// throws instead of giving -1.
        /// </summary>
        static int IndexOf(Solver_Base s, string name)
        {
            for (int i = 0; i < s.HotExchangerList.Count; i++)
                if (((HotExchanger)s.HotExchangerList[i]).Name == name) return i;
            throw new ArgumentException(name);
        }

        /// <summary>
        /// A result box may show two values split by a slash, and only the part before the first
        /// slash is parsed, so "12.3 / 14.0" gives 12.3; double.Parse uses the current culture.
        /// </summary>
        static double Number(string text) { return double.Parse(text.Split('/')[0].Trim()); }

        // ------------------------------------------------------------------ Form16

        static Form16 NewForm16(PhisicFeatureManager man, out Solver_Base s)
        {
            // Water 95 -> 70 heats water 10 -> 60 at a duty of 500000; the form gets the solver
            // and the manager by ref, plus the catalogue list it chooses from.
            s = GalsaVanTests.Catalogue();
            s.T1 = 95; s.T2 = 70; s.T3 = 10; s.T4 = 60; s.Q = 500000;
            Form16 f = new Form16();
            f.SetManager(ref man);
            f.SetSolver(ref s);
            f.HeList = s.HotExchangerList;
            return f;
        }

        [Fact]
        public void Form16RatesByDutySavesAndReloads()
        {
            PhisicFeatureManager man = new PhisicFeatureManager();
            Solver_Base s;
            Form16 f = NewForm16(man, out s);
            SelectedHe sel = new SelectedHe();
            // The rating runs on HH-14 with 21 plates, chosen by its place in the list.
            sel.SelHe = IndexOf(s, "HH-14");
            sel.PlaneCount = 21;
            f.SelHe = sel;
            f.Show();
            // button2_Click runs the rating and fills the result boxes; the reserve text is kept
            // so it can be compared after the reload.
            Click(f, "button2_Click");
            string reserve = Text(f, "txtReserve");
            Assert.NotEqual("", reserve);
            Assert.True(Number(Text(f, "txtK1")) > 0);
            Assert.True(Number(Text(f, "txtdPHot1")) > 0);
            Assert.True(Number(Text(f, "txtWPCold1")) > 0);

            CheckForReport kept = null;
            // btnSave_Click opens Form13 as a dialog; the look action takes the dialog's
            // CheckReport before Modals closes the window, and that is how the report built for
            // saving is reached.
            List<Form> opened = Modals(() => Click(f, "btnSave_Click"), w => kept = ((Form13)w).CheckReport);
            Assert.IsType<Form13>(opened.Single());
            Assert.IsType<CheckForReportPlus>(kept);
            f.Close();

            // A new form with a new solver and the same manager loads the saved report, so the
            // plate count and reserve shown afterwards come from the report alone.
            Form16 g = NewForm16(man, out s);
            g.LoadReport((CheckForReportPlus)kept);
            g.Show();
            Assert.Equal("21", Text(g, "txtCheckCount"));
            Assert.Equal(reserve, Text(g, "txtReserve"));
            g.Close();
        }

        // ------------------------------------------------------------------ Form5

        /// <summary>
        /// Steam of 2 ata (Ts about 120 C) entering at 125 C, 1 t/h, condensed by 10 t/h of water
        /// at 10 C in an HH-14 of 21 plates.
        /// </summary>
        static Form5 NewForm5(PhisicFeatureManager man)
        {
            Solver_Base s = GalsaVanTests.Catalogue();
            // G1 and G2 are t/h divided by 3.6, that is kg/s, and DeltaAirP of 2 * 98067 Pa is 2
            // ata, 98067 Pa being one technical atmosphere.
            s.T1 = 125; s.T3 = 10; s.G1 = 1 / 3.6; s.G2 = 10 / 3.6; s.DeltaAirP = 2 * 98067; s.Xin = 1;
            Form5 f = new Form5();
            f.SetManager(ref man);
            f.SetSolver(ref s);
            f.HeList = s.HotExchangerList;
            SelectedHe sel = new SelectedHe();
            sel.SelHe = IndexOf(s, "HH-14");
            sel.PlaneCount = 21;
            f.SelHe = sel;
            return f;
        }

        [Fact]
        public void Form5RatesACondenserDrawsSavesAndReloads()
        {
            PhisicFeatureManager man = new PhisicFeatureManager();
            Form5 f = NewForm5(man);
            f.Show();
            Click(f, "button2_Click");
            string q = Text(f, "txtQ1");
            Assert.True(Number(q) > 0);
            // Temperature boxes show a side as in -> out, with the cold side written as out <- in,
            // so these asserts pin the inlet value at each end.
            Assert.StartsWith("125 -> ", Text(f, "txtT2"));
            Assert.EndsWith(" <- 10", Text(f, "txtT4"));
            double xout = Number(Text(f, "txtXout"));
            Assert.InRange(xout, 0, 1);

            ObdeRix.AirChart chart = null;
            // btnPicture_Click opens Form6 modally; the single AirChart inside it is taken before
            // Modals closes the window.
            List<Form> opened = Modals(() => Click(f, "btnPicture_Click"),
                w => chart = w.Controls.OfType<ObdeRix.AirChart>().Single());
            Assert.IsType<Form6>(opened.Single());
            Assert.Equal(125f, chart.T1);
            Assert.Equal(10f, chart.T3);
            // The chart's HotAir matches the saturation temperature shown in txtTs to one decimal
            // place.
            Assert.Equal(Number(Text(f, "txtTs")), chart.HotAir, 1);

            CheckForReport kept = null;
            opened = Modals(() => Click(f, "btnSave_Click"), w => kept = ((Form13)w).CheckReport);
            Assert.IsType<Form13>(opened.Single());
            // A condenser's save gives an air report, which LoadReport takes as an
            // AirCheckForReport.
            Assert.True(kept.IsAirCheckFor);
            f.Close();

            Form5 g = NewForm5(man);
            g.LoadReport((AirCheckForReport)kept);
            g.Show();
            Assert.Equal("125", Text(g, "txtT1"));
            Assert.Equal(q, Text(g, "txtQ1"));
            g.Close();
        }

        [Fact]
        public void Form5InExportModeSendsTheRow()
        {
            // The row holds only these input columns; with MyDataRow set, the form takes its
            // inputs from the row when shown, as the T1 box proves.
            DataTable t = new DataTable();
            foreach (string c in new[] { "G1", "G2", "T1", "T3", "StreamPress" })
                t.Columns.Add(c, typeof(double));
            DataRow row = t.Rows.Add(1.0, 10.0, 125.0, 10.0, 2.0);
            Form5 f = NewForm5(new PhisicFeatureManager());
            f.MyDataRow = row;
            DataRow sent = null;
            // OnMeSave hands out the row the form wrote to, and it is kept here to read what was
            // exported.
            f.OnMeSave += delegate(DataRow dr) { sent = dr; };
            f.Show();
            Assert.Equal("125", Text(f, "txtT1"));
            Click(f, "button2_Click");
            // The export asks for confirmation in a modal box, and answering Yes sends the row and
            // hides the form.
            List<Form> asked = Modals(() => Click(f, "btnCRM_Click"));
            Assert.Equal("Экспортировать решение в БД?", Message(asked.Single()));
            Assert.NotNull(sent);
            Assert.Equal(2.0, (double)sent["StreamPress"], 6);
            // The table had no PlatesNum column, so the form adds it and writes an int, the 21
            // plates chosen in NewForm5.
            Assert.Equal(21, (int)sent["PlatesNum"]);
            Assert.False(f.Visible);
        }

        // ------------------------------------------------------------------ Form9

        /// <summary>
        /// The host's part: a catalogue solver with the water properties at the mean temperatures
        /// and 50 kPa pressure-drop limits on both sides.
        /// </summary>
        static Solver Design(PhisicFeatureManager man, double T1, double T2, double T3, double T4, double Q)
        {
            Solver s = GalsaVanTests.Catalogue();
            s.SetManager(ref man);
            PhisicFeatures w = man.GetPhisicFeatures(0);
            // Cold-side properties are taken at the side's mean temperature, for example (10 + 60)
            // / 2 = 35; the hot side in the tests below passes 0 as the second argument where this
            // passes 1.
            double tc = (T3 + T4) / 2;
            s.T1 = T1; s.T2 = T2; s.T3 = T3; s.T4 = T4; s.Q = Q;
            s.RoCold = w.Ro(tc, 1); s.CpCold = w.Cp(tc, 1); s.LambdaCold = w.Lambda(tc, 1); s.VfCold = w.Vf(tc, 1); s.VwCold = w.Vw(tc, 1);
            // The cold flow follows from the duty: with Cp near 4180 at 35 C, 500000 / (4180 * 50)
            // is about 2.4.
            s.G2 = Q / (s.CpCold * (T4 - T3));
            s.LambdaP = new PlaneManager().GetLambdaP(0);
            s.DeltaPHot = 50000; s.DeltaPCold = 50000; s.dQ = 10; s.MaxPowerIndex = 1;
            return s;
        }

        static Form9 NewForm9(Solver s, PhisicFeatureManager man, bool air)
        {
            Form9 f = new Form9();
            // Unlike the other forms, this SetSolver takes the solver without ref; the tests run
            // PerformChoosing or AirChoosing first so that s.Solution is filled before Show.
            f.SetSolver(s);
            f.SetManager(ref man);
            f.PTOSpeciality = new Utility.PTOSpeciality();
            f.Q = s.Q;
            f.WrapperName = Utility.KitConstant.EPDM_150;
            f.Air = air;
            return f;
        }

        static double[] Column(ListView lv, int i)
        {
            // Parses column i of every row in the list; a cell that is not a number throws.
            return lv.Items.Cast<ListViewItem>().Select(it => double.Parse(it.SubItems[i].Text)).ToArray();
        }

        [Fact]
        public void Form9ListsTheFiveCheapestSortsSelectsAndSaves()
        {
            PhisicFeatureManager man = new PhisicFeatureManager();
            Solver s = Design(man, 95, 70, 10, 60, 500000);
            PhisicFeatures w = man.GetPhisicFeatures(0);
            // The hot side is taken at (95 + 70) / 2 = 82.5, and G1 = Q / (Cp * 25) carries the
            // duty over the 25 K drop.
            s.RoHot = w.Ro(82.5, 0); s.CpHot = w.Cp(82.5, 0); s.LambdaHot = w.Lambda(82.5, 0); s.VfHot = w.Vf(82.5, 0); s.VwHot = w.Vw(82.5, 0);
            s.G1 = s.Q / (s.CpHot * 25);
            Assert.True(s.PerformChoosing());
            Assert.True(s.Solution.Count > 5);
            Form9 f = NewForm9(s, man, false);
            f.Show();
            ListView lv = Get<ListView>(f, "listView1");
            Assert.Equal(5, lv.Items.Count);
            Assert.Contains("-О-16/", lv.Items[0].Text);
            double[] price = Column(lv, 1);
            // The list opens sorted by price, cheapest first, and the first price reads 100.
            Assert.Equal(100, price[0]);
            Assert.Equal(price.OrderBy(p => p), price);
            Assert.True(Number(Text(f, "txtK")) > 0);
            Assert.True(Number(Text(f, "txtdPHot")) > 0);
            Assert.EndsWith(" кг", Text(f, "txtWeight"));

            // A click on column 2 sorts by that column, here in descending order.
            Call(f, "listView1_ColumnClick", null, new ColumnClickEventArgs(2));
            double[] square = Column(lv, 2);
            Assert.Equal(square.OrderByDescending(p => p), square);

            // Selecting the second item lines up with m_list[1], so m_list follows the list's
            // current sorted order; the plate count is the two channel counts plus one.
            lv.Items[1].Selected = true;
            HotExchanger he = (HotExchanger)Get<System.Collections.ArrayList>(f, "m_list")[1];
            HotRecord re = he.GetRecord(0);
            SelectedHe sel = f.GetSelectedHe();
            Assert.Equal(IndexOf(s, he.Name), sel.SelHe);
            Assert.Equal(re.ChannelsCount + re.ChannelCount_TM + 1, sel.PlaneCount);

            Form13 dialog = null;
            // button4_Click opens Form13 with a design report and print reports in both languages.
            Modals(() => Click(f, "button4_Click"), d => dialog = (Form13)d);
            Assert.True(dialog.SaveReport.IsConstruct);
            Assert.Equal(re.Square, dialog.SaveReport.Record.Square);
            Assert.Equal("Общепромышленное", dialog.PrintReport.FullSpeciality);
            Assert.Equal("Industrial", dialog.PrintReport_en.FullSpeciality);
            f.Close();
        }

        [Fact]
        public void Form9AfterSteamSelectionSavesAndExports()
        {
            PhisicFeatureManager man = new PhisicFeatureManager();
            CombineFeature steam = man.GetCombineFeature(0);
            // ts is the saturation temperature at 2 ata, and q is 1 t/h of steam with AirDH plus
            // 4190 * (ts - 40) per kg; with ts near 120 that sensible part is about 4190 * 80 =
            // 335 kJ per kg, and T4 is set so that 10 t/h of water takes exactly q.
            double ts = steam.AirTs(2);
            double q = 1 / 3.6 * (steam.AirDH(ts, 1, 0) + 4190 * (ts - 40));
            Solver s = Design(man, 125, 40, 10, 10 + q / (10 / 3.6 * 4190), q);
            s.ShellHotIndex = 0; s.DeltaAirP = 2 * 98067; s.Ts = ts; s.Xin = 1; s.G1 = 1 / 3.6;
            Assert.True(s.AirChoosing());
            Form9 f = NewForm9(s, man, true);
            f.Show();
            ListView lv = Get<ListView>(f, "listView1");
            // The list shows at most five rows, fewer when the search found fewer.
            Assert.Equal(Math.Min(5, s.Solution.Count), lv.Items.Count);
            HotRecord re = ((HotExchanger)Get<System.Collections.ArrayList>(f, "m_list")[0]).GetRecord(0);
            // Precision 0 compares the two values rounded to whole numbers.
            Assert.Equal(re.TsOUT, Number(Text(f, "txtTs")), 0);
            Form13 dialog = null;
            Modals(() => Click(f, "button4_Click"), d => dialog = (Form13)d);
            Assert.True(dialog.Air);
            Assert.True(dialog.SaveReport.IsAir);
            f.Close();

            f = NewForm9(s, man, true);
            f.CRM = true;
            DataRow sent = null;
            f.OnMeSave += delegate(DataRow dr) { sent = dr; };
            f.Show();
            lv = Get<ListView>(f, "listView1");
            lv.SelectedItems.Clear();
            // With nothing selected, btnCRM_Click opens no window at all; a row must be selected
            // before the export prompt appears.
            Assert.Empty(Modals(() => Click(f, "btnCRM_Click")));
            lv.Items[0].Selected = true;
            List<Form> asked = Modals(() => Click(f, "btnCRM_Click"));
            Assert.Equal("Экспортировать решение в БД?", Message(asked.Single()));
            // SaturationTemp gets TsOUT exactly, not a value parsed back from rounded text.
            Assert.Equal(re.TsOUT, (double)sent["SaturationTemp"]);
            Assert.Equal(re.ChannelsCount + re.ChannelCount_TM + 1, (int)sent["PlatesNum"]);
            Assert.False(f.Visible);
        }

        [Fact]
        public void ABadInputShowsItsMessageAndComputesNothing()
        {
            Solver_Base s;
            Form16 f16 = NewForm16(new PhisicFeatureManager(), out s);
            f16.Show();
            // An empty duty box makes button2_Click show its message and stop, so m_re2 stays null
            // and the reserve box stays empty.
            Type(f16, "txtQ1", "");
            List<Form> shown = Modals(() => Click(f16, "button2_Click"));
            Assert.Equal("Мощность задана не корректно!", Message(shown.Single()));
            Assert.Null(Get<HotRecord>(f16, "m_re2"));
            Assert.Equal("", Text(f16, "txtReserve"));
            f16.Close();

            Form5 f5 = NewForm5(new PhisicFeatureManager());
            f5.Show();
            // A negative hot flow is rejected the same way on Form5.
            Type(f5, "txtG1", "-1");
            shown = Modals(() => Click(f5, "button2_Click"));
            Assert.Equal("Некорректно задан расход по горячему контуру.", Message(shown.Single()));
            Assert.Null(Get<HotRecord>(f5, "m_re2"));
            Assert.Equal("", Text(f5, "txtQ1"));
            f5.Close();
        }

        // ------------------------------------------------------------------ Form13

        [Fact]
        public void Form13SavesTheReportToKeepWithItsHeader()
        {
            string file = Path.GetTempFileName();
            try
            {
                Form13 d = new Form13();
                // The report number typed as text comes back as the number 17, so SaveTo parses
                // the header boxes into the saved report.
                Type(d, "txtNReport", "17");
                Type(d, "txtCompany", "Завод");
                CheckForReportPlus check = new CheckForReportPlus();
                check.Q = 500000;
                // With CheckForReport set, the file holds CheckReport and not SaveReport; the
                // second dialog leaves it unset and saves the design report.
                d.CheckForReport = true;
                d.CheckReport = check;
                d.SaveReport = new ConstractReport();
                Call(d, "SaveTo", file);
                CheckForReportPlus back = new CheckForReportPlus();
                Assert.True(back.ReadXml(file));
                Assert.True(back.IsCheckForPlus);
                Assert.Equal(500000, back.Q);
                Assert.Equal(17, back.NReport);
                Assert.Equal("Завод", back.Company);

                d = new Form13();
                ConstractReport design = new ConstractReport();
                design.Solution = "HH№14 О-16";
                d.SaveReport = design;
                Call(d, "SaveTo", file);
                ConstractReport read = new ConstractReport();
                Assert.True(read.ReadXml(file));
                Assert.True(read.IsConstruct);
                Assert.Equal("HH№14 О-16", read.Solution);
            }
            finally { File.Delete(file); }
        }

        [Fact]
        public void Form13PrintsTheReportFieldsLineByLine()
        {
            ConstractReport ru = new ConstractReport();
            ru.Solution = "HH№14 О-16";
            // Ts is set only on the Russian report, yet only the English print, made with Air set,
            // has a Ts line; so that line depends on Air and not on the value.
            ru.Ts = 119.6;
            ConstractReport en = new ConstractReport();
            en.Solution = "HH№14 I-16";
            Form13 d = new Form13();
            d.PrintReport = ru;
            d.PrintReport_en = en;
            // Without a printer the dialog says so; with one it opens the preview.
            Assert.Single(Modals(() => Click(d, "btnPrint_Click")));
            // m_Lines holds the lines built by the last print, one field per line as "Name:
            // value".
            System.Collections.ArrayList lines = Get<System.Collections.ArrayList>(d, "m_Lines");
            Assert.Contains("Solution: HH№14 О-16", lines.Cast<string>());
            Assert.DoesNotContain(lines.Cast<string>(), l => l.StartsWith("Ts: "));

            d.Air = true;
            Modals(() => Click(d, "btnPrintEn_Click"));
            lines = Get<System.Collections.ArrayList>(d, "m_Lines");
            Assert.Contains("Solution: HH№14 I-16", lines.Cast<string>());
            Assert.Contains(lines.Cast<string>(), l => l.StartsWith("Ts: "));

            // A page a few lines high takes the first lines; the next pages take the rest.
            using (System.Drawing.Bitmap page = new System.Drawing.Bitmap(400, 100))
            using (System.Drawing.Graphics g = System.Drawing.Graphics.FromImage(page))
            {
                // OnBeginPrint resets the position before pages are drawn by hand onto a 400 x 100
                // bitmap, and each OnPrintPage call sets HasMorePages while lines remain.
                Call(d, "OnBeginPrint", null, null);
                int pages = 0;
                System.Drawing.Printing.PrintPageEventArgs e;
                do
                {
                    e = new System.Drawing.Printing.PrintPageEventArgs(g, new System.Drawing.Rectangle(0, 0, 400, 100), new System.Drawing.Rectangle(0, 0, 400, 100), null);
                    Call(d, "OnPrintPage", null, e);
                    pages++;
                } while (e.HasMorePages);
                // A page 100 pixels high takes only a few lines, so more than ten pages are
                // needed, and m_NextLine ends equal to the line count once every line is printed.
                Assert.True(pages > 10);
                Assert.Equal(lines.Count, Get<int>(d, "m_NextLine"));
            }
        }
    }
}
