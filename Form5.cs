/*
 * Runs a check calculation for a plate heat exchanger whose hot side is steam. The user picks the
 * exchanger, plate count, media, flows, inlet temperatures and steam pressure. Form5_Load fills
 * the lists from one of three sources: the caller's SelectedHe and solver values, a saved
 * AirCheckForReport passed to LoadReport, or a DataRow passed through MyDataRow. The report path
 * recalculates at once. PerformAction drives each calculation: GetParams reads and checks the
 * boxes, SetupData loads m_solver2, and AirProcess returns the HotRecord kept in m_re2, from which
 * the result boxes, weight and picture are filled. The result redisplay handlers, the save dialog
 * and the database export all do nothing or refuse while m_re2 is null, and m_bBlockEvent stops
 * the linked pressure, temperature and margin handlers from feeding each other while code writes
 * their boxes.
 */
using System;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using System.Collections;
using TalveNex;
using GalsaVan;
using PhisicsDependency;
using Utility;
using VersionControl;
using System.IO;

namespace HotExchager_Solver
{
  public partial class Form5 : Form
  {
    /// <summary>
    /// Signature of OnMeClosed; it is raised from Form5_FormClosing with no data, so every way of
    /// closing the form reaches subscribers.
    /// </summary>
    public delegate void MeClosed();
    /// <summary>
    /// Signature of OnMeSave; the row passed is the single row of the table built in btnCRM_Click.
    /// </summary>
    public delegate void SaveReport(DataRow dr);

    /// <summary>
    /// Raised only by btnCRM_Click, just before the form closes itself.
    /// </summary>
    public event SaveReport OnMeSave;

    /// <summary>
    /// With no subscriber the exported row is simply dropped and nothing reports it.
    /// </summary>
    public void RaiseSaveEvent(DataRow dr)
    {
      if (OnMeSave != null)
      {
        OnMeSave(dr);
      }
    }

    /// <summary>
    /// Matches DigitalProcess.GetDoubleFormat: a value plus an integer that the call sites pass as
    /// 0 to 4 to pick the decimals shown.
    /// </summary>
    private delegate string GDF(double val, int sign);

    #region RealFields
    /// <summary>
    /// Set around code that writes into txtPs, txtT1 and txtOutDQ1, so their TextChanged handlers
    /// return early instead of recomputing the linked value and looping.
    /// </summary>
    bool m_bBlockEvent = false;
    /// <summary>
    /// Column names used both when reading m_drIn in Form5_Load and when building the export row in
    /// btnCRM_Click; both places must use the same names.
    /// </summary>
    const string c_TS = "SaturationTemp";
    const string c_PS = "StreamPress";
    /// <summary>
    /// The two positions cmbGeometry takes in cmbHe_SelectedIndexChanged: pointZero when the plate
    /// count box is shown (PTOType 0), pointOne when comboTinkered takes the place of that box.
    /// </summary>
    Point pointZero;
    Point pointOne;
    /// <summary>
    /// Copy of comboCold's index, kept for the report and export; btnCRM_Click treats 0, 1 and 2 as
    /// known media and anything higher as a custom medium.
    /// </summary>
    int m_ShellColdIndex = 0;
    /// <summary>
    /// Cold-side percentage from the last successful GetParams, truncated to int in PerformAction;
    /// written to reports and appended to mixed medium names.
    /// </summary>
    int m_ShellColdProc = 0;

    /// <summary>
    /// The form's own solver. SetSolver copies selected inputs into it and HeList exposes its
    /// exchanger list, so the caller's solver object is never used directly.
    /// </summary>
    TalveNex.Solver_Base m_solver2 = new Solver();
    WrapperManager m_WrapperManager = new WrapperManager();
    PlaneManager m_PlaneManager = new PlaneManager();
    AirCheckForReport m_report = new AirCheckForReport();
    /// <summary>
    /// Set only by LoadReport; it makes Form5_Load take the restore-from-report branch and lets
    /// ComputeWeight run without a wrapper selection.
    /// </summary>
    bool m_bLoadFromReport = false;
    string m_CommonString = "";

    #endregion
    SelectedHe m_SelectedHe = new SelectedHe();
    /// <summary>
    /// Holds the starting selection used by the non-report branch of Form5_Load; it must be
    /// assigned before the form loads.
    /// </summary>
    internal SelectedHe SelHe
    {
      get
      {
        return m_SelectedHe;
      }
      set
      {
        m_SelectedHe = value;
      }
    }
    /// <summary>
    /// Plate count minus one, set in SetupData from the checked input; everything that needs the
    /// real count adds 1 back. For example, 21 plates are stored as 20.
    /// </summary>
    int m_nTotalCount = 0;
    /// <summary>
    /// No method here changes it, so plate material, lambda and weight lookups always use entry 0
    /// of m_PlaneManager.
    /// </summary>
    int m_LambdaIndex = 0;
    /// <summary>
    /// Last frame index worked out by txtCheckCount_TextChanged; btnCRM_Click copies it into the
    /// result before exporting.
    /// </summary>
    int m_FrameIndex = 0;
    int m_DFrame = 0; // корретировка индекса рамы
    /// <summary>
    /// Steam pressure in pascals, converted from ата by multiplying by 98067. txtPs, txtT1, comboNP
    /// and the checkbox handlers keep it in step, and SetupData reads it rather than the Ps
    /// argument.
    /// </summary>
    double m_deltaPAir = 0.0;
    int[] m_MaxT = null;
    /// <summary>
    /// Proxies the solver's exchanger list; cmbHe indexes map one-to-one onto it, so the list must
    /// be set before the form loads.
    /// </summary>
    public ArrayList HeList
    {
      get
      {
        return m_solver2.HotExchangerList;
      }
      set
      {
        m_solver2.HotExchangerList = value;
      }
    }

    public int DFrame
    {
      get
      {
        return m_DFrame;
      }
      set
      {
        m_DFrame = value;
      }
    }

    /// <summary>
    /// Result of the last AirProcess call, or null before any run or after a failed one; reports,
    /// the weight and the export all read from it.
    /// </summary>
    TalveNex.HotRecord m_re2 = null;
    public event MeClosed OnMeClosed;
    public void RaiseCloseEvent()
    {
      if (OnMeClosed != null)
      {
        OnMeClosed();
      }
    }

    /// <summary>
    /// Media catalogue. SetManager supplies it, and ReadPh replaces it when the form opens in
    /// database mode.
    /// </summary>
    PhisicsDependency.PhisicFeatureManager m_manager = null;
    /// <summary>
    /// Culture number format captured at construction; OnKeyPressed lets through only the first
    /// character of its decimal separator.
    /// </summary>
    NumberFormatInfo m_nfi = null;
    GDF GetDoubleFormat = new GDF(DigitalProcess.GetDoubleFormat);
    
    BigSizeName m_BigSize = new BigSizeName();
    PTOSpeciality m_PTOSpeciality = new PTOSpeciality();
    /// <summary>
    /// Builds frame pictures from files under the application start folder; the Mounted image is
    /// shown until a result exists.
    /// </summary>
    PTOPicture m_PTOPicture = new PTOPicture(Application.StartupPath);
    /// <summary>
    /// Set only by the MyDataRow setter; switches Form5_Load to reading inputs from m_drIn and
    /// swaps the Save and CRM buttons.
    /// </summary>
    bool m_bCRM = false;
    DataRow m_drIn = null;

    /// <summary>
    /// Stores the reference as given, so media percentages changed later by SetupData show up in
    /// the caller's manager too.
    /// </summary>
    public void SetManager(ref PhisicsDependency.PhisicFeatureManager manager)
    {
      m_manager = manager;
    }

    /// <summary>
    /// Copies only temperatures, flows, pressure and steam dryness; the exchanger list must be set
    /// separately through HeList.
    /// </summary>
    public void SetSolver(ref TalveNex.Solver_Base solver)
    {      
      m_solver2.T1 = solver.T1;
      m_solver2.T3 = solver.T3;
      m_solver2.Ts = solver.Ts;
      m_solver2.G1 = solver.G1;
      m_solver2.G2 = solver.G2;
      m_solver2.DeltaAirP = solver.DeltaAirP;
      m_solver2.Xin = solver.Xin;
      m_solver2.Xout = solver.Xout;
     
    }

    /// <summary>
    /// Must be called before the form is shown, because Form5_Load checks m_bLoadFromReport. The
    /// header line is cut to 100 characters plus "...", so a 130-character line becomes 103.
    /// </summary>
    internal void LoadReport(AirCheckForReport report)
    {
      m_report = report;
      m_bLoadFromReport = true;
      m_CommonString = "Расчет №: " + report.NReport.ToString() + "; " + report.Object + "; " +
        report.Company + "; " + report.Autor + "; " + report.Date + "; " + report.Version;
      if (m_CommonString.Length > 100)
      {
        m_CommonString = m_CommonString.Substring(0, 100) + "...";
      }
    }

    /// <summary>
    /// Setting a row switches the form to database mode. Form5_Load reads the G1, G2, T1, T3
    /// columns and the pressure column from it, and the row must be assigned before the form loads.
    /// </summary>
    public DataRow MyDataRow
    {
      get
      {
        return m_drIn;
      }
      set
      {
        m_drIn = value;
        m_bCRM = true;
      }
    }
    
    #region Constructor
    /// <summary>
    /// pointZero matches cmbGeometry's designer position, and pointOne is the shifted place used
    /// when comboTinkered is visible.
    /// </summary>
    public Form5()
    {
      InitializeComponent();
      m_MaxT = KitTemperature.MaxT;
      pointZero = new Point(292, 13);
      pointOne = new Point(200, 13);
      this.m_nfi = System.Threading.Thread.CurrentThread.CurrentCulture.NumberFormat;
    }
    #endregion

    /// <summary>
    /// Forwards every close, including the one in btnCRM_Click after the save event, to OnMeClosed.
    /// </summary>
    private void Form5_FormClosing(object sender, FormClosingEventArgs e)
    {
      RaiseCloseEvent();
    }

