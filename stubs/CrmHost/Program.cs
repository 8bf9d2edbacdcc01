// CrmHost: a plain stand-in for the CRM host program, which is not here. It is not part of the
// program and does only the CRM's part, to drive the program's CRM entry points:
//  1. reads a questionnaire: one row of CRM_Store's table as CRM_Store.WrireXML writes it (data
//     only, read against CRM_Store's own schema), plus the columns OL_Checker and the forms read
//     beyond CRM_Store's (SaturationTemp, StreamPress; the 17 columns of frmELSALIO.SetDataRow);
//  2. runs the OL_Checker check for its kind and prints the ResultChecker (a code above 1 stops);
//  3. opens the program's form for that kind in CRM mode;
//  4. writes the row or table that the form's OnMeSave hands back to the result XML file.
//
//   mono CrmHost.exe <kind> <questionnaire.xml> <result.xml> [--press]
//
//   steamcheck  CheckFor4; Form5 with MyDataRow (steam-condenser check calculation)
//   liquid      CheckFor;  PerformChoosing with the checked values, then Form9 with CRM set
//   steam       CheckFor3; AirChoosing with the checked values, then Form9 with CRM and Air set
//   substation  CheckFor5; frmELSALIO with SetDataRow
//
// --press, for unattended runs (CI): once the form is shown, the stand-in does the user's part
// through the form's own controls: PerformClick on its buttons (Form5: first the row's model and
// plate count, then "Произвести расчет"; Form9: CRM; frmELSALIO: "Далее" through the pages, with
// the row's R1 and R2 typed where a page asks for pressure losses, then Finish). It answers every message box with its first button (Yes / OK) and closes the form if it
// is still open at the end.
// Exit code: 0 the result file is written, 1 no result, 2 the check failed, 3 nothing selected.
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using HotExchager_Solver;
using PhisicsDependency;
using TalveNex;
using Utility;

namespace CrmHost
{
	static class Program
	{
		// Ids as OL_Checker compares them. A medium id it does not know, or none, is index 0 (water).
		static readonly Dictionary<Guid, int> s_Media = new Dictionary<Guid, int> {
			{ new Guid("25fb8684-4742-4778-8d80-0c857ec465d4"), 1 },
			{ new Guid("95bf98fa-f1d5-4300-ab77-545738f9ddbf"), 2 },
			{ new Guid("20645CC4-98E0-4E71-8853-1371A3507E58"), 7 },
			{ new Guid("E6097869-6BB5-4725-936E-3AC8FE0295CF"), 4 } };
		static readonly Guid c_GcalH = new Guid("648c0045-b97f-4a06-87ca-9af85e4aba07");
		static readonly Guid c_TH = new Guid("07db4c19-2b41-4ddf-bf95-a11fe7879abd");
		static readonly Guid c_M3H = new Guid("5b7b08a0-1b05-4e1f-9326-2c6a25f215c4");

		static string s_ResultFile;
		static bool s_Saved = false;

