/*
 * Shows the results of a plate heat exchanger design search and lets the user save or export one
 * of them. Candidates are priced, sorted by ascending price, cut to the five cheapest and listed,
 * and the selected row's thermal, pressure, weight and connection data fill the read-only fields.
 * The caller copies its solver in through SetSolver, which also flattens the solution into
 * m_records; the other methods walk that list in step with m_list, index by index. The caller then
 * sets the properties and managers and shows the form, and Form9_Load or UpdateSolution trims and
 * fills the list. Selecting a row sets m_re, which the weight, report and export methods all read;
 * Save hands three reports to Form13, and the CRM button raises OnMeSave with a DataRow.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;

using GalsaVan;
using PhisicsDependency;
using PlaneManager = TalveNex.PlaneManager;

namespace HotExchager_Solver
{

	public class Form9 : System.Windows.Forms.Form
	{
		/// <summary>
		/// Delegate type matching Utility.DigitalProcess.GetDoubleFormat, taking a value and a
		/// digit count and returning text; the GetDoubleFormat field below is bound to it and
		/// formats most numbers the form shows.
		/// </summary>
		private delegate string GDF(double val,int sign);

		/// <summary>
		/// Signatures of the form's two outgoing events: OnMeClosed fires from Form9_FormClosed and
		/// OnMeSave carries the single DataRow built by btnCRM_Click.
		/// </summary>
		public delegate void MeClosed();
		public delegate void SaveReport(DataRow dr);
		/// <summary>
		/// Names of two columns in the export table built by btnCRM_Click; outside air mode both
		/// get zero.
		/// </summary>
		const string c_TS = "SaturationTemp";
		const string c_PS = "StreamPress";

		/// <summary>
		/// Designer-created controls; the txt* boxes show computed values, while most numbered
		/// textBoxes and labels hold fixed captions set in InitializeComponent.
		/// </summary>
		private System.Windows.Forms.TextBox txtZ;
		private System.Windows.Forms.TextBox txtL;
		private System.Windows.Forms.ComboBox comboK;
		private System.Windows.Forms.Button button4;
		private System.Windows.Forms.ComboBox comboG;
		private System.Windows.Forms.TextBox txtG22;
		private System.Windows.Forms.TextBox txtG11;
		private System.Windows.Forms.TextBox textBox20;
		private System.Windows.Forms.TextBox textBox23;
		private System.Windows.Forms.TextBox textBox24;
		private System.Windows.Forms.ComboBox combodPColdTotal;
		private System.Windows.Forms.ComboBox comboBox1;
		private System.Windows.Forms.TextBox txtShellCold;
		private System.Windows.Forms.TextBox txtShellHot;
		private System.Windows.Forms.TextBox textBox14;
		private System.Windows.Forms.TextBox txtTCold;
		private System.Windows.Forms.TextBox txtTHot;
		private System.Windows.Forms.TextBox textBox5;
		private System.Windows.Forms.TextBox txtdPCold;
		private System.Windows.Forms.TextBox txtdPHot;
		private System.Windows.Forms.TextBox textBox2;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Label label8;
		private System.Windows.Forms.TextBox txtK;
		private System.Windows.Forms.TextBox textBox17;
		private System.Windows.Forms.TextBox txtWPCold;
		private System.Windows.Forms.TextBox txtWPHot;
		private System.Windows.Forms.TextBox textBox4;
		private System.Windows.Forms.TextBox txtQ;
		private System.Windows.Forms.TextBox textBox1;
		private System.Windows.Forms.Button button1;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.TextBox textBox3;
		private System.Windows.Forms.TextBox txtWeight;
		private System.Windows.Forms.TextBox textBox8;
		private System.Windows.Forms.TextBox txtCommon;
		private System.Windows.Forms.TextBox textBox10;
		private System.Windows.Forms.TextBox txtTD;
		private System.Windows.Forms.TextBox textBox6;
		private System.Windows.Forms.Button btnCRM;
		private System.Windows.Forms.TextBox txtWrapper;
		private System.Windows.Forms.ToolTip toolTip1;
		private System.Windows.Forms.ListView listView1;
		private System.Windows.Forms.ColumnHeader columnHeader1;
		private System.Windows.Forms.ColumnHeader columnHeader2;
		private System.Windows.Forms.ColumnHeader columnHeader3;
		private System.Windows.Forms.ImageList imageList1;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.TextBox txtR;
		private System.Windows.Forms.TextBox textBox7;
		private System.Windows.Forms.TextBox txtTs;
		private System.Windows.Forms.ColumnHeader columnHeader4;
		private System.Windows.Forms.TextBox txtHotRo;
		private System.Windows.Forms.TextBox txtHotCp;
		private System.Windows.Forms.TextBox txtHotVf;
		private System.Windows.Forms.TextBox txtHotL;
		private System.Windows.Forms.TextBox txtColdVf;
		private System.Windows.Forms.TextBox txtColdL;
		private System.Windows.Forms.TextBox txtColdCp;
		private System.Windows.Forms.TextBox txtColdRo;
		private System.Windows.Forms.TextBox textBox9;
		private System.Windows.Forms.TextBox textBox11;
		private System.Windows.Forms.TextBox textBox12;
		private System.Windows.Forms.TextBox textBox13;
		private System.Windows.Forms.TextBox textBox15;
		private System.Windows.Forms.TextBox textBox16;
		private System.Windows.Forms.TextBox textBox18;
		private System.Windows.Forms.TextBox textBox19;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.PictureBox pictureBox4;

		/// <summary>
		/// Raised from Form9_FormClosed; attaching a handler is optional because RaiseCloseEvent
		/// checks for null.
		/// </summary>
		public event MeClosed OnMeClosed; 
		public event SaveReport OnMeSave; 
		/// <summary>
		/// Assigning the solution list also rebuilds m_records: every record of every exchanger is
		/// appended in order, and each exchanger gets a 1-based InternalIndex that SortSolution
		/// uses for key 0.
		/// </summary>
		private ArrayList Solution { 
			get 
			{ 
				return m_list; 
			} 
			set 
			{ 
				m_list = value; 

				// Cleared before refilling so a second assignment does not pile up records; a null
				// list leaves m_records empty.
				m_records.Clear();
				if(m_list != null)
				{
					System.Collections.IEnumerator  enumeM = m_list.GetEnumerator();
					int i = 0;
					while(enumeM.MoveNext())
					{
						TalveNex.HotExchanger he = (TalveNex.HotExchanger)enumeM.Current;
						// Pre-increment numbers the first exchanger 1, the second 2, and so on.
						he.InternalIndex = ++i;
						for(int j = 0; j < he.Count; j++)
						{
							TalveNex.HotRecord re = he.GetRecord(j);
							m_records.Add(re);
						}
					}
				}
			} 
		}

		/// <summary>
		/// Candidate exchangers; after TrimSolution at most five remain, kept aligned with
		/// m_records by SortSolution's paired swaps and the paired RemoveRange calls.
		/// </summary>
		private System.Collections.ArrayList m_list = null; 
		/// <summary>
		/// Flattened records; element i is read together with m_list[i] throughout the form, and a
		/// listView1 row index addresses both.
		/// </summary>
		private System.Collections.ArrayList m_records = new ArrayList(); 
		/// <summary>
		/// Sort direction, flipped on every SortSolution call; true means ascending.
		/// </summary>
		private bool m_bForward = false;
		/// <summary>
		/// Sort key for Sort: 0 exchanger number, 1 price, any other value square;
		/// listView1_ColumnClick stores the clicked column index here.
		/// </summary>
		private int m_SortType = 0;
		private string m_WrapperName = ""; 
		private string m_SearchString = "";
		private int m_SearchStringIndex = 0;
		private bool m_SaveVisible = true;
		private string m_sDateTime = "";
		private int m_TmaxIndex = 0;
		private int m_ShellHotIndex = 0;
		private int m_ShellColdIndex = 0;
		private int m_ShellHotProc = 0;
		private int m_ShellColdProc = 0;
		private int m_WrapperIndex = 0;
		/// <summary>
		/// Row that currently carries the arrow image (ImageIndex 0);
		/// listView1_SelectedIndexChanged clears that row before marking the new one.
		/// </summary>
		private int m_nCutIndex = 0;
		private bool m_bAir = false;
		/// <summary>
		/// Shared selection object returned by GetSelectedHe; SetupSelectedHe updates it on every
		/// row selection and SetSolver sets its MaxPowerIndex.
		/// </summary>
		private SelectedHe m_SelectedHe = new SelectedHe();
		private bool m_bCRM = false;
		/// <summary>
		/// Local solver filled field by field in SetSolver; the form reads inputs from it and calls
		/// its GetDy, GetMaxPlanes and GetChannelVolume.
		/// </summary>
		private TalveNex.Solver_Base m_solver = new Solver();
		private WrapperManager m_WrapperManager = new WrapperManager();
		private PlaneManager m_PlaneManager = new PlaneManager();
		private PhisicFeatureManager m_manager = null;
		private System.ComponentModel.IContainer components = null;
	
		/// <summary>
		/// GetPrintReport_en reads the manager on every Save, and ComputeWeight and btnCRM_Click
		/// read it in air mode, so it must be set before those run.
		/// </summary>
		public void SetManager(ref PhisicFeatureManager manager)
		{
			m_manager = manager;
		}
		
		private double m_dQ = 0.0;
		/// <summary>
		/// While true, the Q, K and pressure combo handlers return at once; it is raised around
		/// list refills and row selection so that index changes made by code do not rewrite fields.
		/// </summary>
		private bool m_bBlockEvent = false;
		/// <summary>
		/// Heat load in the solver's base unit; the Q combo divides it by 1000 or 1e6 or multiplies
		/// it by 0.86 or 860e-9, and the print reports and export multiply it by 0.86.
		/// </summary>
		private double m_Q = 0.0;
		private int m_LambdaIndex = 0;
		private int m_MaxT = 0;
		private MyCRM m_MyCRM = null;
		/// <summary>
		/// Record of the selected row, set in listView1_SelectedIndexChanged; handlers, weight,
		/// frame length, reports and export all read it, so they assume a row has been selected.
		/// </summary>
		private TalveNex.HotRecord m_re = null;
		private MesearingUnits m_Units = new MesearingUnits();
		private Utility.BigSizeName m_BigSize = new Utility.BigSizeName();
		private Utility.PTOSpeciality m_PTOSpeciality = null;

		public Form9()
		{
			InitializeComponent();
		}

		public Utility.PTOSpeciality PTOSpeciality
		{
			get
			{
				return m_PTOSpeciality;
			}
			set
			{
				m_PTOSpeciality = value;
			}
		}
		public bool Air
		{
			get
			{
				return m_bAir;
			}
			set
			{
				m_bAir = value;
			}
		}
		/// <summary>
		/// Picture source rooted at the application folder, used by SetupPicture.
		/// </summary>
		private PTOPicture m_PTOPicture = new PTOPicture (Application.StartupPath);
		/// <summary>
		/// Bound once, so formatting calls read as GetDoubleFormat(value, digits).
		/// </summary>
		private GDF GetDoubleFormat = new GDF(Utility.DigitalProcess.GetDoubleFormat);
		public void SetCRM(ref MyCRM crm)
		{
			m_MyCRM = crm;
		}

		internal MesearingUnits MyUnits 
		{
			get
			{
				return m_Units;
			}
			set
			{
				m_Units = value;
			}
		}
		public int WrapperIndex
		{
			get
			{
				return m_WrapperIndex;
			}
			set
			{
				m_WrapperIndex = value;
			}
		}
		public int ShellHotIndex
		{
			get
			{
				return m_ShellHotIndex;
			}
			set
			{
				m_ShellHotIndex = value;
			}
		}
		public int ShellColdIndex
		{
			get
			{
				return m_ShellColdIndex;
			}
			set
			{
				m_ShellColdIndex = value;
			}
		}
		public int ShellHotProc
		{
			get
			{
				return m_ShellHotProc;
			}
			set
			{
				m_ShellHotProc = value;
			}
		}
		public int ShellColdProc
		{
			get
			{
				return m_ShellColdProc;
			}
			set
			{
				m_ShellColdProc = value;
			}
		}
		public int TmaxIndex
		{
			get
			{
				return m_TmaxIndex;
			}
			set
			{
				m_TmaxIndex = value;
			}
		}
		public int SearchStringIndex
		{
			get
			{
				return m_SearchStringIndex;
			}
			set
			{
				m_SearchStringIndex = value;
			}
	
		}
		public string DateTimeString
		{
			get
			{
				return m_sDateTime;
			}
			set
			{
				m_sDateTime = value;
			}
		}
		public bool SaveVisible
		{
			get
			{
				return m_SaveVisible;
			}
			set
			{
				m_SaveVisible = value;
			}
		}
		public string SearchString
		{
			get
			{
				return m_SearchString;
			}
			set
			{
				m_SearchString = value;
			}
		}
		public double dQ
		{
			get
			{
				return m_dQ;
			}
			set 
			{
				m_dQ = value;			
			}
		}
		public int LambdaIndex
		{
			get
			{
				return m_LambdaIndex;
			}
			set
			{
				m_LambdaIndex = value;
			}
		}
		public double Q 
		{
			get
			{
				return m_Q;
			}
			set
			{
				m_Q = value;
			}
		}
		/// <summary>
		/// Copies each input field of the caller's solver into m_solver, then assigns Solution,
		/// which rebuilds m_records; call it before the form loads or before UpdateSolution, since
		/// both trim and list from these values.
		/// </summary>
		public  void SetSolver(TalveNex.Solver_Base solver)
		{
			m_solver.T1 = solver.T1; 
			m_solver.T2 = solver.T2;
			m_solver.T3 = solver.T3;
			m_solver.T4 = solver.T4;
			m_solver.Ts = solver.Ts;
			m_solver.CpHot = solver.CpHot;
			m_solver.CpCold = solver.CpCold;
			m_solver.RoHot = solver.RoHot;
			m_solver.RoCold = solver.RoCold;
			m_solver.Rolt = solver.Rolt;
			m_solver.VfHot = solver.VfHot;
			m_solver.VfCold = solver.VfCold;
			m_solver.VwHot = solver.VwHot;
			m_solver.VwCold = solver.VwCold;
			m_solver.MaxPowerIndex = solver.MaxPowerIndex;
			m_solver.DeltaPHot = solver.DeltaPHot;
			m_solver.DeltaPCold = solver.DeltaPCold;
			m_solver.G1 = solver.G1 ;
			m_solver.G2 = solver.G2;
			m_solver.LambdaHot = solver.LambdaHot;
			m_solver.LambdaCold = solver.LambdaCold;
			m_solver.LambdaP = solver.LambdaP;
			m_solver.A = solver.A ;
			m_solver.ShellHotName = solver.ShellHotName;
			m_solver.ShellColdName = solver.ShellColdName;
			m_solver.dQ = solver.dQ;
			m_solver.ShellHotIndex = solver.ShellHotIndex;
			m_solver.ShellColdIndex = solver.ShellColdIndex;
			m_solver.ShellHotProc = solver.ShellHotProc;
			m_solver.ShellColdProc = solver.ShellColdProc;
			m_solver.DFrame = solver.DFrame;
			m_solver.ZFactor = solver.ZFactor;
			m_solver.HotExchangerList = solver.HotExchangerList;
			m_solver.SearchProperty = solver.SearchProperty;
			m_solver.DeltaAirP = solver.DeltaAirP;
			m_solver.Xin = solver.Xin;
			m_solver.Xout = solver.Xout;
			m_solver.ForwardFlow = solver.ForwardFlow;

			// Goes through the property so that InternalIndex numbering and the m_records rebuild
			// happen.
			this.Solution = solver.Solution; 
		
			m_SelectedHe.MaxPowerIndex= m_solver.MaxPowerIndex;
		}
		/// <summary>
		/// Reruns the trim-and-list pipeline after new data arrives through SetSolver, then resets
		/// the unit combos to the stored MyUnits choices and rewrites flows, temperatures and
		/// media.
		/// </summary>
		public  void UpdateSolution()
		{
			m_bBlockEvent = true;
			// Resetting the direction means TrimSolution's SortSolution call flips it to true, so
			// the sort is by ascending price, as on first load.
			m_bForward = false;
            TrimSolution();
			FillListView();
            m_bBlockEvent = false;
			// Set after the block is lifted, so comboK's handler can run if the index changes.
			comboK.SelectedIndex = 1;			
			comboG.SelectedIndex = m_Units.Gindex;
			// Index 0 shows mass flows as stored; index 1 multiplies them by 3.6, e.g. 2.5 becomes
			// 9.00.
			if(comboG.SelectedIndex == 0)
			{
				txtG11.Text = GetDoubleFormat(m_solver.G1,2);
				txtG22.Text = GetDoubleFormat(m_solver.G2,2);
			}
			else
			{
				txtG11.Text = GetDoubleFormat(m_solver.G1*3.6,2);
				txtG22.Text = GetDoubleFormat(m_solver.G2*3.6,2);
			}
			// The hot side is written T1 -> T2 and the cold side T4 <- T3.
			txtTHot.Text = GetDoubleFormat(m_solver.T1,1) + " -> " + GetDoubleFormat(m_solver.T2,1);
			txtTCold.Text = GetDoubleFormat(m_solver.T4,1) + " <- " + GetDoubleFormat(m_solver.T3,1);
			txtShellHot.Text = m_solver.ShellHotName;
			txtShellCold.Text = m_solver.ShellColdName;

			combodPColdTotal.SelectedIndex = m_Units.Pindex;
			comboBox1.SelectedIndex = m_Units.Qindex;
			txtWrapper.Text = m_WrapperName;
		}
		public int MaxT
		{
			get
			{
				return m_MaxT;
			}
			set
			{
				m_MaxT = value;
			}
		}
		public bool CRM
		{
			get
			{
				return m_bCRM;
			}
			set
			{
				m_bCRM = value;
			}
		}
		public string WrapperName
		{
			get
			{
				return m_WrapperName;
			}
			set
			{
				m_WrapperName = value;
			}
		}
		/// <summary>
		/// Each raise helper invokes its delegate only when a handler is attached.
		/// </summary>
		private void RaiseCloseEvent()
		{
			if(OnMeClosed != null)
			{
				OnMeClosed();
			}
		}
		private void RaiseSaveEvent(DataRow dr)
		{
			if(OnMeSave != null)
			{
				OnMeSave(dr);
			}
		}
		/// <summary>
		/// Refreshes the media, percent and flow-direction fields and the heat load from the solver
		/// and m_Q, then returns the same shared instance; exchanger, layout and plate count in it
		/// come from the last row selection.
		/// </summary>
		internal SelectedHe GetSelectedHe()
		{
			m_SelectedHe.ShellHot = m_solver.ShellHotIndex;
			m_SelectedHe.ShellCold = m_solver.ShellColdIndex;
			m_SelectedHe.PercentHot = m_solver.ShellHotProc;
			m_SelectedHe.PercentCold = m_solver.ShellColdProc;
			m_SelectedHe.Q = m_Q;
			m_SelectedHe.ForwardFlow = m_solver.ForwardFlow ? 1 : 0;
			return m_SelectedHe;
		}
		/// <summary>
		/// Truncates Val to Sign decimal places, e.g. 3.14159 with Sign 2 gives 314 / 100 = 3.14.
		/// With Sign 0 it adds 0.5 only when the fractional part exceeds 0.5, so 2.7 gives 3 and
		/// 2.5 gives 2.
		/// </summary>
		internal static double GetDoubleDigital(double Val,int Sign)
		{
			long nDigit = 1;

			bool plus = true;
			if(Sign == 0)
			{
				plus = Val -(long)Val > 0.5;
				if(plus)
					Val+= 0.5;
			}

			// nDigit becomes 10 to the power Sign; a Sign of 0 or below leaves it at 1.
			for(int i = 0; i < Sign; i++)
				nDigit *=10;

			// The cast to long drops the remaining fraction toward zero.
			return (double)((long)(Val*nDigit))/ (double)(nDigit);	

		}
		/// <summary>
		/// Rounds half up for non-negative values: 2.5 gives 3 and 2.49 gives 2.
		/// </summary>
		internal static int RoundVal(double dVal)
		{
			return (dVal - (int)dVal) < 0.5 ? (int)dVal : (int)dVal+1;
		}
		/// <summary>
		/// Bubble sort over the first min(m_list, m_records) entries, swapping the exchanger and
		/// the record at the same positions so both lists stay paired. Each call flips m_bForward,
		/// so asking for the same key twice reverses the order. nParam 0 compares InternalIndex, 1
		/// compares Price and any other value compares Square.
		/// </summary>
		private void SortSolution(int nParam)
		{
			if((m_list == null) || (m_records == null))
				return;

			// Only the common prefix is sorted; any extra items in the longer list keep their
			// places.
			int lenM = System.Math.Min(m_list.Count, m_records.Count); 

			bool success = false;
			bool bFault = true;

			//reverse sort
			m_bForward = !m_bForward;

			// Passes repeat until one makes no swap; bFault starts each pass true and any swap
			// clears it.
			do
			{
				bFault = true;
				for(int i = 0; i < lenM-1; i++)
				{
					TalveNex.HotRecord v = (TalveNex.HotRecord )m_records[i];
					TalveNex.HotRecord vv = (TalveNex.HotRecord )m_records[i+1];

					TalveNex.HotExchanger he = (TalveNex.HotExchanger)m_list[i];
					TalveNex.HotExchanger hee = (TalveNex.HotExchanger)m_list[i+1];
					success = false;
					// by name
					if(m_bForward)
					{
						// Ascending order: swap when the left item is greater; the strict
						// comparison leaves equal items alone, so the passes end.
						if(nParam == 0)
						{
							if(he.InternalIndex > hee.InternalIndex)
							{
								success = true;
							}
						}
							// by price
						else if(nParam == 1)
						{
							if(v.Price > vv.Price)
							{
								success = true;
							}
						}
							// by square
						else if(v.Square > vv.Square)
						{
							success =true;						
						}
					}
					else
					{
						// Descending order: the same three keys with the comparisons reversed.
						if(nParam == 0)
						{
							if(he.InternalIndex < hee.InternalIndex)
							{
								success = true;
							}
						}
							// by price
						else if(nParam == 1)
						{
							if(v.Price < vv.Price)
							{
								success = true;
							}
						}
							// by square
						else if(v.Square < vv.Square)
						{
							success =true;						
						}
					}

					// The record and the exchanger are swapped together so that index i names one
					// candidate in both lists.
					if(success)
					{
						TalveNex.HotRecord buf = v;
						m_records[i] = vv;
						m_records[i+1] = buf;

						TalveNex.HotExchanger heee = he;			
						m_list[i] = hee;
						m_list[i+1] = heee;

						bFault = false;					
					}
				}
			}
			while(!bFault);
		}
		
		/// <summary>
		/// Returns the lowest price among the paired candidates, used as the 100% base of the price
		/// column. It returns 1 when either list is null, and -1 when the lists are empty, because
		/// min starts at -1 and only the first price replaces it.
		/// </summary>
		private float GetMinPrice()
		{
			if((m_list == null) || (m_records == null))
				return 1.0F;

			TalveNex.HotExchanger he = null;
			TalveNex.HotRecord re = null;

			IEnumerator enumerator1 = m_list.GetEnumerator();
			IEnumerator enumerator2 = m_records.GetEnumerator();
			float min = -1.0F;
			float temp = 0.0F;

			int nPlaneCount = 0;
			while((enumerator1.MoveNext() && enumerator2.MoveNext()))
			{
				he = (TalveNex.HotExchanger)enumerator1.Current;
				re = (TalveNex.HotRecord) enumerator2.Current;
				// Single layouts count ChannelsCount channels plus one plate; mixed ones add the
				// TM channels, e.g. 30 + 10 + 1 = 41 plates.
				if(!re.Mixed)
				{
					nPlaneCount = re.ChannelsCount + 1;
				}
				else
				{
					nPlaneCount = re.ChannelsCount + re.ChannelCount_TM + 1;
				}
				temp = ComputePrice(ref he, ref re,m_PlaneManager.GetName(m_LambdaIndex),nPlaneCount);
				if(min < 0.0F)
				{
					min = temp;
				}
				else
				{
					if(temp < min)
						min = temp;
				}
			}
			return min;
		}
		/// <summary>
		/// Prices every paired candidate, sorts by price and keeps only the first five pairs;
		/// because callers leave m_bForward false beforehand, the sort is ascending and the five
		/// cheapest remain.
		/// </summary>
		private void TrimSolution()
		{
			if((m_list == null) || (m_records== null))
				return;

			IEnumerator enumerator1 = m_list.GetEnumerator();
			IEnumerator enumerator2 = m_records.GetEnumerator();

			while((enumerator1.MoveNext() && enumerator2.MoveNext()))
			{
				TalveNex.HotExchanger he = (TalveNex.HotExchanger)enumerator1.Current;
				TalveNex.HotRecord re = (TalveNex.HotRecord) enumerator2.Current;
					
				// Here the plate count always includes ChannelCount_TM, whether the layout is
				// mixed or not.
				int nPlaneCount = re.ChannelsCount+re.ChannelCount_TM+1;
				re.Price = ComputePrice(ref he, ref re,m_PlaneManager.GetName(m_LambdaIndex),nPlaneCount);			
			}
			
			// Flips m_bForward: the field starts false on load, and UpdateSolution sets it false,
			// so this pass sorts ascending.
			SortSolution(1);

			int Len = m_list.Count;

			// Both lists lose the same tail, e.g. 8 candidates run RemoveRange(5, 3) on each and
			// leave 5.
			if(Len > 5) 
			{
				m_list.RemoveRange(5, (Len - 5));
				m_records.RemoveRange(5, (Len - 5));
			}
		}
		/// <summary>
		/// Rebuilds listView1 from the paired lists: it builds each row's designation, recomputes
		/// and stores Price, Configure, Proc and Volume on the record, and fills the price, square
		/// and volume columns. Records hold these values only after a fill. It ends by selecting
		/// row 0.
		/// </summary>
		private void FillListView()
		{  
			if((m_list == null) || (m_records == null))
				return;

			listView1.BeginUpdate();
			listView1.Items.Clear();
				
			// The minimum is taken first so that each row's price can be shown as a percentage of
			// it.
			float price_min = GetMinPrice();

			IEnumerator enumerator1 = m_list.GetEnumerator();
			IEnumerator enumerator2 = m_records.GetEnumerator();
		
			while((enumerator1.MoveNext() && enumerator2.MoveNext()))
			{
				string s1;
				int nPlaneIndices;
				TalveNex.HotExchanger he = (TalveNex.HotExchanger)enumerator1.Current;
				TalveNex.HotRecord re = (TalveNex.HotRecord) enumerator2.Current;

				// PTOType 0 designations are assembled here: name with '-' turned into '№',
				// speciality short name, pressure class 10 or 16, frame index, plate count and
				// layout, e.g. name "A-1", short name "X", frame 2 and 41 plates of TK give "
				// A№1-X-16/2-41-TK".
				if(he.PTOType == 0)
				{
					s1 = " ";
					s1 += he.Name.Replace('-','№');
					s1 += "-";
					s1 += this.m_PTOSpeciality.ShortName;
					s1 += "-";
					// Class 10 only for big-size exchangers whose GetL lookup returns 0 at the
					// current MaxPowerIndex; every other case gets 16.
					if(m_BigSize.IsBigSize(he.Name))
					{
						if(m_BigSize.GetL(he.Name,m_solver.MaxPowerIndex) == 0)
						{
							s1 += "10";
						}
						else
						{
							s1 += "16";
						}
					}
					else
					{
						s1 += "16";
					}
					s1 += "/";
					s1 += re.FrameIndex.ToString();
					s1 += "-";
					// Single layout: plates = channels + 1, and the channel type name is appended
					// and also stored as Configure.
					if(!re.Mixed)
					{
						nPlaneIndices = re.ChannelsCount + 1;
						s1 += nPlaneIndices.ToString() + "-" + re.ChannelType.ToString();
						re.Configure = re.ChannelType.ToString(); 
					}
					else
					{
						// Mixed layout: the plate count includes the TM channels, and the suffix
						// is the pair name followed by a percent share of the channels.
						nPlaneIndices = re.ChannelsCount + re.ChannelCount_TM + 1;
						s1 += nPlaneIndices.ToString();
						s1 += "-";
						double dProc = 0.0;
						if(re.ChannelType1 == TalveNex.Channel.TK)
						{
							s1 += "TKTM";
							// TKTM share is TM channels over all channels, e.g. 10 TM channels of
							// 40 (41 plates) give 25, so the suffix is TKTM25; TMTL uses
							// ChannelsCount instead.
							dProc = (((double)re.ChannelCount_TM)/((double)(nPlaneIndices-1)))*100.0;
							re.Configure = "TKTM"; 
							
						}
						else
						{
							s1 += "TMTL";
							dProc = (((double)re.ChannelsCount)/((double)(nPlaneIndices-1)))*100.0;
							re.Configure = "TMTL"; 

						}
						// Rounded and held within 1..99 so the suffix stays one or two digits;
						// stored on the record for the reports.
						int nProc = RoundVal(dProc);
						 if(nProc > 99) nProc = 99;
						 if(nProc < 1) nProc = 1;

						re.Proc = nProc; 
						s1 += nProc.ToString();

					}
				}
				else
				{
					// Other exchanger types take a plate count of 10 per SolutionIndex step (index
					// 0 gives 10, index 1 gives 20) and their designation text from
					// GetTinkeredSolution.
					nPlaneIndices = (he.TP.SolutionIndex+1)*10;
					re.Configure = re.ChannelType.ToString(); 
					s1 = he.GetTinkeredSolution(this.m_PTOSpeciality.ShortName);
				}

				ListViewItem lvi1 =listView1.Items.Add(s1);

				// --------------- Price
				re.Price = ComputePrice(ref he, ref re,m_PlaneManager.GetName(m_LambdaIndex),nPlaneIndices);
				// Outside CRM mode the price column is relative to the cheapest row, e.g. 1250
				// against a minimum of 1000 shows 125; CRM mode shows the absolute price under the
				// EUR header set in Form9_Load.
				if(!m_bCRM)
					s1 = GetDoubleFormat(re.Price/price_min*100,0);
				else
					s1 = GetDoubleFormat(re.Price,0);

				lvi1.SubItems.Add(s1);
				// ------------------Square
				string ss = GetDoubleFormat(re.Square,2);
				// Pads the square to two digits after the comma: "12" becomes "12,00" and "12,5"
				// becomes "12,50".
				int ii = ss.IndexOf(',');
				if(ii < 0) 
				{
					ss+=",00";
				}
				else if((ss.Length -ii) == 2)
				{
					ss+="0";
				}
				s1 = ss;

				lvi1.SubItems.Add(s1);
				// -------------------Volume
				double dVolume = he.ChannelVolume*(nPlaneIndices-1)*1000;
				// Volume is channel volume times the channel count (plates - 1) times 1000, shown
				// in the V column; it is stored on the record because btnCRM_Click exports it as
				// liquidVolume.
				re.Volume = dVolume;
				s1 = GetDoubleFormat(dVolume,3);
				lvi1.SubItems.Add(s1);
			}

			// Selects the first row and resets m_nCutIndex so that the arrow bookkeeping in
			// listView1_SelectedIndexChanged starts at row 0.
			if(listView1.Items.Count > 0)
			{
				System.Windows.Forms.ListView.SelectedIndexCollection selected = new ListView.SelectedIndexCollection(listView1);
				selected.Add(0);
				m_nCutIndex = 0;
			}
			listView1.EndUpdate();
		}
		/// <summary>
		/// Requires PTOSpeciality and the solver to be set before the form is shown, since both are
		/// read at once. Fills the fluid property fields, adapts the layout to air and CRM modes,
		/// trims and lists the solution, then fills the unit combos.
		/// </summary>
		private void Form9_Load(object sender, System.EventArgs e)
		{
			m_SelectedHe.Speciality = this.m_PTOSpeciality.Index;
			txtHotRo.Text = GetDoubleFormat(m_solver.RoHot,2);
			txtHotCp.Text = GetDoubleFormat(m_solver.CpHot,2);
			txtHotL.Text = GetDoubleFormat(m_solver.LambdaHot,2);
			// The last property row shows Vf times density, to seven decimals.
			txtHotVf.Text = GetDoubleFormat(m_solver.VfHot * m_solver.RoHot,7);
			txtColdRo.Text = GetDoubleFormat(m_solver.RoCold,2);
			txtColdCp.Text = GetDoubleFormat(m_solver.CpCold,2);
			txtColdL.Text = GetDoubleFormat(m_solver.LambdaCold,2);
			txtColdVf.Text = GetDoubleFormat(m_solver.VfCold * m_solver.RoCold,7);

			listView1.Columns[0].Width = 248;
			listView1.Columns[1].Width = 60;
			listView1.Columns[2].Width = 60;
			listView1.Columns[3].Width = 60;

			label1.Visible = false;
			// The Ts fields are visible only in air mode; outside it the temperature lines come
			// straight from the solver inputs, while in air mode they are written per row on
			// selection.
			textBox7.Visible = m_bAir;
			txtTs.Visible = m_bAir;
			if(!m_bAir)
			{
				txtTHot.Text = GetDoubleFormat(m_solver.T1,1) + " -> " + GetDoubleFormat(m_solver.T2,1);
				txtTCold.Text = GetDoubleFormat(m_solver.T4,1) + " <- " + GetDoubleFormat(m_solver.T3,1);
			}
			// Blocks the combo handlers while the list is trimmed and comboK gets its first index.
			m_bBlockEvent = true;

			// CRM mode swaps the save button for the export button in the same spot and switches
			// the price column to absolute EUR values.
			btnCRM.Visible = m_bCRM;
			button4.Visible = !m_bCRM;
			if(m_bCRM)
			{
				listView1.Columns[1].Text = "Цена (EUR)";
				btnCRM.Location = button4.Location;

				this.Text = this.Text + " v. "  + VersionControl.HeatExchangerVersion.Version;
			}


			// Trimming before FillListView means only the five cheapest candidates ever reach the
			// list.
			TrimSolution();

			comboK.Items.Add("Вт / (м2 К)");
			comboK.Items.Add("ккал / (м2 ч С)");
			comboK.SelectedIndex = 1;

			m_bBlockEvent = false;
			
			FillListView();

	
			comboG.Items.Add("кг / с");
			comboG.Items.Add("т / ч");
			// comboG's handler has no m_bBlockEvent check, so setting its index here fills the
			// mass-flow boxes.
			comboG.SelectedIndex = m_Units.Gindex;

			txtShellHot.Text = m_solver.ShellHotName;
			txtShellCold.Text = m_solver.ShellColdName;

			combodPColdTotal.Items.Add("кПа");
			combodPColdTotal.Items.Add("м. вод. ст.");
			combodPColdTotal.Items.Add("бар");
			combodPColdTotal.SelectedIndex = m_Units.Pindex;

			comboBox1.Items.Add("кВт");
			comboBox1.Items.Add("МВт");
			comboBox1.Items.Add("ккал / ч");
			comboBox1.Items.Add("Гкал / ч");
			comboBox1.SelectedIndex = m_Units.Qindex;

			// Final visibility: the save button shows only when saving is allowed and CRM mode is
			// off.
			button4.Visible = m_SaveVisible && !m_bCRM;

		}
		/// <summary>
		/// Re-sorts by m_SortType and refills the list with handlers blocked; the argument is not
		/// read. Each call flips the direction, so repeated requests toggle between ascending and
		/// descending.
		/// </summary>
		private void Sort(int CurIndex)
		{
			m_bBlockEvent = true;
			SortSolution(m_SortType);
			FillListView();
			m_bBlockEvent = false;
		}
		/// <summary>
		/// These handlers fix the sort key (0 number, 1 price, 2 square) before sorting.
		/// </summary>
		private void button6_Click(object sender, System.EventArgs e)
		{
			m_SortType = 0;
			Sort(0);
		}

		private void button7_Click(object sender, System.EventArgs e)
		{
			m_SortType = 1;
			Sort(0);
		}

		private void button8_Click(object sender, System.EventArgs e)
		{
			m_SortType = 2;
			Sort(0);
		}

		/// <summary>
		/// Converts m_Q into the unit at the selected index, in the order the items are added in
		/// Form9_Load: e.g. 250000 shows as 250, 0.25, 215000 or 0.215.
		/// </summary>
		private void comboBox1_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			//block event!!!
			if(m_bBlockEvent) return;
			if(comboBox1.SelectedIndex == 0)
			{
				txtQ.Text = GetDoubleFormat(m_Q / 1000,0);
			}
			else if(comboBox1.SelectedIndex == 1)
			{
				txtQ.Text = GetDoubleFormat(m_Q / 1000000,4);
			}
			else if(comboBox1.SelectedIndex == 2)
			{
				txtQ.Text = GetDoubleFormat(m_Q * 0.86,0);
			}
			else
			{
				txtQ.Text = GetDoubleFormat(m_Q * 860*Math.Pow(10,-9),4);
			}
		}

		/// <summary>
		/// Shows Ki / Kc of the selected record; index 1 scales both by 860/1000, e.g. 3000 becomes
		/// 2580.
		/// </summary>
		private void comboK_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			//block event!!!
			if(m_bBlockEvent) return;
			if(m_re == null) return;		
			if(comboK.SelectedIndex == 0)
			{
				txtK.Text = GetDoubleFormat(m_re.Ki,0) + " / " + GetDoubleFormat(m_re.Kc,0);
			}
			else
			{
				txtK.Text = GetDoubleFormat(m_re.Ki*860/1000,0) + " / " + GetDoubleFormat(m_re.Kc*860/1000,0);
			}
			
		}

		/// <summary>
		/// Not gated by m_bBlockEvent, so it also runs when code sets the index.
		/// </summary>
		private void comboG_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if(comboG.SelectedIndex == 0)
			{
				txtG11.Text = GetDoubleFormat(m_solver.G1,2);
				txtG22.Text = GetDoubleFormat(m_solver.G2,2);
			}
			else
			{
				txtG11.Text = GetDoubleFormat(m_solver.G1*3.6,2);
				txtG22.Text = GetDoubleFormat(m_solver.G2*3.6,2);
			}
		}

		/// <summary>
		/// Shows total pressure loss (port plus channel parts) and the port part alone for each
		/// side. Index 0 divides by 1000, index 1 multiplies by 10 and divides by 98067, and index
		/// 2 divides by 98067, e.g. a total of 50000 shows as 50.000, about 5.099 or about 0.5099.
		/// </summary>
		private void combodPColdTotal_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			//block event!!!
			if(m_bBlockEvent) return;
			if(m_re == null) return;		

			if(combodPColdTotal.SelectedIndex == 0)
			{
				txtdPHot.Text = GetDoubleFormat((m_re.dPpHot+m_re.dPcHot)/1000,3) + " / " +GetDoubleFormat(m_re.dPpHot/1000,3);
				txtdPCold.Text = GetDoubleFormat((m_re.dPpCold+m_re.dPcCold)/1000,3) + " / " +GetDoubleFormat(m_re.dPpCold/1000,3);
			}
			else if(combodPColdTotal.SelectedIndex == 1)
			{
				txtdPHot.Text = GetDoubleFormat(((m_re.dPpHot+m_re.dPcHot)*10)/98067.0,3)+ " / " +GetDoubleFormat((m_re.dPpHot*10)/98067.0,3);
				txtdPCold.Text = GetDoubleFormat(((m_re.dPpCold+m_re.dPcCold)*10)/98067.0,3)+ " / " +GetDoubleFormat((m_re.dPpCold*10)/98067.0,3);
			}
			else
			{
				txtdPHot.Text = GetDoubleFormat((m_re.dPpHot+m_re.dPcHot)/98067.0,4)+ " / " +GetDoubleFormat(m_re.dPpHot/98067.0,4);
				txtdPCold.Text = GetDoubleFormat((m_re.dPpCold+m_re.dPcCold)/98067.0,4)+ " / " +GetDoubleFormat(m_re.dPpCold/98067.0,4);
			}
		}

		/// <summary>
		/// Returns the text before the first '|', trimmed, e.g. "A | B" gives "A"; text without '|'
		/// comes back unchanged and untrimmed.
		/// </summary>
		private string ExtractSolution(string Text)
		{
			string s1 = Text;
			int ii = s1.IndexOf('|');
			if(ii >= 0)
			{
				s1 = s1.Substring(0,ii);
				s1 = s1.Trim();
			}
			return s1;
		}

		/// <summary>
		/// Builds the report stored on save from the selected row and m_re, which must describe the
		/// same row. Besides the results, it records the input indices, search settings and media
		/// choices passed into the form.
		/// </summary>
		private ConstractReport GetSaveReport()
		{
			ConstractReport re = new ConstractReport();
			TalveNex.HotExchanger he = (TalveNex.HotExchanger)m_list[this.GetCurSel()];
			// Air mode gives the report type 6 and the condensation title; otherwise the type is
			// 0.
			if(!m_bAir)
			{
				re.Name ="Конструкторский расчет" ;
				re.ReportType = 0;
			}
			else
			{
				re.Name ="Конструкторский расчет (конденсация)" ;
				re.ReportType = 6;
			}
			re.Solution = listView1.Items[this.GetCurSel()].Text ;
			re.Version = "версия " + VersionControl.HeatExchangerVersion.Version;
			re.FrameType = m_re.FrameType ; 
			re.FrameNumber = m_re.FrameIndex ;
			re.PlaneCount =	m_re.ChannelsCount+m_re.ChannelCount_TM+1 ;
			re.ForwardFlow = m_solver.ForwardFlow ? 1:0 ;
			// The pressure pair is 10/15 only for big-size exchangers at MaxPowerIndex 0; other
			// PTOType 0 units get 16/23 and all other types 25/36.
			if(he.PTOType == 0)
			{
				if(m_BigSize.IsBigSize(he.Name) && (m_solver.MaxPowerIndex == 0))
				{
					re.MaxPower ="10/15" ;
				}
				else
				{
					re.MaxPower = "16/23" ;
				}
			} 
			else
			{
				re.MaxPower = "25/36" ;
			}
			re.Q = m_Q ;
			re.T1 = m_solver.T1 ;
			re.T2 = m_solver.T2 ;
			re.T3 = m_solver.T3 ;
			re.T4 = m_solver.T4 ;
			re.Ts = m_solver.Ts ;
			re.DoubleTag = m_solver.DeltaAirP ;
			re.G1 = m_solver.G1 ;
			re.G2 = m_solver.G2 ;
			re.MediemHotName = m_solver.ShellHotName ;
			re.MediemColdName = m_solver.ShellColdName ;
			re.MaxPowerIndex = m_solver.MaxPowerIndex ;
			re.LambdaIndex = m_LambdaIndex ;
			re.CommonInfo = txtCommon.Text ;
			re.PlaneMaterial = m_PlaneManager.GetName(m_LambdaIndex);
			re.WrapperMaterial = m_WrapperName ;
			re.HeName = he.Name ;
			re.Weight = m_re.Weight ;
			re.Price = m_re.Price ;
			re.Proc = m_re.Proc ;
			re.Configure = m_re.Configure ;
			re.MaxT = m_MaxT ;
			// The int casts truncate dQ toward zero.
			re.SourceDQ = (int)m_solver.dQ ;
			re.SourceDPHot = m_solver.DeltaPHot;
			re.SourceDPCold = m_solver.DeltaPCold;
			re.SearchString = m_SearchString ;
			re.SearchStringIndex = m_solver.SearchProperty ;
			re.ZFactor = m_solver.ZFactor ;
			re.R = m_solver.Rolt ;
			re.Xin = m_solver.Xin ;
			re.Xout = m_solver.Xout ;
			re.Speciality = m_PTOSpeciality.Index;
			re.DQ = (int)m_dQ;
			re.MediemHotIndex = m_ShellHotIndex; 
			re.MediemColdIndex = m_ShellColdIndex; 
			re.MediemHotProc = m_ShellHotProc;
			re.MediemColdProc = m_ShellColdProc; 
			re.WrapperIndex = m_WrapperIndex;
			re.MaxTIndex = m_TmaxIndex;
			re.Record = m_re;
			return re;
		}
		/// <summary>
		/// Builds the printable report: converts heat load, mass flows and pressure drops to report
		/// units, splits the channels between the sides, and recomputes weight, frame length, max
		/// plates and connection text for the selected exchanger.
		/// </summary>
		private ConstractReport GetPrintReport()
		{
			ConstractReport re = new ConstractReport();
			TalveNex.HotExchanger he = (TalveNex.HotExchanger)m_list[this.GetCurSel()];
			re.Name ="Конструкторский расчет" ;
			// Unlike the list designation, the class suffix here depends only on MaxPowerIndex for
			// PTOType 0, not on big-size status.
			string ss = he.Name.Replace("-","№") +" "+ this.m_PTOSpeciality.ShortName + "-";
			if(he.PTOType == 0)
			{
				if(m_solver.MaxPowerIndex == 0)
				{
					ss += "10";
				}
				else
				{
					ss+= "16";
				}
			}
			else
			{
				ss+= "25";
			
			}

			re.Solution =  ss;
			re.Version = "версия " + VersionControl.HeatExchangerVersion.Version;
			re.FrameType = m_re.FrameType ; 
			re.FrameNumber = m_re.FrameIndex ;
			re.PlaneCount =	m_re.ChannelsCount+m_re.ChannelCount_TM+1 ;
			
			re.FullSpeciality = this.m_PTOSpeciality.FullName ;
			if(he.PTOType == 0)
			{
				if(m_BigSize.IsBigSize(he.Name) && (m_solver.MaxPowerIndex == 0))
				{
					re.MaxPower ="10/15" ;
				}
				else
				{
					re.MaxPower = "16/23" ;
				}
			} 
			else
			{
				re.MaxPower = "25/36" ;
			}

			// Same plate count rule as FillListView: mixed layouts add TM channels, and other
			// types use 10 per SolutionIndex step.
			int nChannels = 0;
			if(he.PTOType == 0)
			{
				nChannels = !m_re.Mixed ? m_re.ChannelsCount+1 : (m_re.ChannelsCount+m_re.ChannelCount_TM+1);
			}
			else
			{
				nChannels = (he.TP.SolutionIndex+1)*10;
			}
			ss = nChannels.ToString();
			ss+="-";
			ss+= m_re.Configure ;
			if(m_re.Mixed)
			{
				ss += m_re.Proc ;
			}
			re.PlateComponent = ss;

			// Channels are plates minus one, and an odd count gives the extra channel to the cold
			// side, e.g. 42 plates make 41 channels, 21 cold and 20 hot, while 41 plates give 20
			// each. The plate count is restored afterwards for the weight and max-plates calls.
			nChannels-=1;
			int cold=0,hot=0;
			if(nChannels%2 == 0)
			{
				hot=cold = nChannels/2;
			}
			else
			{
				cold = (nChannels+1)/2;
				hot = (nChannels-1)/2;
			}
			nChannels+=1;
			re.ChannelColdComponent = "1 x " + cold.ToString() + " + 0 x 0";
			re.ChannelHotComponent = "1 x " + hot.ToString() + " + 0 x 0";
			// Heat load is multiplied by 0.86 and flows by 3.6, the same factors the Q combo's
			// third choice and the flow combo's second choice use.
			re.Q = m_Q * 0.86;
			re.T1 = m_solver.T1 ;
			re.T2 = m_solver.T2 ;
			re.T3 = m_solver.T3 ;
			re.T4 = m_solver.T4 ;
			re.G1 = m_solver.G1 * 3.6;
			re.G2 = m_solver.G2 * 3.6;
			re.MediemHotName = txtShellHot.Text ;
			re.MediemColdName = txtShellCold.Text ;
			re.MaxPowerIndex = m_solver.MaxPowerIndex ;
			re.LambdaIndex = m_LambdaIndex ;
			re.CommonInfo = txtCommon.Text ;
			re.HeName = he.Name ;
			re.Weight = m_re.Weight ;
			re.Price = m_re.Price ;
			re.Proc = m_re.Proc ;
			re.Configure = m_re.Configure ;

			// Speeds are given as port / channel, using the larger of the two channel kinds, with
			// '.' forced as the decimal separator.
			double fs1 = Math.Max(m_re.WCHot,m_re.WCHot_TM);
			double fs2 = m_re.WPHot;
			double fs3 = Math.Max(m_re.WCCold,m_re.WCCold_TM);
			double fs4 = m_re.WPCold;

			re.SpeedHotString = (GetDoubleFormat(fs2,2) + "/" + GetDoubleFormat(fs1,2)).Replace(',','.');
			re.SpeedColdString =(GetDoubleFormat(fs4,2) + "/" + GetDoubleFormat(fs3,2)).Replace(',','.');

			// Types other than PTOType 0 always report 200 as the max temperature.
			re.MaxT = he.PTOType == 0 ? m_MaxT : 200; 
			re.SourceDQ = (int)m_solver.dQ ;
			re.SourceDPHot = m_re.dPHot*10/98067.0;
			re.SourceDPCold = m_re.dPCold*10/98067.0;
			re.SearchString = m_SearchString ;
			re.SearchStringIndex = m_SearchStringIndex ;
			re.DQ = (int)m_re.OutDQ ;
			// Reserve and R times 1e6, one decimal each, joined with " / " and using '.' as the
			// separator.
			re.SDQ = GetDoubleFormat(m_re.OutDQ,1).Replace(',','.') + " / " + GetDoubleFormat(m_re.R*1000*1000,1).Replace(',','.');
			re.MediemHotIndex = m_ShellHotIndex; 
			re.MediemColdIndex = m_ShellColdIndex; 
			re.MediemHotProc = m_ShellHotProc;
			re.MediemColdProc = m_ShellColdProc; 
			re.WrapperIndex = m_WrapperIndex;
			re.MaxTIndex = m_TmaxIndex;
			re.StringTag = GetDoubleFormat(m_re.Ki*860/1000,0);
			re.Square = m_re.Square ;
			// Plate thickness text: big-size exchangers look it up by MaxPowerIndex, other PTOType
			// 0 units use 0.5 mm and other types 0.4 mm; the plate material name is appended.
			if(he.PTOType == 0)
			{
				if(m_BigSize.IsBigSize(he.Name))
				{
					ss = m_BigSize.GetDeltaPS(he.Name,m_solver.MaxPowerIndex) + " мм";
				}
				else
				{
					ss = "0.5 мм";
				}
			}
			else
			{
				ss = "0.4 мм";
			}
			string sss = ss + "  " + m_PlaneManager.GetName(m_LambdaIndex);
			re.PlaneMaterial = sss;
			re.WrapperMaterial = he.PTOType == 0 ? m_WrapperName : "---" ;

			// Connection text: for PTOType 0, a dy under 0.05 gives a 1.25'' thread, otherwise
			// flanges sized dy*1000 truncated (dy 0.065 gives 65); other types are chosen by exact
			// name.
			double dy = m_solver.GetDy(he.Name);
			sss = "";
			if(he.PTOType == 0)
			{
				if(dy < (50.0/1000.0))
				{
					sss += "Наружная резьба 1.25''";
				}
				else
				{
					sss += "Фланцы Ду " + ((int)(dy*1000)).ToString();
				}
			}
			else
			{
				if(he.Name == "SL333")
				{
					sss += "Фланцы Ду " + ((int)(dy*1000)).ToString();
				}
				else if(he.Name == "SL23")
				{
					sss += "Наружная резьба 0.75''";
				}
				else if((he.Name == "SL32") || (he.Name == "SL34"))
				{
					sss += "Наружная резьба 1''";
				}
				else if(he.Name == "SL70")
				{
					sss += "Наружная резьба 1.5''";
				}
				else
				{
					sss += "Наружная резьба 2.5'";
				}
			}
			re.ConnectionHot = sss;

			// PTOType 0 weight comes from GetWeight with the plate count; other types read the
			// Weight16 table by speciality and SolutionIndex.
			double dWeight;
			if(he.PTOType == 0)
			{
				dWeight = he.GetWeight(nChannels,m_PlaneManager.GetName(m_LambdaIndex),m_WrapperName,m_solver.MaxPowerIndex,m_PTOSpeciality.Index);
			}
			else 
			{
				dWeight = he.Weight16[m_PTOSpeciality.Index,he.TP.SolutionIndex];
		
			}
			re.Weight = dWeight;

			// GetL reads m_re.FrameIndex, so the selected record must be current.
			int frameLength = GetL(ref he);
			re.FrameLength = frameLength;
			re.MaxPlanes = m_solver.GetMaxPlanes(he.Name,nChannels,m_solver.MaxPowerIndex);
			// Air mode adds Ts, Xin, Xout and Ps, where Ps is DeltaAirP divided by 98067.
			if(m_bAir)
			{
				re.Ts = m_solver.Ts;
				re.Ps = m_solver.DeltaAirP / 98067.0;
				re.Xin = m_solver.Xin;
				re.Xout = m_solver.Xout;
			}

			re.Record = m_re ;

			// Each side's volume is channel volume times that side's channel count times 1000, to
			// three decimals.
			re.HotVolume = GetDoubleFormat(he.ChannelVolume*hot*1000,3);
			re.ColdVolume = GetDoubleFormat(he.ChannelVolume*cold*1000,3);

			return re;
		}

		/// <summary>
		/// English counterpart of GetPrintReport with the same values; captions, media names and
		/// connection texts differ. Media names come from m_manager, so SetManager must have been
		/// called first.
		/// </summary>
		private ConstractReport GetPrintReport_en()
		{
			ConstractReport re = new ConstractReport();
			TalveNex.HotExchanger he = (TalveNex.HotExchanger)m_list[this.GetCurSel()];
			re.Name ="Constract report" ;
			string ss = he.Name.Replace("-","№") +" "+ this.m_PTOSpeciality.ShortName + "-";
			if(he.PTOType == 0)
			{
				if(m_solver.MaxPowerIndex == 0)
				{
					ss += "10";
				}
				else
				{
					ss+= "16";
				}
			}
			else
			{
				ss+= "25";
			
			}


			// Language is switched to 1 while FullName is read, and set back to 0 just before
			// returning.
			m_PTOSpeciality.Language = 1;
			re.Solution =  ss;
			re.Version = "version " + VersionControl.HeatExchangerVersion.Version;
			re.FrameType = m_re.FrameType ; 
			re.FrameNumber = m_re.FrameIndex ;
			re.PlaneCount =	m_re.ChannelsCount+m_re.ChannelCount_TM+1 ;
			
			re.FullSpeciality = this.m_PTOSpeciality.FullName ;
			if(he.PTOType == 0)
			{
				if(m_BigSize.IsBigSize(he.Name) && (m_solver.MaxPowerIndex == 0))
				{
					re.MaxPower ="10/15" ;
				}
				else
				{
					re.MaxPower = "16/23" ;
				}
			} 
			else
			{
				re.MaxPower = "25/36" ;
			}

			int nChannels = 0;
			if(he.PTOType == 0)
			{
				nChannels = !m_re.Mixed ? m_re.ChannelsCount+1 : (m_re.ChannelsCount+m_re.ChannelCount_TM+1);
			}
			else
			{
				nChannels = (he.TP.SolutionIndex+1)*10;
			}
			ss = nChannels.ToString();
			ss+="-";
			ss+= m_re.Configure ;
			if(m_re.Mixed)
			{
				ss += m_re.Proc ;
			}
			re.PlateComponent = ss;

			nChannels-=1;
			int cold=0,hot=0;
			if(nChannels%2 == 0)
			{
				hot=cold = nChannels/2;
			}
			else
			{
				cold = (nChannels+1)/2;
				hot = (nChannels-1)/2;
			}
			nChannels+=1;
			re.ChannelColdComponent = "1 x " + cold.ToString() + " + 0 x 0";
			re.ChannelHotComponent = "1 x " + hot.ToString() + " + 0 x 0";
			re.Q = m_Q * 0.86;
			re.T1 = m_solver.T1 ;
			re.T2 = m_solver.T2 ;
			re.T3 = m_solver.T3 ;
			re.T4 = m_solver.T4 ;
			re.G1 = m_solver.G1 * 3.6;
			re.G2 = m_solver.G2 * 3.6;

			// In air mode the hot medium's name comes from the Air part of the combined feature at
			// m_ShellHotIndex.
			PhisicFeatures fs1 = m_bAir ? m_manager.GetCombineFeature(m_ShellHotIndex).Air : m_manager.GetPhisicFeatures(m_ShellHotIndex);
			PhisicFeatures fs2 = m_manager.GetPhisicFeatures(m_ShellColdIndex);
			re.MediemHotName = fs1.EnglishName;
			re.MediemColdName = fs2.EnglishName;
			re.MaxPowerIndex = m_solver.MaxPowerIndex ;
			re.LambdaIndex = m_LambdaIndex ;
			re.CommonInfo = txtCommon.Text ;
			re.HeName = he.Name ;
			re.Weight = m_re.Weight ;
			re.Price = m_re.Price ;
			re.Proc = m_re.Proc ;
			re.Configure = m_re.Configure ;
			double ff1 = Math.Max(m_re.WCHot,m_re.WCHot_TM);
			double ff2 = m_re.WPHot;
			double ff3 = Math.Max(m_re.WCCold,m_re.WCCold_TM);
			double ff4 = m_re.WPCold;

			re.SpeedHotString = (GetDoubleFormat(ff2,2) + "/" + GetDoubleFormat(ff1,2)).Replace(',','.');
			re.SpeedColdString = (GetDoubleFormat(ff4,2) + "/" + GetDoubleFormat(ff3,2)).Replace(',','.');
			re.MaxT =he.PTOType == 0 ?  m_MaxT : 200; 
			re.SourceDQ = (int)m_solver.dQ ;
			re.SourceDPHot = m_re.dPHot*10/98067.0;
			re.SourceDPCold = m_re.dPCold*10/98067.0;
			re.SearchString = m_SearchString ;
			re.SearchStringIndex = m_SearchStringIndex ;
			re.DQ = (int)m_re.OutDQ ;
			re.SDQ = GetDoubleFormat(m_re.OutDQ,1).Replace(',','.') + " / " + GetDoubleFormat(m_re.R*1000*1000,1).Replace(',','.');
			re.MediemHotIndex = m_ShellHotIndex; 
			re.MediemColdIndex = m_ShellColdIndex; 
			re.MediemHotProc = m_ShellHotProc;
			re.MediemColdProc = m_ShellColdProc; 
			re.WrapperIndex = m_WrapperIndex;
			re.MaxTIndex = m_TmaxIndex;
			re.StringTag = GetDoubleFormat(m_re.Ki*860/1000,0);
			re.Square = m_re.Square ;
			if(he.PTOType == 0)
			{
				if(m_BigSize.IsBigSize(he.Name))
				{
					ss = m_BigSize.GetDeltaPS(he.Name,m_solver.MaxPowerIndex) + " мм";
				}
				else
				{
					ss = "0.5 mm";
				}
			}
			else
			{
				ss = "0.4 mm";
			}
			string sss = ss + "  " + m_PlaneManager.GetName(m_LambdaIndex);
			re.PlaneMaterial = sss;
			re.WrapperMaterial = he.PTOType == 0 ? m_WrapperName : "---" ;

			double dy = m_solver.GetDy(he.Name);
			sss = "";
			if(he.PTOType == 0)
			{
				if(dy < (50.0/1000.0))
				{
					sss += "Outside carving 1.25''";
				}
				else
				{
					sss += "Flange " + ((int)(dy*1000)).ToString();
				}
			}
			else
			{
				if(he.Name == "SL333")
				{
					sss += "Flange " + ((int)(dy*1000)).ToString();
				}
				else if(he.Name == "SL23")
				{
					sss += "Outside carving 0.75''";
				}
				else if((he.Name == "SL32") || (he.Name == "SL34"))
				{
					sss += "Outside carving 1''";
				}
				else if(he.Name == "SL70")
				{
					sss += "Outside carving 1.5''";
				}
				else
				{
					sss += "Outside carving 2.5'";
				}
			}
			re.ConnectionHot = sss;
			double dWeight;
			if(he.PTOType == 0)
			{
				dWeight = he.GetWeight(nChannels,m_PlaneManager.GetName(m_LambdaIndex),m_WrapperName,m_solver.MaxPowerIndex,m_PTOSpeciality.Index);
			}
			else 
			{
				dWeight = he.Weight16[m_PTOSpeciality.Index,he.TP.SolutionIndex];
		
			}
			re.Weight = dWeight;

			int frameLength = GetL(ref he);
			re.FrameLength = frameLength;
			re.MaxPlanes = m_solver.GetMaxPlanes(he.Name,nChannels,m_solver.MaxPowerIndex);
			if(m_bAir)
			{
				re.Ts = m_solver.Ts;
				re.Ps = m_solver.DeltaAirP /98067.0;
				re.Xin = m_solver.Xin;
				re.Xout = m_solver.Xout;
			}

			re.Record = m_re ;
			re.HotVolume = GetDoubleFormat(he.ChannelVolume*hot*1000,3);
			re.ColdVolume = GetDoubleFormat(he.ChannelVolume*cold*1000,3);
			m_PTOSpeciality.Language = 0;
			return re;
		}
		

		/// <summary>
		/// Needs a selected row and m_re; builds the save report and both print reports up front,
		/// then passes them to Form13, shown modally.
		/// </summary>
		private void button4_Click(object sender, System.EventArgs e)
		{
			if(m_re == null || this.GetCurSel() < 0) 
				return;
			Form13 frm = new Form13 ();
			frm.Air = m_bAir;
			frm.SaveReport = GetSaveReport();
			frm.PrintReport = GetPrintReport();
			frm.PrintReport_en = GetPrintReport_en();
			frm.ShowDialog();

		}
		/// <summary>
		/// PTOType 0 prices come from the exchanger's price table by plate count, material, gasket
		/// and MaxPowerIndex; other types price by channel type alone and ignore nPlaneCount. The
		/// ref parameters are not reassigned.
		/// </summary>
		private float ComputePrice(ref TalveNex.HotExchanger he, ref TalveNex.HotRecord re,string Plane,int nPlaneCount)
		{
			float fRet;
			// Big-size units whose GetL is 0 look up the material name with "-10" appended, e.g.
			// "M" becomes "M-10".
			if(m_BigSize.IsBigSize(he.Name) && (m_BigSize.GetL(he.Name,m_solver.MaxPowerIndex) == 0))
			{
				Plane += "-10";
			}
			if(he.PTOType == 0)
			{
				fRet = he.GetPrice(nPlaneCount,Plane,m_WrapperName,m_solver.MaxPowerIndex);
			}
			else
			{
				fRet = he.TP.GetPrice(re.ChannelType);		
			}
			return fRet;	
		}
		/// <summary>
		/// Fills m_SelectedHe for the selected row: the exchanger's position by name in the
		/// solver's full HotExchangerList, the layout code, the plate count and the mixed-layout
		/// percent.
		/// </summary>
		private void SetupSelectedHe(ref TalveNex.HotRecord re)
		{
			int nIndex = GetCurSel();
			if(nIndex < 0)
				return;

			ArrayList list = m_solver.HotExchangerList;
			TalveNex.HotExchanger he = (TalveNex.HotExchanger)m_list[nIndex];
			string name =  he.Name ;
			int ii = 0;
			int index = 0;
			// Linear search by name; when nothing matches, index stays 0 and he is left at the
			// last list entry.
			for(ii=0;ii<list.Count;ii++)
			{
				he = (TalveNex.HotExchanger)list[ii];
				if(he.Name == name)
				{
					index = ii;
					break;
				}
			}
			
			m_SelectedHe.SelHe = index;
			// An exchanger with a single record always gets layout 0; otherwise the Configure text
			// maps TK to 0, TM to 1, TL to 2, TKTM to 3 and anything else to 4.
			if(he.Count == 1)
			{
				m_SelectedHe.Configure = 0;
			}
			else
			{
				if(re.Configure == "TK")
					m_SelectedHe.Configure = 0;
				else if(re.Configure == "TM")
					m_SelectedHe.Configure = 1;
				else if(re.Configure == "TL")
					m_SelectedHe.Configure = 2;
				else if(re.Configure == "TKTM")
					m_SelectedHe.Configure = 3;
				else
					m_SelectedHe.Configure = 4;

			}
			// The plate count here always includes TM channels.
			int nPlaneCount = re.ChannelsCount+re.ChannelCount_TM+1;
			m_SelectedHe.PlaneCount = nPlaneCount;

			double dRet = 0.0;
			int nProc = 0;
			// Percent applies only to mixed layouts: layout 3 uses the TM share and layout 4 the
			// ChannelsCount share, e.g. 10 of 40 channels gives 25; other layouts get 0.
			if(m_SelectedHe.Configure == 3)
			{
				dRet = ((double)re.ChannelCount_TM/(double)(nPlaneCount-1)*100.0);

			}
			else if(m_SelectedHe.Configure == 4)
			{
				dRet = ((double)re.ChannelsCount/(double)(nPlaneCount-1)*100.0);
			}
			nProc = RoundVal(dRet);
			m_SelectedHe.Percent = nProc;
		}
		/// <summary>
		/// Closing raises FormClosed, which fires OnMeClosed.
		/// </summary>
		private void button1_Click(object sender, System.EventArgs e)
		{
			this.Close();
		}

		private void Form9_FormClosed(object sender, System.Windows.Forms.FormClosedEventArgs e)
		{
			RaiseCloseEvent();
		}

		/// <summary>
		/// Dry weight of the selected exchanger without fluid, or 0 with no selection; the plate
		/// count is read from m_re, so m_re must be the selected row's record.
		/// </summary>
		private double GetNetWeight()
		{
			int index = GetCurSel();
	
			if(index < 0)return 0.0;
			TalveNex.HotRecord re = (TalveNex.HotRecord)m_records[index];
			TalveNex.HotExchanger he = (TalveNex.HotExchanger)m_list[index];

			double d1 = 0.0;

			if(he.PTOType == 0)
			{
				int nPlaneCount = !m_re.Mixed ? m_re.ChannelsCount+1 : (m_re.ChannelsCount+m_re.ChannelCount_TM+1);
				d1=he.GetWeight(nPlaneCount,m_PlaneManager.GetName(m_LambdaIndex),m_WrapperName,m_solver.MaxPowerIndex,m_PTOSpeciality.Index);
			}
			else
			{
				d1 = he.Weight16[m_PTOSpeciality.Index,he.TP.SolutionIndex];
		 	}

			return d1;

		}
		/// <summary>
		/// Shows dry / filled weight for the selected row and stores the filled weight on its
		/// record. The filled weight adds each side's channels times density times channel volume,
		/// e.g. 20 hot and 21 cold channels add (20*RoHot + 21*RoCold) times the volume.
		/// </summary>
		private void ComputeWeight()
		{
			int index = GetCurSel();
	
			if(index < 0)
				return;
			TalveNex.HotRecord re = (TalveNex.HotRecord)m_records[index];
			TalveNex.HotExchanger he = (TalveNex.HotExchanger)m_list[index];

			int nPlaneCount;
			double d1 = 0.0;

			if(he.PTOType == 0)
			{
				nPlaneCount = !m_re.Mixed ? m_re.ChannelsCount+1 : (m_re.ChannelsCount+m_re.ChannelCount_TM+1);
				d1=he.GetWeight(nPlaneCount,m_PlaneManager.GetName(m_LambdaIndex),m_WrapperName,m_solver.MaxPowerIndex,m_PTOSpeciality.Index);
			}
			else
			{
				nPlaneCount = (he.TP.SolutionIndex+1)*10;
				d1 = he.Weight16[m_PTOSpeciality.Index,he.TP.SolutionIndex];
		 	}
			
			// Same channel split as the reports: the odd extra channel goes to the cold side.
			nPlaneCount -=1;
			int cold=0,hot=0;
			if(nPlaneCount%2 == 0)
			{
				cold = hot = nPlaneCount/2;
			}
			else
			{
				hot = (nPlaneCount-1)/2;
				cold = (nPlaneCount+1)/2; 
			}

			// The dry weight is formatted before the fluid mass is added.
			string sss= Utility.DigitalProcess.GetDoubleFormat(d1,0) + " / ";
			if(!m_bAir)
			{
				d1 += (hot*m_solver.RoHot+cold*m_solver.RoCold)*m_solver.GetChannelVolume(he.Name);
			}
			else
			{
				// Air mode fills the hot channels at the liquid-phase density Ro(20,0) of the
				// combined feature, and uses he.ChannelVolume instead of the solver's
				// GetChannelVolume.
				PhisicFeatureManager manager = m_manager;
				CombineFeature fs = manager.GetCombineFeature(m_ShellHotIndex);
				PhisicFeatures fs1 = fs.Liquid;
				d1 +=(hot*fs1.Ro(20,0)+cold*m_solver.RoCold)*he.ChannelVolume;
			}
			sss+= Utility.DigitalProcess.GetDoubleFormat(d1,0);
			sss+= " кг";

			// re is m_records[index]; GetSaveReport later reads this value through m_re.Weight
			// when both refer to the same record.
			re.Weight = d1;
			txtWeight.Text = sss;

		}
		/// <summary>
		/// After a Yes answer, packs the selected solution into a one-row DataTable with a fixed
		/// column set, raises OnMeSave with that row and closes the form. It reads m_re, m_manager
		/// in air mode, and the Volume stored by FillListView.
		/// </summary>
		private void btnCRM_Click(object sender, System.EventArgs e)
		{
			if(this.GetCurSel() < 0)
				return;
			if(MessageBox.Show("Экспортировать решение в БД?",
				"Evlatix", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
			{
				return;
			}

			// Columns not assigned below stay DBNull, e.g. Percent for single layouts and
			// PercentHot for hot index 0.
			DataTable dtb = new DataTable();

			dtb.Columns.Add("R1",typeof(double));
			dtb.Columns.Add("R2",typeof(double));
			dtb.Columns.Add("X",typeof(double));
			dtb.Columns.Add("XX",typeof(double));
			dtb.Columns.Add("PTOType",typeof(string));
			dtb.Columns.Add("UsePTOSize",typeof(string));
			dtb.Columns.Add("PlateThickness",typeof(string));
			dtb.Columns.Add("HeatTransfetFactor",typeof(int));
			dtb.Columns.Add("CalcTransferRate",typeof(int));
			dtb.Columns.Add("PlateMaterialId",typeof(string));
			dtb.Columns.Add("GasketMaterialId",typeof(string));
			dtb.Columns.Add("HeatExchangeSurface",typeof(double));
			dtb.Columns.Add("PlatesNum",typeof(int));
			dtb.Columns.Add("FrameType",typeof(string));
			dtb.Columns.Add("Percent",typeof(int));
			dtb.Columns.Add("Arrangement",typeof(string));
			dtb.Columns.Add("NetWeight",typeof(double));
			dtb.Columns.Add("T1",typeof(double));
			dtb.Columns.Add("T2",typeof(double));
			dtb.Columns.Add("T3",typeof(double));
			dtb.Columns.Add("T4",typeof(double));
			dtb.Columns.Add("G1",typeof(double));
			dtb.Columns.Add("G2",typeof(double));
			dtb.Columns.Add("Q",typeof(double));
			dtb.Columns.Add("P",typeof(double));
			dtb.Columns.Add("T",typeof(double));
			dtb.Columns.Add("VelocityInPortHot",typeof(double));
			dtb.Columns.Add("VelocityInPortCold",typeof(double));
			dtb.Columns.Add("FrameLength",typeof(double));
			dtb.Columns.Add("MaxPlateCount",typeof(int));
			dtb.Columns.Add("MaxWorkTemp",typeof(double));
			dtb.Columns.Add("RO1",typeof(double));
			dtb.Columns.Add("RO2",typeof(double));
			dtb.Columns.Add("C1",typeof(double));
			dtb.Columns.Add("C2",typeof(double));
			dtb.Columns.Add("LA1",typeof(double));
			dtb.Columns.Add("LA2",typeof(double));
			dtb.Columns.Add("PollutionFactorHot",typeof(double));
			dtb.Columns.Add("PollutionFactorCold",typeof(double));
			dtb.Columns.Add("AverageM1",typeof(double));
			dtb.Columns.Add("AverageM2",typeof(double));
			dtb.Columns.Add("WallM3",typeof(double));
			dtb.Columns.Add("WallM4",typeof(double));
			dtb.Columns.Add("liquidVolume",typeof(double));
			dtb.Columns.Add("TestPressure",typeof(double));
			dtb.Columns.Add("AssemblingHotChanels",typeof(string));
			dtb.Columns.Add("AssemblingColdChanels",typeof(string));
			dtb.Columns.Add("CustomMediaHot",typeof(string));
			dtb.Columns.Add("CustomMediaCold",typeof(string));
			dtb.Columns.Add("PercentHot",typeof(double));
			dtb.Columns.Add("PercentCold",typeof(double));
			dtb.Columns.Add("EffectiveSurface",typeof(double));
			dtb.Columns.Add("EnvironmentHotId",typeof(Guid));
			dtb.Columns.Add("EnvironmentColdId",typeof(Guid));
			dtb.Columns.Add("Nipples",typeof(Guid));
			dtb.Columns.Add("LMTD",typeof(double));
			dtb.Columns.Add("R1S",typeof(double));
			dtb.Columns.Add("R2S",typeof(double));
			dtb.Columns.Add(c_TS,typeof(double));
			dtb.Columns.Add(c_PS,typeof(double));


			// Adding an empty object array creates a row with every column null, which the
			// assignments below fill.
			DataRow dr = dtb.Rows.Add(new Object[0]);

			TalveNex.HotExchanger he = (TalveNex.HotExchanger)m_list[this.GetCurSel()];
			// R1/R2 are total computed losses times 10 over 98067; R1S/R2S are the solver's DeltaP
			// inputs divided by 1000.
			dr["R1"] = 	(m_re.dPpHot+m_re.dPcHot)*10/98067.0;
			dr["R2"] = 	(m_re.dPpCold+m_re.dPcCold)*10/98067.0;
			dr["R1S"] = 	m_solver.DeltaPHot/1000;
			dr["R2S"] = 	m_solver.DeltaPCold/1000;

			dr["XX"] = 	m_solver.dQ;
			dr["X"] =	m_re.OutDQ;
			dr["PTOType"] =he.PTOType == 0? "НН№":"SL";
			// Size part of the name after a three-character prefix for PTOType 0 and a
			// two-character prefix otherwise, e.g. "SL70" gives "70".
			dr["UsePTOSize"] = he.PTOType == 0? he.Name.Substring(3) : he.Name.Substring(2); 
			if(he.PTOType == 0)
			{
				if(m_BigSize.IsBigSize(he.Name))
				{
					dr["PlateThickness"] = m_BigSize.GetDeltaPS(he.Name,m_solver.MaxPowerIndex);
				}
				else
				{
					dr["PlateThickness"] = "0.5";
				}
			}
			else
			{
				dr["PlateThickness"] = "0.4";
			}
			dr["HeatTransfetFactor"] = m_re.Ki*860/1000;
			dr["CalcTransferRate"] = m_re.Kc*860/1000;
			dr["PlateMaterialId"] = m_PlaneManager.GetName(m_LambdaIndex).Replace(" ","");
			dr["GasketMaterialId"] = he.PTOType == 0 ? m_WrapperName : "Copper";
			// Outside air mode, LMTD comes from the four temperatures, truncated to one decimal by
			// GetDoubleDigital, and the two extra columns get zero. Air mode takes the outlet T2,
			// Ts and LMTD from the record and sets Ps to AirPs at that Ts times 98067.
			if(!m_bAir)
			{
				dr["T1"] =	m_solver.T1;
				dr["T2"] =	m_solver.T2;
				dr["T3"] =	m_solver.T3;
				dr["T4"] =	m_solver.T4;
				dr[c_TS] =	0.0;
				dr[c_PS] =	0.0;
				dr["LMTD"] = GetDoubleDigital( TalveNex.Temperature.GetDeltaT(m_solver.T1,m_solver.T2,m_solver.T3,m_solver.T4),1);
			}
			else
			{
				dr["T1"] =	m_solver.T1;
				dr["T2"] =	m_re.T2;
				dr["T3"] =	m_solver.T3;
				dr["T4"] =	m_solver.T4;
				dr[c_TS] =	m_re.TsOUT;

				PhisicFeatureManager manager = m_manager;
				CombineFeature fs = manager.GetCombineFeature(m_solver.ShellHotIndex);
				dr[c_PS] = fs.AirPs(m_re.TsOUT)*98067.0;
				dr["LMTD"] = m_re.dT;
			}
			dr["G1"] =	m_solver.G1*3.6;
			dr["G2"] =	m_solver.G2*3.6;
			dr["Q"] =	m_Q*0.86;
			// Working and test pressure follow the same rule as the reports' MaxPower pair.
			if(he.PTOType == 0)
			{
				if(m_BigSize.IsBigSize(he.Name) && (m_solver.MaxPowerIndex == 0))
				{
					dr["P"] =	10;
					dr["TestPressure"] = 15;
				}
				else
				{
					dr["P"] =	16;
					dr["TestPressure"] = 23;
				}
			} 
			else
			{
				dr["P"] =	25;
				dr["TestPressure"] = 36;
			}
			dr["T"] =	he.PTOType == 0? m_MaxT : 200;

			// Frame types TO and TC are mapped to the literal strings below; any other value is
			// copied unchanged.
			if(he.FrameType == "TO")
			{
				dr["FrameType"] = "ТО";
			}else if(he.FrameType == "TC")
			{
				dr["FrameType"] = "ТС";
			}
			else
			{
				dr["FrameType"] = he.FrameType;
			}

			int nPlaneCount;
			if(he.PTOType == 0)
			{
				nPlaneCount = !m_re.Mixed ? m_re.ChannelsCount+1 : (m_re.ChannelsCount+m_re.ChannelCount_TM+1);
			}
			else
			{
				nPlaneCount =(he.TP.SolutionIndex+1)*10;
			}

			dr["PlatesNum"] =	nPlaneCount;
			// Arrangement and Percent follow FillListView's layout rule, without the 1..99 limit.
			if(!m_re.Mixed)
			{
				dr["Arrangement"] =	m_re.ChannelType.ToString();
			}
			else
			{
				double dProc = 0.0;
				if(m_re.ChannelType1 == TalveNex.Channel.TK)
				{
					dr["Arrangement"] =	"TKTM";
					dProc = (((double)m_re.ChannelCount_TM)/((double)(nPlaneCount-1)))*100.0;

				}
				else
				{
					dr["Arrangement"] =	"TMTL";
					dProc = (((double)m_re.ChannelsCount)/((double)(nPlaneCount-1)))*100.0;

				}

				dr["Percent"] = RoundVal(dProc);

			}
			dr["HeatExchangeSurface"] =	m_re.Square;
			dr["EffectiveSurface"] =	m_re.Square;
			// NetWeight is the dry weight; port velocities are truncated to two decimals.
			dr["NetWeight"] = GetNetWeight();
			dr["VelocityInPortHot"] =	GetDoubleDigital(m_re.WPHot,2);
			dr["VelocityInPortCold"] =	GetDoubleDigital(m_re.WPCold,2);
			int frameLength = GetL(ref he);
			dr["FrameLength"] =	frameLength;
			// Max plate count uses the GetMaxPlanes overload that takes the exchanger object,
			// while the reports pass its name.
			dr["MaxPlateCount"] = m_solver.GetMaxPlanes(he,nPlaneCount,m_solver.MaxPowerIndex);
			dr["MaxWorkTemp"] = he.PTOType == 0? m_MaxT : 200;
			// RO1/RO2 divide densities by 1000, C1/C2 divide Cp by 1000 and by 4.187, and LA1/LA2
			// multiply conductivities by 860/1000.
			dr["RO1"] =	m_solver.RoHot/1000;
			dr["RO2"] =	m_solver.RoCold/1000;
			dr["C1"] =	m_solver.CpHot/1000/4.187;
			dr["C2"] =	m_solver.CpCold/1000/4.187;
			dr["LA1"] =	m_solver.LambdaHot*860/1000;
			dr["LA2"] =	m_solver.LambdaCold*860/1000;
			dr["PollutionFactorHot"] =	m_re.R;
			dr["PollutionFactorCold"] =	m_re.R;
			dr["AverageM1"] = m_solver.VfHot*m_solver.RoHot*1000;
			dr["AverageM2"] =	m_solver.VfCold*m_solver.RoCold*1000;
			dr["WallM3"] =	m_solver.VwHot*m_solver.RoHot*1000;
			dr["WallM4"] =	m_solver.VwCold*m_solver.RoCold*1000;

			// Same odd-channel split as the reports.
			nPlaneCount-=1;
			int cold=0,hot=0;
			if(nPlaneCount%2 == 0)
			{
				cold = hot = nPlaneCount/2;
			}
			else
			{
				hot = (nPlaneCount-1)/2;
				cold = (nPlaneCount+1)/2; 
			}
			nPlaneCount+=1;
			dr["AssemblingColdChanels"] = "1 x " + cold.ToString() + " + 0 x 0";
			dr["AssemblingHotChanels"] = "1 x " + hot.ToString() + " + 0 x 0";
			// Media columns: indices 0 to 2 map to fixed ids (hot index 0 uses another id in air
			// mode), and indices 1 and 2 also export the percent; index 3 or more exports the
			// medium name as custom text instead.
			dr ["CustomMediaHot"] = DBNull.Value;
			dr ["CustomMediaCold"] = DBNull.Value;
			if(m_ShellHotIndex < 3)
			{
				if(m_ShellHotIndex == 0)
				{
					if(!m_bAir)
						dr["EnvironmentHotId"] = new Guid("254fd4a4-7657-4075-bf51-911053b2b4b9");
					else
						dr["EnvironmentHotId"] = new Guid("b2a126b9-1b75-4840-9232-edd7d3c297cb"); 

				}
				else if(m_ShellHotIndex == 1)
				{
					dr["EnvironmentHotId"] = new Guid("25fb8684-4742-4778-8d80-0c857ec465d4");
					dr["PercentHot"] = m_ShellHotProc;
				}
				else if(m_ShellHotIndex == 2)
				{
					dr["EnvironmentHotId"] = new Guid("95bf98fa-f1d5-4300-ab77-545738f9ddbf");
					dr["PercentHot"] = m_ShellHotProc;
				}
			}
			else
			{
				dr ["CustomMediaHot"] = m_solver.ShellHotName;
			}


			if(m_ShellColdIndex < 3)
			{
				if(m_ShellColdIndex == 0)
				{
					dr["EnvironmentColdId"] = new Guid("254fd4a4-7657-4075-bf51-911053b2b4b9");
				}
				else if(m_ShellColdIndex == 1)
				{
					dr["EnvironmentColdId"] = new Guid("25fb8684-4742-4778-8d80-0c857ec465d4");
					dr["PercentCold"] = m_ShellColdProc;
				}
				else if(m_ShellColdIndex == 2)
				{
					dr["EnvironmentColdId"] = new Guid("95bf98fa-f1d5-4300-ab77-545738f9ddbf");
					dr["PercentCold"] = m_ShellColdProc;
				}
			}
			else
			{
				dr ["CustomMediaCold"] = m_solver.ShellColdName;
			}
			// Volume was stored on the record by FillListView.
			double dvol = m_re.Volume;

			dr["liquidVolume"] = dvol;

			// The row goes to the OnMeSave handlers, then the form closes.
			RaiseSaveEvent(dr);

			this.Close();
		}

		/// <summary>
		/// Frame length from the exchanger's feature tables; frame indices are 1-based, so
		/// FrameIndex 1 reads element 0. Big-size units choose L10 when GetL returns 0 and L16
		/// otherwise; other types index L16 by SolutionIndex.
		/// </summary>
		private int GetL(ref TalveNex.HotExchanger he)
		{
			TalveNex.HotFeatures fs1 = he.Features;
			int l;
			if(he.PTOType == 0)
			{
				if(m_BigSize.IsBigSize(he.Name))
				{
					if(m_BigSize.GetL(he.Name,m_solver.MaxPowerIndex) == 0)
					{
						int[] ll = fs1.L10;
						l = ll[m_re.FrameIndex-1];
					}
					else
					{
						int[] ll = fs1.L16;
						l = ll[m_re.FrameIndex-1];
					}
				}
				else
				{
					int[] ll = fs1.L16;
					l = ll[m_re.FrameIndex-1];
				}
			}
			else
			{
				l = fs1.L16[he.TP.SolutionIndex];
			}
			return l;
		}
		/// <summary>
		/// Loads the picture for the exchanger name and frame length, sized to pictureBox4.
		/// </summary>
		private void SetupPicture(ref TalveNex.HotExchanger he)
		{

			pictureBox4.Image = m_PTOPicture.GetPTOPicture(he.Name,GetL(ref he),this.pictureBox4.Width,this.pictureBox4.Height);

		}
		/// <summary>
		/// Runs on every selection change and returns when nothing is selected. It moves the arrow
		/// image, sets m_re and m_SelectedHe, writes the detail fields in the chosen units, redraws
		/// the picture, recomputes the weight and builds the summary line in txtCommon.
		/// </summary>
		private void listView1_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			int nIndex = GetCurSel();
			if(nIndex < 0 ) return;

			m_bBlockEvent = true;

			// m_nCutIndex can point past the end after the list is refilled with fewer rows, so it
			// is reset to 0 before use.
			if((this.m_nCutIndex < 0) || (this.m_nCutIndex >= listView1.Items.Count))
				this.m_nCutIndex = 0;
			this.listView1.Items[this.m_nCutIndex].ImageIndex = -1;
			this.listView1.Items[nIndex].ImageIndex = 0;
			this.m_nCutIndex = nIndex;
			// The record at the row index becomes m_re before SetupSelectedHe and each later step
			// reads it.
			m_re = (TalveNex.HotRecord)m_records[nIndex];

			SetupSelectedHe(ref m_re);
			
			txtTD.Text = GetDoubleFormat(m_re.dT,1);
			// Same unit choices as comboBox1_SelectedIndexChanged but with more decimals, e.g. 4
			// for kilowatts instead of 0.
			if(comboBox1.SelectedIndex == 0)
			{
				txtQ.Text = GetDoubleFormat(m_Q/1000,4);
			}
			else if(comboBox1.SelectedIndex == 1)
			{
				txtQ.Text = GetDoubleFormat(m_Q/1000000,4);
			}
			else if(comboBox1.SelectedIndex == 2)
			{
				txtQ.Text = GetDoubleFormat(m_Q*0.86,2);
			}
			else
			{
				txtQ.Text = GetDoubleFormat(m_Q*860*Math.Pow(10,-9),6);
			}
			if(comboK.SelectedIndex == 0)
			{
				txtK.Text = GetDoubleFormat(m_re.Ki,0) + " / " + GetDoubleFormat(m_re.Kc,0);
			}
			else
			{
				txtK.Text = GetDoubleFormat(m_re.Ki*860/1000,0) + " / " + GetDoubleFormat(m_re.Kc*860/1000,0);
			}
			
			// In air mode the hot outlet temperature and Ts come from the record, since they
			// differ per candidate.
			if(m_bAir)
			{
				txtTs.Text = GetDoubleFormat(m_re.TsOUT,1);
				txtTHot.Text = GetDoubleFormat(m_solver.T1,1)+" -> "+GetDoubleFormat(m_re.T2,1) ;
				txtTCold.Text = GetDoubleFormat(m_solver.T4,1) + " <- " + GetDoubleFormat(m_solver.T3,1);

			}

			// Air mode with ZFactor 0 shows only the reserve percent, and otherwise only R times
			// 1e6; outside air mode both are shown.
			if(m_bAir)//aircondition
			{
				if(m_solver.ZFactor == 0) //procent
				{
					txtZ.Text = GetDoubleFormat(m_re.OutDQ,1)+ " " + Utility.KitConstant.ProcentString ;
					txtR.Text = "" ;
				}
				else
				{
					txtZ.Text = "";
					txtR.Text = GetDoubleFormat(m_re.R*1000000,1)+ " " + Utility.KitConstant.RotlString ;
				}
			}
			else //non aircondition
			{
				txtZ.Text = GetDoubleFormat(m_re.OutDQ,1)+ " " + Utility.KitConstant.ProcentString ;
				txtR.Text = GetDoubleFormat(m_re.R*1000000,1)+ " " + Utility.KitConstant.RotlString ;
			}


			// Mixed layouts show the larger of the two channel velocities after the port velocity.
			if(m_re.Mixed)
			{
				double dWPHot = Math.Max(m_re.WCHot,m_re.WCHot_TM);
				double dWPCold = Math.Max(m_re.WCCold,m_re.WCCold_TM);
				txtWPHot.Text = GetDoubleFormat(m_re.WPHot,2) + " / " + GetDoubleFormat(dWPHot,2);
				txtWPCold.Text = GetDoubleFormat(m_re.WPCold,2) + " / " + GetDoubleFormat(dWPCold,2);
			}
			else
			{
				txtWPHot.Text = GetDoubleFormat(m_re.WPHot,2) + " / " + GetDoubleFormat(m_re.WCHot,2);
				txtWPCold.Text = GetDoubleFormat(m_re.WPCold,2) + " / " + GetDoubleFormat(m_re.WCCold,2);
			}


			if(combodPColdTotal.SelectedIndex == 0)
			{
				txtdPHot.Text = GetDoubleFormat((m_re.dPpHot+m_re.dPcHot)/1000,3) + " / " +GetDoubleFormat(m_re.dPpHot/1000,3);
				txtdPCold.Text = GetDoubleFormat((m_re.dPpCold+m_re.dPcCold)/1000,3) + " / " +GetDoubleFormat(m_re.dPpCold/1000,3);
			}
			else if(combodPColdTotal.SelectedIndex == 1)
			{
				txtdPHot.Text = GetDoubleFormat(((m_re.dPpHot+m_re.dPcHot)*10)/98067.0,3)+ " / " +GetDoubleFormat((m_re.dPpHot*10)/98067.0,3);
				txtdPCold.Text = GetDoubleFormat(((m_re.dPpCold+m_re.dPcCold)*10)/98067.0,3)+ " / " +GetDoubleFormat((m_re.dPpCold*10)/98067.0,3);
			}
			else
			{
				txtdPHot.Text = GetDoubleFormat((m_re.dPpHot+m_re.dPcHot)/98067.0,4)+ " / " +GetDoubleFormat(m_re.dPpHot/98067.0,4);
				txtdPCold.Text =GetDoubleFormat((m_re.dPpCold+m_re.dPcCold)/98067.0,4)+ " / " +GetDoubleFormat(m_re.dPpCold/98067.0,4);
			}


			TalveNex.HotExchanger he = (TalveNex.HotExchanger)m_list[nIndex];
			string sss;
			// Plate thickness starts the summary line; the rest is appended after the weight
			// update.
			if(he.PTOType == 0)
			{
				if(m_BigSize.IsBigSize(he.Name))
				{
					sss = m_BigSize.GetDeltaPS(he.Name, m_solver.MaxPowerIndex);
					sss+=" мм";
				}
				else
					sss = "0.5 мм";
			}
			else
			{
				sss = "0.4 мм";
			}

			SetupPicture(ref he);
			txtWrapper.Text = he.PTOType == 0 ? m_WrapperName : "---";
			ComputeWeight();
			// Unblocked before the summary line is built; nothing below changes a combo.
			m_bBlockEvent = false;
	
			sss+= "  " + m_PlaneManager.GetName(m_LambdaIndex) +";  ";
            double dy = m_solver.GetDy(he.Name);
			if(he.PTOType == 0)
			{
				if(dy < (50.0/1000.0))
				{
					sss += "Наружная резьба 1.25'';  ";
				}
				else
				{
					sss+= "Фланцы Ду "+ ((int)(dy*1000)).ToString()+";  ";
				}
			}
			else
			{
				if(he.Name == "SL333")
				{
					sss+= "Фланцы Ду "+ ((int)(dy*1000)).ToString()+";  ";
				}
				else if(he.Name == "SL23")
				{
					sss += "Наружная резьба 0.75'';  ";
				}
				else if((he.Name == "SL32") || (he.Name == "SL34"))
				{
					sss += "Наружная резьба 1'';  ";
				}
				else if(he.Name == "SL70")
				{
					sss += "Наружная резьба 1.5'';  ";
				}
				else
				{
					sss += "Наружная резьба 2.5'';  ";
				}
				
			}

			// Max plates come from the solver for this exchanger and the current plate count, and
			// end the summary line.
			int nPlaneCount =m_re.ChannelsCount+m_re.ChannelCount_TM+1 ;

			int nMaxPlateCount = m_solver.GetMaxPlanes(he, nPlaneCount,m_solver.MaxPowerIndex);
			sss += "Максимальное кол-во пластин: " + nMaxPlateCount.ToString();
			this.txtCommon.Text = sss;

		}
		/// <summary>
		/// Returns the first selected row index or -1; listView1 is single-select, so at most one
		/// index exists.
		/// </summary>
		private int GetCurSel()
		{
			int nIndex = -1;
			ListView.SelectedIndexCollection selected = new ListView.SelectedIndexCollection(listView1);
			if(selected == null) return nIndex;
			if(selected.Count < 1) return nIndex;
			nIndex = selected[0];

			return nIndex;
		}

		/// <summary>
		/// Column 0 sorts by number and 1 by price, while 2 and 3 both sort by square, because
		/// SortSolution treats any key other than 0 and 1 as square.
		/// </summary>
		private void listView1_ColumnClick(object sender, System.Windows.Forms.ColumnClickEventArgs e)
		{
			m_SortType = e.Column;
			Sort(0);
		}

		/// <summary>
		/// Disposes the designer container when called with disposing true.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing && (components != null) )
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Designer layout: creates the controls, sets captions and positions, and wires the list,
		/// combo, button, Load and FormClosed events. The combo items are added in Form9_Load, not
		/// here.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form9));
			this.txtZ = new System.Windows.Forms.TextBox();
			this.txtL = new System.Windows.Forms.TextBox();
			this.comboK = new System.Windows.Forms.ComboBox();
			this.comboG = new System.Windows.Forms.ComboBox();
			this.txtG22 = new System.Windows.Forms.TextBox();
			this.txtG11 = new System.Windows.Forms.TextBox();
			this.textBox20 = new System.Windows.Forms.TextBox();
			this.textBox23 = new System.Windows.Forms.TextBox();
			this.textBox24 = new System.Windows.Forms.TextBox();
			this.combodPColdTotal = new System.Windows.Forms.ComboBox();
			this.comboBox1 = new System.Windows.Forms.ComboBox();
			this.txtShellCold = new System.Windows.Forms.TextBox();
			this.txtShellHot = new System.Windows.Forms.TextBox();
			this.textBox14 = new System.Windows.Forms.TextBox();
			this.txtTCold = new System.Windows.Forms.TextBox();
			this.txtTHot = new System.Windows.Forms.TextBox();
			this.textBox5 = new System.Windows.Forms.TextBox();
			this.txtdPCold = new System.Windows.Forms.TextBox();
			this.txtdPHot = new System.Windows.Forms.TextBox();
			this.textBox2 = new System.Windows.Forms.TextBox();
			this.label4 = new System.Windows.Forms.Label();
			this.label8 = new System.Windows.Forms.Label();
			this.txtK = new System.Windows.Forms.TextBox();
			this.textBox17 = new System.Windows.Forms.TextBox();
			this.txtWPCold = new System.Windows.Forms.TextBox();
			this.txtWPHot = new System.Windows.Forms.TextBox();
			this.textBox4 = new System.Windows.Forms.TextBox();
			this.txtQ = new System.Windows.Forms.TextBox();
			this.textBox1 = new System.Windows.Forms.TextBox();
			this.button1 = new System.Windows.Forms.Button();
			this.panel1 = new System.Windows.Forms.Panel();
			this.button4 = new System.Windows.Forms.Button();
			this.textBox3 = new System.Windows.Forms.TextBox();
			this.txtWeight = new System.Windows.Forms.TextBox();
			this.textBox8 = new System.Windows.Forms.TextBox();
			this.txtCommon = new System.Windows.Forms.TextBox();
			this.textBox10 = new System.Windows.Forms.TextBox();
			this.txtTD = new System.Windows.Forms.TextBox();
			this.textBox6 = new System.Windows.Forms.TextBox();
			this.btnCRM = new System.Windows.Forms.Button();
			this.txtWrapper = new System.Windows.Forms.TextBox();
			this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
			this.listView1 = new System.Windows.Forms.ListView();
			this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader4 = new System.Windows.Forms.ColumnHeader();
			this.imageList1 = new System.Windows.Forms.ImageList(this.components);
			this.label1 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.txtR = new System.Windows.Forms.TextBox();
			this.textBox7 = new System.Windows.Forms.TextBox();
			this.txtTs = new System.Windows.Forms.TextBox();
			this.txtHotRo = new System.Windows.Forms.TextBox();
			this.txtHotCp = new System.Windows.Forms.TextBox();
			this.txtHotVf = new System.Windows.Forms.TextBox();
			this.txtHotL = new System.Windows.Forms.TextBox();
			this.txtColdVf = new System.Windows.Forms.TextBox();
			this.txtColdL = new System.Windows.Forms.TextBox();
			this.txtColdCp = new System.Windows.Forms.TextBox();
			this.txtColdRo = new System.Windows.Forms.TextBox();
			this.textBox9 = new System.Windows.Forms.TextBox();
			this.textBox11 = new System.Windows.Forms.TextBox();
			this.textBox12 = new System.Windows.Forms.TextBox();
			this.textBox13 = new System.Windows.Forms.TextBox();
			this.textBox15 = new System.Windows.Forms.TextBox();
			this.textBox16 = new System.Windows.Forms.TextBox();
			this.textBox18 = new System.Windows.Forms.TextBox();
			this.textBox19 = new System.Windows.Forms.TextBox();
			this.label3 = new System.Windows.Forms.Label();
			this.pictureBox4 = new System.Windows.Forms.PictureBox();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).BeginInit();
			this.SuspendLayout();
			// 
			// txtZ
			// 
			this.txtZ.Location = new System.Drawing.Point(197, 144);
			this.txtZ.Name = "txtZ";
			this.txtZ.ReadOnly = true;
			this.txtZ.Size = new System.Drawing.Size(42, 20);
			this.txtZ.TabIndex = 199;
			// 
			// txtL
			// 
			this.txtL.Location = new System.Drawing.Point(9, 144);
			this.txtL.Name = "txtL";
			this.txtL.ReadOnly = true;
			this.txtL.Size = new System.Drawing.Size(182, 20);
			this.txtL.TabIndex = 198;
			this.txtL.Text = "Запас пов-ти на загр. / Ф-р загр.";
			// 
			// comboK
			// 
			this.comboK.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboK.FormattingEnabled = true;
			this.comboK.Location = new System.Drawing.Point(346, 168);
			this.comboK.Name = "comboK";
			this.comboK.Size = new System.Drawing.Size(105, 21);
			this.comboK.TabIndex = 197;
			this.comboK.SelectedIndexChanged += new System.EventHandler(this.comboK_SelectedIndexChanged);
			// 
			// comboG
			// 
			this.comboG.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboG.FormattingEnabled = true;
			this.comboG.Location = new System.Drawing.Point(374, 236);
			this.comboG.Name = "comboG";
			this.comboG.Size = new System.Drawing.Size(77, 21);
			this.comboG.TabIndex = 195;
			this.comboG.SelectedIndexChanged += new System.EventHandler(this.comboG_SelectedIndexChanged);
			// 
			// txtG22
			// 
			this.txtG22.Location = new System.Drawing.Point(274, 236);
			this.txtG22.Name = "txtG22";
			this.txtG22.ReadOnly = true;
			this.txtG22.Size = new System.Drawing.Size(92, 20);
			this.txtG22.TabIndex = 194;
			// 
			// txtG11
			// 
			this.txtG11.Location = new System.Drawing.Point(176, 236);
			this.txtG11.Name = "txtG11";
			this.txtG11.ReadOnly = true;
			this.txtG11.Size = new System.Drawing.Size(92, 20);
			this.txtG11.TabIndex = 193;
			// 
			// textBox20
			// 
			this.textBox20.Location = new System.Drawing.Point(9, 236);
			this.textBox20.Name = "textBox20";
			this.textBox20.ReadOnly = true;
			this.textBox20.Size = new System.Drawing.Size(162, 20);
			this.textBox20.TabIndex = 192;
			this.textBox20.Text = "Расход";
			// 
			// textBox23
			// 
			this.textBox23.Location = new System.Drawing.Point(374, 308);
			this.textBox23.Name = "textBox23";
			this.textBox23.ReadOnly = true;
			this.textBox23.Size = new System.Drawing.Size(77, 20);
			this.textBox23.TabIndex = 191;
			this.textBox23.Text = "м/с";
			// 
			// textBox24
			// 
			this.textBox24.Location = new System.Drawing.Point(374, 260);
			this.textBox24.Name = "textBox24";
			this.textBox24.ReadOnly = true;
			this.textBox24.Size = new System.Drawing.Size(77, 20);
			this.textBox24.TabIndex = 190;
			this.textBox24.Text = "C";
			// 
			// combodPColdTotal
			// 
			this.combodPColdTotal.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.combodPColdTotal.FormattingEnabled = true;
			this.combodPColdTotal.Location = new System.Drawing.Point(374, 284);
			this.combodPColdTotal.Name = "combodPColdTotal";
			this.combodPColdTotal.Size = new System.Drawing.Size(77, 21);
			this.combodPColdTotal.TabIndex = 189;
			this.combodPColdTotal.SelectedIndexChanged += new System.EventHandler(this.combodPColdTotal_SelectedIndexChanged);
			// 
			// comboBox1
			// 
			this.comboBox1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBox1.FormattingEnabled = true;
			this.comboBox1.Location = new System.Drawing.Point(346, 120);
			this.comboBox1.Name = "comboBox1";
			this.comboBox1.Size = new System.Drawing.Size(105, 21);
			this.comboBox1.TabIndex = 188;
			this.comboBox1.SelectedIndexChanged += new System.EventHandler(this.comboBox1_SelectedIndexChanged);
			// 
			// txtShellCold
			// 
			this.txtShellCold.Location = new System.Drawing.Point(274, 212);
			this.txtShellCold.Name = "txtShellCold";
			this.txtShellCold.ReadOnly = true;
			this.txtShellCold.Size = new System.Drawing.Size(92, 20);
			this.txtShellCold.TabIndex = 187;
			// 
			// txtShellHot
			// 
			this.txtShellHot.Location = new System.Drawing.Point(176, 212);
			this.txtShellHot.Name = "txtShellHot";
			this.txtShellHot.ReadOnly = true;
			this.txtShellHot.Size = new System.Drawing.Size(92, 20);
			this.txtShellHot.TabIndex = 186;
			// 
			// textBox14
			// 
			this.textBox14.Location = new System.Drawing.Point(9, 212);
			this.textBox14.Name = "textBox14";
			this.textBox14.ReadOnly = true;
			this.textBox14.Size = new System.Drawing.Size(162, 20);
			this.textBox14.TabIndex = 185;
			this.textBox14.Text = "Тип среды";
			// 
			// txtTCold
			// 
			this.txtTCold.Location = new System.Drawing.Point(274, 260);
			this.txtTCold.Name = "txtTCold";
			this.txtTCold.ReadOnly = true;
			this.txtTCold.Size = new System.Drawing.Size(92, 20);
			this.txtTCold.TabIndex = 184;
			// 
			// txtTHot
			// 
			this.txtTHot.Location = new System.Drawing.Point(176, 260);
			this.txtTHot.Name = "txtTHot";
			this.txtTHot.ReadOnly = true;
			this.txtTHot.Size = new System.Drawing.Size(92, 20);
			this.txtTHot.TabIndex = 183;
			// 
			// textBox5
			// 
			this.textBox5.Location = new System.Drawing.Point(9, 260);
			this.textBox5.Name = "textBox5";
			this.textBox5.ReadOnly = true;
			this.textBox5.Size = new System.Drawing.Size(162, 20);
			this.textBox5.TabIndex = 182;
			this.textBox5.Text = "Температура";
			// 
			// txtdPCold
			// 
			this.txtdPCold.Location = new System.Drawing.Point(274, 284);
			this.txtdPCold.Name = "txtdPCold";
			this.txtdPCold.ReadOnly = true;
			this.txtdPCold.Size = new System.Drawing.Size(92, 20);
			this.txtdPCold.TabIndex = 181;
			// 
			// txtdPHot
			// 
			this.txtdPHot.Location = new System.Drawing.Point(176, 284);
			this.txtdPHot.Name = "txtdPHot";
			this.txtdPHot.ReadOnly = true;
			this.txtdPHot.Size = new System.Drawing.Size(92, 20);
			this.txtdPHot.TabIndex = 180;
			// 
			// textBox2
			// 
			this.textBox2.Location = new System.Drawing.Point(9, 284);
			this.textBox2.Name = "textBox2";
			this.textBox2.ReadOnly = true;
			this.textBox2.Size = new System.Drawing.Size(162, 20);
			this.textBox2.TabIndex = 179;
			this.textBox2.Text = "Потери давления / в портах";
			// 
			// label4
			// 
			this.label4.AutoSize = true;
			this.label4.ForeColor = System.Drawing.Color.Blue;
			this.label4.Location = new System.Drawing.Point(276, 195);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(29, 13);
			this.label4.TabIndex = 178;
			this.label4.Text = "Хол.";
			// 
			// label8
			// 
			this.label8.AutoSize = true;
			this.label8.ForeColor = System.Drawing.Color.Red;
			this.label8.Location = new System.Drawing.Point(177, 195);
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size(28, 13);
			this.label8.TabIndex = 177;
			this.label8.Text = "Гор.";
			// 
			// txtK
			// 
			this.txtK.Location = new System.Drawing.Point(197, 168);
			this.txtK.Name = "txtK";
			this.txtK.ReadOnly = true;
			this.txtK.Size = new System.Drawing.Size(143, 20);
			this.txtK.TabIndex = 176;
			// 
			// textBox17
			// 
			this.textBox17.Location = new System.Drawing.Point(9, 168);
			this.textBox17.Name = "textBox17";
			this.textBox17.ReadOnly = true;
			this.textBox17.Size = new System.Drawing.Size(182, 20);
			this.textBox17.TabIndex = 175;
			this.textBox17.TabStop = false;
			this.textBox17.Text = "К-т теплопередачи (треб./расч.)";
			// 
			// txtWPCold
			// 
			this.txtWPCold.Location = new System.Drawing.Point(274, 308);
			this.txtWPCold.Name = "txtWPCold";
			this.txtWPCold.ReadOnly = true;
			this.txtWPCold.Size = new System.Drawing.Size(92, 20);
			this.txtWPCold.TabIndex = 174;
			// 
			// txtWPHot
			// 
			this.txtWPHot.Location = new System.Drawing.Point(176, 308);
			this.txtWPHot.Name = "txtWPHot";
			this.txtWPHot.ReadOnly = true;
			this.txtWPHot.Size = new System.Drawing.Size(92, 20);
			this.txtWPHot.TabIndex = 173;
			// 
			// textBox4
			// 
			this.textBox4.Location = new System.Drawing.Point(8, 308);
			this.textBox4.Name = "textBox4";
			this.textBox4.ReadOnly = true;
			this.textBox4.Size = new System.Drawing.Size(162, 20);
			this.textBox4.TabIndex = 172;
			this.textBox4.TabStop = false;
			this.textBox4.Text = "Скорость в портах / каналах";
			// 
			// txtQ
			// 
			this.txtQ.Location = new System.Drawing.Point(197, 120);
			this.txtQ.Name = "txtQ";
			this.txtQ.ReadOnly = true;
			this.txtQ.Size = new System.Drawing.Size(143, 20);
			this.txtQ.TabIndex = 170;
			// 
			// textBox1
			// 
			this.textBox1.Location = new System.Drawing.Point(9, 120);
			this.textBox1.Name = "textBox1";
			this.textBox1.ReadOnly = true;
			this.textBox1.Size = new System.Drawing.Size(182, 20);
			this.textBox1.TabIndex = 169;
			this.textBox1.TabStop = false;
			this.textBox1.Text = "Тепловая мощность";
			// 
			// button1
			// 
			this.button1.Location = new System.Drawing.Point(624, 534);
			this.button1.Name = "button1";
			this.button1.Size = new System.Drawing.Size(77, 26);
			this.button1.TabIndex = 217;
			this.button1.Text = "Выход";
			this.button1.UseVisualStyleBackColor = true;
			this.button1.Click += new System.EventHandler(this.button1_Click);
			// 
			// panel1
			// 
			this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.panel1.Location = new System.Drawing.Point(6, 512);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(694, 2);
			this.panel1.TabIndex = 218;
			// 
			// button4
			// 
			this.button4.Location = new System.Drawing.Point(541, 534);
			this.button4.Name = "button4";
			this.button4.Size = new System.Drawing.Size(77, 26);
			this.button4.TabIndex = 196;
			this.button4.Text = "Сохранить...";
			this.toolTip1.SetToolTip(this.button4, "Сохранить расчет");
			this.button4.Click += new System.EventHandler(this.button4_Click);
			// 
			// textBox3
			// 
			this.textBox3.Location = new System.Drawing.Point(8, 332);
			this.textBox3.Name = "textBox3";
			this.textBox3.ReadOnly = true;
			this.textBox3.Size = new System.Drawing.Size(162, 20);
			this.textBox3.TabIndex = 226;
			this.textBox3.Text = "Масса пустой / заполненный";
			// 
			// txtWeight
			// 
			this.txtWeight.Location = new System.Drawing.Point(176, 332);
			this.txtWeight.Name = "txtWeight";
			this.txtWeight.ReadOnly = true;
			this.txtWeight.Size = new System.Drawing.Size(92, 20);
			this.txtWeight.TabIndex = 227;
			// 
			// textBox8
			// 
			this.textBox8.Location = new System.Drawing.Point(274, 332);
			this.textBox8.Name = "textBox8";
			this.textBox8.ReadOnly = true;
			this.textBox8.Size = new System.Drawing.Size(92, 20);
			this.textBox8.TabIndex = 230;
			this.textBox8.Text = "Прокладка";
			// 
			// txtCommon
			// 
			this.txtCommon.Location = new System.Drawing.Point(8, 356);
			this.txtCommon.Name = "txtCommon";
			this.txtCommon.ReadOnly = true;
			this.txtCommon.Size = new System.Drawing.Size(443, 20);
			this.txtCommon.TabIndex = 231;
			// 
			// textBox10
			// 
			this.textBox10.Location = new System.Drawing.Point(435, 144);
			this.textBox10.Name = "textBox10";
			this.textBox10.ReadOnly = true;
			this.textBox10.Size = new System.Drawing.Size(16, 20);
			this.textBox10.TabIndex = 262;
			this.textBox10.Text = "C";
			// 
			// txtTD
			// 
			this.txtTD.Location = new System.Drawing.Point(391, 144);
			this.txtTD.Name = "txtTD";
			this.txtTD.ReadOnly = true;
			this.txtTD.Size = new System.Drawing.Size(40, 20);
			this.txtTD.TabIndex = 261;
			// 
			// textBox6
			// 
			this.textBox6.Location = new System.Drawing.Point(346, 144);
			this.textBox6.Name = "textBox6";
			this.textBox6.ReadOnly = true;
			this.textBox6.Size = new System.Drawing.Size(40, 20);
			this.textBox6.TabIndex = 260;
			this.textBox6.Text = "LMTD";
			// 
			// btnCRM
			// 
			this.btnCRM.Location = new System.Drawing.Point(458, 534);
			this.btnCRM.Name = "btnCRM";
			this.btnCRM.Size = new System.Drawing.Size(77, 26);
			this.btnCRM.TabIndex = 263;
			this.btnCRM.Text = "CRM";
			this.btnCRM.UseVisualStyleBackColor = true;
			this.btnCRM.Click += new System.EventHandler(this.btnCRM_Click);
			// 
			// txtWrapper
			// 
			this.txtWrapper.Location = new System.Drawing.Point(374, 332);
			this.txtWrapper.Name = "txtWrapper";
			this.txtWrapper.ReadOnly = true;
			this.txtWrapper.Size = new System.Drawing.Size(77, 20);
			this.txtWrapper.TabIndex = 264;
			// 
			// listView1
			// 
			this.listView1.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
																						this.columnHeader1,
																						this.columnHeader2,
																						this.columnHeader3,
																						this.columnHeader4});
			this.listView1.FullRowSelect = true;
			this.listView1.GridLines = true;
			this.listView1.Location = new System.Drawing.Point(9, 12);
			this.listView1.MultiSelect = false;
			this.listView1.Name = "listView1";
			this.listView1.Size = new System.Drawing.Size(442, 99);
			this.listView1.SmallImageList = this.imageList1;
			this.listView1.TabIndex = 265;
			this.listView1.UseCompatibleStateImageBehavior = false;
			this.listView1.View = System.Windows.Forms.View.Details;
			this.listView1.SelectedIndexChanged += new System.EventHandler(this.listView1_SelectedIndexChanged);
			this.listView1.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this.listView1_ColumnClick);
			// 
			// columnHeader1
			// 
			this.columnHeader1.Text = "ПТО";
			this.columnHeader1.Width = 250;
			// 
			// columnHeader2
			// 
			this.columnHeader2.Text = "Цена (%)";
			this.columnHeader2.Width = 62;
			// 
			// columnHeader3
			// 
			this.columnHeader3.Text = "S (м2)";
			this.columnHeader3.Width = 56;
			// 
			// columnHeader4
			// 
			this.columnHeader4.Text = "V (л)";
			// 
			// imageList1
			// 
			this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
			this.imageList1.TransparentColor = System.Drawing.Color.White;
			this.imageList1.Images.SetKeyName(0, "Arrow.bmp");
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.ForeColor = System.Drawing.Color.Red;
			this.label1.Location = new System.Drawing.Point(3, 521);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(414, 13);
			this.label1.TabIndex = 266;
			this.label1.Text = "Высокий коэффициент теплопередачи приводит к быстрому загрязнению ПТО!";
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(241, 147);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(12, 13);
			this.label2.TabIndex = 269;
			this.label2.Text = "/";
			// 
			// txtR
			// 
			this.txtR.Location = new System.Drawing.Point(255, 144);
			this.txtR.Name = "txtR";
			this.txtR.ReadOnly = true;
			this.txtR.Size = new System.Drawing.Size(85, 20);
			this.txtR.TabIndex = 270;
			// 
			// textBox7
			// 
			this.textBox7.Location = new System.Drawing.Point(374, 212);
			this.textBox7.Name = "textBox7";
			this.textBox7.ReadOnly = true;
			this.textBox7.Size = new System.Drawing.Size(34, 20);
			this.textBox7.TabIndex = 271;
			this.textBox7.Text = "Ts, C";
			// 
			// txtTs
			// 
			this.txtTs.Location = new System.Drawing.Point(413, 212);
			this.txtTs.Name = "txtTs";
			this.txtTs.ReadOnly = true;
			this.txtTs.Size = new System.Drawing.Size(38, 20);
			this.txtTs.TabIndex = 272;
			// 
			// txtHotRo
			// 
			this.txtHotRo.Location = new System.Drawing.Point(174, 405);
			this.txtHotRo.Name = "txtHotRo";
			this.txtHotRo.ReadOnly = true;
			this.txtHotRo.Size = new System.Drawing.Size(92, 20);
			this.txtHotRo.TabIndex = 278;
			// 
			// txtHotCp
			// 
			this.txtHotCp.Location = new System.Drawing.Point(174, 431);
			this.txtHotCp.Name = "txtHotCp";
			this.txtHotCp.ReadOnly = true;
			this.txtHotCp.Size = new System.Drawing.Size(92, 20);
			this.txtHotCp.TabIndex = 279;
			// 
			// txtHotVf
			// 
			this.txtHotVf.Location = new System.Drawing.Point(174, 483);
			this.txtHotVf.Name = "txtHotVf";
			this.txtHotVf.ReadOnly = true;
			this.txtHotVf.Size = new System.Drawing.Size(92, 20);
			this.txtHotVf.TabIndex = 281;
			// 
			// txtHotL
			// 
			this.txtHotL.Location = new System.Drawing.Point(174, 457);
			this.txtHotL.Name = "txtHotL";
			this.txtHotL.ReadOnly = true;
			this.txtHotL.Size = new System.Drawing.Size(92, 20);
			this.txtHotL.TabIndex = 280;
			// 
			// txtColdVf
			// 
			this.txtColdVf.Location = new System.Drawing.Point(272, 483);
			this.txtColdVf.Name = "txtColdVf";
			this.txtColdVf.ReadOnly = true;
			this.txtColdVf.Size = new System.Drawing.Size(92, 20);
			this.txtColdVf.TabIndex = 285;
			// 
			// txtColdL
			// 
			this.txtColdL.Location = new System.Drawing.Point(272, 457);
			this.txtColdL.Name = "txtColdL";
			this.txtColdL.ReadOnly = true;
			this.txtColdL.Size = new System.Drawing.Size(92, 20);
			this.txtColdL.TabIndex = 284;
			// 
			// txtColdCp
			// 
			this.txtColdCp.Location = new System.Drawing.Point(272, 431);
			this.txtColdCp.Name = "txtColdCp";
			this.txtColdCp.ReadOnly = true;
			this.txtColdCp.Size = new System.Drawing.Size(92, 20);
			this.txtColdCp.TabIndex = 283;
			// 
			// txtColdRo
			// 
			this.txtColdRo.Location = new System.Drawing.Point(272, 405);
			this.txtColdRo.Name = "txtColdRo";
			this.txtColdRo.ReadOnly = true;
			this.txtColdRo.Size = new System.Drawing.Size(92, 20);
			this.txtColdRo.TabIndex = 282;
			// 
			// textBox9
			// 
			this.textBox9.Location = new System.Drawing.Point(7, 405);
			this.textBox9.Name = "textBox9";
			this.textBox9.ReadOnly = true;
			this.textBox9.Size = new System.Drawing.Size(162, 20);
			this.textBox9.TabIndex = 290;
			this.textBox9.Text = "Плотность";
			// 
			// textBox11
			// 
			this.textBox11.Location = new System.Drawing.Point(6, 431);
			this.textBox11.Name = "textBox11";
			this.textBox11.ReadOnly = true;
			this.textBox11.Size = new System.Drawing.Size(162, 20);
			this.textBox11.TabIndex = 291;
			this.textBox11.Text = "Удельная теплоемкость";
			// 
			// textBox12
			// 
			this.textBox12.Location = new System.Drawing.Point(7, 457);
			this.textBox12.Name = "textBox12";
			this.textBox12.ReadOnly = true;
			this.textBox12.Size = new System.Drawing.Size(162, 20);
			this.textBox12.TabIndex = 292;
			this.textBox12.Text = "Теплопроводность";
			// 
			// textBox13
			// 
			this.textBox13.Location = new System.Drawing.Point(6, 483);
			this.textBox13.Name = "textBox13";
			this.textBox13.ReadOnly = true;
			this.textBox13.Size = new System.Drawing.Size(162, 20);
			this.textBox13.TabIndex = 293;
			this.textBox13.Text = "Динамическая вязкость";
			// 
			// textBox15
			// 
			this.textBox15.Location = new System.Drawing.Point(372, 405);
			this.textBox15.Name = "textBox15";
			this.textBox15.ReadOnly = true;
			this.textBox15.Size = new System.Drawing.Size(77, 20);
			this.textBox15.TabIndex = 294;
			this.textBox15.Text = "кг/м3";
			// 
			// textBox16
			// 
			this.textBox16.Location = new System.Drawing.Point(372, 431);
			this.textBox16.Name = "textBox16";
			this.textBox16.ReadOnly = true;
			this.textBox16.Size = new System.Drawing.Size(77, 20);
			this.textBox16.TabIndex = 295;
			this.textBox16.Text = "Дж/(кг*К)";
			// 
			// textBox18
			// 
			this.textBox18.Location = new System.Drawing.Point(372, 483);
			this.textBox18.Name = "textBox18";
			this.textBox18.ReadOnly = true;
			this.textBox18.Size = new System.Drawing.Size(77, 20);
			this.textBox18.TabIndex = 297;
			this.textBox18.Text = "Па*с";
			// 
			// textBox19
			// 
			this.textBox19.Location = new System.Drawing.Point(372, 457);
			this.textBox19.Name = "textBox19";
			this.textBox19.ReadOnly = true;
			this.textBox19.Size = new System.Drawing.Size(77, 20);
			this.textBox19.TabIndex = 296;
			this.textBox19.Text = "Вт/(м*К)";
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.label3.Location = new System.Drawing.Point(6, 389);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(275, 13);
			this.label3.TabIndex = 298;
			this.label3.Text = "Основные теплофизические характеристики";
			// 
			// pictureBox4
			// 
			this.pictureBox4.BackColor = System.Drawing.SystemColors.Control;
			this.pictureBox4.Location = new System.Drawing.Point(458, 12);
			this.pictureBox4.Name = "pictureBox4";
			this.pictureBox4.Size = new System.Drawing.Size(245, 491);
			this.pictureBox4.TabIndex = 299;
			this.pictureBox4.TabStop = false;
			// 
			// Form9
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(714, 570);
			this.Controls.Add(this.pictureBox4);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.textBox18);
			this.Controls.Add(this.textBox19);
			this.Controls.Add(this.textBox16);
			this.Controls.Add(this.textBox15);
			this.Controls.Add(this.textBox13);
			this.Controls.Add(this.textBox12);
			this.Controls.Add(this.textBox11);
			this.Controls.Add(this.textBox9);
			this.Controls.Add(this.txtColdVf);
			this.Controls.Add(this.txtColdL);
			this.Controls.Add(this.txtColdCp);
			this.Controls.Add(this.txtColdRo);
			this.Controls.Add(this.txtHotVf);
			this.Controls.Add(this.txtHotL);
			this.Controls.Add(this.txtHotCp);
			this.Controls.Add(this.txtHotRo);
			this.Controls.Add(this.txtTs);
			this.Controls.Add(this.textBox7);
			this.Controls.Add(this.txtR);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.listView1);
			this.Controls.Add(this.txtWrapper);
			this.Controls.Add(this.btnCRM);
			this.Controls.Add(this.textBox10);
			this.Controls.Add(this.txtTD);
			this.Controls.Add(this.textBox6);
			this.Controls.Add(this.txtCommon);
			this.Controls.Add(this.textBox8);
			this.Controls.Add(this.txtWeight);
			this.Controls.Add(this.textBox3);
			this.Controls.Add(this.panel1);
			this.Controls.Add(this.button1);
			this.Controls.Add(this.txtZ);
			this.Controls.Add(this.txtL);
			this.Controls.Add(this.comboK);
			this.Controls.Add(this.button4);
			this.Controls.Add(this.comboG);
			this.Controls.Add(this.txtG22);
			this.Controls.Add(this.txtG11);
			this.Controls.Add(this.textBox20);
			this.Controls.Add(this.textBox23);
			this.Controls.Add(this.textBox24);
			this.Controls.Add(this.combodPColdTotal);
			this.Controls.Add(this.comboBox1);
			this.Controls.Add(this.txtShellCold);
			this.Controls.Add(this.txtShellHot);
			this.Controls.Add(this.textBox14);
			this.Controls.Add(this.txtTCold);
			this.Controls.Add(this.txtTHot);
			this.Controls.Add(this.textBox5);
			this.Controls.Add(this.txtdPCold);
			this.Controls.Add(this.txtdPHot);
			this.Controls.Add(this.textBox2);
			this.Controls.Add(this.label4);
			this.Controls.Add(this.label8);
			this.Controls.Add(this.txtK);
			this.Controls.Add(this.textBox17);
			this.Controls.Add(this.txtWPCold);
			this.Controls.Add(this.txtWPHot);
			this.Controls.Add(this.textBox4);
			this.Controls.Add(this.txtQ);
			this.Controls.Add(this.textBox1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.MaximizeBox = false;
			this.Name = "Form9";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Решение";
			this.Load += new System.EventHandler(this.Form9_Load);
			this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.Form9_FormClosed);
			((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion

	}
}