    /// <summary>
    /// Fills every list and box. In the two non-report branches it sets selections in a set order,
    /// because several selection handlers depend on lists filled earlier.
    /// </summary>
    private void Form5_Load(object sender, EventArgs e)
    {
      // Speciality is applied before the combos are filled, so the later comboSpeciality selection
      // starts from the same index.
      m_PTOSpeciality.Index = m_SelectedHe.Speciality;
      pictureBox1.Image = m_PTOPicture.Mounted;
      m_solver2.LambdaP = m_PlaneManager.GetLambdaP(m_LambdaIndex);
      // comboTinkered shares textBox1's spot; cmbHe_SelectedIndexChanged decides which of them and
      // the plate count box is visible.
      comboTinkered.Location = textBox1.Location;
      if (m_bLoadFromReport == false)
      {
        // Blocks the pressure and temperature handlers while the boxes are filled from stored
        // values.
        m_bBlockEvent = true;
        if (m_bCRM)
        {
          // Swaps the Save and CRM button positions and hides Save, so in database mode the only
          // way to keep a result is the export.
          Point point = new Point(btnSave.Location.X, btnSave.Location.Y);
          btnSave.Location = btnCRM.Location;
          btnCRM.Location = point;
          btnSave.Visible = false;
          btnCRM.Visible = true;
          // Database mode builds its own media list from the XML files and does not use the
          // manager from SetManager.
          ReadPh();
          // Flows in the row are in t/h, and dividing by 3.6 gives the kg/s the solver holds; for
          // example, 36 becomes 10.
          if (m_drIn["G1"] != DBNull.Value)
            m_solver2.G1 = (double)m_drIn["G1"] / 3.6;

          if (m_drIn["G2"] != DBNull.Value)
            m_solver2.G2 = (double)m_drIn["G2"] / 3.6;

          if (m_drIn["T1"] != DBNull.Value)
            m_solver2.T1 = (double)m_drIn["T1"];

          if (m_drIn["T3"] != DBNull.Value)
            m_solver2.T3 = (double)m_drIn["T3"];
          // The indexer throws when the row has no pressure column; that case and a null value
          // both fall back to 98067 Pa, which shows as 1.00 ата.
          try
          {
            if (m_drIn[c_PS] != DBNull.Value)
              m_solver2.DeltaAirP = m_deltaPAir = (double)m_drIn[c_PS] * 98067;
            else
              m_solver2.DeltaAirP = m_deltaPAir = 98067;
          }
          catch
          {
            m_solver2.DeltaAirP = m_deltaPAir = 98067;
          }

          // Zero or negative stored values leave the box empty, so GetParams later stops on the
          // missing input instead of calculating with zero.
          if(m_solver2.G1 > 0)
            this.txtG1.Text = GetDoubleFormat(m_solver2.G1, 3);
          else
            this.txtG1.Text = "";
          if (m_solver2.G2 > 0)
            this.txtG2.Text = GetDoubleFormat(m_solver2.G2, 3);
          else
            this.txtG2.Text = "";
          if (m_solver2.T1 > 0)
            this.txtT1.Text = GetDoubleFormat(m_solver2.T1, 0);
          else
            this.txtT1.Text = "";
          if (m_solver2.T3 > 0)
            this.txtT3.Text = GetDoubleFormat(m_solver2.T3, 0);
          else
            this.txtT3.Text = "";
          this.Text = this.Text + " v. " + HeatExchangerVersion.Version;
        }
        else
        {
          // Shown in kg/s with no conversion; comboG2 is set to t/h further down and its handler
          // rewrites both flow boxes in t/h.
          txtG1.Text = GetDoubleFormat(m_solver2.G1, 4);
          txtG2.Text = GetDoubleFormat(m_solver2.G2, 3);
          txtT1.Text = GetDoubleFormat(m_solver2.T1, 0);
          txtT3.Text = GetDoubleFormat(m_solver2.T3, 0);
          btnCRM.Visible = false;
        }
        this.lblCountChecker.Text = "";

        // comboBox2 replaces textBox1 for exchangers that m_BigSize marks as big; which of the two
        // is shown is decided in cmbHe_SelectedIndexChanged.
        this.comboBox2.Location = this.textBox1.Location;
        this.lblReport.Visible = false;
        comboBox2.Items.Add("10");
        comboBox2.Items.Add("16");
        comboBox2.SelectedIndex = m_SelectedHe.MaxPowerIndex;
        // The pressure is taken from the solver, shown in ата, and the checkbox is set while the
        // block is on; txtXin and label5 are enabled by hand because checkBox1_CheckedChanged
        // returned early.
        m_deltaPAir = m_solver2.DeltaAirP;
        this.txtPs.Text = GetDoubleFormat(m_deltaPAir / 98067, 2);
        checkBox1.Checked = m_solver2.IsXin();
        txtXin.Enabled = checkBox1.Checked;
        label5.Enabled = checkBox1.Checked;
        this.txtXin.Text = GetDoubleFormat(m_solver2.Xin, 2);
        this.comboK1.Items.Add("Вт / (м2 К)");
        comboK1.Items.Add("ккал / (м2 ч С)");
        // Choosing item 1 (kcal units) fires comboK1's handler, which does nothing until m_re2
        // exists.
        comboK1.SelectedIndex = 1;

        this.comboG2.Items.Add("кг / с");
        this.comboG2.Items.Add("т / ч");
        // Fires comboG2_SelectedIndexChanged, which rewrites txtG1 and txtG2 in t/h from the
        // solver's kg/s values.
        this.comboG2.SelectedIndex = 1;

    
        // Exchanger names are shown with '-' replaced by '№'; the list order is kept, so combo
        // indexes equal list indexes.
        ArrayList a = m_solver2.HotExchangerList;
        foreach (HotExchanger he in a)
        {
          this.cmbHe.Items.Add(he.Name.Replace('-', '№'));
        }
        // This fires cmbHe_SelectedIndexChanged, which ignores m_bBlockEvent and refills
        // cmbGeometry and comboTinkered; that is why those two are selected only afterwards.
        this.cmbHe.SelectedIndex = m_SelectedHe.SelHe;

        m_bBlockEvent = false;
        // For exchangers with PTOType 0 the plate count is typed in. Otherwise it comes from
        // comboTinkered, whose handler writes txtCheckCount.
        HotExchanger he2 = (HotExchanger)m_solver2.HotExchangerList[m_SelectedHe.SelHe];
       if (he2.PTOType == 0)
        {
          this.txtCheckCount.Text = m_SelectedHe.PlaneCount.ToString();
        }
        else
        {
          // Finds the entry whose count (index+1)*10 equals the stored count; for example, 30
          // plates gives index 2. An unmatched count falls back to index 0, which means 10 plates.
          int n = 0;
          for (int i = 0; i < he2.TP.Count; i++)
          {
            if ((i + 1) * 10 == m_SelectedHe.PlaneCount)
            {
              n = i;
              break;
            }
          }
          comboTinkered.SelectedIndex = n;
        }
        this.cmbGeometry.SelectedIndex = m_SelectedHe.Configure;
        // Media lists are filled under the block. Selecting comboZ below runs its handler, which
        // clears the flag on its own.
        m_bBlockEvent = true;
        for (int i = 0; i < m_manager.Count; i++)
        {   
          this.comboCold.Items.Add(m_manager.GetName(i));
        }
        for (int i = 0; i < m_manager.CombineCount; i++)
        {
          this.comboHot.Items.Add(m_manager.GetCombineName(i));
        }
        // Hot items come from the manager's combined features and cold items from its single
        // media. comboCold's handler also shows or hides the percent box for mixed media.
        this.comboHot.SelectedIndex = m_SelectedHe.ShellHot;
        this.comboCold.SelectedIndex = m_SelectedHe.ShellCold;
        this.txtProc2.Text = m_SelectedHe.PercentCold.ToString();
        this.comboBox5.Items.Add("кПа");
        this.comboBox5.Items.Add("м. вод. ст.");
        comboBox5.Items.Add("бар");
        // Index 1 means metres of water column for pressure losses and index 3 means Gcal/h for
        // thermal power.
        comboBox5.SelectedIndex = 1;

        this.comboBox3.Items.Add("кВт");
        this.comboBox3.Items.Add("МВт");
        comboBox3.Items.Add("ккал / ч");
        comboBox3.Items.Add("Гкал / ч");
        comboBox3.SelectedIndex = 3;


        comboZ.Items.Add("Запас");
        comboZ.Items.Add("Фактор загр.");
        // Fires comboZ_SelectedIndexChanged, which sets the solver's ZFactor to margin mode and
        // writes its current dQ into txtOutDQ1.
        comboZ.SelectedIndex = 0;

        comboNP.Items.Add("ата");
        comboNP.Items.Add("бар");
        comboNP.SelectedIndex = 0;

        
        comboSpeciality.Items.Add(KitConstant.PTOSpecialityO);
        comboSpeciality.Items.Add(KitConstant.PTOSpecialityS);
        // The selection handler copies the index back into m_PTOSpeciality, which the weight and
        // report code read.
        comboSpeciality.SelectedIndex = m_PTOSpeciality.Index;

        // Preselects the wrapper whose name equals KitConstant.EPDM_150, or the first one when no
        // name matches.
        int indexProg = 0;
        for (int i = 0; i < m_WrapperManager.Count; i++)
        {
          string s = m_WrapperManager.GetName(i);
          comboBoxWrapper.Items.Add(s);
          if (s == KitConstant.EPDM_150)
          {
            indexProg = i;
          }
        }
        comboBoxWrapper.SelectedIndex = indexProg;
        m_bBlockEvent = false;
      }
      else
      {
        // Restore branch: shows the report's header line and rebuilds inputs from the saved
        // AirCheckForReport.
        this.lblCountChecker.Text = "";
        this.comboBox2.Location = this.textBox1.Location;
        this.lblReport.Visible = true;
        this.lblReport.Text = m_CommonString;

        m_PTOSpeciality.Index = m_report.Speciality;
        
        comboBox2.Items.Add("10");
        comboBox2.Items.Add("16");
        comboBox2.SelectedIndex = m_report.MaxPowerIndex;
        m_solver2.G1 = m_report.G1;
        m_solver2.G2 = m_report.G2;
        // Saved flows are in kg/s and are shown ×3.6 in t/h, which matches comboG2 being set to
        // t/h just after.
        this.txtG1.Text = GetDoubleFormat(m_report.G1 * 3.6, 2);
        txtG2.Text = GetDoubleFormat(m_report.G2 * 3.6, 2);
        txtT1.Text = GetDoubleFormat(m_report.T1, 0);
        txtT3.Text = GetDoubleFormat(m_report.T3, 0);
        // The box is ticked while m_bBlockEvent is true: checkBox1_CheckedChanged would read
        // comboHot, not yet filled, and recompute the saved pressure from the rounded T1.
        m_bBlockEvent = true;
        m_deltaPAir = m_report.DeltaPAir;
        txtPs.Text = GetDoubleFormat(m_deltaPAir / 98067, 2);
        checkBox1.Checked = m_report.BXin;
        m_bBlockEvent = false;
        comboK1.Items.Add("Вт / (м2 К)");
        comboK1.Items.Add("KКал / (м2 ч С)");
        comboK1.SelectedIndex = 1;

        comboG2.Items.Add("кг / с");
        comboG2.Items.Add("т / ч");
        comboG2.SelectedIndex = 1;
        
        // cmbHe is filled before the media lists so that its handler has rebuilt cmbGeometry
        // before ConfigureIndex is applied.
        ArrayList a = m_solver2.HotExchangerList;
        foreach (HotExchanger he in a)
        {
          this.cmbHe.Items.Add(he.Name.Replace('-', '№'));
        }
        this.cmbHe.SelectedIndex = m_report.HeIndex;

        for (int i = 0; i < m_manager.Count; i++)
        {
          this.comboCold.Items.Add(m_manager.GetName(i));
        }
        for (int i = 0; i < m_manager.CombineCount; i++)
        {
          this.comboHot.Items.Add(m_manager.GetCombineName(i));
        }
        // txtXin is enabled by hand because checkBox1_CheckedChanged was blocked when the box was
        // ticked.
        this.txtXin.Enabled = m_report.BXin;
        this.txtXin.Text = m_report.Xin.ToString();
        // Fouling and margin go into the solver before comboZ is selected, so comboZ's handler
        // shows the saved value in txtOutDQ1.
        m_solver2.Rolt = m_report.R;
        m_solver2.dQ = m_solver2.OutDQ = m_report.DQ;

        // Geometry is applied after cmbHe's handler refilled it, and the media after their lists
        // were filled.
        this.cmbGeometry.SelectedIndex = m_report.ConfigureIndex;
        comboHot.SelectedIndex = m_report.MediemHotIndex;
        comboCold.SelectedIndex = m_report.MediemColdIndex;
        
        this.comboBox5.Items.Add("кПа");
        this.comboBox5.Items.Add("м. вод. ст.");
        comboBox5.Items.Add("бар");
        comboBox5.SelectedIndex = 1;

        this.comboBox3.Items.Add("кВт");
        this.comboBox3.Items.Add("МВт");
        comboBox3.Items.Add("ккал / ч");
        comboBox3.Items.Add("Гкал / ч");
        comboBox3.SelectedIndex = 3;

        comboZ.Items.Add("Запас, " + KitConstant.ProcentString);
        comboZ.Items.Add("Фактор загр., " + KitConstant.RotlString);
        comboZ.SelectedIndex = m_report.ZFactor;

        comboNP.Items.Add("ата");
        comboNP.Items.Add("бар");
        comboNP.SelectedIndex = 0;

        // Same plate count restore as the non-report branch, driven by the report's values.
        HotExchanger he2 = (HotExchanger)m_solver2.HotExchangerList[m_report.HeIndex];
        if (he2.PTOType == 0)
        {
          this.txtCheckCount.Text = m_report.PlaneCount.ToString();
        }
        else
        {
          int n = 0;
          for (int i = 0; i < he2.TP.Count; i++)
          {
            if ((i + 1) * 10 == m_report.PlaneCount)
            {
              n = i;
              break;
            }
          }
          comboTinkered.SelectedIndex = n;
        }
        // txtProc2 is visible only if comboCold's handler found a mixed medium, so a stored
        // percentage is restored only for such media.
        if (txtProc2.Visible)
          this.txtProc2.Text = m_report.MediemColdProc.ToString();
        // For the last two entries of cmbHe the power selection is applied again from the report.
        if (cmbHe.SelectedIndex >= cmbHe.Items.Count - 2)
        {
          comboBox2.SelectedIndex = m_report.MaxPowerIndex;
        }

        comboSpeciality.Items.Add(KitConstant.PTOSpecialityO);
        comboSpeciality.Items.Add(KitConstant.PTOSpecialityS);
        comboSpeciality.SelectedIndex = m_report.Speciality;

        for (int i = 0; i < m_WrapperManager.Count; i++)
        {
          string s = m_WrapperManager.GetName(i);
          comboBoxWrapper.Items.Add(s);
        }
        // Assumes the wrapper list has the same order as when the report was saved; the index is
        // not checked.
        comboBoxWrapper.SelectedIndex = m_report.WrapperIndex;
        // A restored report is recalculated at once, so the result boxes are filled without
        // pressing the calculate button.
        PerformAction();
      }
    }