		[STAThread]
		static int Main(string[] args)
		{
			// The forms parse their inputs with a decimal comma.
			CultureInfo ru = new CultureInfo("ru-RU");
			Thread.CurrentThread.CurrentCulture = ru;
			Thread.CurrentThread.CurrentUICulture = ru;
			string kind = args.Length < 3 ? "" : args[0];
			if (kind != "steamcheck" && kind != "liquid" && kind != "steam" && kind != "substation")
			{
				Console.WriteLine("usage: CrmHost.exe steamcheck|liquid|steam|substation questionnaire.xml result.xml [--press]");
				return 1;
			}
			s_ResultFile = args[2];
			DataRow dr = ReadQuestionnaire(args[1]);

			ResultChecker rc = kind == "steamcheck" ? OL_Checker.CheckFor4(dr)
				: kind == "liquid" ? OL_Checker.CheckFor(dr)
				: kind == "steam" ? OL_Checker.CheckFor3(dr)
				: OL_Checker.CheckFor5(dr);
			Print(rc);
			if (rc.Code > 1)
				return 2;

			Solver_Base solver = new GalsaVan.Solver();
			solver.AddMainList();
			solver.AddTinkeredHE();
			solver.AddBigSize();
			PhisicFeatureManager manager = new PhisicFeatureManager();
			solver.SetManager(ref manager);
			solver.LambdaP = new PlaneManager().GetLambdaP(0);
			MyCRM crm = new MyCRM();

			Form form;
			List<Action> steps = new List<Action>();
			if (kind == "steamcheck")
			{
				Form5 f5 = new Form5();
				f5.HeList = solver.HotExchangerList;
				f5.SetManager(ref manager);
				f5.MyDataRow = dr;
				f5.OnMeSave += SaveRow;
				form = f5;
				steps.Add(() =>
				{
					if (dr["UsePTOSize"] != DBNull.Value)
					{
						string name = new GUIDs_PTO_Manager().GetName((Guid)dr["UsePTOSize"]);
						((ComboBox)Find(f5, "cmbHe")).SelectedIndex = solver.GetIndexByName(name);
					}
					if (dr["N1"] != DBNull.Value)
						Find(f5, "txtCheckCount").Text = dr["N1"].ToString();
				});
				steps.Add(Click(f5, "button2"));
				steps.Add(Click(f5, "btnCRM"));
			}
			else if (kind == "substation")
			{
				frmELSALIO fe = new frmELSALIO();
				fe.SetManager(ref manager);
				fe.SetCRM(ref crm);
				fe.SetDataRow(dr);
				fe.OnMeSave += SaveTable;
				form = fe;
				for (int i = 0; i < 6; i++)
				{
					// The row carries no pressure losses for the wizard: a page that asks for them
					// gets R1 and R2 in m of water column, as the user would type them.
					steps.Add(() =>
					{
						if (Find(fe, "txtdPHot").Visible && Find(fe, "txtdPHot").Text == "")
						{
							((ComboBox)Find(fe, "comboP")).SelectedIndex = 1;
							Find(fe, "txtdPHot").Text = dr["R1"].ToString();
							Find(fe, "txtdPCold").Text = dr["R2"].ToString();
						}
					});
					steps.Add(Click(fe, "btnNext"));
				}
				steps.Add(Click(fe, "btnFinish"));
			}
			else
			{
				Form9 f9 = Design(dr, rc, kind == "steam", solver, manager);
				if (f9 == null)
				{
					Console.WriteLine("No exchanger selected.");
					return 3;
				}
				f9.CRM = true;
				f9.SetCRM(ref crm);
				f9.OnMeSave += SaveRow;
				form = f9;
				steps.Add(Click(f9, "btnCRM"));
			}
			if (args.Length > 3 && args[3] == "--press")
				Press(form, steps);
			Application.Run(form);
			return s_Saved ? 0 : 1;
		}

		static DataRow ReadQuestionnaire(string file)
		{
			string xsd = Path.GetTempFileName();
			new CRM_Store().WriteXMLShema(xsd);
			DataSet ds = new DataSet();
			ds.ReadXmlSchema(xsd);
			File.Delete(xsd);
			DataTable dt = ds.Tables[0];
			foreach (string s in new string[] { "SaturationTemp", "StreamPress", "QHeatingSys", "QVentilSys", "QGVSSys",
				"T1inW", "T1inS", "ToutW", "ToutS", "tin", "tout", "TinV", "ToutV", "TinGvs", "ToutGvs" })
				dt.Columns.Add(s, typeof(double));
			foreach (string s in new string[] { "UndepConnect", "UndepConnectV", "Closed", "ConnectScheme" })
				dt.Columns.Add(s, typeof(bool));
			ds.ReadXml(file, XmlReadMode.IgnoreSchema);
			return dt.Rows[0];
		}

		static void Print(ResultChecker rc)
		{
			// CheckFor2 and CheckFor4 leave the code at -1 and the text empty when they find nothing wrong.
			Console.WriteLine("OL_Checker: code " + rc.Code + ": " + (rc.CommonError == "" ? "no remarks" : rc.CommonError) + " " + rc.DetailedError);
			string[] names = { "Q", "G1", "G2", "T1", "T2", "T3", "T4" };
			bool[] restored = { rc.QRestored, rc.G1Restored, rc.G2Restored, rc.T1Restored, rc.T2Restored, rc.T3Restored, rc.T4Restored };
			double[] values = { rc.Q, rc.G1, rc.G2, rc.T1, rc.T2, rc.T3, rc.T4 };
			for (int i = 0; i < names.Length; i++)
				if (restored[i])
					Console.WriteLine("  restored " + names[i] + " = " + values[i].ToString("0.####"));
		}

