/*
 * A user control that shows one numbered solution as three columns (heating, ventilation and ГВС)
 * of read-only text boxes, filled by the host through string properties, with a selection box it
 * paints itself and a button that raises OnRaise1Click with the solution number N. Render draws
 * the selection box from the Paint handler and from direct CreateGraphics calls, and the
 * MouseClick handler tests the same square, sets the checked flag and raises OnCheckedChanged. For
 * each column, a flow G and an editable Kvs give the value 1.2·G·3.6/√Kvs shown in a read-only
 * box, recomputed by the G and Kvs setters and by the Kvs text-box handlers. m_bBlockEvent lets
 * the Load handler fill the Kvs boxes without those handlers running.
 */
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using System;
using System.Windows.Forms;
using System.Runtime.CompilerServices;
using System.Drawing;

namespace ELSALIO_Solution
{
	public partial class MyELSALIOSolution : UserControl
	{
		#region UserControl Constructor and Properties

		// --------------------------------------------------------------------
		public MyELSALIOSolution() : base()
		{
			// The Load handler runs only when the control is first loaded, after
			// InitializeComponent has created every child control it touches.
			this.Paint += new System.Windows.Forms.PaintEventHandler(this.MyELSALIOSolution_Paint);
			this.MouseClick += new System.Windows.Forms.MouseEventHandler(this.MyELSALIOSolution_MouseClick);
			this.Load += new System.EventHandler(this.MyELSALIOSolution_Load);

			// Defaults: selection box and unpin button visible, all three columns enabled, flows
			// zero.
			this.m_bGVS = false;
			this.m_bChecked = false;
			this.m_N = 0;
			this.m_bCheckBoxVisible = true;
			this.m_bButtonVisible = true;
			this.m_sToolTip = "Открепить решение";
			this.m_Gwarm = 0;
			this.m_Gvent = 0;
			this.m_Ggvs = 0;
			this.m_KvsWarm = 0;
			this.m_KvsVent = 0;
			this.m_KvsGVS = 0;
			this.m_bWarmSystem = true;
			this.m_bVentSystem = true;
			this.m_bGVSSystem = true;
			this.m_bBlockEvent = false;

			//Этот вызов является обязательным для конструктора.
			InitializeComponent();

			//Добавить инициализацию кода после вызова InitializeComponent()
			this.m_KvsWarm = 0.5d;
			// The 0.5 Kvs defaults go into the fields only; the Kvs boxes show them once the Load
			// handler copies them in under the event lock.
			this.m_KvsVent = 0.5d;
			this.m_KvsGVS = 0.5d;
		}
		private const double m_KvsM = 1.2d;
		private const double m_DefaultDeltaP = 0.5d;
		//m_Gx - расчётный расход