    #region UtilMethods
    /// <summary>
    /// Makes a fresh manager and loads every ApplicationData file whose name starts with
    /// KitConstant.MediumMask and ends in .xml. Media indexes follow the order in which the files
    /// are listed.
    /// </summary>
    private void ReadPh()
    {
      m_manager = null;
      m_manager = new PhisicsDependency.PhisicFeatureManager();
      // Читаем из ApplicationData
      string[] sa = Directory.GetFiles(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), KitConstant.MediumMask + "*.xml");
      for (int i = 0; i < sa.Length; i++)
      {
        MyManagerMedium mm_PhisicFeature = new MyManagerMedium();
        mm_PhisicFeature.ReadXML(sa[i]);
        PhisicFeatures ph = MediumToPhConvert.GetPh(mm_PhisicFeature);
        m_manager.Add(ph);
      }
    }
    /// <summary>
    /// Builds the English print report. It mirrors GetPrintReport but uses English medium names and
    /// connection texts and formats the margin/fouling pair by ZFactor.
    /// </summary>
    private ConstractReport GetPrintReport_En()
    {
      ConstractReport cr = new ConstractReport();
      // Switches m_PTOSpeciality to English so ShortName and FullName come out in English; the
      // last step of the method switches it back to 0.
      m_PTOSpeciality.Language = 1;
      int heIndex = this.cmbHe.SelectedIndex;
      HotExchanger he = (HotExchanger)m_solver2.HotExchangerList[heIndex];
      cr.Name = "Поверочный расчет (конденсация)";
      string s = he.Name.Replace("-", "№") + " " + m_PTOSpeciality.ShortName + "-";
      // PTOType 0 gets the rating "10" or "16" from MaxPowerIndex; the other type always gets
      // "25".
      if (he.PTOType == 0)
      {
        if (m_solver2.MaxPowerIndex == 0)
        {
          s += "10";
        }
        else
        {
          s += "16";
        }
      }
      else
        s += "25";
      cr.Solution = s;
      cr.Version = HeatExchangerVersion.FullVersion_En;
      cr.FrameType = m_re2.FrameType;
      cr.FrameNumber = m_re2.FrameIndex;
      // The plate count comes from the record's channel counts plus one, not from the input box.
      cr.PlaneCount = m_re2.ChannelsCount + m_re2.ChannelCount_TM + 1;
      cr.FullSpeciality = m_PTOSpeciality.FullName;
      // The pair "10/15" is used only for big-size exchangers with MaxPowerIndex 0; the export
      // writes the same pairs into P and TestPressure.
      if (he.PTOType == 0)
      {
        if (m_BigSize.IsBigSize(he.Name) == true && m_solver2.MaxPowerIndex == 0)
        {
          cr.MaxPower = "10/15";
        }
        else
        {
          cr.MaxPower = "16/23";
        }
      }
      else 
      {
        cr.MaxPower = "25/36";
      }
      // Text is plates, '-', channel type and, for mixed records, the percentage; for example 21
      // plates of type TK give "21-TK".
      int planeCount = m_nTotalCount + 1;
      string plete = planeCount.ToString();
      plete += "-";
      plete += m_re2.Configure;
      if (m_re2.Mixed == true)
      {
        plete += m_re2.Proc;
      }
      cr.PlateComponent = plete;

      // Channels are plates minus one, split with the odd extra channel on the cold side. For
      // example, 20 plates give 19 channels, so kC=10 and kH=9, while 21 plates give 10 and 10.
      planeCount--;
      int kC, kH;
      if (planeCount % 2 == 0)
      {
        kC = kH = planeCount / 2;
      }
      else
      {
        kC = (planeCount + 1) / 2;
        kH = (planeCount - 1) / 2;
      }
      planeCount++;
      cr.ChannelColdComponent = "1 x " + kC.ToString() + " + 0 x 0";
      cr.ChannelHotComponent = "1 x " + kH.ToString() + " + 0 x 0";
      // Watts times 0.86 gives kcal/h, the unit the report expects.
      cr.Q = m_re2.Q * 0.86;
      cr.T1 = m_solver2.T1;
      cr.T2 = m_solver2.T2;
      cr.T3 = m_solver2.T3;
      cr.T4 = m_solver2.T4;
      cr.G1 = m_solver2.G1 * 3.6;
      cr.G2 = m_solver2.G2 * 3.6;
      // English names come from the Air and Liquid parts of the combined hot medium, so the cold
      // name here follows comboHot rather than comboCold.
      PhisicsDependency.CombineFeature cf = m_manager.GetCombineFeature(comboHot.SelectedIndex);
      PhisicsDependency.PhisicFeatures phHot = cf.Air;
      PhisicsDependency.PhisicFeatures phCold = cf.Liquid;
      cr.MediemHotName = phHot.EnglishName;
      string s2 = phCold.EnglishName;
      if (phCold.Mixed == true)
        s2 = s2 + m_ShellColdProc.ToString() + "%";

      cr.MediemColdName = s2;
      cr.MaxPowerIndex = m_solver2.MaxPowerIndex;
      cr.LambdaIndex = m_LambdaIndex;
      cr.CommonInfo = txtCommon.Text;
      cr.HeName = he.Name;
      cr.Weight = m_re2.Weight;
      cr.Price = m_re2.Price;
      cr.Proc = m_re2.Proc;
      cr.Configure = m_re2.Configure;
      // Each side reports port speed and the larger of its two channel speeds, with a dot as
      // decimal mark.
      double speedHot = Math.Max(m_re2.WCHot, m_re2.WCHot_TM);
      double speedNH = m_re2.WPHot;
      double speedCold = Math.Max(m_re2.WCCold, m_re2.WCCold_TM);
      double speedNC = m_re2.WPCold;
      cr.SpeedHotString = (GetDoubleFormat(speedNH, 2) + "/" + GetDoubleFormat(speedHot, 2)).Replace(',', '.');
      cr.SpeedColdString = (GetDoubleFormat(speedNC, 2) + "/" + GetDoubleFormat(speedCold, 2)).Replace(',', '.');
      // Wrapper-based maximum temperature applies only to PTOType 0; the other type is given 200.
      if (he.PTOType == 0)
      {
        Wrapper w = m_WrapperManager.GetWrapper(comboBoxWrapper.SelectedIndex);
        cr.MaxT = w.MaxT;
      }
      else
      {
        cr.MaxT = 200;
      }
      // Pressure losses are converted to metres of water column by ×10/98067; for example, 98067
      // Pa gives 10.
      cr.SourceDQ = (int)m_solver2.dQ;
      cr.SourceDPHot = m_re2.dPHot * 10 / 98067;
      cr.SourceDPCold = m_re2.dPCold * 10 / 98067;
      cr.DQ = (int)m_solver2.OutDQ;
      // Margin mode prints "margin / 0"; fouling mode prints "0 / R", with R scaled ×1,000,000.
      if (m_solver2.ZFactor == 0)
      {
        cr.SDQ = GetDoubleFormat(m_solver2.OutDQ, 1).Replace(',', '.') + " / 0";
      }
      else
      {
        cr.SDQ = "0 / " + GetDoubleFormat(m_solver2.Rolt * 1000 * 1000, 1).Replace(',', '.');
      }
      cr.MediemHotIndex = 0;
      cr.MediemColdIndex = m_ShellColdIndex;
      cr.MediemHotProc = 0;
      cr.MediemColdProc = m_ShellColdProc;
      cr.WrapperIndex = comboBoxWrapper.SelectedIndex;
      cr.MaxTIndex = 0;
      // K in W/(m²K) ×860/1000 gives kcal/(m² h °C), formatted with no decimals.
      cr.StringTag = GetDoubleFormat(m_re2.K * 860 / 1000, 0);
      cr.Square = m_re2.Square;
      string s1;
      // Plate thickness text: a per-size value from m_BigSize for big exchangers, a fixed 0.5 or
      // 0.4 otherwise.
      if (he.PTOType == 0)
      {
        if (m_BigSize.IsBigSize(he.Name) == true)
        {
          s1 = m_BigSize.GetDeltaPS(he.Name, m_solver2.MaxPowerIndex) + " mm";
        }
        else
        {
          s1 = "0.5 mm";
        }
      }
      else
      {
        s1 = "0.4 mm";
      }
      string s3 = s1 + "  " + m_PlaneManager.GetName(m_LambdaIndex);
      cr.PlaneMaterial = s3;
      cr.WrapperMaterial = (he.PTOType == 0) ? m_WrapperManager.GetName(comboBoxWrapper.SelectedIndex) : "---";
      // Connection text from nozzle diameter: below 0.05 a thread, otherwise a flange sized
      // dy×1000, so 0.1 gives "Flange 100".
      double dy = m_solver2.GetDy(he.Name);
      s3 = "";
      if (he.PTOType == 0)
      {
        if (dy < 0.05)
        {
          s3 += "Outside carving 1.25''";
        }
        else
        {
          s3 = s3 + "Flange " + ((int)(dy * 1000)).ToString();
        }

      }
      else
      {
        // For PTOType other than 0 the connection is chosen by exact exchanger name, and any name
        // not listed gets the last text.
        if (he.Name == "SL333")
        {
          s3 = s3 + "Flange " + ((int)(dy * 1000)).ToString();
        }
        else if (he.Name == "SL23")
        {
          s3 += "Outside carving 0.75''";
        }
        else if (he.Name == "SL32" || he.Name == "SL34")
        {
          s3 += "Outside carving 1''";
        }
        else if (he.Name == "SL70")
        {
          s3 += "Outside carving 1.5''";
        }
        else
        {
          s3 += "Outside carving 2.5'";
        }
      }
      cr.ConnectionHot = s3;
      double wWeight;
      // PTOType 0 weight comes from GetWeight with plate count, materials and ratings; the other
      // type reads the Weight16 table at the speciality and the exchanger's solution index.
      if (he.PTOType == 0)
      {
        wWeight = he.GetWeight(planeCount, m_PlaneManager.GetName(m_LambdaIndex),
           m_WrapperManager.GetName(comboBoxWrapper.SelectedIndex), m_solver2.MaxPowerIndex, m_PTOSpeciality.Index);
      }
      else
      {
        wWeight = he.Weight16[m_PTOSpeciality.Index, he.TP.SolutionIndex];
      }
      cr.Weight = wWeight;
      // Frame length depends on the current plate count box, not only on the stored result.
      int frameLength = GetL(ref he);
      cr.FrameLength = frameLength;
      cr.MaxPlanes = m_solver2.GetMaxPlanes(he.Name, planeCount, m_solver2.MaxPowerIndex);
      cr.Ts = m_solver2.Ts;
      cr.Ps = m_solver2.DeltaAirP / 98067;
      cr.Xin = m_solver2.Xin;
      cr.Xout = m_solver2.Xout;
      cr.Record = m_re2;
      // Side volumes are channel volume times that side's channel count times 1000.
      cr.HotVolume = GetDoubleFormat(he.ChannelVolume * kH * 1000, 3);
      cr.ColdVolume = GetDoubleFormat(he.ChannelVolume * kC * 1000, 3);
      // Resets the language so later reports and displays use the default names.
      m_PTOSpeciality.Language = 0;
      return cr;
    }
    /// <summary>
    /// Russian print report; it matches the English one except for names taken from the combo texts
    /// and an SDQ that always shows both margin and fouling.
    /// </summary>
    private ConstractReport GetPrintReport()
    {
      ConstractReport cr = new ConstractReport();
      int heIndex = this.cmbHe.SelectedIndex;
      HotExchanger he = (HotExchanger)m_solver2.HotExchangerList[heIndex];
      cr.Name = "Поверочный расчет (конденсация)";
      string s = he.Name.Replace("-", "№") + " " + m_PTOSpeciality.ShortName + "-";
      if (he.PTOType == 0)
      {
        if (m_solver2.MaxPowerIndex == 0)
        {
          s += "10";
        }
        else
        {
          s += "16";
        }
      }
      else
        s += "25";
      cr.Solution = s;
      cr.Version = "версия " + HeatExchangerVersion.Version;
      cr.FrameType = m_re2.FrameType;
      cr.FrameNumber = m_re2.FrameIndex;
      cr.PlaneCount = m_re2.ChannelsCount + m_re2.ChannelCount_TM + 1;
      cr.FullSpeciality = m_PTOSpeciality.FullName;
      if (he.PTOType == 0)
      {
        if (m_BigSize.IsBigSize(he.Name) == true && m_solver2.MaxPowerIndex == 0)
        {
          cr.MaxPower = "10/15";
        }
        else
        {
          cr.MaxPower = "16/23";
        }
      }
      else
      {
        cr.MaxPower = "25/36";
      }

      int planeCount = m_nTotalCount + 1;
      string plete = planeCount.ToString();
      plete += "-";
      plete += m_re2.Configure;
      if (m_re2.Mixed == true)
      {
        plete += m_re2.Proc;
      }
      cr.PlateComponent = plete;

      planeCount--;
      int kC, kH;
      if (planeCount % 2 == 0)
      {
        kC = kH = planeCount / 2;
      }
      else
      {
        kC = (planeCount + 1) / 2;
        kH = (planeCount - 1) / 2;
      }
      planeCount++;
      cr.ChannelColdComponent = "1 x " + kC.ToString() + " + 0 x 0";
      cr.ChannelHotComponent = "1 x " + kH.ToString() + " + 0 x 0";
      cr.Q = m_re2.Q * 0.86;
      cr.T1 = m_solver2.T1;
      cr.T2 = m_solver2.T2;
      cr.T3 = m_solver2.T3;
      cr.T4 = m_solver2.T4;
      cr.G1 = m_solver2.G1 * 3.6;
      cr.G2 = m_solver2.G2 * 3.6;
      PhisicsDependency.CombineFeature cf = m_manager.GetCombineFeature(comboHot.SelectedIndex);
      cr.MediemHotName = cf.Name;
      // The cold name here is comboCold's text, with the percentage added for mixed media.
      PhisicsDependency.PhisicFeatures phCold = m_manager.GetPhisicFeatures(comboCold.SelectedIndex);
      string s2 = comboCold.Text;
      if (phCold.Mixed == true)
        s2 = s2 + m_ShellColdProc.ToString() + "%";

      cr.MediemColdName = s2;
      cr.MaxPowerIndex = m_solver2.MaxPowerIndex;
      cr.LambdaIndex = m_LambdaIndex;
      cr.CommonInfo = txtCommon.Text;
      cr.HeName = he.Name;
      cr.Weight = m_re2.Weight;
      cr.Price = m_re2.Price;
      cr.Proc = m_re2.Proc;
      cr.Configure = m_re2.Configure;
      double speedHot = Math.Max(m_re2.WCHot, m_re2.WCHot_TM);
      double speedNH = m_re2.WPHot;
      double speedCold = Math.Max(m_re2.WCCold, m_re2.WCCold_TM);
      double speedNC = m_re2.WPCold;
      cr.SpeedHotString = (GetDoubleFormat(speedNH, 2) + "/" + GetDoubleFormat(speedHot, 2)).Replace(',', '.');
      cr.SpeedColdString = (GetDoubleFormat(speedNC, 2) + "/" + GetDoubleFormat(speedCold, 2)).Replace(',', '.');
      if (he.PTOType == 0)
      {
        Wrapper w = m_WrapperManager.GetWrapper(comboBoxWrapper.SelectedIndex);
        cr.MaxT = w.MaxT;
      }
      else
      {
        cr.MaxT = 200;
      }
      cr.SourceDQ = (int)m_solver2.dQ;
      cr.SourceDPHot = m_re2.dPHot * 10 / 98067;
      cr.SourceDPCold = m_re2.dPCold * 10 / 98067;
      cr.DQ = (int)m_solver2.OutDQ;
      // Both margin and the record's fouling (×1,000,000) are printed, whatever ZFactor is.
      cr.SDQ = GetDoubleFormat(m_solver2.OutDQ, 1).Replace(',', '.') + " / " + GetDoubleFormat(m_re2.R * 1000 * 1000, 1).Replace(',', '.');
      cr.MediemHotIndex = 0;
      cr.MediemColdIndex = m_ShellColdIndex;
      cr.MediemHotProc = 0;
      cr.MediemColdProc = m_ShellColdProc;
      cr.WrapperIndex = comboBoxWrapper.SelectedIndex;
      cr.MaxTIndex = 0;
      cr.StringTag = GetDoubleFormat(m_re2.K * 860 / 1000, 0);
      cr.Square = m_re2.Square;
      string s1;
      if (he.PTOType == 0)
      {
        if (m_BigSize.IsBigSize(he.Name) == true)
        {
          s1 = m_BigSize.GetDeltaPS(he.Name, m_solver2.MaxPowerIndex) + " мм";
        }
        else
        {
          s1 = "0.5 мм";
        }
      }
      else
      {
        s1 = "0.4 мм";
      }
      string s3 = s1 + "  " + m_PlaneManager.GetName(m_LambdaIndex);
      cr.PlaneMaterial = s3;
      cr.WrapperMaterial = (he.PTOType == 0) ? m_WrapperManager.GetName(comboBoxWrapper.SelectedIndex) : "---";

      double dy = m_solver2.GetDy(he.Name);
      s3 = "";
      if (he.PTOType == 0)
      {
        if (dy < 0.05)
        {
          s3 += "Наружная резьба 1.25''";
        }
        else
        {
          s3 = s3 + "Фланцы Ду " + ((int)(dy * 1000)).ToString();
        }

      }
      else
      {
        if (he.Name == "SL333")
        {
          s3 = s3 + "Фланцы Ду " + ((int)(dy * 1000)).ToString();
        }
        else if (he.Name == "SL23")
        {
          s3 += "Наружная резьба 0.75''";
        }
        else if (he.Name == "SL32" || he.Name == "SL34")
        {
          s3 += "Наружная резьба 1''";
        }
        else if (he.Name == "SL70")
        {
          s3 += "Наружная резьба 1.5''";
        }
        else
        {
          s3 += "Наружная резьба 2.5'";
        }
      }
      cr.ConnectionHot = s3;
      double wWeight;
      if (he.PTOType == 0)
      {
        wWeight = he.GetWeight(planeCount, m_PlaneManager.GetName(m_LambdaIndex),
           m_WrapperManager.GetName(comboBoxWrapper.SelectedIndex), m_solver2.MaxPowerIndex, m_PTOSpeciality.Index);
      }
      else
      {
        wWeight = he.Weight16[m_PTOSpeciality.Index, he.TP.SolutionIndex];
      }
      cr.Weight = wWeight;
      int frameLength = GetL(ref he);
      cr.FrameLength = frameLength;
      cr.MaxPlanes = m_solver2.GetMaxPlanes(he.Name, planeCount, m_solver2.MaxPowerIndex);
      cr.Ts = m_solver2.Ts;
      cr.Ps = m_solver2.DeltaAirP / 98067;
      cr.Xin = m_solver2.Xin;
      cr.Xout = m_solver2.Xout;
      cr.Record = m_re2;
      cr.HotVolume = GetDoubleFormat(he.ChannelVolume * kH * 1000, 3);
      cr.ColdVolume = GetDoubleFormat(he.ChannelVolume * kC * 1000, 3);

      return cr;
    }
    /// <summary>
    /// Returns the frame length for the plate count typed in txtCheckCount, or 0 when there is no
    /// result or the text is not an integer.
    /// </summary>
    private int GetL(ref HotExchanger he)
    {
      if (m_re2 == null) return 0;
      HotFeatures hf = he.Features;
      int index = 0, frameL;
      // The count comes from the text box, so a changed but not recalculated count affects the
      // picture and reports.
      bool b = int.TryParse(txtCheckCount.Text, out index);
      if (b == false)
      {
        return 0;
      }

      BigSizeName bs = m_BigSize;
      // For big sizes, a GetL selector of 0 picks the L10 table; otherwise, and for all other
      // sizes, L16 is used.
      if (bs.IsBigSize(he.Name) == true)
      {
        if (bs.GetL(he.Name, m_solver2.MaxPowerIndex) == 0)
        {
          int frameIndex = he.GetFrameIndex10(m_DFrame, index);
          // Frame indexes are 1-based, hence the -1 when indexing the length table.
          frameL = hf.L10[frameIndex - 1];
        }
        else
        {
          int frameIndex = he.GetFrameIndex16(m_DFrame, index);
          frameL = hf.L16[frameIndex - 1];
        }
      }
      else
      {
        int frameIndex = he.GetFrameIndex16(m_DFrame, index);
        frameL = hf.L16[frameIndex - 1];
      }
      return frameL;
    }
    /// <summary>
    /// Writes empty/filled weight into txtWeight and stores the empty weight in m_re2.Weight.
    /// Filled weight adds each side's liquid, using density at 20 °C for one side and the solver's
    /// RoCold for the other.
    /// </summary>
    private void ComputeWeight()
    {
      // A wrapper selection is required except when restoring from a report.
      if (m_bLoadFromReport == false)
      {
        if (comboBoxWrapper.SelectedIndex < 0) return;
      }
      if (m_re2 == null) return;
      // These two result logs mean no usable solution, so the weight is shown as "-/-".
      if (m_re2.Log == KitConstant.PR_VeryBigG1 || m_re2.Log == KitConstant.PR_Stop)
      {
        txtWeight.Text = "-/-";
        return;
      }

      HotRecord re = m_re2;
      HotExchanger he = (HotExchanger)m_solver2.HotExchangerList[cmbHe.SelectedIndex];

      BigSizeName bs = m_BigSize;
      int bp;
      // For big sizes the selector from m_BigSize is passed to GetWeight; other sizes always pass
      // 1.
      if (bs.IsBigSize(he.Name) == true)
      {
        bp = bs.GetL(he.Name, m_solver2.MaxPowerIndex);
      }
      else
      {
        bp = 1;
      }

      int planeCount = m_nTotalCount + 1;
      double wWeight;
      if (he.PTOType == 0)
      {
        wWeight = he.GetWeight(planeCount, m_PlaneManager.GetName(m_LambdaIndex),
          comboBoxWrapper.Text, bp, Math.Max(0, comboSpeciality.SelectedIndex));
      }
      else
      {
        // The speciality index is used as given here, while the tinkered index is clamped to at
        // least 0.
        wWeight = he.Weight16[comboSpeciality.SelectedIndex, Math.Max(0, comboTinkered.SelectedIndex)];
      }
      
      m_re2.Weight = wWeight;
      planeCount--;
     
      // Here the odd extra channel goes to kH, so 20 plates give kC=9 and kH=10, the reverse of
      // the report split.
      int kC, kH;
      if (planeCount % 2 == 0)
      {
        kC = kH = planeCount / 2;
      }
      else
      {
        kC = (planeCount - 1) / 2;
        kH = (planeCount + 1) / 2;
      }
      string s = GetDoubleFormat(wWeight, 0) + " / ";
      // Uses a new manager instance for the hot medium density, not m_manager.
      PhisicsDependency.PhisicFeatureManager pm = new PhisicFeatureManager();
      PhisicsDependency.CombineFeature cf = pm.GetCombineFeature(comboHot.SelectedIndex);
      PhisicsDependency.PhisicFeatures phHot = cf.Liquid;
      // Filled weight = empty weight + (kC·ρ1 + kH·ρ2)·ChannelVolume; the result is shown as, say,
      // "350 / 372 кг".
      wWeight += (kC * phHot.Ro(20, 0) + kH * m_solver2.RoCold) * he.ChannelVolume;
      s += GetDoubleFormat(wWeight, 0);
      s += " кг";
      txtWeight.Text = s;
    }
    /// <summary>
    /// The picture is drawn for the exchanger name and the frame length from GetL, sized to the
    /// picture box.
    /// </summary>
    private void SetupPicture(ref HotExchanger he)
    {
      pictureBox1.Image = (Image)m_PTOPicture.GetPTOPicture(he.Name, GetL(ref he),
        this.pictureBox1.Width, this.pictureBox1.Height);
    }