		/// <summary>
		/// The selection with the checked values (the row's, or those OL_Checker restored), set on
		/// the solver as the program's own inputs set it; then Form9 with its setters.
		/// </summary>
		static Form9 Design(DataRow dr, ResultChecker rc, bool bAir, Solver_Base s, PhisicFeatureManager manager)
		{
			double T1 = Get(dr, "T1", rc.T1), T2 = Get(dr, "T2", rc.T2), T3 = Get(dr, "T3", rc.T3), T4 = Get(dr, "T4", rc.T4);
			// Q in the row's unit (Gcal/h or MW, as OL_Checker reads it) to W.
			double Q = Get(dr, "Q", rc.Q);
			Q = dr["QMeasureId"] != DBNull.Value && (Guid)dr["QMeasureId"] == c_GcalH ? Q / 860.0 * 1e9 : Q * 1e6;
			int hot = bAir ? 0 : Medium(dr, "EnvironmentHotId"), cold = Medium(dr, "EnvironmentColdId");
			int procHot = (int)Get(dr, "PercentHot", 50), procCold = (int)Get(dr, "PercentCold", 50);
			CombineFeature cf = manager.GetCombineFeature(0);
			PhisicFeatures fHot = bAir ? cf.Air : manager.GetPhisicFeatures(hot), fCold = manager.GetPhisicFeatures(cold);
			if (fHot.Mixed) fHot.ProcHot = procHot;
			if (fCold.Mixed) fCold.ProcCold = procCold;
			double th = (T1 + T2) / 2.0, tc = (T3 + T4) / 2.0, tw = (T1 + T2 + T3 + T4) / 4.0;

			s.SearchProperty = 0;
			s.MaxPowerIndex = Get(dr, "P", 16) < 16 ? 0 : 1;
			s.Q = Q;
			s.dQ = Get(dr, "X", 5);
			s.T1 = T1;
			s.T2 = T2;
			s.T3 = T3;
			s.T4 = T4;
			s.G1 = Flow(dr, "G1", rc.G1, fHot, th, 0);
			s.G2 = Flow(dr, "G2", rc.G2, fCold, tc, 1);
			// R1 and R2 in metres of water column, as Form9 exports them.
			s.DeltaPHot = (double)dr["R1"] * 98067.0 / 10;
			s.DeltaPCold = (double)dr["R2"] * 98067.0 / 10;
			s.ShellHotIndex = hot;
			s.ShellColdIndex = cold;
			s.ShellHotProc = procHot;
			s.ShellColdProc = procCold;
			s.ShellColdName = fCold.Mixed ? fCold.Name + " " + procCold + "%" : fCold.Name;
			s.RoCold = fCold.Ro(tc, 1);
			s.LambdaCold = fCold.Lambda(tc, 1);
			s.VfCold = fCold.Vf(tc, 1);
			s.VwCold = fCold.Vw(tw, 1);
			s.CpCold = fCold.Cp(tc, 1);
			if (bAir)
			{
				// Ts from SaturationTemp or StreamPress (ата), as OL_Checker takes it.
				double Ts = dr["SaturationTemp"] != DBNull.Value ? (double)dr["SaturationTemp"] : cf.AirTs((double)dr["StreamPress"]);
				s.ShellHotName = cf.Name;
				s.Ts = Ts;
				s.DeltaAirP = cf.AirPs(Ts) * 98067;
				s.Xin = 1;
			}
			else
			{
				s.ShellHotName = fHot.Mixed ? fHot.Name + " " + procHot + "%" : fHot.Name;
				s.RoHot = fHot.Ro(th, 0);
				s.LambdaHot = fHot.Lambda(th, 0);
				s.VfHot = fHot.Vf(th, 0);
				s.VwHot = fHot.Vw(tw, 0);
				s.CpHot = fHot.Cp(th, 0);
			}
			if (!(bAir ? s.AirChoosing() : s.PerformChoosing()) || s.Solution.Count == 0)
				return null;
			Console.WriteLine((bAir ? "AirChoosing" : "PerformChoosing") + ": " + s.Solution.Count + " solution(s)");

			Form9 frm = new Form9();
			frm.SetManager(ref manager);
			frm.PTOSpeciality = new PTOSpeciality();
			frm.Air = bAir;
			// The gasket's temperature class: the first that covers the row's T.
			int iT = KitTemperature.DefaultIndex;
			for (int i = KitTemperature.MaxT.Length - 1; i >= 0; i--)
				if (dr["T"] != DBNull.Value && KitTemperature.MaxT[i] >= (double)dr["T"])
					iT = i;
			frm.MaxT = KitTemperature.MaxT[iT];
			frm.TmaxIndex = iT;
			frm.WrapperName = KitConstant.DefaultWrapper;
			WrapperManager wm = new WrapperManager();
			for (int i = 0; i < wm.Count; i++)
				if (wm.GetName(i) == KitConstant.DefaultWrapper)
					frm.WrapperIndex = i;
			frm.Q = s.Q;
			frm.dQ = s.dQ;
			frm.LambdaIndex = 0;
			frm.ShellHotIndex = hot;
			frm.ShellColdIndex = cold;
			frm.ShellHotProc = procHot;
			frm.ShellColdProc = procCold;
			frm.DateTimeString = DateTime.Now.ToString();
			frm.SetSolver(s);
			return frm;
		}