		//Определяем свойства 
		// ---------------------------------------------------------------------
		public double KvsWarm
		{
			get { return this.m_KvsWarm; }
			// Assigning Text runs TextBoxWarmKVS_TextChanged, since the lock is off outside Load;
			// if the formatted text parses to a positive number, that handler stores it back into
			// m_KvsWarm and recomputes txtKVSWarm, so a Kvs set after GWarm still refreshes the
			// derived value.
			set {
				this.m_KvsWarm = value;
				this.TextBoxWarmKVS.Text = Utility.DigitalProcess.GetDoubleFormat(this.m_KvsWarm, 2);
			}
		}
		// ---------------------------------------------------------------------
		public double KvsVent
		{
			get { return this.m_KvsVent; }
			set {
				this.m_KvsVent = value;
				this.TextBoxVentKVS.Text = Utility.DigitalProcess.GetDoubleFormat(this.m_KvsVent, 2);
			}
		}
		// ---------------------------------------------------------------------
		public double KvsGVS
		{
			get { return this.m_KvsGVS; }
			set {
				this.m_KvsGVS = value;
				this.TextBoxGVSKVS.Text = Utility.DigitalProcess.GetDoubleFormat(this.m_KvsGVS, 2);
			}
		}
		// ---------------------------------------------------------------------
		public double GWarm
		{
			get { return this.m_Gwarm; }
			// Derived value uses the Kvs held at this moment: with G = 2 and Kvs = 0.36, 1.2·2·3.6
			// = 8.64 and √0.36 = 0.6, giving 14.4. A Kvs of zero set through the property gives an
			// infinite quotient, a negative one NaN.
			set {
				this.m_Gwarm = value;
				this.txtKVSWarm.Text = Utility.DigitalProcess.GetDoubleFormat((1.2d * this.m_Gwarm * 3.6d) / Math.Sqrt(this.m_KvsWarm), 2);
			}
		}
		// ---------------------------------------------------------------------
		public double GVent
		{
			get { return this.m_Gvent; }
			// Same formula as GWarm, using the ventilation flow and Kvs.
			set {
				this.m_Gvent = value;
				this.txtKVSVent.Text = Utility.DigitalProcess.GetDoubleFormat((1.2d * this.m_Gvent * 3.6d) / Math.Sqrt(this.m_KvsVent), 2);
			}
		}
		// ---------------------------------------------------------------------
		public double GGVS
		{
			get { return this.m_Ggvs; }
			// Same formula as GWarm, using the ГВС flow and Kvs.
			set {
				this.m_Ggvs = value;
				this.txtKVSGVS.Text = Utility.DigitalProcess.GetDoubleFormat((1.2d * this.m_Ggvs * 3.6d) / Math.Sqrt(this.m_KvsGVS), 2);
			}
		}
		// ---------------------------------------------------------------------
		public void SetToolTip(string ToolTip)
		{
			// The text is applied to the button only in the Load handler, so calling this after
			// the control has loaded changes the stored text but not the shown tooltip.
			this.m_sToolTip = ToolTip;
		}
		// ---------------------------------------------------------------------
		public void ShowControls()
		{
			this.TxtPTO.Visible = true;
			this.TxtDP.Visible = true;
			this.TxtPrice.Visible = true;
			this.LblWarm.Visible = true;
			this.LblVent.Visible = true;
			this.LblGVS.Visible = true;
			this.TxtWarm.Visible = true;
			this.TxtVent.Visible = true;
			this.TxtGVS.Visible = true;
			this.TxtWarmDP.Visible = true;
			this.TxtVentDP.Visible = true;
			this.TxtGVSDP.Visible = true;
			this.TxtWarmPrice.Visible = true;
			this.TxtVentPrice.Visible = true;
			this.TxtGVSPrice.Visible = true;
			this.btnRaise1.Visible = true;
			this.LblTotalPrice.Visible = true;
			this.LblPrice.Visible = true;
			this.TxtDUWarm.Visible = true;
			this.TxtDUVent.Visible = true;
			this.TxtDUGVS.Visible = true;
			this.TxtDU.Visible = true;
			this.TextBox1.Visible = true;
			this.txtKVSWarm.Visible = true;
			this.txtKVSVent.Visible = true;
			this.txtKVSGVS.Visible = true;
			this.lblWarmDP.Visible = true;
			this.lblVentDP.Visible = true;
			this.lblGVSDP.Visible = true;
			this.Label1.Visible = true;
			this.Label2.Visible = true;
			this.Label5.Visible = true;
			this.TextBoxWarmKVS.Visible = true;
			this.TextBoxVentKVS.Visible = true;
			this.TextBoxGVSKVS.Visible = true;
			this.m_bCheckBoxVisible = true;
			// Draws the selection box at once instead of waiting for the next Paint.
			System.Drawing.Graphics g = this.CreateGraphics();
			this.Render(ref g);
		}
		// ---------------------------------------------------------------------
		public void HideControls()
		{
			this.TxtPTO.Visible = false;
			this.TxtDP.Visible = false;
			this.TxtPrice.Visible = false;
			this.LblWarm.Visible = false;
			this.LblVent.Visible = false;
			this.LblGVS.Visible = false;
			this.TxtWarm.Visible = false;
			this.TxtVent.Visible = false;
			this.TxtGVS.Visible = false;
			this.TxtWarmDP.Visible = false;
			this.TxtVentDP.Visible = false;
			this.TxtGVSDP.Visible = false;
			this.TxtWarmPrice.Visible = false;
			this.TxtVentPrice.Visible = false;
			this.TxtGVSPrice.Visible = false;
			this.btnRaise1.Visible = false;
			this.LblTotalPrice.Visible = false;
			this.LblPrice.Visible = false;
			this.TxtDUWarm.Visible = false;
			this.TxtDUVent.Visible = false;
			this.TxtDUGVS.Visible = false;
			this.TxtDU.Visible = false;
			this.TextBox1.Visible = false;
			this.txtKVSWarm.Visible = false;
			this.txtKVSVent.Visible = false;
			this.txtKVSGVS.Visible = false;
			this.lblWarmDP.Visible = false;
			this.lblVentDP.Visible = false;
			this.lblGVSDP.Visible = false;
			this.Label1.Visible = false;
			this.Label2.Visible = false;
			this.Label5.Visible = false;
			this.TextBoxWarmKVS.Visible = false;
			this.TextBoxVentKVS.Visible = false;
			this.TextBoxGVSKVS.Visible = false;
			this.m_bCheckBoxVisible = false;
			// Refresh repaints the control; with m_bCheckBoxVisible now false, Render returns
			// early, so the painted box disappears.
			this.Refresh();
		}
		// ---------------------------------------------------------------------
		public bool CheckBoxVisible
		{
			get { return this.m_bCheckBoxVisible; }
			// Showing draws the box immediately; hiding relies on the repaint, in which Render
			// draws nothing.
			set {
				this.m_bCheckBoxVisible = value;
				if (this.m_bCheckBoxVisible) {
					System.Drawing.Graphics g = this.CreateGraphics();
					this.Render(ref g);
				} else {
					this.Refresh();
				}
			}
		}
		// ---------------------------------------------------------------------
		public object Raise1Visible
		{
			get { return this.m_bButtonVisible; }
			set {
				// Conversions.ToBoolean accepts booleans, numbers and strings such as "True"; a
				// value it cannot convert throws. The Load handler applies the stored flag again.
				this.m_bButtonVisible = Conversions.ToBoolean(value);
				if (this.btnRaise1 != null)
					this.btnRaise1.Visible = this.m_bButtonVisible;
			}
		}
		// ---------------------------------------------------------------------
		public int N
		{
			get { return this.m_N; }
			set {
				this.m_N = value;
				// N also becomes the argument of both events, so hosts identify the solution by
				// it.
				this.LblSolutionName.Text = "Решение " + this.m_N;
			}
		}
		// ----------------------------------------------------------------------------------------
		public bool GVS
		{
			get { return this.m_bGVS; }
			set {
				this.m_bGVS = value;
				// Each assignment of true widens the ГВС column by another 24 pixels; false leaves
				// the width as it is. The widened column also moves the selection box, see Render.
				if (this.m_bGVS) {
					this.TxtGVS.Size = new System.Drawing.Size(this.TxtGVS.Size.Width + 24, this.TxtGVS.Size.Height);
					this.TxtGVSDP.Size = this.TxtGVS.Size;
					this.TxtGVSPrice.Size = this.TxtGVS.Size;
					this.TxtDUGVS.Size = this.TxtGVS.Size;
				}
			}
		}
		// ---------------------------------------------------------------------
		public bool Checked
		{
			get { return this.m_bChecked; }
			set {
				this.m_bChecked = value;
				// Redraws only; unlike a mouse click, setting Checked raises no OnCheckedChanged.
				System.Drawing.Graphics g = this.CreateGraphics();
				this.Render(ref g);
			}
		}
		// ---------------------------------------------------------------------
		public void SetSolution(bool bWarm, bool bVent, bool bGVS)
		{
			// A false flag greys the column's labels and disables its boxes; a true flag changes
			// nothing, so a column disabled by an earlier call stays disabled. The three flags are
			// stored either way and read back through WarmSystem, VentSystem and GVSSystem.
			if (!bWarm) {
				this.LblWarm.ForeColor = System.Drawing.Color.Gray;
				this.TxtWarm.Enabled = false;
				this.TxtWarmDP.Enabled = false;
				this.TxtWarmPrice.Enabled = false;
				this.TxtDUWarm.Enabled = false;
				this.txtKVSWarm.Enabled = false;
				this.lblWarmDP.ForeColor = System.Drawing.Color.Gray;
				this.Label1.ForeColor = System.Drawing.Color.Gray;
				this.TextBoxWarmKVS.Enabled = false;
			}
			if (!bVent) {
				this.LblVent.ForeColor = System.Drawing.Color.Gray;
				this.TxtVent.Enabled = false;
				this.TxtVentDP.Enabled = false;
				this.TxtVentPrice.Enabled = false;
				this.TxtDUVent.Enabled = false;
				this.txtKVSVent.Enabled = false;
				this.lblVentDP.ForeColor = System.Drawing.Color.Gray;
				this.Label2.ForeColor = System.Drawing.Color.Gray;
				this.TextBoxVentKVS.Enabled = false;
			}
			if (!bGVS) {
				this.LblGVS.ForeColor = System.Drawing.Color.Gray;
				this.TxtGVS.Enabled = false;
				this.TxtGVSDP.Enabled = false;
				this.TxtGVSPrice.Enabled = false;
				this.TxtDUGVS.Enabled = false;
				this.txtKVSGVS.Enabled = false;
				this.lblGVSDP.ForeColor = System.Drawing.Color.Gray;
				this.Label5.ForeColor = System.Drawing.Color.Gray;
				this.TextBoxGVSKVS.Enabled = false;
			}

			//Сохраняем состояние
			this.m_bWarmSystem = bWarm;
			this.m_bVentSystem = bVent;
			this.m_bGVSSystem = bGVS;
		}
		// ----------------------------------------------------------------------------------------
		public bool WarmSystem
		{
			get { return this.m_bWarmSystem; }
		}
		// ----------------------------------------------------------------------------------------
		public bool VentSystem
		{
			get { return this.m_bVentSystem; }
		}
		// ----------------------------------------------------------------------------------------
		public bool GVSSystem
		{
			get { return this.m_bGVSSystem; }

		}
		// ----------------------------------------------------------------------------------------
		public string WarmSolution
		{
			// The solution, pressure-loss, price and Ду properties below hold no state of their
			// own; they read and write the text of their boxes directly.
			get { return this.TxtWarm.Text; }
			set { this.TxtWarm.Text = value; }
		}
		// ----------------------------------------------------------------------------------------
		public string WarmDP
		{
			get { return this.TxtWarmDP.Text; }
			set { this.TxtWarmDP.Text = value; }

		}
		// ----------------------------------------------------------------------------------------
		public string WarmPrice
		{
			get { return this.TxtWarmPrice.Text; }
			set { this.TxtWarmPrice.Text = value; }
		}
		// ----------------------------------------------------------------------------------------
		public string VentSolution
		{
			get { return this.TxtVent.Text; }
			set { this.TxtVent.Text = value; }
		}
		// ----------------------------------------------------------------------------------------
		public string VentDP
		{
			get { return this.TxtVentDP.Text; }
			set { this.TxtVentDP.Text = value; }
		}
		// ----------------------------------------------------------------------------------------
		public string VentPrice
		{
			get { return this.TxtVentPrice.Text; }
			set { this.TxtVentPrice.Text = value; }
		}
		// ----------------------------------------------------------------------------------------
		public string GVSSolution
		{
			get { return this.TxtGVS.Text; }
			set { this.TxtGVS.Text = value; }
		}
		// ----------------------------------------------------------------------------------------
		public string GVSDP
		{
			get { return this.TxtGVSDP.Text; }
			set { this.TxtGVSDP.Text = value; }
		}
		// ----------------------------------------------------------------------------------------
		public string GVSPrice
		{
			get { return this.TxtGVSPrice.Text; }
			set { this.TxtGVSPrice.Text = value; }
		}
		// ----------------------------------------------------------------------------------------
		public string TotalPrice
		{
			get { return this.LblPrice.Text; }
			set { this.LblPrice.Text = value; }
		}
		// ----------------------------------------------------------------------------------------
		public string WarmDU
		{
			get { return this.TxtDUWarm.Text; }
			set {
				this.TxtDUWarm.Text = value;
			}
		}
		// ----------------------------------------------------------------------------------------
		public string VentDU
		{
			get { return this.TxtDUVent.Text; }
			set {
				this.TxtDUVent.Text = value;
			}
		}
		// ----------------------------------------------------------------------------------------
		public string GVSDU
		{
			get { return this.TxtDUGVS.Text; }
			set { this.TxtDUGVS.Text = value; }
		}
		// ----------------------------------------------------------------------------------------
		public int OriginalWidth
		{
			// Matches the 700 by 193 size set in InitializeComponent.
			get { return 700; }
		}
		// ----------------------------------------------------------------------------------------
		public int OriginalHeight
		{
			get { return 193; }
		}
		#endregion
		// ==============Пользовательское событие OnChecked==================
		public delegate void CheckedChanged(int N);

