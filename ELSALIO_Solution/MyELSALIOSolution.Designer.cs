using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using System.Diagnostics;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
namespace ELSALIO_Solution
{
	[DesignerGenerated()]
	public partial class MyELSALIOSolution : UserControl
	{
		// UserControl переопределяет dispose для очистки списка компонентов.
		[DebuggerNonUserCode()]
		protected override void Dispose(bool disposing)
		{
			try
			{
				if ((disposing) && components != null) {
					components.Dispose();
				}
			}
			finally
			{
				base.Dispose(disposing);
			}
		}
		// Является обязательной для конструктора форм Windows
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Label _LblWarm;
		private System.Windows.Forms.Label _LblVent;
		private System.Windows.Forms.Label _LblGVS;
		private System.Windows.Forms.Label _LblSolutionName;
		private System.Windows.Forms.TextBox _TxtPTO;
		private System.Windows.Forms.TextBox _TxtPrice;
		private System.Windows.Forms.TextBox _TxtWarm;
		private System.Windows.Forms.TextBox _TxtVent;
		private System.Windows.Forms.TextBox _TxtGVS;
		private System.Windows.Forms.TextBox _TxtDP;
		private System.Windows.Forms.TextBox _TxtGVSDP;
		private System.Windows.Forms.TextBox _TxtVentDP;
		private System.Windows.Forms.TextBox _TxtWarmDP;
		private System.Windows.Forms.TextBox _TxtGVSPrice;
		private System.Windows.Forms.TextBox _TxtVentPrice;
		private System.Windows.Forms.TextBox _TxtWarmPrice;
		private System.Windows.Forms.Label _LblTotalPrice;
		private System.Windows.Forms.Label _LblPrice;
		private System.Windows.Forms.Button _btnRaise1;
		private System.Windows.Forms.ToolTip _ToolTip1;
		private System.Windows.Forms.TextBox _TxtDUGVS;
		private System.Windows.Forms.TextBox _TxtDUVent;
		private System.Windows.Forms.TextBox _TxtDUWarm;
		private System.Windows.Forms.TextBox _TxtDU;
		private System.Windows.Forms.TextBox _TextBox1;
		private System.Windows.Forms.TextBox _txtKVSWarm;
		private System.Windows.Forms.Label _lblWarmDP;
		private System.Windows.Forms.Label _Label1;
		private System.Windows.Forms.TextBox _TextBoxWarmKVS;
		private System.Windows.Forms.TextBox _TextBoxVentKVS;
		private System.Windows.Forms.Label _Label2;
		private System.Windows.Forms.Label _lblVentDP;
		private System.Windows.Forms.TextBox _txtKVSVent;
		private System.Windows.Forms.TextBox _TextBoxGVSKVS;
		private System.Windows.Forms.Label _Label5;
		private System.Windows.Forms.Label _lblGVSDP;
		private System.Windows.Forms.TextBox _txtKVSGVS;
		[System.Diagnostics.DebuggerStepThrough()]
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.LblWarm = new System.Windows.Forms.Label();
			this.LblVent = new System.Windows.Forms.Label();
			this.LblGVS = new System.Windows.Forms.Label();
			this.LblSolutionName = new System.Windows.Forms.Label();
			this.TxtPTO = new System.Windows.Forms.TextBox();
			this.TxtPrice = new System.Windows.Forms.TextBox();
			this.TxtWarm = new System.Windows.Forms.TextBox();
			this.TxtVent = new System.Windows.Forms.TextBox();
			this.TxtGVS = new System.Windows.Forms.TextBox();
			this.TxtDP = new System.Windows.Forms.TextBox();
			this.TxtGVSDP = new System.Windows.Forms.TextBox();
			this.TxtVentDP = new System.Windows.Forms.TextBox();
			this.TxtWarmDP = new System.Windows.Forms.TextBox();
			this.TxtGVSPrice = new System.Windows.Forms.TextBox();
			this.TxtVentPrice = new System.Windows.Forms.TextBox();
			this.TxtWarmPrice = new System.Windows.Forms.TextBox();
			this.LblTotalPrice = new System.Windows.Forms.Label();
			this.LblPrice = new System.Windows.Forms.Label();
			this.btnRaise1 = new System.Windows.Forms.Button();
			this.ToolTip1 = new System.Windows.Forms.ToolTip(this.components);
			this.TxtDUGVS = new System.Windows.Forms.TextBox();
			this.TxtDUVent = new System.Windows.Forms.TextBox();
			this.TxtDUWarm = new System.Windows.Forms.TextBox();
			this.TxtDU = new System.Windows.Forms.TextBox();
			this.TextBox1 = new System.Windows.Forms.TextBox();
			this.txtKVSWarm = new System.Windows.Forms.TextBox();
			this.lblWarmDP = new System.Windows.Forms.Label();
			this.Label1 = new System.Windows.Forms.Label();
			this.TextBoxWarmKVS = new System.Windows.Forms.TextBox();
			this.TextBoxVentKVS = new System.Windows.Forms.TextBox();
			this.Label2 = new System.Windows.Forms.Label();
			this.lblVentDP = new System.Windows.Forms.Label();
			this.txtKVSVent = new System.Windows.Forms.TextBox();
			this.TextBoxGVSKVS = new System.Windows.Forms.TextBox();
			this.Label5 = new System.Windows.Forms.Label();
			this.lblGVSDP = new System.Windows.Forms.Label();
			this.txtKVSGVS = new System.Windows.Forms.TextBox();
			this.SuspendLayout();
			//
			//LblWarm
			//
			this.LblWarm.AutoSize = true;
			this.LblWarm.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, (byte)204);
			this.LblWarm.Location = new System.Drawing.Point(162, 6);
			this.LblWarm.Name = "LblWarm";
			this.LblWarm.Size = new System.Drawing.Size(154, 16);
			this.LblWarm.TabIndex = 0;
			this.LblWarm.Text = "Система отопления";
			//
			//LblVent
			//
			this.LblVent.AutoSize = true;
			this.LblVent.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, (byte)204);
			this.LblVent.Location = new System.Drawing.Point(337, 6);
			this.LblVent.Name = "LblVent";
			this.LblVent.Size = new System.Drawing.Size(163, 16);
			this.LblVent.TabIndex = 1;
			this.LblVent.Text = "Система вентиляции";
			//
			//LblGVS
			//
			this.LblGVS.AutoSize = true;
			this.LblGVS.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, (byte)204);
			this.LblGVS.Location = new System.Drawing.Point(512, 6);
			this.LblGVS.Name = "LblGVS";
			this.LblGVS.Size = new System.Drawing.Size(103, 16);
			this.LblGVS.TabIndex = 2;
			this.LblGVS.Text = "Система ГВС";
			//
			//LblSolutionName
			//
			this.LblSolutionName.AutoSize = true;
			this.LblSolutionName.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, (byte)204);
			this.LblSolutionName.ForeColor = System.Drawing.Color.Purple;
			this.LblSolutionName.Location = new System.Drawing.Point(14, 6);
			this.LblSolutionName.Name = "LblSolutionName";
			this.LblSolutionName.Size = new System.Drawing.Size(73, 16);
			this.LblSolutionName.TabIndex = 3;
			this.LblSolutionName.Text = "Решение";
			//
			//TxtPTO
			//
			this.TxtPTO.Location = new System.Drawing.Point(9, 25);
			this.TxtPTO.Name = "TxtPTO";
			this.TxtPTO.ReadOnly = true;
			this.TxtPTO.Size = new System.Drawing.Size(150, 20);
			this.TxtPTO.TabIndex = 4;
			this.TxtPTO.Text = "ПТО";
			//
			//TxtPrice
			//
			this.TxtPrice.Location = new System.Drawing.Point(9, 129);
			this.TxtPrice.Name = "TxtPrice";
			this.TxtPrice.ReadOnly = true;
			this.TxtPrice.Size = new System.Drawing.Size(150, 20);
			this.TxtPrice.TabIndex = 5;
			this.TxtPrice.Text = "Цена (EUR):";
			//
			//TxtWarm
			//
			this.TxtWarm.Location = new System.Drawing.Point(165, 25);
			this.TxtWarm.Name = "TxtWarm";
			this.TxtWarm.ReadOnly = true;
			this.TxtWarm.Size = new System.Drawing.Size(169, 20);
			this.TxtWarm.TabIndex = 6;
			//
			//TxtVent
			//
			this.TxtVent.Location = new System.Drawing.Point(340, 25);
			this.TxtVent.Name = "TxtVent";
			this.TxtVent.ReadOnly = true;
			this.TxtVent.Size = new System.Drawing.Size(169, 20);
			this.TxtVent.TabIndex = 7;
			//
			//TxtGVS
			//
			this.TxtGVS.Location = new System.Drawing.Point(515, 25);
			this.TxtGVS.Name = "TxtGVS";
			this.TxtGVS.ReadOnly = true;
			this.TxtGVS.Size = new System.Drawing.Size(169, 20);
			this.TxtGVS.TabIndex = 8;
			//
			//TxtDP
			//
			this.TxtDP.Location = new System.Drawing.Point(9, 51);
			this.TxtDP.Name = "TxtDP";
			this.TxtDP.ReadOnly = true;
			this.TxtDP.Size = new System.Drawing.Size(150, 20);
			this.TxtDP.TabIndex = 9;
			this.TxtDP.Text = "Потери давления (м.в.ст.)";
			//
			//TxtGVSDP
			//
			this.TxtGVSDP.Location = new System.Drawing.Point(515, 51);
			this.TxtGVSDP.Name = "TxtGVSDP";
			this.TxtGVSDP.ReadOnly = true;
			this.TxtGVSDP.Size = new System.Drawing.Size(169, 20);
			this.TxtGVSDP.TabIndex = 12;
			//
			//TxtVentDP
			//
			this.TxtVentDP.Location = new System.Drawing.Point(340, 51);
			this.TxtVentDP.Name = "TxtVentDP";
			this.TxtVentDP.ReadOnly = true;
			this.TxtVentDP.Size = new System.Drawing.Size(169, 20);
			this.TxtVentDP.TabIndex = 11;
			//
			//TxtWarmDP
			//
			this.TxtWarmDP.Location = new System.Drawing.Point(165, 51);
			this.TxtWarmDP.Name = "TxtWarmDP";
			this.TxtWarmDP.ReadOnly = true;
			this.TxtWarmDP.Size = new System.Drawing.Size(169, 20);
			this.TxtWarmDP.TabIndex = 10;
			//
			//TxtGVSPrice
			//
			this.TxtGVSPrice.Location = new System.Drawing.Point(515, 129);
			this.TxtGVSPrice.Name = "TxtGVSPrice";
			this.TxtGVSPrice.ReadOnly = true;
			this.TxtGVSPrice.Size = new System.Drawing.Size(169, 20);
			this.TxtGVSPrice.TabIndex = 15;
			//
			//TxtVentPrice
			//
			this.TxtVentPrice.Location = new System.Drawing.Point(340, 129);
			this.TxtVentPrice.Name = "TxtVentPrice";
			this.TxtVentPrice.ReadOnly = true;
			this.TxtVentPrice.Size = new System.Drawing.Size(169, 20);
			this.TxtVentPrice.TabIndex = 14;
			//
			//TxtWarmPrice
			//
			this.TxtWarmPrice.Location = new System.Drawing.Point(165, 129);
			this.TxtWarmPrice.Name = "TxtWarmPrice";
			this.TxtWarmPrice.ReadOnly = true;
			this.TxtWarmPrice.Size = new System.Drawing.Size(169, 20);
			this.TxtWarmPrice.TabIndex = 13;
			//
			//LblTotalPrice
			//
			this.LblTotalPrice.AutoSize = true;
			this.LblTotalPrice.Font = new System.Drawing.Font("Microsoft Sans Serif", 9f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, (byte)204);
			this.LblTotalPrice.Location = new System.Drawing.Point(6, 161);
			this.LblTotalPrice.Name = "LblTotalPrice";
			this.LblTotalPrice.Size = new System.Drawing.Size(196, 15);
			this.LblTotalPrice.TabIndex = 16;
			this.LblTotalPrice.Text = "Общая цена решения (EUR):";
			//
			//LblPrice
			//
			this.LblPrice.AutoSize = true;
			this.LblPrice.Font = new System.Drawing.Font("Microsoft Sans Serif", 9f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, (byte)204);
			this.LblPrice.Location = new System.Drawing.Point(208, 161);
			this.LblPrice.Name = "LblPrice";
			this.LblPrice.Size = new System.Drawing.Size(43, 15);
			this.LblPrice.TabIndex = 17;
			this.LblPrice.Text = "XXXX";
			//
			//btnRaise1
			//
			this.btnRaise1.Location = new System.Drawing.Point(276, 161);
			this.btnRaise1.Name = "btnRaise1";
			this.btnRaise1.Size = new System.Drawing.Size(31, 24);
			this.btnRaise1.TabIndex = 18;
			this.btnRaise1.Text = "->";
			this.ToolTip1.SetToolTip(this.btnRaise1, "Открепить решение");
			this.btnRaise1.UseVisualStyleBackColor = true;
			//
			//TxtDUGVS
			//
			this.TxtDUGVS.Location = new System.Drawing.Point(515, 77);
			this.TxtDUGVS.Name = "TxtDUGVS";
			this.TxtDUGVS.ReadOnly = true;
			this.TxtDUGVS.Size = new System.Drawing.Size(169, 20);
			this.TxtDUGVS.TabIndex = 22;
			//
			//TxtDUVent
			//
			this.TxtDUVent.Location = new System.Drawing.Point(340, 77);
			this.TxtDUVent.Name = "TxtDUVent";
			this.TxtDUVent.ReadOnly = true;
			this.TxtDUVent.Size = new System.Drawing.Size(169, 20);
			this.TxtDUVent.TabIndex = 21;
			//
			//TxtDUWarm
			//
			this.TxtDUWarm.Location = new System.Drawing.Point(165, 77);
			this.TxtDUWarm.Name = "TxtDUWarm";
			this.TxtDUWarm.ReadOnly = true;
			this.TxtDUWarm.Size = new System.Drawing.Size(169, 20);
			this.TxtDUWarm.TabIndex = 20;
			//
			//TxtDU
			//
			this.TxtDU.Location = new System.Drawing.Point(9, 77);
			this.TxtDU.Name = "TxtDU";
			this.TxtDU.ReadOnly = true;
			this.TxtDU.Size = new System.Drawing.Size(150, 20);
			this.TxtDU.TabIndex = 19;
			this.TxtDU.Text = "Ду (мм)";
			//
			//TextBox1
			//
			this.TextBox1.Location = new System.Drawing.Point(9, 103);
			this.TextBox1.Name = "TextBox1";
			this.TextBox1.ReadOnly = true;
			this.TextBox1.Size = new System.Drawing.Size(150, 20);
			this.TextBox1.TabIndex = 23;
			this.TextBox1.Text = "Kvs (m3/ч)";
			//
			//txtKVSWarm
			//
			this.txtKVSWarm.Location = new System.Drawing.Point(165, 103);
			this.txtKVSWarm.Name = "txtKVSWarm";
			this.txtKVSWarm.ReadOnly = true;
			this.txtKVSWarm.Size = new System.Drawing.Size(63, 20);
			this.txtKVSWarm.TabIndex = 24;
			//
			//lblWarmDP
			//
			this.lblWarmDP.AutoSize = true;
			this.lblWarmDP.Font = new System.Drawing.Font("Symbol", 10f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)204);
			this.lblWarmDP.Location = new System.Drawing.Point(239, 104);
			this.lblWarmDP.Name = "lblWarmDP";
			this.lblWarmDP.Size = new System.Drawing.Size(21, 17);
			this.lblWarmDP.TabIndex = 25;
			this.lblWarmDP.Text = "dp";
			//
			//Label1
			//
			this.Label1.AutoSize = true;
			this.Label1.Location = new System.Drawing.Point(261, 106);
			this.Label1.Name = "Label1";
			this.Label1.Size = new System.Drawing.Size(31, 13);
			this.Label1.TabIndex = 26;
			this.Label1.Text = "(бар)";
			//
			//TextBoxWarmKVS
			//
			this.TextBoxWarmKVS.Location = new System.Drawing.Point(296, 103);
			this.TextBoxWarmKVS.Name = "TextBoxWarmKVS";
			this.TextBoxWarmKVS.Size = new System.Drawing.Size(38, 20);
			this.TextBoxWarmKVS.TabIndex = 27;
			//
			//TextBoxVentKVS
			//
			this.TextBoxVentKVS.Location = new System.Drawing.Point(471, 103);
			this.TextBoxVentKVS.Name = "TextBoxVentKVS";
			this.TextBoxVentKVS.Size = new System.Drawing.Size(38, 20);
			this.TextBoxVentKVS.TabIndex = 31;
			//
			//Label2
			//
			this.Label2.AutoSize = true;
			this.Label2.Location = new System.Drawing.Point(436, 106);
			this.Label2.Name = "Label2";
			this.Label2.Size = new System.Drawing.Size(31, 13);
			this.Label2.TabIndex = 30;
			this.Label2.Text = "(бар)";
			//
			//lblVentDP
			//
			this.lblVentDP.AutoSize = true;
			this.lblVentDP.Font = new System.Drawing.Font("Symbol", 10f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)204);
			this.lblVentDP.Location = new System.Drawing.Point(414, 104);
			this.lblVentDP.Name = "lblVentDP";
			this.lblVentDP.Size = new System.Drawing.Size(21, 17);
			this.lblVentDP.TabIndex = 29;
			this.lblVentDP.Text = "dp";
			//
			//txtKVSVent
			//
			this.txtKVSVent.Location = new System.Drawing.Point(340, 103);
			this.txtKVSVent.Name = "txtKVSVent";
			this.txtKVSVent.ReadOnly = true;
			this.txtKVSVent.Size = new System.Drawing.Size(63, 20);
			this.txtKVSVent.TabIndex = 28;
			//
			//TextBoxGVSKVS
			//
			this.TextBoxGVSKVS.Location = new System.Drawing.Point(646, 103);
			this.TextBoxGVSKVS.Name = "TextBoxGVSKVS";
			this.TextBoxGVSKVS.Size = new System.Drawing.Size(38, 20);
			this.TextBoxGVSKVS.TabIndex = 35;
			//
			//Label5
			//
			this.Label5.AutoSize = true;
			this.Label5.Location = new System.Drawing.Point(611, 106);
			this.Label5.Name = "Label5";
			this.Label5.Size = new System.Drawing.Size(31, 13);
			this.Label5.TabIndex = 34;
			this.Label5.Text = "(бар)";
			//
			//lblGVSDP
			//
			this.lblGVSDP.AutoSize = true;
			this.lblGVSDP.Font = new System.Drawing.Font("Symbol", 10f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)204);
			this.lblGVSDP.Location = new System.Drawing.Point(589, 104);
			this.lblGVSDP.Name = "lblGVSDP";
			this.lblGVSDP.Size = new System.Drawing.Size(21, 17);
			this.lblGVSDP.TabIndex = 33;
			this.lblGVSDP.Text = "dp";
			//
			//txtKVSGVS
			//
			this.txtKVSGVS.Location = new System.Drawing.Point(515, 103);
			this.txtKVSGVS.Name = "txtKVSGVS";
			this.txtKVSGVS.ReadOnly = true;
			this.txtKVSGVS.Size = new System.Drawing.Size(63, 20);
			this.txtKVSGVS.TabIndex = 32;
			//
			//MyELSALIOSolution
			//
			this.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.Controls.Add(this.TextBoxGVSKVS);
			this.Controls.Add(this.Label5);
			this.Controls.Add(this.lblGVSDP);
			this.Controls.Add(this.txtKVSGVS);
			this.Controls.Add(this.TextBoxVentKVS);
			this.Controls.Add(this.Label2);
			this.Controls.Add(this.lblVentDP);
			this.Controls.Add(this.txtKVSVent);
			this.Controls.Add(this.TextBoxWarmKVS);
			this.Controls.Add(this.Label1);
			this.Controls.Add(this.lblWarmDP);
			this.Controls.Add(this.txtKVSWarm);
			this.Controls.Add(this.TextBox1);
			this.Controls.Add(this.TxtDUGVS);
			this.Controls.Add(this.TxtDUVent);
			this.Controls.Add(this.TxtDUWarm);
			this.Controls.Add(this.TxtDU);
			this.Controls.Add(this.btnRaise1);
			this.Controls.Add(this.LblPrice);
			this.Controls.Add(this.LblTotalPrice);
			this.Controls.Add(this.TxtGVSPrice);
			this.Controls.Add(this.TxtVentPrice);
			this.Controls.Add(this.TxtWarmPrice);
			this.Controls.Add(this.TxtGVSDP);
			this.Controls.Add(this.TxtVentDP);
			this.Controls.Add(this.TxtWarmDP);
			this.Controls.Add(this.TxtDP);
			this.Controls.Add(this.TxtGVS);
			this.Controls.Add(this.TxtVent);
			this.Controls.Add(this.TxtWarm);
			this.Controls.Add(this.TxtPrice);
			this.Controls.Add(this.TxtPTO);
			this.Controls.Add(this.LblSolutionName);
			this.Controls.Add(this.LblGVS);
			this.Controls.Add(this.LblVent);
			this.Controls.Add(this.LblWarm);
			this.Name = "MyELSALIOSolution";
			this.Size = new System.Drawing.Size(700, 193);
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		internal virtual System.Windows.Forms.Label LblWarm
		{
			get { return _LblWarm; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set { _LblWarm = value; }
		}
		internal virtual System.Windows.Forms.Label LblVent
		{
			get { return _LblVent; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set { _LblVent = value; }
		}
		internal virtual System.Windows.Forms.Label LblGVS
		{
			get { return _LblGVS; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set { _LblGVS = value; }
		}
		internal virtual System.Windows.Forms.Label LblSolutionName
		{
			get { return _LblSolutionName; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set { _LblSolutionName = value; }
		}
		internal virtual System.Windows.Forms.TextBox TxtPTO
		{
			get { return _TxtPTO; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set { _TxtPTO = value; }
		}
		internal virtual System.Windows.Forms.TextBox TxtPrice
		{
			get { return _TxtPrice; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set { _TxtPrice = value; }
		}
		internal virtual System.Windows.Forms.TextBox TxtWarm
		{
			get { return _TxtWarm; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set { _TxtWarm = value; }
		}
		internal virtual System.Windows.Forms.TextBox TxtVent
		{
			get { return _TxtVent; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set { _TxtVent = value; }
		}
		internal virtual System.Windows.Forms.TextBox TxtGVS
		{
			get { return _TxtGVS; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set { _TxtGVS = value; }
		}
		internal virtual System.Windows.Forms.TextBox TxtDP
		{
			get { return _TxtDP; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set { _TxtDP = value; }
		}
		internal virtual System.Windows.Forms.TextBox TxtGVSDP
		{
			get { return _TxtGVSDP; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set { _TxtGVSDP = value; }
		}
		internal virtual System.Windows.Forms.TextBox TxtVentDP
		{
			get { return _TxtVentDP; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set { _TxtVentDP = value; }
		}
		internal virtual System.Windows.Forms.TextBox TxtWarmDP
		{
			get { return _TxtWarmDP; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set { _TxtWarmDP = value; }
		}
		internal virtual System.Windows.Forms.TextBox TxtGVSPrice
		{
			get { return _TxtGVSPrice; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set { _TxtGVSPrice = value; }
		}
		internal virtual System.Windows.Forms.TextBox TxtVentPrice
		{
			get { return _TxtVentPrice; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set { _TxtVentPrice = value; }
		}
		internal virtual System.Windows.Forms.TextBox TxtWarmPrice
		{
			get { return _TxtWarmPrice; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set { _TxtWarmPrice = value; }
		}
		internal virtual System.Windows.Forms.Label LblTotalPrice
		{
			get { return _LblTotalPrice; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set { _LblTotalPrice = value; }
		}
		internal virtual System.Windows.Forms.Label LblPrice
		{
			get { return _LblPrice; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set { _LblPrice = value; }
		}
		internal virtual System.Windows.Forms.Button btnRaise1
		{
			get { return _btnRaise1; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set {
				if (_btnRaise1 != null) {
					_btnRaise1.Click -= btnRaise1_Click;
				}
				_btnRaise1 = value;
				if (_btnRaise1 != null) {
					_btnRaise1.Click += btnRaise1_Click;
				}
			}
		}
		internal virtual System.Windows.Forms.ToolTip ToolTip1
		{
			get { return _ToolTip1; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set { _ToolTip1 = value; }
		}
		internal virtual System.Windows.Forms.TextBox TxtDUGVS
		{
			get { return _TxtDUGVS; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set { _TxtDUGVS = value; }
		}
		internal virtual System.Windows.Forms.TextBox TxtDUVent
		{
			get { return _TxtDUVent; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set { _TxtDUVent = value; }
		}
		internal virtual System.Windows.Forms.TextBox TxtDUWarm
		{
			get { return _TxtDUWarm; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set { _TxtDUWarm = value; }
		}
		internal virtual System.Windows.Forms.TextBox TxtDU
		{
			get { return _TxtDU; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set { _TxtDU = value; }
		}
		internal virtual System.Windows.Forms.TextBox TextBox1
		{
			get { return _TextBox1; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set { _TextBox1 = value; }
		}
		internal virtual System.Windows.Forms.TextBox txtKVSWarm
		{
			get { return _txtKVSWarm; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set { _txtKVSWarm = value; }
		}
		private System.Windows.Forms.Label lblWarmDP {
			get { return _lblWarmDP; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set { _lblWarmDP = value; }
		}
		internal virtual System.Windows.Forms.Label Label1
		{
			get { return _Label1; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set { _Label1 = value; }
		}
		internal virtual System.Windows.Forms.TextBox TextBoxWarmKVS
		{
			get { return _TextBoxWarmKVS; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set {
				if (_TextBoxWarmKVS != null) {
					_TextBoxWarmKVS.TextChanged -= TextBoxWarmKVS_TextChanged;
					_TextBoxWarmKVS.KeyPress -= TextBoxWarmKVS_KeyPress;
				}
				_TextBoxWarmKVS = value;
				if (_TextBoxWarmKVS != null) {
					_TextBoxWarmKVS.TextChanged += TextBoxWarmKVS_TextChanged;
					_TextBoxWarmKVS.KeyPress += TextBoxWarmKVS_KeyPress;
				}
			}
		}
		internal virtual System.Windows.Forms.TextBox TextBoxVentKVS
		{
			get { return _TextBoxVentKVS; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set {
				if (_TextBoxVentKVS != null) {
					_TextBoxVentKVS.TextChanged -= TextBoxVentKVS_TextChanged;
					_TextBoxVentKVS.KeyPress -= TextBoxVentKVS_KeyPress;
				}
				_TextBoxVentKVS = value;
				if (_TextBoxVentKVS != null) {
					_TextBoxVentKVS.TextChanged += TextBoxVentKVS_TextChanged;
					_TextBoxVentKVS.KeyPress += TextBoxVentKVS_KeyPress;
				}
			}
		}
		internal virtual System.Windows.Forms.Label Label2
		{
			get { return _Label2; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set { _Label2 = value; }
		}
		private System.Windows.Forms.Label lblVentDP {
			get { return _lblVentDP; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set { _lblVentDP = value; }
		}
		internal virtual System.Windows.Forms.TextBox txtKVSVent
		{
			get { return _txtKVSVent; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set { _txtKVSVent = value; }
		}
		internal virtual System.Windows.Forms.TextBox TextBoxGVSKVS
		{
			get { return _TextBoxGVSKVS; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set {
				if (_TextBoxGVSKVS != null) {
					_TextBoxGVSKVS.TextChanged -= TextBoxGVSKVS_TextChanged;
					_TextBoxGVSKVS.KeyPress -= TextBoxGVSKVS_KeyPress;
				}
				_TextBoxGVSKVS = value;
				if (_TextBoxGVSKVS != null) {
					_TextBoxGVSKVS.TextChanged += TextBoxGVSKVS_TextChanged;
					_TextBoxGVSKVS.KeyPress += TextBoxGVSKVS_KeyPress;
				}
			}
		}
		internal virtual System.Windows.Forms.Label Label5
		{
			get { return _Label5; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set { _Label5 = value; }
		}
		private System.Windows.Forms.Label lblGVSDP {
			get { return _lblGVSDP; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set { _lblGVSDP = value; }
		}
		internal virtual System.Windows.Forms.TextBox txtKVSGVS
		{
			get { return _txtKVSGVS; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set { _txtKVSGVS = value; }
		}
	}
}