    /// <summary>
    /// Snapshot of the inputs for saving. LoadReport and Form5_Load read these fields back when the
    /// report is reopened.
    /// </summary>
    private CheckForReport GetSaveReport()
    {
      AirCheckForReport report = new AirCheckForReport();
      report.Name = "Поверочный расчет";
      report.Version = "версия " + HeatExchangerVersion.Version;
      report.T1 = m_solver2.T1;
      report.T3 = m_solver2.T3;
      // Flows are saved in the solver's kg/s, which is why the restore branch multiplies them by
      // 3.6.
      report.G1 = m_solver2.G1;
      report.G2 = m_solver2.G2;
      report.MediemHotName = comboHot.Text;
      report.MediemColdName = comboCold.Text;
      report.MediemHotIndex = comboHot.SelectedIndex;
      report.MediemColdIndex = comboCold.SelectedIndex;
      // The percentage is saved only for mixed media; text that does not parse saves 0.
      if (txtProc2.Visible)
      {
        int t = 0;
        int.TryParse(txtProc2.Text, out t);
        report.MediemColdProc = t;
      }
      report.MaxPowerIndex = m_solver2.MaxPowerIndex;
      report.WrapperIndex = comboBoxWrapper.SelectedIndex;
      report.WrapperMaterial = comboBoxWrapper.Text;
      // Saves the real plate count, one more than m_nTotalCount.
      report.PlaneCount = m_nTotalCount + 1;
      report.PlaneType = cmbGeometry.Text;
      report.HeIndex = cmbHe.SelectedIndex;
      report.HeName = cmbHe.Text;
      report.ConfigureIndex = cmbGeometry.SelectedIndex;
      report.DQ = (int)m_solver2.OutDQ;
      report.ZFactor = m_solver2.ZFactor;
      report.R = m_solver2.Rolt;
      report.Speciality = m_PTOSpeciality.Index;
      report.BXin = checkBox1.Checked;
      report.Xin = m_solver2.Xin;
      report.DeltaPAir = m_deltaPAir;
      return report;
    }
    #endregion