		/// <summary>
		/// Raised with N when a click lands inside the painted selection box.
		/// </summary>
		public event CheckedChanged OnCheckedChanged;

		// --------------------------------------------------------------------
		public void RaiseCheckedChange()
		{
			// Copying the delegate first keeps a handler removed between the null test and the
			// call from causing a null invocation.
			CheckedChanged handler = OnCheckedChanged;
			if (handler != null)
				handler(this.m_N);
		}
		// ==============Пользовательское событие RaiseButton1==================
		public delegate void Raise1Click(int N);

		/// <summary>
		/// Raised with N by the unpin button's Click handler.
		/// </summary>
		public event Raise1Click OnRaise1Click;

		// --------------------------------------------------------------------
		public void Raise1_Click()
		{
			Raise1Click handler = OnRaise1Click;
			if (handler != null)
				handler(this.m_N);
		}

		/// <summary>
		/// A single flag, not a counter: one UnlockEvent clears any number of earlier LockEvent
		/// calls.
		/// </summary>
		private void LockEvent()
		{
			this.m_bBlockEvent = true;
		}
		private void UnlockEvent()
		{
			this.m_bBlockEvent = false;
		}
		private bool IsLocked()
		{
			return this.m_bBlockEvent;
		}

		// ------------------------ЛОКАЛЬНЫЕ ПЕРЕМЕННЫЕ--------------------------
		private bool m_bGVS;
		/// <summary>
		/// Set by the Checked property or by a click in the box; the click path only ever sets it
		/// to true.
		/// </summary>
		private bool m_bChecked;
		private int m_N;
		private bool m_bCheckBoxVisible;
		private bool m_bButtonVisible;
		private string m_sToolTip;
		/// <summary>
		/// Flows per column, as given by the host; the Kvs fields after them are kept positive by
		/// the TextChanged handlers, but the Kvs properties store any value.
		/// </summary>
		private double m_Gwarm;
		private double m_Gvent;
		private double m_Ggvs;
		private double m_KvsWarm;
		private double m_KvsVent;
		private double m_KvsGVS;
		private bool m_bWarmSystem;
		private bool m_bVentSystem;
		private bool m_bGVSSystem;
		/// <summary>
		/// While true, the three Kvs TextChanged handlers return without parsing.
		/// </summary>
		private bool m_bBlockEvent;

