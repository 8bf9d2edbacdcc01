namespace HotExchager_Solver
{
	partial class Form1
	{
		private System.ComponentModel.IContainer components = null;

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code

		private void InitializeComponent()
		{
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.chkAir = new System.Windows.Forms.CheckBox();
			this.label1 = new System.Windows.Forms.Label();
			this.txtQ = new System.Windows.Forms.TextBox();
			this.comboQ = new System.Windows.Forms.ComboBox();
			this.label2 = new System.Windows.Forms.Label();
			this.txtT1 = new System.Windows.Forms.TextBox();
			this.txtT2 = new System.Windows.Forms.TextBox();
			this.label3 = new System.Windows.Forms.Label();
			this.txtT3 = new System.Windows.Forms.TextBox();
			this.txtT4 = new System.Windows.Forms.TextBox();
			this.label4 = new System.Windows.Forms.Label();
			this.txtG1 = new System.Windows.Forms.TextBox();
			this.txtG2 = new System.Windows.Forms.TextBox();
			this.comboG = new System.Windows.Forms.ComboBox();
			this.label5 = new System.Windows.Forms.Label();
			this.comboShell = new System.Windows.Forms.ComboBox();
			this.txtProc1 = new System.Windows.Forms.TextBox();
			this.label6 = new System.Windows.Forms.Label();
			this.comboShell2 = new System.Windows.Forms.ComboBox();
			this.txtProc2 = new System.Windows.Forms.TextBox();
			this.label7 = new System.Windows.Forms.Label();
			this.txtPs = new System.Windows.Forms.TextBox();
			this.txtX = new System.Windows.Forms.TextBox();
			this.label8 = new System.Windows.Forms.Label();
			this.txtdPHot = new System.Windows.Forms.TextBox();
			this.txtdPCold = new System.Windows.Forms.TextBox();
			this.comboP = new System.Windows.Forms.ComboBox();
			this.label9 = new System.Windows.Forms.Label();
			this.txtdQ = new System.Windows.Forms.TextBox();
			this.label10 = new System.Windows.Forms.Label();
			this.comboBox2 = new System.Windows.Forms.ComboBox();
			this.label11 = new System.Windows.Forms.Label();
			this.comboMaxT = new System.Windows.Forms.ComboBox();
			this.comboBoxWrapper = new System.Windows.Forms.ComboBox();
			this.label12 = new System.Windows.Forms.Label();
			this.comboBox1 = new System.Windows.Forms.ComboBox();
			this.btnDesign = new System.Windows.Forms.Button();
			this.btnCheck = new System.Windows.Forms.Button();
			this.btnAirCheck = new System.Windows.Forms.Button();
			this.btnELSALIO = new System.Windows.Forms.Button();
			this.btnOpen = new System.Windows.Forms.Button();
			this.btnExit = new System.Windows.Forms.Button();
			this.groupBox2 = new System.Windows.Forms.GroupBox();
			this.chkWarm = new System.Windows.Forms.CheckBox();
			this.chkVent = new System.Windows.Forms.CheckBox();
			this.chkGVS = new System.Windows.Forms.CheckBox();
			this.chkScheme = new System.Windows.Forms.CheckBox();
			this.groupBox1.SuspendLayout();
			this.groupBox2.SuspendLayout();
			this.SuspendLayout();
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.chkAir);
			this.groupBox1.Controls.Add(this.label1);
			this.groupBox1.Controls.Add(this.txtQ);
			this.groupBox1.Controls.Add(this.comboQ);
			this.groupBox1.Controls.Add(this.label2);
			this.groupBox1.Controls.Add(this.txtT1);
			this.groupBox1.Controls.Add(this.txtT2);
			this.groupBox1.Controls.Add(this.label3);
			this.groupBox1.Controls.Add(this.txtT3);
			this.groupBox1.Controls.Add(this.txtT4);
			this.groupBox1.Controls.Add(this.label4);
			this.groupBox1.Controls.Add(this.txtG1);
			this.groupBox1.Controls.Add(this.txtG2);
			this.groupBox1.Controls.Add(this.comboG);
			this.groupBox1.Controls.Add(this.label5);
			this.groupBox1.Controls.Add(this.comboShell);
			this.groupBox1.Controls.Add(this.txtProc1);
			this.groupBox1.Controls.Add(this.label6);
			this.groupBox1.Controls.Add(this.comboShell2);
			this.groupBox1.Controls.Add(this.txtProc2);
			this.groupBox1.Controls.Add(this.label7);
			this.groupBox1.Controls.Add(this.txtPs);
			this.groupBox1.Controls.Add(this.txtX);
			this.groupBox1.Controls.Add(this.label8);
			this.groupBox1.Controls.Add(this.txtdPHot);
			this.groupBox1.Controls.Add(this.txtdPCold);
			this.groupBox1.Controls.Add(this.comboP);
			this.groupBox1.Controls.Add(this.label9);
			this.groupBox1.Controls.Add(this.txtdQ);
			this.groupBox1.Controls.Add(this.label10);
			this.groupBox1.Controls.Add(this.comboBox2);
			this.groupBox1.Controls.Add(this.label11);
			this.groupBox1.Controls.Add(this.comboMaxT);
			this.groupBox1.Controls.Add(this.comboBoxWrapper);
			this.groupBox1.Controls.Add(this.label12);
			this.groupBox1.Controls.Add(this.comboBox1);
			this.groupBox1.Controls.Add(this.btnDesign);
			this.groupBox1.Location = new System.Drawing.Point(8, 8);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(456, 400);
			this.groupBox1.TabIndex = 0;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "Подбор ПТО";
			// 
			// chkAir
			// 
			this.chkAir.Location = new System.Drawing.Point(12, 20);
			this.chkAir.Name = "chkAir";
			this.chkAir.Size = new System.Drawing.Size(300, 20);
			this.chkAir.TabIndex = 1;
			this.chkAir.Text = "Конденсация пара";
			this.chkAir.CheckedChanged += new System.EventHandler(this.chkAir_CheckedChanged);
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(12, 49);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(156, 16);
			this.label1.Text = "Тепловая мощность";
			// 
			// txtQ
			// 
			this.txtQ.Location = new System.Drawing.Point(170, 46);
			this.txtQ.Name = "txtQ";
			this.txtQ.Size = new System.Drawing.Size(72, 20);
			this.txtQ.TabIndex = 2;
			// 
			// comboQ
			// 
			this.comboQ.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboQ.Location = new System.Drawing.Point(250, 46);
			this.comboQ.Name = "comboQ";
			this.comboQ.Size = new System.Drawing.Size(90, 21);
			this.comboQ.TabIndex = 3;
			// 
			// label2
			// 
			this.label2.Location = new System.Drawing.Point(12, 75);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(156, 16);
			this.label2.Text = "Греющая: T1 -> T2, C";
			// 
			// txtT1
			// 
			this.txtT1.Location = new System.Drawing.Point(170, 72);
			this.txtT1.Name = "txtT1";
			this.txtT1.Size = new System.Drawing.Size(72, 20);
			this.txtT1.TabIndex = 4;
			// 
			// txtT2
			// 
			this.txtT2.Location = new System.Drawing.Point(250, 72);
			this.txtT2.Name = "txtT2";
			this.txtT2.Size = new System.Drawing.Size(72, 20);
			this.txtT2.TabIndex = 5;
			// 
			// label3
			// 
			this.label3.Location = new System.Drawing.Point(12, 101);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(156, 16);
			this.label3.Text = "Нагреваемая: T3 -> T4, C";
			// 
			// txtT3
			// 
			this.txtT3.Location = new System.Drawing.Point(170, 98);
			this.txtT3.Name = "txtT3";
			this.txtT3.Size = new System.Drawing.Size(72, 20);
			this.txtT3.TabIndex = 6;
			// 
			// txtT4
			// 
			this.txtT4.Location = new System.Drawing.Point(250, 98);
			this.txtT4.Name = "txtT4";
			this.txtT4.Size = new System.Drawing.Size(72, 20);
			this.txtT4.TabIndex = 7;
			// 
			// label4
			// 
			this.label4.Location = new System.Drawing.Point(12, 127);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(156, 16);
			this.label4.Text = "Расходы G1 / G2";
			// 
			// txtG1
			// 
			this.txtG1.Location = new System.Drawing.Point(170, 124);
			this.txtG1.Name = "txtG1";
			this.txtG1.Size = new System.Drawing.Size(72, 20);
			this.txtG1.TabIndex = 8;
			// 
			// txtG2
			// 
			this.txtG2.Location = new System.Drawing.Point(250, 124);
			this.txtG2.Name = "txtG2";
			this.txtG2.Size = new System.Drawing.Size(72, 20);
			this.txtG2.TabIndex = 9;
			// 
			// comboG
			// 
			this.comboG.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboG.Location = new System.Drawing.Point(330, 124);
			this.comboG.Name = "comboG";
			this.comboG.Size = new System.Drawing.Size(90, 21);
			this.comboG.TabIndex = 10;
			// 
			// label5
			// 
			this.label5.Location = new System.Drawing.Point(12, 153);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(156, 16);
			this.label5.Text = "Греющая среда, %";
			// 
			// comboShell
			// 
			this.comboShell.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboShell.Location = new System.Drawing.Point(170, 150);
			this.comboShell.Name = "comboShell";
			this.comboShell.Size = new System.Drawing.Size(200, 21);
			this.comboShell.TabIndex = 11;
			// 
			// txtProc1
			// 
			this.txtProc1.Location = new System.Drawing.Point(378, 150);
			this.txtProc1.Name = "txtProc1";
			this.txtProc1.Size = new System.Drawing.Size(42, 20);
			this.txtProc1.TabIndex = 12;
			this.txtProc1.Text = "50";
			// 
			// label6
			// 
			this.label6.Location = new System.Drawing.Point(12, 179);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(156, 16);
			this.label6.Text = "Нагреваемая среда, %";
			// 
			// comboShell2
			// 
			this.comboShell2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboShell2.Location = new System.Drawing.Point(170, 176);
			this.comboShell2.Name = "comboShell2";
			this.comboShell2.Size = new System.Drawing.Size(200, 21);
			this.comboShell2.TabIndex = 13;
			// 
			// txtProc2
			// 
			this.txtProc2.Location = new System.Drawing.Point(378, 176);
			this.txtProc2.Name = "txtProc2";
			this.txtProc2.Size = new System.Drawing.Size(42, 20);
			this.txtProc2.TabIndex = 14;
			this.txtProc2.Text = "50";
			// 
			// label7
			// 
			this.label7.Location = new System.Drawing.Point(12, 205);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(156, 16);
			this.label7.Text = "Пар: давление, ата / сухость";
			// 
			// txtPs
			// 
			this.txtPs.Location = new System.Drawing.Point(170, 202);
			this.txtPs.Name = "txtPs";
			this.txtPs.Size = new System.Drawing.Size(72, 20);
			this.txtPs.TabIndex = 15;
			// 
			// txtX
			// 
			this.txtX.Location = new System.Drawing.Point(250, 202);
			this.txtX.Name = "txtX";
			this.txtX.Size = new System.Drawing.Size(72, 20);
			this.txtX.TabIndex = 16;
			this.txtX.Text = "1";
			// 
			// label8
			// 
			this.label8.Location = new System.Drawing.Point(12, 231);
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size(156, 16);
			this.label8.Text = "Потери давления гор. / хол.";
			// 
			// txtdPHot
			// 
			this.txtdPHot.Location = new System.Drawing.Point(170, 228);
			this.txtdPHot.Name = "txtdPHot";
			this.txtdPHot.Size = new System.Drawing.Size(72, 20);
			this.txtdPHot.TabIndex = 17;
			this.txtdPHot.Text = "50";
			// 
			// txtdPCold
			// 
			this.txtdPCold.Location = new System.Drawing.Point(250, 228);
			this.txtdPCold.Name = "txtdPCold";
			this.txtdPCold.Size = new System.Drawing.Size(72, 20);
			this.txtdPCold.TabIndex = 18;
			this.txtdPCold.Text = "50";
			// 
			// comboP
			// 
			this.comboP.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboP.Location = new System.Drawing.Point(330, 228);
			this.comboP.Name = "comboP";
			this.comboP.Size = new System.Drawing.Size(90, 21);
			this.comboP.TabIndex = 19;
			// 
			// label9
			// 
			this.label9.Location = new System.Drawing.Point(12, 257);
			this.label9.Name = "label9";
			this.label9.Size = new System.Drawing.Size(156, 16);
			this.label9.Text = "Запас поверхности, %";
			// 
			// txtdQ
			// 
			this.txtdQ.Location = new System.Drawing.Point(170, 254);
			this.txtdQ.Name = "txtdQ";
			this.txtdQ.Size = new System.Drawing.Size(72, 20);
			this.txtdQ.TabIndex = 20;
			this.txtdQ.Text = "10";
			// 
			// label10
			// 
			this.label10.Location = new System.Drawing.Point(12, 283);
			this.label10.Name = "label10";
			this.label10.Size = new System.Drawing.Size(156, 16);
			this.label10.Text = "Исполнение, кгс/см2";
			// 
			// comboBox2
			// 
			this.comboBox2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBox2.Location = new System.Drawing.Point(170, 280);
			this.comboBox2.Name = "comboBox2";
			this.comboBox2.Size = new System.Drawing.Size(72, 21);
			this.comboBox2.TabIndex = 21;
			// 
			// label11
			// 
			this.label11.Location = new System.Drawing.Point(12, 309);
			this.label11.Name = "label11";
			this.label11.Size = new System.Drawing.Size(156, 16);
			this.label11.Text = "Макс. температура, уплотнение";
			// 
			// comboMaxT
			// 
			this.comboMaxT.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboMaxT.Location = new System.Drawing.Point(170, 306);
			this.comboMaxT.Name = "comboMaxT";
			this.comboMaxT.Size = new System.Drawing.Size(72, 21);
			this.comboMaxT.TabIndex = 22;
			this.comboMaxT.SelectedIndexChanged += new System.EventHandler(this.comboMaxT_SelectedIndexChanged);
			// 
			// comboBoxWrapper
			// 
			this.comboBoxWrapper.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxWrapper.Location = new System.Drawing.Point(250, 306);
			this.comboBoxWrapper.Name = "comboBoxWrapper";
			this.comboBoxWrapper.Size = new System.Drawing.Size(170, 21);
			this.comboBoxWrapper.TabIndex = 23;
			// 
			// label12
			// 
			this.label12.Location = new System.Drawing.Point(12, 335);
			this.label12.Name = "label12";
			this.label12.Size = new System.Drawing.Size(156, 16);
			this.label12.Text = "Искать";
			// 
			// comboBox1
			// 
			this.comboBox1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBox1.Location = new System.Drawing.Point(170, 332);
			this.comboBox1.Name = "comboBox1";
			this.comboBox1.Size = new System.Drawing.Size(250, 21);
			this.comboBox1.TabIndex = 24;
			// 
			// btnDesign
			// 
			this.btnDesign.Location = new System.Drawing.Point(170, 364);
			this.btnDesign.Name = "btnDesign";
			this.btnDesign.Size = new System.Drawing.Size(120, 26);
			this.btnDesign.TabIndex = 25;
			this.btnDesign.Text = "Подобрать...";
			this.btnDesign.Click += new System.EventHandler(this.btnDesign_Click);
			// 
			// btnCheck
			// 
			this.btnCheck.Location = new System.Drawing.Point(476, 16);
			this.btnCheck.Name = "btnCheck";
			this.btnCheck.Size = new System.Drawing.Size(190, 26);
			this.btnCheck.TabIndex = 26;
			this.btnCheck.Text = "Поверочный расчет...";
			this.btnCheck.Click += new System.EventHandler(this.btnCheck_Click);
			// 
			// btnAirCheck
			// 
			this.btnAirCheck.Location = new System.Drawing.Point(476, 48);
			this.btnAirCheck.Name = "btnAirCheck";
			this.btnAirCheck.Size = new System.Drawing.Size(190, 26);
			this.btnAirCheck.TabIndex = 27;
			this.btnAirCheck.Text = "Поверочный расчет (пар)...";
			this.btnAirCheck.Click += new System.EventHandler(this.btnAirCheck_Click);
			// 
			// btnELSALIO
			// 
			this.btnELSALIO.Location = new System.Drawing.Point(476, 80);
			this.btnELSALIO.Name = "btnELSALIO";
			this.btnELSALIO.Size = new System.Drawing.Size(190, 26);
			this.btnELSALIO.TabIndex = 28;
			this.btnELSALIO.Text = "Тепловой пункт...";
			this.btnELSALIO.Click += new System.EventHandler(this.btnELSALIO_Click);
			// 
			// btnOpen
			// 
			this.btnOpen.Location = new System.Drawing.Point(476, 112);
			this.btnOpen.Name = "btnOpen";
			this.btnOpen.Size = new System.Drawing.Size(190, 26);
			this.btnOpen.TabIndex = 29;
			this.btnOpen.Text = "Открыть расчет...";
			this.btnOpen.Click += new System.EventHandler(this.btnOpen_Click);
			// 
			// groupBox2: the systems of the substation row that btnELSALIO_Click builds
			// 
			this.groupBox2.Controls.Add(this.chkWarm);
			this.groupBox2.Controls.Add(this.chkVent);
			this.groupBox2.Controls.Add(this.chkGVS);
			this.groupBox2.Controls.Add(this.chkScheme);
			this.groupBox2.Location = new System.Drawing.Point(476, 144);
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.Size = new System.Drawing.Size(190, 104);
			this.groupBox2.TabIndex = 31;
			this.groupBox2.TabStop = false;
			this.groupBox2.Text = "Тепловой пункт";
			// 
			// chkWarm
			// 
			this.chkWarm.Checked = true;
			this.chkWarm.Location = new System.Drawing.Point(12, 20);
			this.chkWarm.Name = "chkWarm";
			this.chkWarm.Size = new System.Drawing.Size(170, 20);
			this.chkWarm.TabIndex = 0;
			this.chkWarm.Text = "Отопление";
			// 
			// chkVent
			// 
			this.chkVent.Checked = true;
			this.chkVent.Location = new System.Drawing.Point(12, 40);
			this.chkVent.Name = "chkVent";
			this.chkVent.Size = new System.Drawing.Size(170, 20);
			this.chkVent.TabIndex = 1;
			this.chkVent.Text = "Вентиляция";
			// 
			// chkGVS
			// 
			this.chkGVS.Checked = true;
			this.chkGVS.Location = new System.Drawing.Point(12, 60);
			this.chkGVS.Name = "chkGVS";
			this.chkGVS.Size = new System.Drawing.Size(170, 20);
			this.chkGVS.TabIndex = 2;
			this.chkGVS.Text = "ГВС";
			// 
			// chkScheme
			// 
			this.chkScheme.Location = new System.Drawing.Point(12, 80);
			this.chkScheme.Name = "chkScheme";
			this.chkScheme.Size = new System.Drawing.Size(170, 20);
			this.chkScheme.TabIndex = 3;
			this.chkScheme.Text = "Схемы присоединения ГВС";
			// 
			// btnExit
			// 
			this.btnExit.Location = new System.Drawing.Point(476, 382);
			this.btnExit.Name = "btnExit";
			this.btnExit.Size = new System.Drawing.Size(190, 26);
			this.btnExit.TabIndex = 30;
			this.btnExit.Text = "Выход";
			this.btnExit.Click += new System.EventHandler(this.btnExit_Click);
			// 
			// Form1
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(676, 418);
			this.Controls.Add(this.groupBox1);
			this.Controls.Add(this.btnCheck);
			this.Controls.Add(this.btnAirCheck);
			this.Controls.Add(this.btnELSALIO);
			this.Controls.Add(this.btnOpen);
			this.Controls.Add(this.groupBox2);
			this.Controls.Add(this.btnExit);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.MaximizeBox = false;
			this.Name = "Form1";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Подбор пластинчатых теплообменников";
			this.Load += new System.EventHandler(this.Form1_Load);
			this.groupBox1.ResumeLayout(false);
			this.groupBox2.ResumeLayout(false);
			this.ResumeLayout(false);
		}

		#endregion

		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.CheckBox chkAir;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.TextBox txtQ;
		private System.Windows.Forms.ComboBox comboQ;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.TextBox txtT1;
		private System.Windows.Forms.TextBox txtT2;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.TextBox txtT3;
		private System.Windows.Forms.TextBox txtT4;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.TextBox txtG1;
		private System.Windows.Forms.TextBox txtG2;
		private System.Windows.Forms.ComboBox comboG;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.ComboBox comboShell;
		private System.Windows.Forms.TextBox txtProc1;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.ComboBox comboShell2;
		private System.Windows.Forms.TextBox txtProc2;
		private System.Windows.Forms.Label label7;
		private System.Windows.Forms.TextBox txtPs;
		private System.Windows.Forms.TextBox txtX;
		private System.Windows.Forms.Label label8;
		private System.Windows.Forms.TextBox txtdPHot;
		private System.Windows.Forms.TextBox txtdPCold;
		private System.Windows.Forms.ComboBox comboP;
		private System.Windows.Forms.Label label9;
		private System.Windows.Forms.TextBox txtdQ;
		private System.Windows.Forms.Label label10;
		private System.Windows.Forms.ComboBox comboBox2;
		private System.Windows.Forms.Label label11;
		private System.Windows.Forms.ComboBox comboMaxT;
		private System.Windows.Forms.ComboBox comboBoxWrapper;
		private System.Windows.Forms.Label label12;
		private System.Windows.Forms.ComboBox comboBox1;
		private System.Windows.Forms.Button btnDesign;
		private System.Windows.Forms.Button btnCheck;
		private System.Windows.Forms.Button btnAirCheck;
		private System.Windows.Forms.Button btnELSALIO;
		private System.Windows.Forms.Button btnOpen;
		private System.Windows.Forms.Button btnExit;
		private System.Windows.Forms.GroupBox groupBox2;
		private System.Windows.Forms.CheckBox chkWarm;
		private System.Windows.Forms.CheckBox chkVent;
		private System.Windows.Forms.CheckBox chkGVS;
		private System.Windows.Forms.CheckBox chkScheme;
	}
}