    /// <summary>
    /// Rounds up only when the fraction is above 0.5. For example, 2.7 gives 3, but 2.5 gives 2 and
    /// 2.3 gives 2. For negatives the fraction is never above 0.5, so −2.7 gives −2.
    /// </summary>
    private double RoundVal(double Val)
    {
      if (Val - (long)Val > 0.5)
        Val += 0.5;
      return (long)Val;
    }

    #region Actions
    /// <summary>
    /// Runs one calculation. Each of the two checks stops with an error box, AirProcess fills
    /// m_re2, and every result box is refreshed in the units the combos select.
    /// </summary>
    private void PerformAction()
    {
      double G1 = 0.0, G2 = 0.0, T1 = 0.0, T3 = 0.0, Ps = 0.0, Procent = 0.0, dZ = 0.0, Xin = 0.0;
      string strResult = "";
      bool bXin;
      int nPlane = 0;
      bool bResult;
      // Reads all boxes in one pass; Result is false and strResult holds the first problem found.
      GetParams(out bResult, out strResult, out G1, out G2, out T1, out T3, out Ps, out Procent, out dZ, out Xin, out bXin, out nPlane);
      if (bResult == false)
      {
        MessageBox.Show(strResult, "Неправильный ввод данных",
         MessageBoxButtons.OK, MessageBoxIcon.Error);
        return;
      }
      // Further checks that need several values together; a non-empty string means the solver was
      // not run.
      strResult = SetupData(G1, G2, T1, T3, Ps, Procent, dZ, bXin, Xin, nPlane);
      if (strResult.Length != 0)
      {
        MessageBox.Show(strResult, "Неправильный ввод данных",
         MessageBoxButtons.OK, MessageBoxIcon.Error);
        // A rejected input keeps the previous result, so Save stays enabled when an older m_re2
        // exists.
        btnSave.Enabled = m_re2 != null;
        return;
      }
      int heIndex = cmbHe.SelectedIndex;
      int configure = cmbGeometry.SelectedIndex;
      int planeCount = m_nTotalCount;
      int hotIndex = comboHot.SelectedIndex;
      int coldIndex = comboCold.SelectedIndex;
      m_ShellColdProc = (int)Procent;
      // The solver works from the values just set by SetupData together with the current list
      // selections.
      m_re2 = m_solver2.AirProcess(bXin, Xin, heIndex, configure, planeCount, hotIndex, coldIndex);
      if (m_re2 != null)
      {
        txtC.Text = m_re2.Log;
        // Power units by comboBox3: kW, MW, kcal/h or Gcal/h. For example, Q = 1,000,000 W shows
        // as 1000, 1.00, 860000 or 0.8600.
        if (comboBox3.SelectedIndex == 0)
        {
          txtQ1.Text = GetDoubleFormat(m_re2.Q / 1000, 0);
        }
        else if (comboBox3.SelectedIndex == 1)
        {
          txtQ1.Text = GetDoubleFormat(m_re2.Q / 1000000, 2);
        }
        else if (comboBox3.SelectedIndex == 2)
        {
          txtQ1.Text = GetDoubleFormat(m_re2.Q * 0.86, 0);
        }
        else
        {
          txtQ1.Text = GetDoubleFormat(m_re2.Q * 0.86 * 1.0E-6, 4);
        }
        // Shows each side as inlet text, arrow, computed outlet with one decimal.
        txtT2.Text = txtT1.Text + " -> " + GetDoubleFormat(m_re2.T2, 1);
        txtT4.Text = GetDoubleFormat(m_re2.T4, 1) + " <- " + txtT3.Text;
        // Each side shows total loss (ports plus channels) and the port share, in kPa, m water
        // column or ÷98067 by comboBox5; 98067 Pa shows as 98.07, 10.00 or 1.00.
        if (comboBox5.SelectedIndex == 0)
        {
          txtdPHot1.Text = GetDoubleFormat((m_re2.dPpHot + m_re2.dPcHot) / 1000, 2) + " / " + GetDoubleFormat(m_re2.dPpHot / 1000, 2);
          txtdPCold1.Text = GetDoubleFormat((m_re2.dPpCold + m_re2.dPcCold) / 1000, 2) + " / " + GetDoubleFormat(m_re2.dPpCold / 1000, 2);
        }
        else if (comboBox5.SelectedIndex == 1)
        {
          txtdPHot1.Text = GetDoubleFormat((m_re2.dPpHot + m_re2.dPcHot) * 10 / 98067, 2) + " / " + GetDoubleFormat(m_re2.dPpHot * 10 / 98067, 2);
          txtdPCold1.Text = GetDoubleFormat((m_re2.dPpCold + m_re2.dPcCold) * 10 / 98067, 2) + " / " + GetDoubleFormat(m_re2.dPpCold * 10 / 98067, 2);
        }
        else
        {
          txtdPHot1.Text = GetDoubleFormat((m_re2.dPpHot + m_re2.dPcHot) / 98067, 2) + " / " + GetDoubleFormat(m_re2.dPpHot / 98067, 2);
          txtdPCold1.Text = GetDoubleFormat((m_re2.dPpCold + m_re2.dPcCold) / 98067, 2) + " / " + GetDoubleFormat(m_re2.dPpCold / 98067, 2);
        }
        // Replaces the configuration with the channel type text; reports and PlateComponent read
        // it from here.
        m_re2.Configure = m_re2.ChannelType.ToString();
        // Pads the area to two decimals, assuming a comma decimal mark: "12" becomes "12,00" and
        // "12,5" becomes "12,50".
        string s = GetDoubleFormat(m_re2.Square, 2);
        int n = s.IndexOf(',');
        if (n < 0)
        {
          s += ",00";
        }
        else if (s.Length - n == 2)
        {
          s += "0";
        }
        txtSquare.Text = s;
        // K is shown in W/(m²K) for index 0, otherwise ×860/1000; for example, 3000 shows as 2580.
        if (comboK1.SelectedIndex == 0)
        {
          txtK1.Text = (GetDoubleFormat(m_re2.K, 0));
        }
        else
        {
          txtK1.Text = (GetDoubleFormat(m_re2.K * 860 / 1000, 0));
        }
        txtTD.Text = GetDoubleFormat(m_re2.dT, 1);
        txtWPHot1.Text = GetDoubleFormat(m_re2.WPHot, 2) + " / " + GetDoubleFormat(m_re2.WCHot, 2);
        txtWPCold1.Text = GetDoubleFormat(m_re2.WPCold, 2) + " / " + GetDoubleFormat(m_re2.WCCold, 2);
        // Hot velocities are checked against one pair of KitConstant limits when wet inlet steam
        // is chosen (Xin below 1), otherwise against the other pair; either limit exceeded turns
        // the box red.
        if (checkBox1.Checked && m_solver2.Xin < 1.0)
        {
          if (m_re2.WPHot > KitConstant.AirMaxPortWa || m_re2.WCHot > KitConstant.AirMaxChannelWa)
            txtWPHot1.BackColor = Color.Red;
          else
            txtWPHot1.BackColor = Color.FromName("Control");
        }
        else
        {
          if (m_re2.WPHot > KitConstant.AirMaxPortSu || m_re2.WCHot > KitConstant.AirMaxChannelSu)
            txtWPHot1.BackColor = Color.Red;
          else
            txtWPHot1.BackColor = Color.FromName("Control");
        }
        // Cold velocities are checked against the solver's Wmax, port and channel alike.
        if (m_re2.WPCold > m_solver2.Wmax || m_re2.WCCold > m_solver2.Wmax)
          txtWPCold1.BackColor = Color.Red;
        else
          txtWPCold1.BackColor = Color.FromName("Control");
        string sps;

        HotExchanger he = (HotExchanger)m_solver2.HotExchangerList[heIndex];
        // Builds the info line: plate thickness, material, connection and maximum plate count.
        // Here the thickness uses comboBox2's selection, not MaxPowerIndex.
        if (he.PTOType == 0)
        {
          if (m_BigSize.IsBigSize(he.Name) == true)
          {
            sps = m_BigSize.GetDeltaPS(he.Name, comboBox2.SelectedIndex) + " мм";
          }
          else
          {
            sps = "0.5 мм";
          }
        }
        else
        {
          sps = "0.4 мм";
        }
        string s1 = sps + "  " + m_PlaneManager.GetName(m_LambdaIndex) + ";  ";
        // Connection rule is the same as in the print reports: thread below 0.05, flange dy×1000
        // otherwise, and by name for the other type.
        double dy = m_solver2.GetDy(he.Name);
        if (he.PTOType == 0)
        {
          if (dy < 0.05)
          {
            s1 += "Наружная резьба 1.25'';  ";
          }
          else
          {
            s1 = s1 + "Фланцы Ду " + ((int)(dy * 1000)).ToString() + ";  ";
          }

        }
        else
        {
          if (he.Name == "SL333")
          {
            s1 = s1 + "Фланцы Ду " + ((int)(dy * 1000)).ToString() + ";  ";
          }
          else if (he.Name == "SL23")
          {
            s1 += "Наружная резьба 0.75'';  ";
          }
          else if (he.Name == "SL32" || he.Name == "SL34")
          {
            s1 += "Наружная резьба 1'';  ";
          }
          else if (he.Name == "SL70")
          {
            s1 += "Наружная резьба 1.5'';  ";
          }
          else
          {
            s1 += "Наружная резьба 2.5'';  ";
          }
        }

        // Maximum plates is looked up for the real plate count (m_nTotalCount + 1).
        int maxPlanes = m_solver2.GetMaxPlanes(he.Name, m_nTotalCount + 1, m_solver2.MaxPowerIndex);
        s1 = s1 + "Максимальное кол-во пластин: " + maxPlanes.ToString();
        txtXout.Text = GetDoubleFormat(m_solver2.Xout, 3);
        txtCommon.Text = s1;
        txtTs.Text = GetDoubleFormat(m_solver2.Ts, 1);
        // The picture depends on GetL, which reads txtCheckCount, so it follows the count just
        // used.
        SetupPicture(ref he);
        btnSave.Enabled = true;
        // Weight runs last because it needs m_re2 and the selections already set.
        ComputeWeight();
        this.Refresh();
      }
      else
      {
        MessageBox.Show("Невозможно произвести расчет с этими данными");
      }
      // A null result from AirProcess disables Save after the message.
      btnSave.Enabled = m_re2 != null;
    }
    /// <summary>
    /// Lets only digits, Backspace, '-' and the culture's decimal mark into numeric boxes; other
    /// characters are swallowed. Pasted text is not filtered.
    /// </summary>
    private void OnKeyPressed(object sender, KeyPressEventArgs e)
    {
      if (!(char.IsDigit(e.KeyChar)) &&
        e.KeyChar != (char)Keys.Back &&
        e.KeyChar != '-'
        && e.KeyChar != m_nfi.NumberDecimalSeparator[0])
      {
        e.Handled = true;
      }
    }
    