		//----------------------------Наша процедура Paint--------------------
		private void MyELSALIOSolution_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
		{
			System.Drawing.Graphics g = e.Graphics;
			// Render takes the Graphics by ref; here it is the Paint event's own surface.
			this.Render(ref g);
		}

		//----------------Рисуем CheckBox выбора решения----------------------
		public void Render(ref System.Drawing.Graphics g)
		{
			// Nothing is drawn while the box is hidden, which is how HideControls and
			// CheckBoxVisible = false remove it.
			if (!this.m_bCheckBoxVisible)
				return;
			// The same square that MyELSALIOSolution_MouseClick tests.
			int addX;
			if (this.m_bGVS) {
				addX = 14;
			} else {
				addX = 20;
			}
			// With the designer values, X = 515 + 169 + 20 = 704, Y = 51 (the pressure-loss row)
			// and the square is 19 by 19; after GVS = true, X = 515 + 193 + 14 = 722.
			// MyELSALIOSolution_MouseClick must compute the same square.
			Rectangle rect = new Rectangle(new System.Drawing.Point(this.TxtGVS.Location.X + this.TxtGVS.Size.Width + addX, this.TxtGVSDP.Location.Y), new System.Drawing.Size(this.TxtGVS.Size.Height - 1, this.TxtGVS.Size.Height - 1));
			ControlPaint.DrawCheckBox(g, rect, this.m_bChecked ? ButtonState.Checked : ButtonState.Normal);
		}

