namespace HotExchager_Solver
{
  partial class Form5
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
      this.textBox1 = new System.Windows.Forms.TextBox();
      this.cmbHe = new System.Windows.Forms.ComboBox();
      this.label1 = new System.Windows.Forms.Label();
      this.label2 = new System.Windows.Forms.Label();
      this.lblCountChecker = new System.Windows.Forms.Label();
      this.txtFrameId = new System.Windows.Forms.TextBox();
      this.txtCheckCount = new System.Windows.Forms.TextBox();
      this.comboBox2 = new System.Windows.Forms.ComboBox();
      this.cmbGeometry = new System.Windows.Forms.ComboBox();
      this.label3 = new System.Windows.Forms.Label();
      this.txtProc2 = new System.Windows.Forms.TextBox();
      this.comboBox3 = new System.Windows.Forms.ComboBox();
      this.textBox21 = new System.Windows.Forms.TextBox();
      this.comboCold = new System.Windows.Forms.ComboBox();
      this.textBox13 = new System.Windows.Forms.TextBox();
      this.comboHot = new System.Windows.Forms.ComboBox();
      this.button2 = new System.Windows.Forms.Button();
      this.txtT3 = new System.Windows.Forms.TextBox();
      this.txtT1 = new System.Windows.Forms.TextBox();
      this.textBox39 = new System.Windows.Forms.TextBox();
      this.label16 = new System.Windows.Forms.Label();
      this.label17 = new System.Windows.Forms.Label();
      this.txtQ1 = new System.Windows.Forms.TextBox();
      this.textBox38 = new System.Windows.Forms.TextBox();
      this.textBox10 = new System.Windows.Forms.TextBox();
      this.txtTD = new System.Windows.Forms.TextBox();
      this.textBox5 = new System.Windows.Forms.TextBox();
      this.txtC = new System.Windows.Forms.TextBox();
      this.comboBoxWrapper = new System.Windows.Forms.ComboBox();
      this.txtWeight = new System.Windows.Forms.TextBox();
      this.textBox3 = new System.Windows.Forms.TextBox();
      this.comboK1 = new System.Windows.Forms.ComboBox();
      this.textBox12 = new System.Windows.Forms.TextBox();
      this.txtSquare = new System.Windows.Forms.TextBox();
      this.textBox8 = new System.Windows.Forms.TextBox();
      this.comboBox5 = new System.Windows.Forms.ComboBox();
      this.textBox30 = new System.Windows.Forms.TextBox();
      this.textBox22 = new System.Windows.Forms.TextBox();
      this.comboG2 = new System.Windows.Forms.ComboBox();
      this.txtT4 = new System.Windows.Forms.TextBox();
      this.txtT2 = new System.Windows.Forms.TextBox();
      this.textBox45 = new System.Windows.Forms.TextBox();
      this.txtG2 = new System.Windows.Forms.TextBox();
      this.txtG1 = new System.Windows.Forms.TextBox();
      this.textBox40 = new System.Windows.Forms.TextBox();
      this.txtdPCold1 = new System.Windows.Forms.TextBox();
      this.txtdPHot1 = new System.Windows.Forms.TextBox();
      this.textBox7 = new System.Windows.Forms.TextBox();
      this.txtK1 = new System.Windows.Forms.TextBox();
      this.textBox26 = new System.Windows.Forms.TextBox();
      this.txtWPCold1 = new System.Windows.Forms.TextBox();
      this.txtWPHot1 = new System.Windows.Forms.TextBox();
      this.textBox35 = new System.Windows.Forms.TextBox();
      this.panel1 = new System.Windows.Forms.Panel();
      this.checkBox1 = new System.Windows.Forms.CheckBox();
      this.btnSave = new System.Windows.Forms.Button();
      this.button1 = new System.Windows.Forms.Button();
      this.txtXin = new System.Windows.Forms.TextBox();
      this.txtXout = new System.Windows.Forms.TextBox();
      this.txtPs = new System.Windows.Forms.TextBox();
      this.textBox18 = new System.Windows.Forms.TextBox();
      this.comboSpeciality = new System.Windows.Forms.ComboBox();
      this.textBox9 = new System.Windows.Forms.TextBox();
      this.lblReport = new System.Windows.Forms.Label();
      this.comboTinkered = new System.Windows.Forms.ComboBox();
      this.label5 = new System.Windows.Forms.Label();
      this.comboZ = new System.Windows.Forms.ComboBox();
      this.txtOutDQ1 = new System.Windows.Forms.TextBox();
      this.txtZ0 = new System.Windows.Forms.TextBox();
      this.comboNP = new System.Windows.Forms.ComboBox();
      this.textBox2 = new System.Windows.Forms.TextBox();
      this.txtTs = new System.Windows.Forms.TextBox();
      this.textBox11 = new System.Windows.Forms.TextBox();
      this.txtCommon = new System.Windows.Forms.TextBox();
      this.btnPicture = new System.Windows.Forms.Button();
      this.pictureBox1 = new System.Windows.Forms.PictureBox();
      this.btnCRM = new System.Windows.Forms.Button();
      this.button3 = new System.Windows.Forms.Button();
      ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
      this.SuspendLayout();
      // 
      // textBox1
      // 
      this.textBox1.Location = new System.Drawing.Point(131, 13);
      this.textBox1.Name = "textBox1";
      this.textBox1.ReadOnly = true;
      this.textBox1.Size = new System.Drawing.Size(54, 20);
      this.textBox1.TabIndex = 0;
      this.textBox1.Text = "16";
      // 
      // cmbHe
      // 
      this.cmbHe.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.cmbHe.FormattingEnabled = true;
      this.cmbHe.Location = new System.Drawing.Point(48, 12);
      this.cmbHe.Name = "cmbHe";
      this.cmbHe.Size = new System.Drawing.Size(77, 21);
      this.cmbHe.TabIndex = 1;
      this.cmbHe.SelectedIndexChanged += new System.EventHandler(this.cmbHe_SelectedIndexChanged);
      // 
      // label1
      // 
      this.label1.Location = new System.Drawing.Point(12, 17);
      this.label1.Name = "label1";
      this.label1.Size = new System.Drawing.Size(33, 13);
      this.label1.TabIndex = 2;
      this.label1.Text = "ПТО:";
      // 
      // label2
      // 
      this.label2.Location = new System.Drawing.Point(189, 17);
      this.label2.Name = "label2";
      this.label2.Size = new System.Drawing.Size(12, 13);
      this.label2.TabIndex = 3;
      this.label2.Text = "/";
      // 
      // lblCountChecker
      // 
      this.lblCountChecker.AutoSize = true;
      this.lblCountChecker.ForeColor = System.Drawing.Color.Red;
      this.lblCountChecker.Location = new System.Drawing.Point(404, 17);
      this.lblCountChecker.Name = "lblCountChecker";
      this.lblCountChecker.Size = new System.Drawing.Size(35, 13);
      this.lblCountChecker.TabIndex = 348;
      this.lblCountChecker.Text = "label2";
      // 
      // txtFrameId
      // 
      this.txtFrameId.Location = new System.Drawing.Point(203, 13);
      this.txtFrameId.Name = "txtFrameId";
      this.txtFrameId.ReadOnly = true;
      this.txtFrameId.Size = new System.Drawing.Size(27, 20);
      this.txtFrameId.TabIndex = 347;
      this.txtFrameId.TabStop = false;
      // 
      // txtCheckCount
      // 
      this.txtCheckCount.Location = new System.Drawing.Point(238, 13);
      this.txtCheckCount.Name = "txtCheckCount";
      this.txtCheckCount.Size = new System.Drawing.Size(48, 20);
      this.txtCheckCount.TabIndex = 343;
      this.txtCheckCount.TextChanged += new System.EventHandler(this.txtCheckCount_TextChanged);
      this.txtCheckCount.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.OnKeyPressed);
      // 
      // comboBox2
      // 
      this.comboBox2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.comboBox2.FormattingEnabled = true;
      this.comboBox2.Location = new System.Drawing.Point(445, 12);
      this.comboBox2.Name = "comboBox2";
      this.comboBox2.Size = new System.Drawing.Size(54, 21);
      this.comboBox2.TabIndex = 345;
      this.comboBox2.TabStop = false;
      // 
      // cmbGeometry
      // 
      this.cmbGeometry.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.cmbGeometry.FormattingEnabled = true;
      this.cmbGeometry.Location = new System.Drawing.Point(292, 13);
      this.cmbGeometry.Name = "cmbGeometry";
      this.cmbGeometry.Size = new System.Drawing.Size(63, 21);
      this.cmbGeometry.TabIndex = 344;
      this.cmbGeometry.TabStop = false;
      // 
      // label3
      // 
      this.label3.AutoSize = true;
      this.label3.Location = new System.Drawing.Point(328, 89);
      this.label3.Name = "label3";
      this.label3.Size = new System.Drawing.Size(15, 13);
      this.label3.TabIndex = 394;
      this.label3.Text = "%";
      // 
      // txtProc2
      // 
      this.txtProc2.Location = new System.Drawing.Point(300, 86);
      this.txtProc2.Name = "txtProc2";
      this.txtProc2.Size = new System.Drawing.Size(22, 20);
      this.txtProc2.TabIndex = 390;
      this.txtProc2.Text = "50";
      this.txtProc2.Visible = false;
      this.txtProc2.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.OnKeyPressed);
      // 
      // comboBox3
      // 
      this.comboBox3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.comboBox3.FormattingEnabled = true;
      this.comboBox3.Location = new System.Drawing.Point(299, 312);
      this.comboBox3.Name = "comboBox3";
      this.comboBox3.Size = new System.Drawing.Size(114, 21);
      this.comboBox3.TabIndex = 388;
      this.comboBox3.TabStop = false;
      this.comboBox3.SelectedIndexChanged += new System.EventHandler(this.comboBox3_SelectedIndexChanged);
      // 
      // textBox21
      // 
      this.textBox21.Location = new System.Drawing.Point(334, 144);
      this.textBox21.Multiline = true;
      this.textBox21.Name = "textBox21";
      this.textBox21.ReadOnly = true;
      this.textBox21.Size = new System.Drawing.Size(77, 21);
      this.textBox21.TabIndex = 387;
      this.textBox21.TabStop = false;
      this.textBox21.Text = "C";
      // 
      // comboCold
      // 
      this.comboCold.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.comboCold.FormattingEnabled = true;
      this.comboCold.Location = new System.Drawing.Point(300, 59);
      this.comboCold.Name = "comboCold";
      this.comboCold.Size = new System.Drawing.Size(113, 21);
      this.comboCold.TabIndex = 386;
      this.comboCold.TabStop = false;
      this.comboCold.SelectedIndexChanged += new System.EventHandler(this.comboCold_SelectedIndexChanged);
      // 
      // textBox13
      // 
      this.textBox13.Location = new System.Drawing.Point(13, 60);
      this.textBox13.Name = "textBox13";
      this.textBox13.ReadOnly = true;
      this.textBox13.Size = new System.Drawing.Size(157, 20);
      this.textBox13.TabIndex = 385;
      this.textBox13.TabStop = false;
      this.textBox13.Text = "Тип среды";
      // 
      // comboHot
      // 
      this.comboHot.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.comboHot.FormattingEnabled = true;
      this.comboHot.Location = new System.Drawing.Point(176, 60);
      this.comboHot.Name = "comboHot";
      this.comboHot.Size = new System.Drawing.Size(113, 21);
      this.comboHot.TabIndex = 384;
      this.comboHot.TabStop = false;
      this.comboHot.SelectedIndexChanged += new System.EventHandler(this.comboHot_SelectedIndexChanged);
      // 
      // button2
      // 
      this.button2.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
      this.button2.Location = new System.Drawing.Point(10, 273);
      this.button2.Name = "button2";
      this.button2.Size = new System.Drawing.Size(403, 33);
      this.button2.TabIndex = 383;
      this.button2.TabStop = false;
      this.button2.Text = "Произвести расчет";
      this.button2.Click += new System.EventHandler(this.button2_Click);
      // 
      // txtT3
      // 
      this.txtT3.Location = new System.Drawing.Point(256, 144);
      this.txtT3.Name = "txtT3";
      this.txtT3.Size = new System.Drawing.Size(72, 20);
      this.txtT3.TabIndex = 376;
      this.txtT3.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.OnKeyPressed);
      // 
      // txtT1
      // 
      this.txtT1.Location = new System.Drawing.Point(176, 144);
      this.txtT1.Name = "txtT1";
      this.txtT1.Size = new System.Drawing.Size(72, 20);
      this.txtT1.TabIndex = 375;
      this.txtT1.TextChanged += new System.EventHandler(this.txtT1_TextChanged);
      this.txtT1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.OnKeyPressed);
      // 
      // textBox39
      // 
      this.textBox39.Location = new System.Drawing.Point(10, 144);
      this.textBox39.Name = "textBox39";
      this.textBox39.ReadOnly = true;
      this.textBox39.Size = new System.Drawing.Size(160, 20);
      this.textBox39.TabIndex = 382;
      this.textBox39.TabStop = false;
      this.textBox39.Text = "Температура на входе";
      // 
      // label16
      // 
      this.label16.AutoSize = true;
      this.label16.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
      this.label16.ForeColor = System.Drawing.Color.Blue;
      this.label16.Location = new System.Drawing.Point(302, 44);
      this.label16.Name = "label16";
      this.label16.Size = new System.Drawing.Size(29, 13);
      this.label16.TabIndex = 381;
      this.label16.Text = "Хол.";
      // 
      // label17
      // 
      this.label17.AutoSize = true;
      this.label17.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
      this.label17.ForeColor = System.Drawing.Color.Red;
      this.label17.Location = new System.Drawing.Point(179, 44);
      this.label17.Name = "label17";
      this.label17.Size = new System.Drawing.Size(28, 13);
      this.label17.TabIndex = 380;
      this.label17.Text = "Гор.";
      // 
      // txtQ1
      // 
      this.txtQ1.Location = new System.Drawing.Point(176, 311);
      this.txtQ1.Name = "txtQ1";
      this.txtQ1.ReadOnly = true;
      this.txtQ1.Size = new System.Drawing.Size(117, 20);
      this.txtQ1.TabIndex = 374;
      // 
      // textBox38
      // 
      this.textBox38.Location = new System.Drawing.Point(10, 312);
      this.textBox38.Name = "textBox38";
      this.textBox38.ReadOnly = true;
      this.textBox38.Size = new System.Drawing.Size(160, 20);
      this.textBox38.TabIndex = 379;
      this.textBox38.TabStop = false;
      this.textBox38.Text = "Тепловая мощность";
      // 
      // textBox10
      // 
      this.textBox10.Location = new System.Drawing.Point(332, 416);
      this.textBox10.Name = "textBox10";
      this.textBox10.ReadOnly = true;
      this.textBox10.Size = new System.Drawing.Size(81, 20);
      this.textBox10.TabIndex = 423;
      this.textBox10.TabStop = false;
      this.textBox10.Text = "C";
      // 
      // txtTD
      // 
      this.txtTD.Location = new System.Drawing.Point(176, 416);
      this.txtTD.Name = "txtTD";
      this.txtTD.ReadOnly = true;
      this.txtTD.Size = new System.Drawing.Size(152, 20);
      this.txtTD.TabIndex = 422;
      this.txtTD.TabStop = false;
      // 
      // textBox5
      // 
      this.textBox5.Location = new System.Drawing.Point(10, 416);
      this.textBox5.Name = "textBox5";
      this.textBox5.ReadOnly = true;
      this.textBox5.Size = new System.Drawing.Size(160, 20);
      this.textBox5.TabIndex = 421;
      this.textBox5.TabStop = false;
      this.textBox5.Text = "LMTD";
      // 
      // txtC
      // 
      this.txtC.Location = new System.Drawing.Point(10, 547);
      this.txtC.Name = "txtC";
      this.txtC.ReadOnly = true;
      this.txtC.Size = new System.Drawing.Size(316, 20);
      this.txtC.TabIndex = 420;
      this.txtC.TabStop = false;
      // 
      // comboBoxWrapper
      // 
      this.comboBoxWrapper.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.comboBoxWrapper.FormattingEnabled = true;
      this.comboBoxWrapper.Location = new System.Drawing.Point(254, 521);
      this.comboBoxWrapper.Name = "comboBoxWrapper";
      this.comboBoxWrapper.Size = new System.Drawing.Size(159, 21);
      this.comboBoxWrapper.TabIndex = 419;
      this.comboBoxWrapper.TabStop = false;
      // 
      // txtWeight
      // 
      this.txtWeight.Location = new System.Drawing.Point(176, 521);
      this.txtWeight.Name = "txtWeight";
      this.txtWeight.ReadOnly = true;
      this.txtWeight.Size = new System.Drawing.Size(72, 20);
      this.txtWeight.TabIndex = 418;
      this.txtWeight.TabStop = false;
      // 
      // textBox3
      // 
      this.textBox3.Location = new System.Drawing.Point(10, 521);
      this.textBox3.Name = "textBox3";
      this.textBox3.ReadOnly = true;
      this.textBox3.Size = new System.Drawing.Size(160, 20);
      this.textBox3.TabIndex = 417;
      this.textBox3.TabStop = false;
      this.textBox3.Text = "Масса пустой / заполненный";
      // 
      // comboK1
      // 
      this.comboK1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.comboK1.FormattingEnabled = true;
      this.comboK1.Location = new System.Drawing.Point(299, 337);
      this.comboK1.Name = "comboK1";
      this.comboK1.Size = new System.Drawing.Size(114, 21);
      this.comboK1.TabIndex = 416;
      this.comboK1.TabStop = false;
      this.comboK1.SelectedIndexChanged += new System.EventHandler(this.comboK1_SelectedIndexChanged);
      // 
      // textBox12
      // 
      this.textBox12.Location = new System.Drawing.Point(332, 495);
      this.textBox12.Name = "textBox12";
      this.textBox12.ReadOnly = true;
      this.textBox12.Size = new System.Drawing.Size(81, 20);
      this.textBox12.TabIndex = 415;
      this.textBox12.TabStop = false;
      this.textBox12.Text = "м2";
      // 
      // txtSquare
      // 
      this.txtSquare.Location = new System.Drawing.Point(176, 495);
      this.txtSquare.Name = "txtSquare";
      this.txtSquare.ReadOnly = true;
      this.txtSquare.Size = new System.Drawing.Size(150, 20);
      this.txtSquare.TabIndex = 414;
      this.txtSquare.TabStop = false;
      // 
      // textBox8
      // 
      this.textBox8.Location = new System.Drawing.Point(10, 495);
      this.textBox8.Name = "textBox8";
      this.textBox8.ReadOnly = true;
      this.textBox8.Size = new System.Drawing.Size(160, 20);
      this.textBox8.TabIndex = 413;
      this.textBox8.TabStop = false;
      this.textBox8.Text = "Площадь теплообмена";
      // 
      // comboBox5
      // 
      this.comboBox5.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.comboBox5.FormattingEnabled = true;
      this.comboBox5.Location = new System.Drawing.Point(332, 442);
      this.comboBox5.Name = "comboBox5";
      this.comboBox5.Size = new System.Drawing.Size(81, 21);
      this.comboBox5.TabIndex = 412;
      this.comboBox5.TabStop = false;
      this.comboBox5.SelectedIndexChanged += new System.EventHandler(this.comboBox5_SelectedIndexChanged);
      // 
      // textBox30
      // 
      this.textBox30.BackColor = System.Drawing.SystemColors.Control;
      this.textBox30.ForeColor = System.Drawing.SystemColors.WindowText;
      this.textBox30.Location = new System.Drawing.Point(332, 469);
      this.textBox30.Name = "textBox30";
      this.textBox30.ReadOnly = true;
      this.textBox30.Size = new System.Drawing.Size(81, 20);
      this.textBox30.TabIndex = 411;
      this.textBox30.TabStop = false;
      this.textBox30.Text = "м/с";
      // 
      // textBox22
      // 
      this.textBox22.Location = new System.Drawing.Point(332, 363);
      this.textBox22.Name = "textBox22";
      this.textBox22.ReadOnly = true;
      this.textBox22.Size = new System.Drawing.Size(81, 20);
      this.textBox22.TabIndex = 410;
      this.textBox22.TabStop = false;
      this.textBox22.Text = "C";
      // 
      // comboG2
      // 
      this.comboG2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.comboG2.FormattingEnabled = true;
      this.comboG2.Location = new System.Drawing.Point(334, 117);
      this.comboG2.Name = "comboG2";
      this.comboG2.Size = new System.Drawing.Size(79, 21);
      this.comboG2.TabIndex = 409;
      this.comboG2.TabStop = false;
      this.comboG2.SelectedIndexChanged += new System.EventHandler(this.comboG2_SelectedIndexChanged);
      // 
      // txtT4
      // 
      this.txtT4.Location = new System.Drawing.Point(254, 364);
      this.txtT4.Name = "txtT4";
      this.txtT4.ReadOnly = true;
      this.txtT4.Size = new System.Drawing.Size(72, 20);
      this.txtT4.TabIndex = 408;
      this.txtT4.TabStop = false;
      // 
      // txtT2
      // 
      this.txtT2.Location = new System.Drawing.Point(176, 364);
      this.txtT2.Name = "txtT2";
      this.txtT2.ReadOnly = true;
      this.txtT2.Size = new System.Drawing.Size(72, 20);
      this.txtT2.TabIndex = 407;
      this.txtT2.TabStop = false;
      // 
      // textBox45
      // 
      this.textBox45.Location = new System.Drawing.Point(10, 364);
      this.textBox45.Name = "textBox45";
      this.textBox45.ReadOnly = true;
      this.textBox45.Size = new System.Drawing.Size(160, 20);
      this.textBox45.TabIndex = 406;
      this.textBox45.TabStop = false;
      this.textBox45.Text = "Температура";
      // 
      // txtG2
      // 
      this.txtG2.Location = new System.Drawing.Point(256, 118);
      this.txtG2.Name = "txtG2";
      this.txtG2.Size = new System.Drawing.Size(72, 20);
      this.txtG2.TabIndex = 405;
      this.txtG2.TabStop = false;
      this.txtG2.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.OnKeyPressed);
      // 
      // txtG1
      // 
      this.txtG1.Location = new System.Drawing.Point(176, 118);
      this.txtG1.Name = "txtG1";
      this.txtG1.Size = new System.Drawing.Size(72, 20);
      this.txtG1.TabIndex = 404;
      this.txtG1.TabStop = false;
      this.txtG1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.OnKeyPressed);
      // 
      // textBox40
      // 
      this.textBox40.Location = new System.Drawing.Point(10, 118);
      this.textBox40.Name = "textBox40";
      this.textBox40.ReadOnly = true;
      this.textBox40.Size = new System.Drawing.Size(160, 20);
      this.textBox40.TabIndex = 403;
      this.textBox40.TabStop = false;
      this.textBox40.Text = "Массовый расход";
      // 
      // txtdPCold1
      // 
      this.txtdPCold1.Location = new System.Drawing.Point(254, 442);
      this.txtdPCold1.Name = "txtdPCold1";
      this.txtdPCold1.ReadOnly = true;
      this.txtdPCold1.Size = new System.Drawing.Size(72, 20);
      this.txtdPCold1.TabIndex = 402;
      this.txtdPCold1.TabStop = false;
      // 
      // txtdPHot1
      // 
      this.txtdPHot1.Location = new System.Drawing.Point(176, 442);
      this.txtdPHot1.Name = "txtdPHot1";
      this.txtdPHot1.ReadOnly = true;
      this.txtdPHot1.Size = new System.Drawing.Size(72, 20);
      this.txtdPHot1.TabIndex = 401;
      this.txtdPHot1.TabStop = false;
      // 
      // textBox7
      // 
      this.textBox7.Location = new System.Drawing.Point(10, 442);
      this.textBox7.Name = "textBox7";
      this.textBox7.ReadOnly = true;
      this.textBox7.Size = new System.Drawing.Size(160, 20);
      this.textBox7.TabIndex = 400;
      this.textBox7.TabStop = false;
      this.textBox7.Text = "Потери давления / в портах";
      // 
      // txtK1
      // 
      this.txtK1.Location = new System.Drawing.Point(176, 338);
      this.txtK1.Name = "txtK1";
      this.txtK1.ReadOnly = true;
      this.txtK1.Size = new System.Drawing.Size(117, 20);
      this.txtK1.TabIndex = 399;
      this.txtK1.TabStop = false;
      // 
      // textBox26
      // 
      this.textBox26.Location = new System.Drawing.Point(10, 338);
      this.textBox26.Name = "textBox26";
      this.textBox26.ReadOnly = true;
      this.textBox26.Size = new System.Drawing.Size(160, 20);
      this.textBox26.TabIndex = 398;
      this.textBox26.TabStop = false;
      this.textBox26.Text = "Коэффициент теплопередачи";
      // 
      // txtWPCold1
      // 
      this.txtWPCold1.Location = new System.Drawing.Point(254, 469);
      this.txtWPCold1.Name = "txtWPCold1";
      this.txtWPCold1.ReadOnly = true;
      this.txtWPCold1.Size = new System.Drawing.Size(72, 20);
      this.txtWPCold1.TabIndex = 397;
      this.txtWPCold1.TabStop = false;
      // 
      // txtWPHot1
      // 
      this.txtWPHot1.Location = new System.Drawing.Point(176, 469);
      this.txtWPHot1.Name = "txtWPHot1";
      this.txtWPHot1.ReadOnly = true;
      this.txtWPHot1.Size = new System.Drawing.Size(72, 20);
      this.txtWPHot1.TabIndex = 396;
      this.txtWPHot1.TabStop = false;
      // 
      // textBox35
      // 
      this.textBox35.Location = new System.Drawing.Point(10, 469);
      this.textBox35.Name = "textBox35";
      this.textBox35.ReadOnly = true;
      this.textBox35.Size = new System.Drawing.Size(160, 20);
      this.textBox35.TabIndex = 395;
      this.textBox35.TabStop = false;
      this.textBox35.Text = "Скорость в портах / каналах";
      // 
      // panel1
      // 
      this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
      this.panel1.Location = new System.Drawing.Point(10, 601);
      this.panel1.Name = "panel1";
      this.panel1.Size = new System.Drawing.Size(652, 2);
      this.panel1.TabIndex = 427;
      // 
      // checkBox1
      // 
      this.checkBox1.AutoSize = true;
      this.checkBox1.Location = new System.Drawing.Point(10, 196);
      this.checkBox1.Name = "checkBox1";
      this.checkBox1.Size = new System.Drawing.Size(150, 17);
      this.checkBox1.TabIndex = 429;
      this.checkBox1.Text = "Вход насыщенного пара";
      this.checkBox1.UseVisualStyleBackColor = true;
      this.checkBox1.CheckedChanged += new System.EventHandler(this.checkBox1_CheckedChanged);
      // 
      // btnSave
      // 
      this.btnSave.Enabled = false;
      this.btnSave.Location = new System.Drawing.Point(503, 609);
      this.btnSave.Name = "btnSave";
      this.btnSave.Size = new System.Drawing.Size(77, 28);
      this.btnSave.TabIndex = 432;
      this.btnSave.TabStop = false;
      this.btnSave.Text = "Сохранить...";
      this.btnSave.UseVisualStyleBackColor = true;
      this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
      // 
      // button1
      // 
      this.button1.Location = new System.Drawing.Point(586, 609);
      this.button1.Name = "button1";
      this.button1.Size = new System.Drawing.Size(77, 28);
      this.button1.TabIndex = 431;
      this.button1.TabStop = false;
      this.button1.Text = "Выход";
      this.button1.UseVisualStyleBackColor = true;
      this.button1.Click += new System.EventHandler(this.button1_Click);
      // 
      // txtXin
      // 
      this.txtXin.Location = new System.Drawing.Point(176, 196);
      this.txtXin.Name = "txtXin";
      this.txtXin.Size = new System.Drawing.Size(72, 20);
      this.txtXin.TabIndex = 433;
      this.txtXin.Text = "1";
      this.txtXin.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.OnKeyPressed);
      // 
      // txtXout
      // 
      this.txtXout.Location = new System.Drawing.Point(176, 390);
      this.txtXout.Name = "txtXout";
      this.txtXout.ReadOnly = true;
      this.txtXout.Size = new System.Drawing.Size(72, 20);
      this.txtXout.TabIndex = 434;
      this.txtXout.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.OnKeyPressed);
      // 
      // txtPs
      // 
      this.txtPs.Location = new System.Drawing.Point(176, 170);
      this.txtPs.Name = "txtPs";
      this.txtPs.Size = new System.Drawing.Size(72, 20);
      this.txtPs.TabIndex = 435;
      this.txtPs.TextChanged += new System.EventHandler(this.txtPs_TextChanged);
      this.txtPs.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.OnKeyPressed);
      // 
      // textBox18
      // 
      this.textBox18.Location = new System.Drawing.Point(10, 170);
      this.textBox18.Name = "textBox18";
      this.textBox18.ReadOnly = true;
      this.textBox18.Size = new System.Drawing.Size(160, 20);
      this.textBox18.TabIndex = 437;
      this.textBox18.TabStop = false;
      this.textBox18.Text = "Давление пара на входе";
      // 
      // comboSpeciality
      // 
      this.comboSpeciality.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.comboSpeciality.FormattingEnabled = true;
      this.comboSpeciality.Location = new System.Drawing.Point(176, 246);
      this.comboSpeciality.Name = "comboSpeciality";
      this.comboSpeciality.Size = new System.Drawing.Size(237, 21);
      this.comboSpeciality.TabIndex = 440;
      this.comboSpeciality.SelectedIndexChanged += new System.EventHandler(this.comboSpeciality_SelectedIndexChanged);
      // 
      // textBox9
      // 
      this.textBox9.Location = new System.Drawing.Point(10, 246);
      this.textBox9.Name = "textBox9";
      this.textBox9.ReadOnly = true;
      this.textBox9.Size = new System.Drawing.Size(160, 20);
      this.textBox9.TabIndex = 439;
      this.textBox9.TabStop = false;
      this.textBox9.Text = "Назначение";
      // 
      // lblReport
      // 
      this.lblReport.AutoSize = true;
      this.lblReport.ForeColor = System.Drawing.Color.Blue;
      this.lblReport.Location = new System.Drawing.Point(12, 609);
      this.lblReport.Name = "lblReport";
      this.lblReport.Size = new System.Drawing.Size(35, 13);
      this.lblReport.TabIndex = 441;
      this.lblReport.Text = "label2";
      // 
      // comboTinkered
      // 
      this.comboTinkered.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.comboTinkered.FormattingEnabled = true;
      this.comboTinkered.Location = new System.Drawing.Point(86, 609);
      this.comboTinkered.Name = "comboTinkered";
      this.comboTinkered.Size = new System.Drawing.Size(60, 21);
      this.comboTinkered.TabIndex = 442;
      this.comboTinkered.SelectedIndexChanged += new System.EventHandler(this.comboTinkered_SelectedIndexChanged);
      // 
      // label5
      // 
      this.label5.AutoSize = true;
      this.label5.Location = new System.Drawing.Point(254, 200);
      this.label5.Name = "label5";
      this.label5.Size = new System.Drawing.Size(74, 13);
      this.label5.TabIndex = 443;
      this.label5.Text = "Сухость пара";
      // 
      // comboZ
      // 
      this.comboZ.BackColor = System.Drawing.SystemColors.Control;
      this.comboZ.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.comboZ.FormattingEnabled = true;
      this.comboZ.Location = new System.Drawing.Point(10, 219);
      this.comboZ.Name = "comboZ";
      this.comboZ.Size = new System.Drawing.Size(160, 21);
      this.comboZ.TabIndex = 446;
      this.comboZ.SelectedIndexChanged += new System.EventHandler(this.comboZ_SelectedIndexChanged);
      // 
      // txtOutDQ1
      // 
      this.txtOutDQ1.Location = new System.Drawing.Point(176, 219);
      this.txtOutDQ1.Name = "txtOutDQ1";
      this.txtOutDQ1.Size = new System.Drawing.Size(152, 20);
      this.txtOutDQ1.TabIndex = 445;
      this.txtOutDQ1.Text = "0";
      this.txtOutDQ1.TextChanged += new System.EventHandler(this.txtOutDQ1_TextChanged);
      this.txtOutDQ1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.OnKeyPressed);
      // 
      // txtZ0
      // 
      this.txtZ0.Location = new System.Drawing.Point(334, 219);
      this.txtZ0.Multiline = true;
      this.txtZ0.Name = "txtZ0";
      this.txtZ0.ReadOnly = true;
      this.txtZ0.Size = new System.Drawing.Size(79, 20);
      this.txtZ0.TabIndex = 447;
      this.txtZ0.TabStop = false;
      this.txtZ0.Text = "%";
      // 
      // comboNP
      // 
      this.comboNP.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.comboNP.FormattingEnabled = true;
      this.comboNP.Location = new System.Drawing.Point(334, 169);
      this.comboNP.Name = "comboNP";
      this.comboNP.Size = new System.Drawing.Size(79, 21);
      this.comboNP.TabIndex = 448;
      this.comboNP.TabStop = false;
      this.comboNP.SelectedIndexChanged += new System.EventHandler(this.comboNP_SelectedIndexChanged);
      // 
      // textBox2
      // 
      this.textBox2.Location = new System.Drawing.Point(10, 390);
      this.textBox2.Name = "textBox2";
      this.textBox2.ReadOnly = true;
      this.textBox2.Size = new System.Drawing.Size(160, 20);
      this.textBox2.TabIndex = 449;
      this.textBox2.TabStop = false;
      this.textBox2.Text = "Сухость выходного пара";
      // 
      // txtTs
      // 
      this.txtTs.Location = new System.Drawing.Point(332, 389);
      this.txtTs.Name = "txtTs";
      this.txtTs.ReadOnly = true;
      this.txtTs.Size = new System.Drawing.Size(81, 20);
      this.txtTs.TabIndex = 470;
      // 
      // textBox11
      // 
      this.textBox11.Location = new System.Drawing.Point(254, 390);
      this.textBox11.Name = "textBox11";
      this.textBox11.ReadOnly = true;
      this.textBox11.Size = new System.Drawing.Size(72, 20);
      this.textBox11.TabIndex = 469;
      this.textBox11.Text = "Ts, C";
      // 
      // txtCommon
      // 
      this.txtCommon.Location = new System.Drawing.Point(10, 573);
      this.txtCommon.Name = "txtCommon";
      this.txtCommon.ReadOnly = true;
      this.txtCommon.Size = new System.Drawing.Size(403, 20);
      this.txtCommon.TabIndex = 471;
      // 
      // btnPicture
      // 
      this.btnPicture.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
      this.btnPicture.Location = new System.Drawing.Point(332, 547);
      this.btnPicture.Name = "btnPicture";
      this.btnPicture.Size = new System.Drawing.Size(79, 21);
      this.btnPicture.TabIndex = 472;
      this.btnPicture.Text = "Рисунок...";
      this.btnPicture.UseVisualStyleBackColor = true;
      this.btnPicture.Click += new System.EventHandler(this.btnPicture_Click);
      // 
      // pictureBox1
      // 
      this.pictureBox1.BackColor = System.Drawing.Color.White;
      this.pictureBox1.Location = new System.Drawing.Point(419, 59);
      this.pictureBox1.Name = "pictureBox1";
      this.pictureBox1.Size = new System.Drawing.Size(245, 534);
      this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
      this.pictureBox1.TabIndex = 428;
      this.pictureBox1.TabStop = false;
      // 
      // btnCRM
      // 
      this.btnCRM.Location = new System.Drawing.Point(420, 609);
      this.btnCRM.Name = "btnCRM";
      this.btnCRM.Size = new System.Drawing.Size(77, 28);
      this.btnCRM.TabIndex = 473;
      this.btnCRM.Text = "CRM";
      this.btnCRM.UseVisualStyleBackColor = true;
      this.btnCRM.Click += new System.EventHandler(this.btnCRM_Click);
      // 
      // button3
      // 
      this.button3.Location = new System.Drawing.Point(229, 609);
      this.button3.Name = "button3";
      this.button3.Size = new System.Drawing.Size(82, 31);
      this.button3.TabIndex = 474;
      this.button3.Text = "button3";
      this.button3.UseVisualStyleBackColor = true;
      this.button3.Visible = false;
      this.button3.Click += new System.EventHandler(this.btnCRM_Click);
      // 
      // Form5
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.ClientSize = new System.Drawing.Size(675, 647);
      this.Controls.Add(this.button3);
      this.Controls.Add(this.btnCRM);
      this.Controls.Add(this.btnPicture);
      this.Controls.Add(this.txtCommon);
      this.Controls.Add(this.txtTs);
      this.Controls.Add(this.textBox11);
      this.Controls.Add(this.textBox2);
      this.Controls.Add(this.comboNP);
      this.Controls.Add(this.txtZ0);
      this.Controls.Add(this.comboZ);
      this.Controls.Add(this.txtOutDQ1);
      this.Controls.Add(this.label5);
      this.Controls.Add(this.comboTinkered);
      this.Controls.Add(this.lblReport);
      this.Controls.Add(this.comboSpeciality);
      this.Controls.Add(this.textBox9);
      this.Controls.Add(this.txtPs);
      this.Controls.Add(this.textBox18);
      this.Controls.Add(this.txtXout);
      this.Controls.Add(this.txtXin);
      this.Controls.Add(this.btnSave);
      this.Controls.Add(this.button1);
      this.Controls.Add(this.checkBox1);
      this.Controls.Add(this.pictureBox1);
      this.Controls.Add(this.panel1);
      this.Controls.Add(this.textBox10);
      this.Controls.Add(this.txtTD);
      this.Controls.Add(this.textBox5);
      this.Controls.Add(this.txtC);
      this.Controls.Add(this.comboBoxWrapper);
      this.Controls.Add(this.txtWeight);
      this.Controls.Add(this.textBox3);
      this.Controls.Add(this.comboK1);
      this.Controls.Add(this.textBox12);
      this.Controls.Add(this.txtSquare);
      this.Controls.Add(this.textBox8);
      this.Controls.Add(this.comboBox5);
      this.Controls.Add(this.textBox30);
      this.Controls.Add(this.textBox22);
      this.Controls.Add(this.comboG2);
      this.Controls.Add(this.txtT4);
      this.Controls.Add(this.txtT2);
      this.Controls.Add(this.textBox45);
      this.Controls.Add(this.txtG2);
      this.Controls.Add(this.txtG1);
      this.Controls.Add(this.textBox40);
      this.Controls.Add(this.txtdPCold1);
      this.Controls.Add(this.txtdPHot1);
      this.Controls.Add(this.textBox7);
      this.Controls.Add(this.txtK1);
      this.Controls.Add(this.textBox26);
      this.Controls.Add(this.txtWPCold1);
      this.Controls.Add(this.txtWPHot1);
      this.Controls.Add(this.textBox35);
      this.Controls.Add(this.label3);
      this.Controls.Add(this.txtProc2);
      this.Controls.Add(this.comboBox3);
      this.Controls.Add(this.textBox21);
      this.Controls.Add(this.comboCold);
      this.Controls.Add(this.textBox13);
      this.Controls.Add(this.comboHot);
      this.Controls.Add(this.button2);
      this.Controls.Add(this.txtT3);
      this.Controls.Add(this.txtT1);
      this.Controls.Add(this.textBox39);
      this.Controls.Add(this.label16);
      this.Controls.Add(this.label17);
      this.Controls.Add(this.txtQ1);
      this.Controls.Add(this.textBox38);
      this.Controls.Add(this.lblCountChecker);
      this.Controls.Add(this.txtFrameId);
      this.Controls.Add(this.txtCheckCount);
      this.Controls.Add(this.comboBox2);
      this.Controls.Add(this.cmbGeometry);
      this.Controls.Add(this.label2);
      this.Controls.Add(this.label1);
      this.Controls.Add(this.cmbHe);
      this.Controls.Add(this.textBox1);
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
      this.MaximizeBox = false;
      this.Name = "Form5";
      this.Text = "Поверочный расчет (конденсация)";
      this.Load += new System.EventHandler(this.Form5_Load);
      this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Form5_FormClosing);
      ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
      this.ResumeLayout(false);
      this.PerformLayout();
    }

    #endregion

    private System.Windows.Forms.TextBox textBox1;
    private System.Windows.Forms.ComboBox cmbHe;
    private System.Windows.Forms.Label label1;
    private System.Windows.Forms.Label label2;
    private System.Windows.Forms.Label lblCountChecker;
    private System.Windows.Forms.TextBox txtFrameId;
    private System.Windows.Forms.TextBox txtCheckCount;
    private System.Windows.Forms.ComboBox comboBox2;
    private System.Windows.Forms.ComboBox cmbGeometry;
    private System.Windows.Forms.Label label3;
    private System.Windows.Forms.TextBox txtProc2;
    private System.Windows.Forms.ComboBox comboBox3;
    private System.Windows.Forms.TextBox textBox21;
    private System.Windows.Forms.ComboBox comboCold;
    private System.Windows.Forms.TextBox textBox13;
    private System.Windows.Forms.ComboBox comboHot;
    private System.Windows.Forms.Button button2;
    private System.Windows.Forms.TextBox txtT3;
    private System.Windows.Forms.TextBox txtT1;
    private System.Windows.Forms.TextBox textBox39;
    private System.Windows.Forms.Label label16;
    private System.Windows.Forms.Label label17;
    private System.Windows.Forms.TextBox txtQ1;
    private System.Windows.Forms.TextBox textBox38;
    private System.Windows.Forms.TextBox textBox10;
    private System.Windows.Forms.TextBox txtTD;
    private System.Windows.Forms.TextBox textBox5;
    private System.Windows.Forms.TextBox txtC;
    private System.Windows.Forms.ComboBox comboBoxWrapper;
    private System.Windows.Forms.TextBox txtWeight;
    private System.Windows.Forms.TextBox textBox3;
    private System.Windows.Forms.ComboBox comboK1;
    private System.Windows.Forms.TextBox textBox12;
    private System.Windows.Forms.TextBox txtSquare;
    private System.Windows.Forms.TextBox textBox8;
    private System.Windows.Forms.ComboBox comboBox5;
    private System.Windows.Forms.TextBox textBox30;
    private System.Windows.Forms.TextBox textBox22;
    private System.Windows.Forms.ComboBox comboG2;
    private System.Windows.Forms.TextBox txtT4;
    private System.Windows.Forms.TextBox txtT2;
    private System.Windows.Forms.TextBox textBox45;
    private System.Windows.Forms.TextBox txtG2;
    private System.Windows.Forms.TextBox txtG1;
    private System.Windows.Forms.TextBox textBox40;
    private System.Windows.Forms.TextBox txtdPCold1;
    private System.Windows.Forms.TextBox txtdPHot1;
    private System.Windows.Forms.TextBox textBox7;
    private System.Windows.Forms.TextBox txtK1;
    private System.Windows.Forms.TextBox textBox26;
    private System.Windows.Forms.TextBox txtWPCold1;
    private System.Windows.Forms.TextBox txtWPHot1;
    private System.Windows.Forms.TextBox textBox35;
    private System.Windows.Forms.Panel panel1;
    private System.Windows.Forms.PictureBox pictureBox1;
    private System.Windows.Forms.CheckBox checkBox1;
    private System.Windows.Forms.Button btnSave;
    private System.Windows.Forms.Button button1;
    private System.Windows.Forms.TextBox txtXin;
    private System.Windows.Forms.TextBox txtXout;
    private System.Windows.Forms.TextBox txtPs;
    private System.Windows.Forms.TextBox textBox18;
    private System.Windows.Forms.ComboBox comboSpeciality;
    private System.Windows.Forms.TextBox textBox9;
    private System.Windows.Forms.Label lblReport;
    private System.Windows.Forms.ComboBox comboTinkered;
    private System.Windows.Forms.Label label5;
    private System.Windows.Forms.ComboBox comboZ;
    private System.Windows.Forms.TextBox txtOutDQ1;
    private System.Windows.Forms.TextBox txtZ0;
    private System.Windows.Forms.ComboBox comboNP;
    private System.Windows.Forms.TextBox textBox2;
    private System.Windows.Forms.TextBox txtTs;
    private System.Windows.Forms.TextBox textBox11;
    private System.Windows.Forms.TextBox txtCommon;
    private System.Windows.Forms.Button btnPicture;
    private System.Windows.Forms.Button btnCRM;
    private System.Windows.Forms.Button button3;
  }
}