    /// <summary>
    /// Checks inputs in a fixed order and stops at the first bad one, leaving Result false; later
    /// outputs keep the zeros set at the start.
    /// </summary>
    private void GetParams(out bool Result, out string Error, out double G1, out double G2, out double T1,
      out double T3, out double Ps, out double Procent, out double dZ, out double Xin, out bool bXin, out int Planes)
    {
      double dValue;
      // All outputs are reset first so early returns leave defined values.
      Xin = dZ = Procent = Ps = T3 = T1 = G2 = G1 = 0.0;
      bXin = Result = false;
      Error = "";
      Planes = 0;
      // Flows must parse and be positive; they are taken in the units comboG2 shows and converted
      // in SetupData.
      if (double.TryParse(txtG1.Text, out dValue) && dValue > 0)
      {
        G1 = dValue;
      }
      else
      {
        Error = "Некорректно задан расход по горячему контуру.";
        return;
      }
      if (double.TryParse(txtG2.Text, out dValue) && dValue > 0)
      {
        G2 = dValue;
      }
      else
      {
        Error = "Некорректно задан расход по холодному контуру.";
        return;
      }
      // Hot inlet is limited by the combined hot medium's MaxT, cold inlet by the cold medium's
      // MinT; both limits appear in the message.
      if (double.TryParse(txtT1.Text, out dValue))
      {
        T1 = dValue;
        PhisicsDependency.CombineFeature ph = m_manager.GetCombineFeature(comboHot.SelectedIndex);
        if (T1 > ph.MaxT)
        {
          Error = "Температура входа по горячей стороне должна быть не более " + ph.MaxT.ToString() + " C";
          return;
        }
      }
      else
      {
        Error = "Некорректно задана температура воды на входе по горячему контуру.";
        return;
      }
      // Parse failure and range failure give different messages for each inlet temperature.
      if (double.TryParse(txtT3.Text, out dValue))
      {
        T3 = dValue;
        PhisicsDependency.PhisicFeatures ph = m_manager.GetPhisicFeatures(comboCold.SelectedIndex);
        if (T3 < ph.MinT)
        {
          Error = "Температура входа по холодной стороне должна быть не менее " + ph.MinT.ToString() + " C";
          return;
        }
      }
      else
      {
        Error = "Некорректно задана температура воды на входе по холодному контуру.";
        return;
      }
      // Pressure must be positive, but only for validation; SetupData uses m_deltaPAir, kept in
      // step by the pressure handlers.
      if (double.TryParse(txtPs.Text, out dValue) && dValue > 0)
      {
        Ps = dValue;
      }
      else
      {
        Error = "Некорректно задано давление насыщенного пара.";
        return;
      }
      // The percentage is parsed even when its box is hidden, so it must hold a non-negative
      // number; the designer default is 50.
      if (double.TryParse(txtProc2.Text, out dValue) && dValue >=0)
      {
        Procent = dValue;
      }
      else
      {
        Error = "Некорректно задано процентное содержание по холодному контуру.";
        return;
      }
      // For mixed media the percentage must be within MinProc to MaxProc inclusive.
      PhisicsDependency.PhisicFeatures phf = m_manager.GetPhisicFeatures(comboCold.SelectedIndex);
      if (phf.Mixed == true)
      {
        if (!(Procent >= phf.MinProc && Procent <= phf.MaxProc))
        {
          Error = "Процентное содержание для среды " + phf.Name + " находится в пределах от " +
            phf.MinProc.ToString() + " до " + phf.MaxProc.ToString() + ".";
          return;
        }
      }

      // Margin or fouling must be zero or more; the message depends on comboZ's mode.
      if (double.TryParse(txtOutDQ1.Text, out dValue) && dValue >= 0)
      {
        dZ = dValue;
      }
      else
      {
        if (comboZ.SelectedIndex == 0)
        {
          Error = "Некорректно задан запас.";
        }
        else
        {
          Error = "Некорректно задан фактор загрязнения.";
        }
        return;
      }
      // Xin is parsed even when the box is disabled; SetupData ignores it unless the box is
      // ticked.
      bXin = checkBox1.Checked;
      if (double.TryParse(txtXin.Text, out dValue))
      {
        Xin = dValue;
      }
      else
      {
        Error = "Некорректно задана сухость входного пара.";
        return;
      }
      // Fewer than 5 plates or unparsable text fails. Here Error is set and Result simply stays
      // false.
      if (!int.TryParse(txtCheckCount.Text, out Planes) || Planes < 5)
      {
        Error = "Количество пластин задано некорректно";
      }
      else
        Result = true;
    }
    /// <summary>
    /// Checks temperatures against saturation and loads validated inputs into m_solver2. It returns
    /// an empty string on success and a message otherwise.
    /// </summary>
    private string SetupData(double G1, double G2, double T1, double T3, double Ps, double Procent, double dZ,
      bool bXin, double Xin, int Planes)
    {
      string s = "";
      // Equal inlet temperatures are rejected too.
      if (T1 <= T3)
      {
        s = "Температура воды на входе по горячему контуру должна быть больше, чем по холодному.";
        return s;
      }
      PhisicsDependency.CombineFeature ph = m_manager.GetCombineFeature(comboHot.SelectedIndex);
      // Saturation temperature comes from the pressure in ата through the hot medium's AirTs.
      double Ts = ph.AirTs(m_deltaPAir / 98067);
      // Without the saturated inlet option the hot inlet may sit below Ts by at most 0.1 °C; for
      // example, with Ts = 150, 149.95 passes and 149.8 fails.
      if (checkBox1.Checked == false)
      {
        if (T1 < Ts && Math.Abs(T1 - Ts) > 0.1)
        {
          s = "При данном давлении пара, температура конденсации выше тепмературы входа.";
          return s;
        }
      }
      // The dryness range 0 to 1 is checked only when the option is ticked; otherwise the solver
      // gets 1.0.
      if (bXin == true)
      {
        if (!(Xin >= 0.0 && Xin <= 1.0))
        {
          s = "Нужно обеспечить значение сухости входного пара в диапазоне от 0 до 1 включительно.";
          return s;
        }
      }
      m_solver2.T1 = T1;
      // Both outlets start at the inlet mean, for example (150+70)/2 = 110, before AirProcess
      // computes them.
      m_solver2.T2 = (T1 + T3) / 2;
      m_solver2.T3 = T3;
      m_solver2.T4 = (T1 + T3) / 2;
      m_solver2.Xin = bXin ? Xin : 1.0;
      m_solver2.DeltaAirP = m_deltaPAir;
      // Stores plates minus one; PerformAction passes this to AirProcess.
      m_nTotalCount = Planes - 1;
      // Flows typed in t/h are divided by 3.6 into kg/s; in kg/s mode they pass unchanged. For
      // example, 36 t/h becomes 10 kg/s.
      double kAir = (comboG2.SelectedIndex == 0) ? 1 : 3.6;
      m_solver2.G1 = G1 / kAir;
      m_solver2.G2 = G2 / kAir;
      m_solver2.Ts = Ts;

      int Index = cmbHe.SelectedIndex;
     
      if (Index >= 0)
      {
        HotExchanger he = (HotExchanger)m_solver2.HotExchangerList[Index];
        // For exchangers with PTOType 1 the selected size entry is written into the exchanger's TP
        // before solving.
        if (he.PTOType == 1)
        {
          he.TP.SolutionIndex = comboTinkered.SelectedIndex;
        }
      }
      // The solver gets the current manager; the cold medium's ProcCold is then set to the rounded
      // percentage.
      m_solver2.SetManager(ref m_manager);
      PhisicsDependency.PhisicFeatures phf = m_manager.GetPhisicFeatures(comboCold.SelectedIndex);
      // This writes into the shared media object, so comboCold's handler later shows this
      // percentage for that medium.
      if (phf.Mixed == true)
      {
        phf.ProcCold = System.Convert.ToInt32(Procent);
      }
      return s;
    }
    #endregion

    /// <summary>
    /// Closing goes through FormClosing, which raises OnMeClosed.
    /// </summary>
    private void button1_Click(object sender, EventArgs e)
    {
      this.Close();
    }

    /// <summary>
    /// The only manual trigger for a new calculation.
    /// </summary>
    private void button2_Click(object sender, EventArgs e)
    {
        PerformAction();
    }

    /// <summary>
    /// Rebuilds the layout for the chosen exchanger. It clears and refills cmbGeometry and, for
    /// PTOType other than 0, comboTinkered, and it does not check m_bBlockEvent.
    /// </summary>
    private void cmbHe_SelectedIndexChanged(object sender, EventArgs e)
    {
      int Index = cmbHe.SelectedIndex;
      if (Index < 0) return;
      // Clearing here means any geometry selection must be set again after this handler.
      this.cmbGeometry.Items.Clear();
      ArrayList array = m_solver2.HotExchangerList;
      HotExchanger he = (HotExchanger)array[Index];
      // PTOType 0 shows typed plate count, frame id and wrapper; other types hide them and use
      // comboTinkered.
      if (he.PTOType == 0)
      {
        label2.Visible = true;
        txtFrameId.Visible = true;
        txtCheckCount.Visible = true;
        comboTinkered.Visible = false;
        comboBoxWrapper.Visible = true;
        cmbGeometry.Location = pointZero;
        if (he.Count == 1)
        {
          cmbGeometry.Items.Add("TL");
        }
        else
        {
          cmbGeometry.Items.Add("TK");
          cmbGeometry.Items.Add("TM");
          cmbGeometry.Items.Add("TL");
        }
        // Big sizes show the comboBox2 choice instead of textBox1's fixed value.
        if (m_BigSize.IsBigSize(he.Name) == false)
        {
          textBox1.Visible = true;
          comboBox2.Visible = false;
        }
        else
        {
          textBox1.Visible = false;
          comboBox2.Visible = true;
        }
        cmbGeometry.SelectedIndex = 0;

        // The frame id updates only for a positive parsed count; big sizes with a GetL selector of
        // 0 use the 10-series frame table.
        int planeCount = 0;
        if (Int32.TryParse(this.txtCheckCount.Text, out planeCount) && planeCount > 0)
        {
          if (m_BigSize.IsBigSize(he.Name) == true)
          {
            if (m_BigSize.GetL(he.Name, comboBox2.SelectedIndex) == 0)
            {
              this.txtFrameId.Text = he.GetFrameIndex10(m_DFrame, planeCount).ToString();
            }
            else
            {
              this.txtFrameId.Text = he.GetFrameIndex16(m_DFrame, planeCount).ToString();
            }
          }
          else
          {
            this.txtFrameId.Text = he.GetFrameIndex16(m_DFrame, planeCount).ToString();
          }
        }
        // Counts of MaxChannels + 1 or more are flagged; with MaxChannels = 100, 101 plates
        // trigger the warning. The lower limit of 5 is checked in txtCheckCount_TextChanged, not
        // here.
        if (he.MaxChannels + 1 <= planeCount)
          lblCountChecker.Text = "Недопустимое количество пластин!";
        else
          lblCountChecker.Text = "";
      }
      else
      {
        // The tinkered list holds sizes 10, 20, … up to TP.Count × 10; selecting index 0 fires its
        // handler, which writes 10 into the plate count box.
        label2.Visible = false;
        txtFrameId.Visible = false;
        txtCheckCount.Visible = false;
        comboBoxWrapper.Visible = false;
        
        cmbGeometry.Location = pointOne;
        // BeginUpdate/EndUpdate keep the list from redrawing while it is rebuilt.
        comboTinkered.BeginUpdate();
        comboTinkered.Visible = true;
        comboTinkered.Items.Clear();
        for (int i = 0; i < he.TP.Count; i++)
        {
          comboTinkered.Items.Add((i + 1) * 10);
        }
        comboTinkered.SelectedIndex = 0;
        comboTinkered.EndUpdate();
        // One exchanger entry (Count of 1) offers only TL; otherwise TK, TM and TL, with the first
        // preselected.
        if (he.Count == 1)
        {
          cmbGeometry.Items.Add("TL");
        }
        else
        {
          cmbGeometry.Items.Add("TK");
          cmbGeometry.Items.Add("TM");
          cmbGeometry.Items.Add("TL");
        }
        cmbGeometry.SelectedIndex = 0;
      }
    }
    
    /// <summary>
    /// Switches between margin (index 0) and fouling (index 1) and shows the solver's stored value
    /// for the new mode.
    /// </summary>
    private void comboZ_SelectedIndexChanged(object sender, EventArgs e)
    {
      // The block keeps txtOutDQ1_TextChanged from parsing the rounded display back into the
      // solver. The flag is cleared at the end even if it was set before.
      m_bBlockEvent = true;
      int t = comboZ.SelectedIndex;
      m_solver2.ZFactor = t;
      if (t == 0)
      {
        txtZ0.Text = KitConstant.ProcentString;
        txtOutDQ1.Text = GetDoubleFormat(m_solver2.dQ, 0);
      }
      else
      {
        txtZ0.Text = KitConstant.RotlString; 
        txtOutDQ1.Text = GetDoubleFormat(m_solver2.Rolt * 1000 * 1000, 4);
      }
      m_bBlockEvent = false;
      // Moves focus to the calculate button, also when this fires during Form5_Load.
      this.button2.Focus();
    }
    