		//--------------Нажатие на левую клавишу мыши-------------------------
		private void MyELSALIOSolution_MouseClick(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			// A hidden box ignores clicks, matching Render drawing nothing.
			if (!this.m_bCheckBoxVisible)
				return;
			//Вычисляем координаты CheckBox
			int addX;
			if (this.m_bGVS) {
				addX = 14;
			} else {
				addX = 20;
			}
			Rectangle rect = new Rectangle(new System.Drawing.Point(this.TxtGVS.Location.X + this.TxtGVS.Size.Width + addX, this.TxtGVSDP.Location.Y), new System.Drawing.Size(this.TxtGVS.Size.Height - 1, this.TxtGVS.Size.Height - 1));
			// Clicks only set the mark; they never clear it, and OnCheckedChanged is raised on
			// every hit, even if the box was already checked.
			if (rect.Contains(e.X, e.Y)) {
				this.m_bChecked = true;
				System.Drawing.Graphics g = this.CreateGraphics();
				this.Render(ref g);
				this.RaiseCheckedChange();
			}
		}


		//-------------Событие при загрузке контрола--------------------------
		private void MyELSALIOSolution_Load(System.Object sender, System.EventArgs e)
		{
			// Aligns the button's right edge with the ГВС price box: with designer values X = 515
			// + 169 − 31 = 653, Y unchanged.
			this.btnRaise1.Location = new System.Drawing.Point(this.TxtGVSPrice.Location.X + this.TxtGVSPrice.Width - this.btnRaise1.Size.Width, this.btnRaise1.Location.Y);
			this.btnRaise1.Visible = this.m_bButtonVisible;
			this.ToolTip1.SetToolTip(this.btnRaise1, this.m_sToolTip);
			// Locked so that writing the defaults into the Kvs boxes does not run the TextChanged
			// handlers; the derived values are computed explicitly just after.
			this.LockEvent();
			// Plain ToString here, whereas the Kvs properties use GetDoubleFormat with 2.
			this.TextBoxWarmKVS.Text = this.m_KvsWarm.ToString();
			this.TextBoxVentKVS.Text = this.m_KvsVent.ToString();
			this.TextBoxGVSKVS.Text = this.m_KvsGVS.ToString();
			this.UnlockEvent();

			// The first derived values, with the flows and Kvs set so far; the setters and
			// handlers refresh them afterwards.
			this.txtKVSWarm.Text = Utility.DigitalProcess.GetDoubleFormat((1.2d * this.m_Gwarm * 3.6d) / Math.Sqrt(this.m_KvsWarm), 2);
			this.txtKVSVent.Text = Utility.DigitalProcess.GetDoubleFormat((1.2d * this.m_Gvent * 3.6d) / Math.Sqrt(this.m_KvsVent), 2);
			this.txtKVSGVS.Text = Utility.DigitalProcess.GetDoubleFormat((1.2d * this.m_Ggvs * 3.6d) / Math.Sqrt(this.m_KvsGVS), 2);

			// Builds a two-character string from fixed character codes and puts it on the three
			// labels, which use the Symbol font set in InitializeComponent; CharDP holds the same
			// string.
			char[] c = new char[2];
			c[0] = Convert.ToChar(68);
			c[1] = Convert.ToChar(82);
			string CharDP = new string(c);
			this.lblWarmDP.Text = new string(c);
			this.lblVentDP.Text = new string(c);
			this.lblGVSDP.Text = new string(c);
		}

