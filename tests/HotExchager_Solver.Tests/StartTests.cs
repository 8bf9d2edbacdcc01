/*
 * Drives the main window Form1 through its own text boxes and buttons, and checks the windows each
 * action opens. WithMain creates, shows and disposes the window, Type fills boxes from name and
 * text pairs, and Find looks up a single control by name. Modal runs an action that blocks in
 * modal windows. A timer hands each new modal window to the next check and then closes it. The
 * last test also uses the report classes to save a check calculation and reopen it through
 * OpenReport. Private members are reached by reflection where no public way exists.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace HotExchager_Solver.Tests
{
    /// <summary>
    /// The main window's entries, through its own buttons: each modal window it opens is handed in
    /// turn to the next check and then closed.
    /// </summary>
    public class StartTests
    {
        static T Find<T>(Control f, string name) where T : Control
        {
            // Find searches nested controls as well. Single throws when the name matches no
            // control or more than one.
            return (T)f.Controls.Find(name, true).Single();
        }

        static void Type(Form f, params string[] nameText)
        {
            // The arguments alternate between a control name and its text, so their count must be
            // even.
            for (int i = 0; i < nameText.Length; i += 2)
                Find<Control>(f, nameText[i]).Text = nameText[i + 1];
        }

        // Runs start; every modal window it opens goes to the next check and is closed. Fails if
        // the number of windows differs from the checks (an unexpected message box counts).
        static void Modal(Action start, params Action<Form>[] checks)
        {
            int n = 0;
            Form last = null;
            Exception error = null;
            // A WinForms timer ticks on the UI thread through the message loop, which ShowDialog
            // keeps pumping, so the ticks run while start is blocked in a modal window.
            Timer t = new Timer { Interval = 100 };
            t.Tick += (s, e) =>
            {
                // LastOrDefault picks the most recently opened modal form. Skipping last avoids
                // handing the same form over twice while its Close is still being processed.
                Form top = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Modal && f.Visible && f != last);
                if (top == null) return;
                last = top;
                try { if (n < checks.Length) checks[n](top); }
                catch (Exception ex) { error = error ?? ex; }
                // Windows beyond the number of checks are closed without a check but still
                // counted, so an unexpected message box fails the count below.
                n++;
                top.Close();
            };
            t.Start();
            try { start(); }
            finally { t.Stop(); t.Dispose(); }
            // The stored failure is raised only after the timer is stopped, with the original
            // exception as its cause.
            if (error != null) throw new Exception("check failed", error);
            Assert.Equal(checks.Length, n);
        }

        static void WithMain(Action<Form1> test)
        {
            Form1 main = new Form1();
            try
            {
                main.Show();
                test(main);
            }
            finally { main.Dispose(); }
        }

        static void Click(Form f, string button)
        {
            Find<Button>(f, button).PerformClick();
        }

        [Fact]
        public void DesignOfALiquidReachesForm9AndOpensItsChoiceInForm16()
        {
            WithMain(main =>
            {
                // The hot side falls from 95 to 70 and the cold side rises from 60 to 80. Form9
                // must list at least one item, and the window opened from it, Form16, must carry
                // the inlet 95.
                Type(main, "txtQ", "500", "txtT1", "95", "txtT2", "70", "txtT3", "60", "txtT4", "80");
                Modal(() => Click(main, "btnDesign"),
                    f9 => Assert.True(Find<ListView>(Assert.IsType<Form9>(f9), "listView1").Items.Count > 0),
                    f16 => Assert.Equal("95", Find<TextBox>(Assert.IsType<Form16>(f16), "txtT1").Text));
            });
        }

        [Fact]
        public void SteamDesignReachesForm9AndOpensItsChoiceInForm5()
        {
            WithMain(main =>
            {
                // Ticking chkAir makes the pressure txtPs an input in place of T1, and the chosen
                // item then opens in Form5 instead of Form16.
                Find<CheckBox>(main, "chkAir").Checked = true;
                Type(main, "txtQ", "500", "txtPs", "3", "txtT2", "80", "txtT3", "60", "txtT4", "90");
                Modal(() => Click(main, "btnDesign"),
                    f9 => Assert.True(Find<ListView>(Assert.IsType<Form9>(f9), "listView1").Items.Count > 0),
                    f5 => Assert.Equal("60", Find<TextBox>(Assert.IsType<Form5>(f5), "txtT3").Text));
            });
        }

        [Fact]
        public void AWrongDesignInputShowsItsMessageAndSearchesNothing()
        {
            WithMain(main =>
            {
                // The hot outlet above its inlet: no heat balance.
                Type(main, "txtQ", "500", "txtT1", "70", "txtT2", "95", "txtT3", "60", "txtT4", "80");
                // Only one window may open: the message box. Its type must not be Form9, which
                // shows that no search started.
                Modal(() => Click(main, "btnDesign"), mb => Assert.IsNotType<Form9>(mb));
                // m_LastError is private and is read by reflection to check the exact message
                // text.
                string error = (string)typeof(Form1).GetField("m_LastError", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(main);
                Assert.Equal("Невозможно восстановить тепловой баланс.", error);
            });
        }

        [Fact]
        public void CheckCalculationsOpenEmptyWithTheCatalogue()
        {
            WithMain(main =>
            {
                // Each check button opens its form directly, and that form's exchanger list must
                // already be filled.
                Modal(() => Click(main, "btnCheck"),
                    f => Assert.True(Find<ComboBox>(Assert.IsType<Form16>(f), "cmbHe").Items.Count > 0));
                Modal(() => Click(main, "btnAirCheck"),
                    f => Assert.True(Find<ComboBox>(Assert.IsType<Form5>(f), "comboHot").Items.Count > 0));
            });
        }

        [Fact]
        public void TheWizardOpensWithAllThreeSystemsAndTheHotWaterSchemes()
        {
            WithMain(main =>
            {
                // chkScheme is ticked before the wizard opens, and the test expects the labels of
                // pages 2, 4 and 6 to be enabled.
                Find<CheckBox>(main, "chkScheme").Checked = true;
                Modal(() => Click(main, "btnELSALIO"), f =>
                {
                    Assert.IsType<frmELSALIO>(f);
                    Assert.True(Find<Label>(f, "lbl2").Enabled && Find<Label>(f, "lbl4").Enabled && Find<Label>(f, "lbl6").Enabled);
                    // the label of page 6 leads to the choice of two-stage, monoblock or low return
                    typeof(frmELSALIO).GetMethod("lbl6_Click", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(f, new object[] { null, EventArgs.Empty });
                    Assert.True(Find<RadioButton>(f, "radioButtonMono").Visible);
                });
            });
        }

        // Writes the report, opens it from the main window and checks the window it lands in.
        static void Reopen(CheckForReport report, Action<Form> check)
        {
            string file = Path.GetTempFileName();
            try
            {
                report.WriteXml(file);
                // OpenReport must open exactly one modal window, which goes to the check.
                WithMain(main => Modal(() => main.OpenReport(file), check));
            }
            finally { File.Delete(file); }
        }

        [Fact]
        public void SavedCheckCalculationsReopenInTheirForms()
        {
            // 500 kW of water 95 -> 70 C into water 60 -> 80 C in an HH-14 of 21 plates.
            CheckForReportPlus liquid = new CheckForReportPlus();
            liquid.Q = 500000;
            liquid.T1 = 95; liquid.T2 = 70; liquid.T3 = 60; liquid.T4 = 80;
            // Flow is Q / (c·ΔT) with c = 4190 J/(kg·K) for water: 500000 / (4190·25) ≈ 4.77 kg/s
            // hot and 500000 / (4190·20) ≈ 5.97 kg/s cold.
            liquid.G1 = 500000 / (4190.0 * 25); liquid.G2 = 500000 / (4190.0 * 20);
            TalveNex.Solver_Base s = new GalsaVan.Solver();
            s.AddMainList();
            // The index is looked up in the solver's main list after AddMainList fills it, so the
            // saved report refers to HH-14.
            liquid.HeIndex = s.GetIndexByName("HH-14");
            liquid.PlaneCount = 21;
            Reopen(liquid, f =>
            {
                Assert.Equal("95", Find<TextBox>(Assert.IsType<Form16>(f), "txtT1").Text);
                // A non-empty txtReserve shows that the reopened form filled in its result from
                // the loaded values.
                Assert.NotEqual("", Find<TextBox>(f, "txtReserve").Text);
            });
            // The steam check as Form5 saves it, its saturated-steam box ticked as the form opens:
            // 0,5 t/h of steam at 3 ata into 10,3 t/h of water from 70 C in an HH-07 of 19 plates,
            // with a fouling factor of 50 m2K/MW.
            AirCheckForReport steam = null;
            string load = null;
            WithMain(main => Modal(() => Click(main, "btnAirCheck"), f =>
            {
                ComboBox he = Find<ComboBox>(f, "cmbHe");
                he.SelectedIndex = he.Items.IndexOf("HH№07");
                // The flows are typed with a decimal comma, as the program's input boxes expect
                // under the ru-RU culture the tests run in.
                Type(f, "txtCheckCount", "19", "txtG1", "0,5", "txtG2", "10,3", "txtT3", "70", "txtPs", "3");
                Find<ComboBox>(f, "comboZ").SelectedIndex = 1;
                Type(f, "txtOutDQ1", "50");
                // button2 runs the calculation. Its load is kept so the reopened form can be
                // compared against it.
                Click(f, "button2");
                load = Find<TextBox>(f, "txtQ1").Text;
                // The private GetSaveReport is invoked to get the report exactly as the form would
                // save it.
                steam = (AirCheckForReport)typeof(Form5).GetMethod("GetSaveReport", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(f, null);
            }));
            Assert.True(steam.BXin);
            Reopen(steam, f =>
            {
                Assert.Equal("HH№07", Find<ComboBox>(Assert.IsType<Form5>(f), "cmbHe").Text);
                Assert.Equal("19", Find<TextBox>(f, "txtCheckCount").Text);
                Assert.Equal("0,5", Find<TextBox>(f, "txtG1").Text);
                Assert.Equal("3", Find<TextBox>(f, "txtPs").Text);
                Assert.Equal("50", Find<TextBox>(f, "txtOutDQ1").Text);
                // Calculating again on the reopened form must reproduce the first load, which
                // holds only if every input survived the file.
                Click(f, "button2");
                Assert.Equal(load, Find<TextBox>(f, "txtQ1").Text);
            });
        }
    }
}