    /// <summary>
    /// Recomputes the frame id and the plate count warning as the count is typed; text that is
    /// empty or not positive only clears the warning.
    /// </summary>
    private void txtCheckCount_TextChanged(object sender, EventArgs e)
    {
      int planeCount = 0;
      ArrayList array = m_solver2.HotExchangerList;
      HotExchanger he = (HotExchanger)array[this.cmbHe.SelectedIndex];
      if (Int32.TryParse(this.txtCheckCount.Text, out planeCount) && planeCount > 0)
      {
        BigSizeName bs = m_BigSize;
        if (bs.IsBigSize(he.Name) == true)
        {
          if (bs.GetL(he.Name, m_solver2.MaxPowerIndex) == 0)
          {
            m_FrameIndex = he.GetFrameIndex10(m_DFrame, planeCount);
          }
          else
          {
            m_FrameIndex = he.GetFrameIndex16(m_DFrame, planeCount);
          }
        }
        else
        {
          m_FrameIndex = he.GetFrameIndex16(m_DFrame, planeCount);
        }
        this.txtFrameId.Text = m_FrameIndex.ToString();
        // Flags counts below 5 or at least MaxChannels + 1; for example, with MaxChannels = 60,
        // counts of 4 and 61 are both flagged.
        if (he.MaxChannels + 1 <= planeCount || planeCount < 5)
          lblCountChecker.Text = "Недопустимое количество пластин!";
        else
          lblCountChecker.Text = "";
      }
      else
      {
        lblCountChecker.Text = "";
      }
     
    }

    /// <summary>
    /// Only redisplays the solver's kg/s flows in the chosen unit: ×1 or ×3.6, with 4 decimals for
    /// G1 and 3 for G2. Non-positive flows show "0".
    /// </summary>
    private void comboG2_SelectedIndexChanged(object sender, EventArgs e)
    {
      double k = (comboG2.SelectedIndex == 0) ? 1.0 : 3.6;
      if(m_solver2.G1 >0)
        txtG1.Text = GetDoubleFormat(m_solver2.G1 * k, 4);
      else
        txtG1.Text = "0";
      if (m_solver2.G2 > 0)
      txtG2.Text = GetDoubleFormat(m_solver2.G2 * k, 3);
      else
        txtG2.Text = "0";
    }
    
    /// <summary>
    /// Redisplays the last result's power in the new unit, using the same conversions as
    /// PerformAction.
    /// </summary>
    private void comboBox3_SelectedIndexChanged(object sender, EventArgs e)
    {
      if (txtQ1.Text.Length < 1 || m_re2 == null) return;
      if (comboBox3.SelectedIndex == 0)
      {
        txtQ1.Text = GetDoubleFormat(m_re2.Q / 1000, 0);
      }
      else if (comboBox3.SelectedIndex == 1)
      {
        txtQ1.Text = GetDoubleFormat(m_re2.Q / 1000000, 2);
      }
      else if (comboBox3.SelectedIndex == 2)
      {
        txtQ1.Text = GetDoubleFormat(m_re2.Q * 0.86, 0);
      }
      else
      {
        txtQ1.Text = GetDoubleFormat(m_re2.Q * 0.86 * 1.0E-6, 4);
      }
    }
    
    /// <summary>
    /// Redisplays K in W/(m²K) or kcal/(m² h °C) for the last result.
    /// </summary>
    private void comboK1_SelectedIndexChanged(object sender, EventArgs e)
    {
      if (m_re2 == null) return;
      if (comboK1.SelectedIndex == 0)
      {
        txtK1.Text = (GetDoubleFormat(m_re2.K, 0));
      }
      else
      {
        txtK1.Text = (GetDoubleFormat(m_re2.K * 860 / 1000, 0));
      }
    }
    
    /// <summary>
    /// Enables the dryness input. When ticking, it also sets the steam pressure to the saturation
    /// pressure of the current hot inlet temperature.
    /// </summary>
    private void checkBox1_CheckedChanged(object sender, EventArgs e)
    {
      // Ignored during loading, so stored pressures are not replaced by one recomputed from T1.
      if (m_bBlockEvent) return;
      txtXin.Enabled = checkBox1.Checked;
      label5.Enabled = checkBox1.Checked;

      if (checkBox1.Checked)
      {
        double dT1;
        if(double.TryParse(txtT1.Text, out dT1) && dT1 > 0)
        {
          PhisicsDependency.CombineFeature ph = m_manager.GetCombineFeature(comboHot.SelectedIndex);
          // AirPs gives ата for a temperature; for example, 6.00 ата is stored as 588402 Pa.
          m_deltaPAir = ph.AirPs(dT1) * 98067;
          // The block stops txtPs_TextChanged from turning the pressure back into a rounded T1.
          m_bBlockEvent = true;
          if (comboNP.SelectedIndex == 0)
          {
            txtPs.Text = GetDoubleFormat(m_deltaPAir / 98067, 2);
          }
          else
          {
            txtPs.Text = GetDoubleFormat(m_deltaPAir / 98067 * 0.98, 2);
          }
          m_bBlockEvent = false;
        }
      }
    }
    
    /// <summary>
    /// Rewrites txtPs from m_deltaPAir in ата, or in bar as ×0.98. For example, 588402 Pa shows as
    /// 6.00 ата or 5.88 bar.
    /// </summary>
    private void comboNP_SelectedIndexChanged(object sender, EventArgs e)
    {
      string s = txtPs.Text;
      double d;
      // Runs only when the box holds a number; the text is converted from the stored pascals, not
      // from the typed digits.
      if (double.TryParse(s, out d))
      {
        m_bBlockEvent = true;
        if (comboNP.SelectedIndex == 0)
        {
          txtPs.Text = GetDoubleFormat(m_deltaPAir / 98067, 2);
        }
        else
        {
          txtPs.Text = GetDoubleFormat(m_deltaPAir / 98067 * 0.98, 2);
        }
        m_bBlockEvent = false;
      }
    }

    /// <summary>
    /// Turns typed pressure into pascals. With the saturated inlet option ticked, it also sets T1
    /// to the saturation temperature, rounded by RoundVal.
    /// </summary>
    private void txtPs_TextChanged(object sender, EventArgs e)
    {
      if (m_bBlockEvent) return;
      double dValue, dTime;
      if (double.TryParse(txtPs.Text, out dValue) && dValue > 0)
      {
        if (comboNP.SelectedIndex == 0)
        {
          m_deltaPAir = dValue * 98067;
        }
        else
        {
          // Bar input is divided by 0.98; for example, 5.88 bar becomes 588402 Pa, which is 6.00
          // ата.
          m_deltaPAir = dValue * 98067 / 0.98;
        }
        // The temperature is rounded to whole degrees by RoundVal but shown with one decimal, for
        // example "158,0".
        if (checkBox1.Checked)
        {
          PhisicsDependency.CombineFeature ph = m_manager.GetCombineFeature(comboHot.SelectedIndex);
          dTime = RoundVal(ph.AirTs(m_deltaPAir / 98067));
          // The block keeps txtT1_TextChanged from recomputing the pressure from the rounded
          // temperature.
          m_bBlockEvent = true;
          txtT1.Text = GetDoubleFormat(dTime, 1);
          m_bBlockEvent = false;
        }
      }
    }

    /// <summary>
    /// Copies a typed margin or fouling value into the solver by comboZ's mode; text that does not
    /// parse is ignored.
    /// </summary>
    private void txtOutDQ1_TextChanged(object sender, EventArgs e)
    {
      if (m_bBlockEvent) return;
      int nIndex = comboZ.SelectedIndex;
      if (nIndex < 0) return;
      double dVal = 0;
      if (DigitalProcess.DoubleTryParse(txtOutDQ1.Text, out dVal) == true)
      {
        if (nIndex == 0)
        {
          m_solver2.dQ = m_solver2.OutDQ = dVal;
        }
        else
        {
          // Fouling is typed scaled by 1,000,000, so 0.5 is stored as 0.0000005.
          m_solver2.Rolt = dVal / (1000 * 1000);
        }
      }
    }

    /// <summary>
    /// The Russian report is built before the English one; GetPrintReport_En switches the
    /// speciality language and resets it itself.
    /// </summary>
    private void btnSave_Click(object sender, EventArgs e)
    {
      Form13 f13 = new Form13();
      f13.Air = true;
      f13.CheckReport = GetSaveReport();
      f13.PrintReport = GetPrintReport();
      f13.PrintReport_en = GetPrintReport_En();
      f13.ShowDialog();
    }

    /// <summary>
    /// Stores the cold medium index in the form and solver, and shows the percent box only for
    /// mixed media, prefilled with that medium's ProcCold.
    /// </summary>
    private void comboCold_SelectedIndexChanged(object sender, EventArgs e)
    {
      int Index = comboCold.SelectedIndex;
      m_ShellColdIndex = Index;
      m_solver2.ShellColdIndex = m_ShellColdIndex;
      // A -1 index, as when the list is cleared, is stored but skips the percent update.
      if (Index >= 0 && Index < m_manager.Count)
      {
        PhisicsDependency.PhisicFeatures ph = m_manager.GetPhisicFeatures(Index);
        txtProc2.Text = ph.ProcCold.ToString();
        label3.Visible = ph.Mixed;
        txtProc2.Visible = ph.Mixed;
      }
    }

    /// <summary>
    /// The hot medium index is passed straight to the solver for the next AirProcess.
    /// </summary>
    private void comboHot_SelectedIndexChanged(object sender, EventArgs e)
    {
      m_solver2.ShellHotIndex = comboHot.SelectedIndex;
    }

    /// <summary>
    /// Weight, reports and picture read the speciality from m_PTOSpeciality, so the selection is
    /// copied there at once.
    /// </summary>
    private void comboSpeciality_SelectedIndexChanged(object sender, EventArgs e)
    {
      m_PTOSpeciality.Index = comboSpeciality.SelectedIndex;
    }

    /// <summary>
    /// Redisplays the last result's pressure losses with one more decimal than PerformAction uses:
    /// 3 for kPa and water column, 4 for ÷98067.
    /// </summary>
    private void comboBox5_SelectedIndexChanged(object sender, EventArgs e)
    {
      if (m_re2 == null) return;
      if (comboBox5.SelectedIndex == 0)
      {
        txtdPHot1.Text = GetDoubleFormat((m_re2.dPpHot + m_re2.dPcHot) / 1000, 3) + " / " + GetDoubleFormat(m_re2.dPpHot / 1000, 3);
        txtdPCold1.Text = GetDoubleFormat((m_re2.dPpCold + m_re2.dPcCold) / 1000, 3) + " / " + GetDoubleFormat(m_re2.dPpCold / 1000, 3);
      }
      else if (comboBox5.SelectedIndex == 1)
      {
        txtdPHot1.Text = GetDoubleFormat((m_re2.dPpHot + m_re2.dPcHot) * 10 / 98067, 3) + " / " + GetDoubleFormat(m_re2.dPpHot * 10 / 98067, 3);
        txtdPCold1.Text = GetDoubleFormat((m_re2.dPpCold + m_re2.dPcCold) * 10 / 98067, 3) + " / " + GetDoubleFormat(m_re2.dPpCold * 10 / 98067, 3);
      }
      else
      {
        txtdPHot1.Text = GetDoubleFormat((m_re2.dPpHot + m_re2.dPcHot) / 98067, 4) + " / " + GetDoubleFormat(m_re2.dPpHot / 98067, 4);
        txtdPCold1.Text = GetDoubleFormat((m_re2.dPpCold + m_re2.dPcCold) / 98067, 4) + " / " + GetDoubleFormat(m_re2.dPpCold / 98067, 4);
      }
      //comboBox5.SelectedIndex == 0, кПа
      //comboBox5.SelectedIndex == 1, м.вод.ст.
      //comboBox5.SelectedIndex == 2, бар
      //1кПа = 0,10197162129779м.вод.ст
    }