		//Нажатие на клавишу открепить решение
		private void btnRaise1_Click(object sender, System.EventArgs e)
		{
			// Forwards the button click to the public Raise1_Click, which raises OnRaise1Click.
			this.Raise1_Click();
		}
		private void TextBoxWarmKVS_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			// Lets through digits, comma, period and character code 8 (backspace); any other key
			// is marked handled and not typed. Pasted text does not pass through KeyPress, so
			// TextChanged still has to validate.
			if (!((char.IsDigit(e.KeyChar) | Operators.CompareString(Conversions.ToString(e.KeyChar), ",", false) == 0 | Operators.CompareString(Conversions.ToString(e.KeyChar), ".", false) == 0 | e.KeyChar == Convert.ToChar(8))))
				e.Handled = true;
		}
		private void TextBoxVentKVS_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			// Same key filter as the heating Kvs box.
			if (!((char.IsDigit(e.KeyChar) | Operators.CompareString(Conversions.ToString(e.KeyChar), ",", false) == 0 | Operators.CompareString(Conversions.ToString(e.KeyChar), ".", false) == 0 | e.KeyChar == Convert.ToChar(8))))
				e.Handled = true;
		}
		private void TextBoxGVSKVS_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			// Same key filter as the heating Kvs box.
			if (!((char.IsDigit(e.KeyChar) | Operators.CompareString(Conversions.ToString(e.KeyChar), ",", false) == 0 | Operators.CompareString(Conversions.ToString(e.KeyChar), ".", false) == 0 | e.KeyChar == Convert.ToChar(8))))
				e.Handled = true;
		}
		//Если изменяем kvs системы отопления
		private void TextBoxWarmKVS_TextChanged(object sender, EventArgs e)
		{
			double kvs = 0;
			// Skipped while the Load handler fills the boxes.
			if (this.IsLocked()) {
				return;
			}
			// Text that does not parse, or a value of zero or less, is ignored: m_KvsWarm and
			// txtKVSWarm keep their previous values.
			if (Utility.DigitalProcess.DoubleTryParse(this.TextBoxWarmKVS.Text, out kvs) && kvs > 0) {
				this.m_KvsWarm = kvs;
				this.txtKVSWarm.Text = Utility.DigitalProcess.GetDoubleFormat((1.2d * this.m_Gwarm * 3.6d) / Math.Sqrt(this.m_KvsWarm), 2);
			}
		}
		//Если изменяем kvs системы вентиляции
		private void TextBoxVentKVS_TextChanged(object sender, EventArgs e)
		{
			double kvs = 0;
			if (this.IsLocked()) {
				return;
			}
			// Same rule as the heating box: only a positive parsed value replaces m_KvsVent and
			// refreshes txtKVSVent.
			if (Utility.DigitalProcess.DoubleTryParse(this.TextBoxVentKVS.Text, out kvs) && kvs > 0) {
				this.m_KvsVent = kvs;
				this.txtKVSVent.Text = Utility.DigitalProcess.GetDoubleFormat((1.2d * this.m_Gvent * 3.6d) / Math.Sqrt(this.m_KvsVent), 2);
			}
		}
		//Если изменяем kvs системы ГВС
		private void TextBoxGVSKVS_TextChanged(object sender, EventArgs e)
		{
			double kvs = 0;
			if (this.IsLocked()) {
				return;
			}
			// Same rule as the heating box: only a positive parsed value replaces m_KvsGVS and
			// refreshes txtKVSGVS.
			if (Utility.DigitalProcess.DoubleTryParse(this.TextBoxGVSKVS.Text, out kvs) && kvs > 0) {
				this.m_KvsGVS = kvs;
				this.txtKVSGVS.Text = Utility.DigitalProcess.GetDoubleFormat((1.2d * this.m_Ggvs * 3.6d) / Math.Sqrt(this.m_KvsGVS), 2);
			}
		}
	
	}
}
