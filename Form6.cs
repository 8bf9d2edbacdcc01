using System;
using System.Windows.Forms;

namespace HotExchager_Solver
{
    /// <summary>
    /// Температурный график конденсатора: горячая линия идет от T1 к уровню насыщения Ts, по нему и
    /// к T2; холодная - от T3 (выход графика справа) к T4. Только для просмотра.
    /// </summary>
    public class Form6 : Form
    {
        private ObdeRix.AirChart airChart1;
        private Button btnClose;

        public Form6()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Condense is false when the steam only cools (PR_AirPhase): the hot line then levels off at
        /// T2 instead of Ts. Otherwise the level is Ts, and an end that lies at Ts (saturated entry,
        /// or no subcooling at the outlet) is drawn on it.
        /// </summary>
        public void SetupChart(bool Condense, double T1, double T2, double T3, double T4, double Ts)
        {
            // The air flags snap the hot ends to the level when set, so they go before T1 and T2.
            airChart1.HotAir = (float)(Condense ? Ts : T2);
            airChart1.AirIn = Condense && Math.Round(T1) <= Math.Round(Ts);
            airChart1.AirOut = !Condense || Math.Round(T2) >= Math.Round(Ts);
            airChart1.T1 = (float)T1;
            airChart1.T2 = (float)T2;
            airChart1.T3 = (float)T3;
            airChart1.T4 = (float)T4;
            airChart1.DrawChart();
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void InitializeComponent()
        {
            this.airChart1 = new ObdeRix.AirChart();
            this.btnClose = new Button();
            this.SuspendLayout();
            this.airChart1.Location = new System.Drawing.Point(8, 8);
            this.airChart1.Size = new System.Drawing.Size(476, 380);
            this.airChart1.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.airChart1.Interactive = false;
            this.airChart1.Name = "airChart1";
            this.btnClose.Location = new System.Drawing.Point(404, 396);
            this.btnClose.Size = new System.Drawing.Size(80, 24);
            this.btnClose.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btnClose.Text = "Закрыть";
            this.btnClose.Name = "btnClose";
            this.btnClose.Click += new EventHandler(this.btnClose_Click);
            this.ClientSize = new System.Drawing.Size(492, 428);
            this.Controls.Add(this.airChart1);
            this.Controls.Add(this.btnClose);
            this.CancelButton = this.btnClose;
            this.MinimizeBox = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Name = "Form6";
            this.Text = "Температурный график";
            this.ResumeLayout(false);
        }
    }
}