    /// <summary>
    /// With saturated inlet ticked, typing T1 between 0 and 200 °C sets the steam pressure to
    /// AirPs(T1); other values leave the pressure unchanged.
    /// </summary>
    private void txtT1_TextChanged(object sender, EventArgs e)
    {
      if (m_bBlockEvent) return;
      if (checkBox1.Checked)
      {
        double dT1 = 0;

        // The upper bound of 200 applies only to this link; GetParams checks T1 against the
        // medium's MaxT on its own.
        if (double.TryParse(txtT1.Text, out dT1) && dT1 > 0 && dT1 <= 200)
        {
          PhisicsDependency.CombineFeature ph = m_manager.GetCombineFeature(comboHot.SelectedIndex);
          m_deltaPAir = ph.AirPs(dT1) * 98067;
          m_bBlockEvent = true;
          if (comboNP.SelectedIndex == 0)
          {
            txtPs.Text = GetDoubleFormat(m_deltaPAir / 98067, 2);
          }
          else
          {
            txtPs.Text = GetDoubleFormat(m_deltaPAir / 98067 * 0.98, 2);
          }
          m_bBlockEvent = false;
        }
      }
    }

    /// <summary>
    /// Shows the temperature chart for a usable result; no result or a stop log does nothing.
    /// </summary>
    private void btnPicture_Click(object sender, EventArgs e)
    {
      if (m_re2 != null)
      {
        if (m_re2.Log != KitConstant.PR_VeryBigG1 && m_re2.Log != KitConstant.PR_Stop)
        {
          Form6 f6 = new Form6();
          // The flag tells the chart whether the result log differs from PR_AirPhase.
          bool b = (m_re2.Log != KitConstant.PR_AirPhase);
          f6.SetupChart(b,
            m_solver2.T1,
            m_re2.T2,
            m_solver2.T3,
            m_re2.T4,
            m_solver2.Ts);
          f6.ShowDialog();
        }
      }
    }

    /// <summary>
    /// Entry i means (i+1)×10 plates, so index 2 writes 30; that fires txtCheckCount_TextChanged.
    /// Index −1 would write 0.
    /// </summary>
    private void comboTinkered_SelectedIndexChanged(object sender, EventArgs e)
    {
      int nPlanes = (comboTinkered.SelectedIndex + 1) * 10;
      txtCheckCount.Text = nPlanes.ToString();
    }

    /// <summary>
    /// Exports the last result as one DataRow through OnMeSave and closes the form; it needs a
    /// usable result and a Yes answer.
    /// </summary>
    private void btnCRM_Click(object sender, EventArgs e)
    {
      if (m_re2 == null) // Нет расчета
      {
        MessageBox.Show("Расчет не готов!");
        return;
      }
      if (m_re2.Log == KitConstant.PR_Stop || m_re2.Log == KitConstant.PR_VeryBigG1) // Не печатать
      {
        MessageBox.Show("Расчет не готов!");
        return;
      }
      // Choosing No leaves the form open and raises nothing.
      if (MessageBox.Show("Экспортировать решение в БД?", "Ридан", 
        MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
      {
        return;
      }
      // Builds a new table whose column names and types match what the receiver and Form5_Load
      // read back; c_TS and c_PS carry saturation temperature and pressure.
      DataTable dt = new DataTable();
      dt.Columns.Add("R1", typeof(double));
      dt.Columns.Add("R2", typeof(double));
      dt.Columns.Add("X", typeof(double));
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
      dt.Columns.Add("Nipples", typeof(Guid));
      dt.Columns.Add("LMTD", typeof(double));
      dt.Columns.Add("R1S", typeof(double));
      dt.Columns.Add("R2S", typeof(double));
      dt.Columns.Add(c_TS, typeof(double));
      dt.Columns.Add(c_PS, typeof(double));
      // Columns not assigned below, such as PercentHot or Nipples, stay DBNull in the row.
      DataRow dr = dt.Rows.Add();
      // The frame index from the last plate count edit is written into the result before export.
      m_re2.FrameIndex = m_FrameIndex;
      ArrayList a = m_solver2.HotExchangerList;
      HotExchanger he = (HotExchanger)a[cmbHe.SelectedIndex];
      // Total losses are exported in metres of water column, ×10/98067; R1S and R2S take the
      // solver's losses divided by 1000.
      dr["R1"] = (m_re2.dPpHot + m_re2.dPcHot) * 10.0 / 98067;
      dr["R2"] = (m_re2.dPpCold + m_re2.dPcCold) * 10.0 / 98067;
      dr["R1S"] = m_solver2.DeltaPHot / 1000.0;
      dr["R2S"] = m_solver2.DeltaPCold / 1000.0;
      dr["X"] = m_solver2.OutDQ;
      dr["PTOType"] = (he.PTOType == 0) ? "НН№" : "SL";
      // Size text drops the first three name characters for PTOType 0 and the first two otherwise,
      // so "SL23" gives "23".
      dr["UsePTOSize"] = (he.PTOType == 0) ? he.Name.Substring(3) : he.Name.Substring(2);
      if (he.PTOType == 0)
      {
        BigSizeName bs = m_BigSize;
        if (bs.IsBigSize(he.Name) == true)
        {
          dr["PlateThickness"] = bs.GetDeltaPS(he.Name, m_solver2.MaxPowerIndex);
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

      // Both transfer coefficients are exported in kcal/(m² h °C), ×860/1000.
      dr["HeatTransfetFactor"] = m_re2.Ki * 860 / 1000;
      dr["CalcTransferRate"] = m_re2.K * 860 / 1000;
      dr["PlateMaterialId"] = m_PlaneManager.GetName(m_LambdaIndex).Replace(" ", "");
      dr["GasketMaterialId"] = (he.PTOType == 0) ? comboBoxWrapper.Text : "Copper";

      dr["T1"] = m_solver2.T1;
      dr["T2"] = m_re2.T2;
      dr["T3"] = m_solver2.T3;
      dr["T4"] = m_re2.T4;
      dr["LMTD"] = m_re2.dT;
      // Flows are exported in t/h and Q in kcal/h, matching the division by 3.6 when Form5_Load
      // reads the row back.
      dr["G1"] = m_solver2.G1 * 3.6;
      dr["G2"] = m_solver2.G2 * 3.6;
      dr["Q"] = m_re2.Q * 0.86;
      // Design and test pressure pairs follow the rule used for MaxPower in the print reports.
      if (he.PTOType == 0)
      {
        BigSizeName bs = m_BigSize;
        if (bs.IsBigSize(he.Name) == true && m_solver2.MaxPowerIndex == 0)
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
        dr["TestPressure"] = 36;
      }
      if (he.PTOType == 0)
      {
        Wrapper wr = m_WrapperManager.GetWrapper(comboBoxWrapper.SelectedIndex);
        dr["T"] = wr.MaxT;
      }
      else
      {
        dr["T"] = 200;
      }
      // Real plate count, one more than m_nTotalCount.
      int planeCount = m_nTotalCount + 1;
      dr["PlatesNum"] = planeCount;
      dr["Arrangement"] = cmbGeometry.Text;
      // Latin frame type codes TO and TC are replaced by their Cyrillic spelling; other codes pass
      // unchanged.
      if (he.FrameType == "TO")
      {
        dr["FrameType"] = "ТО";
      }
      else if (he.FrameType == "TC")
      {
        dr["FrameType"] = "ТС";
      }
      else
      {
        dr["FrameType"] = he.FrameType;
      }
      
      dr["HeatExchangeSurface"] = m_re2.Square;
      dr["EffectiveSurface"] = m_re2.Square;
      dr["NetWeight"] = m_re2.Weight;
      dr["VelocityInPortHot"] = m_re2.WPHot;
      dr["VelocityInPortCold"] = m_re2.WPCold;
      // Frame length comes from GetL, so it depends on the current plate count box.
      double FrameLength = GetL(ref he);
      dr["FrameLength"] = FrameLength;
      dr["MaxPlateCount"] = m_solver2.GetMaxPlanes(he.Name, planeCount, m_solver2.MaxPowerIndex);
      dr["MaxWorkTemp"] = dr["T"];
      // Hot-side properties are worked out here from the Air part of the combined medium and
      // stored in the solver's hot fields before export.
      PhisicsDependency.CombineFeature cf = m_manager.GetCombineFeature(comboHot.SelectedIndex);
      PhisicsDependency.PhisicFeatures phHot = cf.Air;
      m_solver2.ShellHotIndex = comboHot.SelectedIndex;
      m_solver2.ShellHotName = cf.Name;

      // Hot properties use the mean of inlet and saturation temperature, for example (160+150)/2 =
      // 155; wall viscosity uses the mean of all four temperatures.
      double Ts = (m_solver2.T1 + m_solver2.Ts) / 2;
      m_solver2.RoHot = phHot.Ro(Ts, 0);
      m_solver2.LambdaHot = phHot.Lambda(Ts, 0);
      m_solver2.VfHot = phHot.Vf(Ts, 0);
      m_solver2.VwHot = phHot.Vw((m_solver2.T1 + m_solver2.T2 + m_solver2.T3 + m_solver2.T4) / 4, 0);
      m_solver2.CpHot = phHot.Cp(Ts, 0);
      dr["RO1"] = m_solver2.RoHot / 1000.0;
      dr["RO2"] = m_solver2.RoCold / 1000.0;
      // Heat capacity in J/(kg·K) ÷1000 ÷4.187 gives kcal/(kg·K); densities are divided by 1000.
      dr["C1"] = m_solver2.CpHot / 1000 / 4.187;
      dr["C2"] = m_solver2.CpCold / 1000 / 4.187;
      // Conductivity is converted ×860/1000, the same factor as for the transfer coefficients.
      dr["LA1"] = m_solver2.LambdaHot * 860.0 / 1000.0;
      dr["LA2"] = m_solver2.LambdaCold * 860.0 / 1000.0;
      dr["PollutionFactorHot"] = m_re2.R;
      dr["PollutionFactorCold"] = m_re2.R;
      dr["AverageM1"] = m_solver2.VfHot * m_solver2.RoHot * 1000;
      dr["AverageM2"] = m_solver2.VfCold * m_solver2.RoCold * 1000;
      dr["WallM3"] = m_solver2.VwHot * m_solver2.RoHot * 1000;
      dr["WallM4"] = m_solver2.VwCold * m_solver2.RoCold * 1000;

      // Same split as the print reports: for 20 plates, kC = 10 and kH = 9.
      int kC, kH;
      planeCount--;
      if (planeCount % 2 == 0)
      {
        kC = kH = planeCount / 2;
      }
      else
      {
        kC = (planeCount + 1) / 2;
        kH = (planeCount - 1) / 2;
      }
      planeCount++;
      dr["AssemblingColdChanels"] = "1 x " + kC.ToString() + " + " + "0 x 0";
      dr["AssemblingHotChanels"] = "1 x " + kH.ToString() + " + " + "0 x 0";

      
      // The hot medium id is fixed; the cold id is chosen by m_ShellColdIndex, and the glycols
      // also export their percentage.
      dr["EnvironmentHotId"] = new Guid("B2A126B9-1B75-4840-9232-EDD7D3C297CB"); // Воздух
      // Indexes 3 and higher export the solver's cold medium name instead of an id.
      if (m_ShellColdIndex < 3)
      {
        if (m_ShellColdIndex == 0) // вода
        {
          dr["EnvironmentColdId"] = new Guid("254fd4a4-7657-4075-bf51-911053b2b4b9");//водопроводная
        }
        else if (m_ShellColdIndex == 1) // Этиленгликоль
        {
          dr["EnvironmentColdId"] = new Guid("25fb8684-4742-4778-8d80-0c857ec465d4");//этилен гликоль
          dr["PercentCold"] = m_ShellColdProc;
        }
        else if (m_ShellColdIndex == 2) // Пропиленгликоль
        {
          dr["EnvironmentColdId"] = new Guid("95bf98fa-f1d5-4300-ab77-545738f9ddbf");//пропилен гликоль
          dr["PercentCold"] = m_ShellColdProc;
        }
      }
      else
      {
        dr["CustomMediaCold"] = m_solver2.ShellColdName;
      }
      // Liquid volume counts all channels (plates minus one) times channel volume times 1000.
      dr["liquidVolume"] = he.ChannelVolume * (planeCount - 1) * 1000;
      // Pressure is exported in ата, the unit Form5_Load multiplies by 98067 when reading a row.
      dr[c_PS] = m_deltaPAir / 98067;
      dr[c_TS] = m_solver2.Ts;
      // Subscribers get the row before the form closes; closing then raises OnMeClosed through
      // FormClosing.
      RaiseSaveEvent(dr);
      this.Close();
    }
 }
}