		static double Get(DataRow dr, string col, double other)
		{
			return dr[col] == DBNull.Value ? other : Convert.ToDouble(dr[col]);
		}

		static int Medium(DataRow dr, string col)
		{
			int i;
			return dr[col] != DBNull.Value && s_Media.TryGetValue((Guid)dr[col], out i) ? i : 0;
		}

		/// <summary>
		/// A flow in the row's unit (t/h, m3/h, else l/h, as OL_Checker reads GMeasureId) to kg/s.
		/// </summary>
		static double Flow(DataRow dr, string col, double restored, PhisicFeatures f, double t, int side)
		{
			double G = Get(dr, col, restored);
			Guid unit = (Guid)dr["GMeasureId"];
			if (unit == c_TH)
				return G / 3.6;
			return unit == c_M3H ? G * f.Ro(t, side) / 3600.0 : G * f.Ro(t, side) / 3600000.0;
		}

		static void SaveRow(DataRow dr)
		{
			SaveTable(dr.Table);
		}

		static void SaveTable(DataTable dt)
		{
			// WriteXml needs a table name.
			if (dt.TableName == "")
				dt.TableName = "Result";
			dt.WriteXml(s_ResultFile, XmlWriteMode.WriteSchema);
			s_Saved = true;
			Console.WriteLine("OnMeSave: " + dt.Rows.Count + " row(s) written to " + s_ResultFile);
		}

		static Control Find(Form form, string name)
		{
			return form.Controls.Find(name, true)[0];
		}

		static Action Click(Form form, string name)
		{
			return () => ((Button)Find(form, name)).PerformClick();
		}

		/// <summary>
		/// Runs the steps one by one once the form is shown, then closes the form. Two timers: a
		/// step whose handler opens a message box waits in it until the other timer answers it.
		/// </summary>
		static void Press(Form form, List<Action> steps)
		{
			steps.Add(() => form.Close());
			int n = 0;
			System.Windows.Forms.Timer step = new System.Windows.Forms.Timer();
			System.Windows.Forms.Timer answer = new System.Windows.Forms.Timer();
			step.Interval = 500;
			answer.Interval = 200;
			step.Tick += delegate
			{
				if (n >= steps.Count || form.IsDisposed)
				{
					step.Stop();
					return;
				}
				try
				{
					steps[n++]();
				}
				catch (Exception e)
				{
					Console.WriteLine("error: " + e);
					n = steps.Count - 1;
				}
			};
			answer.Tick += delegate { Answer(); };
			form.Shown += delegate
			{
				step.Start();
				answer.Start();
			};
		}

		static void Answer()
		{
			foreach (Form f in Application.OpenForms)
			{
				if (f.GetType().Name != "MessageBoxForm")
					continue;
				// Mono keeps the message in a private field; the caption is the form's Text.
				FieldInfo fi = f.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
				Console.WriteLine("message box: " + f.Text + ": " + (fi == null ? "" : fi.GetValue(f)));
				foreach (Control c in f.Controls)
				{
					if (c is Button)
					{
						((Button)c).PerformClick();
						return;
					}
				}
			}
		}
	}
}
