/*
 * Shows one solution in its own fixed-size window by building a new MyELSALIOSolution control,
 * copying settings and results from the control passed in, and docking the copy to fill the form.
 * Events from the copy are passed outward: a check change is raised again as OnCheckedChanged, and
 * the attach click closes the form, whose closing raises OnRaise1. MyUpdate copies the result
 * values again, so the window can be refreshed after the source control changes.
 */
using System;
using System.Windows.Forms;

using ELSALIO_Solution;

namespace HotExchager_Solver
{
    public partial class frmSingleELSALIO : Form
    {
        public delegate void CheckedChanged(int N);

        public event CheckedChanged OnCheckedChanged;

        public void RaiseCheckedChangedEvent(int N)
        {
            if (OnCheckedChanged != null)
            {
                OnCheckedChanged(N);
            }
        }

        public delegate void Raise1(int N);

        public event Raise1 OnRaise1;

        public void Raise1Event(int N)
        {
            if (OnRaise1 != null)
            {
                OnRaise1(N);
            }
        }

        MyELSALIOSolution m_elsalio = null;
        /// <summary>
        /// The source control is only read from and is never added to this form, so it stays in its
        /// own container.
        /// </summary>
        MyELSALIOSolution m_ref = null;

        public frmSingleELSALIO(ref MyELSALIOSolution elsalio)
        {
            InitializeComponent();
            // A separate control is needed because a WinForms control has one parent, and adding
            // m_ref here would remove it from where it already is.
            m_elsalio = new MyELSALIOSolution();
            m_ref = elsalio;
        }

        private void frmSingleELSALIO_Load(object sender, EventArgs e)
        {
            this.Text = this.Text + " " + m_ref.N.ToString();
            // The form height follows the source control's original height plus a fixed margin.
            this.Height = m_ref.OriginalHeight +38;
            m_elsalio.Name = m_ref.Name;
            m_elsalio.Dock = DockStyle.Fill;

            m_elsalio.N = m_ref.N;
            m_elsalio.GVS = m_ref.GVS;
            m_elsalio.SetSolution(m_ref.WarmSystem, m_ref.VentSystem, m_ref.GVSSystem);
            m_elsalio.SetToolTip("Прикрепить решение");
            m_elsalio.BackColor = m_ref.BackColor;
            m_elsalio.Visible = true;

            m_elsalio.OnCheckedChanged += new MyELSALIOSolution.CheckedChanged(Elsalio_OnCheckedChanged);
            m_elsalio.OnRaise1Click += new MyELSALIOSolution.Raise1Click(Elsalio_OnRaise1Click);            

            this.Controls.Add(m_elsalio);

            // Load fills in the result values through the same MyUpdate call that later refreshes
            // use.
            MyUpdate();
        }

        private void Elsalio_OnCheckedChanged(int N)
        {
            RaiseCheckedChangedEvent(N);
        }

        private void Elsalio_OnRaise1Click(int N)
        {
            // Closing leads to FormClosing, so the attach click reaches subscribers as OnRaise1.
            this.Close();
        }

        public void MyUpdate()
        {
            m_elsalio.Checked = m_ref.Checked;

            m_elsalio.WarmSolution = m_ref.WarmSolution;
            m_elsalio.VentSolution = m_ref.VentSolution;
            m_elsalio.GVSSolution = m_ref.GVSSolution;
            m_elsalio.WarmDP = m_ref.WarmDP;
            m_elsalio.VentDP = m_ref.VentDP;
            m_elsalio.GVSDP = m_ref.GVSDP;
            m_elsalio.WarmPrice = m_ref.WarmPrice;
            m_elsalio.VentPrice = m_ref.VentPrice;
            m_elsalio.GVSPrice = m_ref.GVSPrice;
            m_elsalio.WarmDU = m_ref.WarmDU;
            m_elsalio.VentDU = m_ref.VentDU;
            m_elsalio.GVSDU = m_ref.GVSDU;
            m_elsalio.KvsWarm = m_ref.KvsWarm;
            m_elsalio.KvsVent = m_ref.KvsVent;
            m_elsalio.KvsGVS = m_ref.KvsGVS;
            m_elsalio.GWarm = m_ref.GWarm;
            m_elsalio.GVent = m_ref.GVent;
            m_elsalio.GGVS = m_ref.GGVS;
            m_elsalio.TotalPrice = m_ref.TotalPrice;
        }

        public MyELSALIOSolution GetELSALIO()
        {
            return m_elsalio;
        }        

        private void frmSingleELSALIO_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Raised on every close, including when the user closes the window, with the number
            // copied from the source in Load.
            Raise1Event(m_elsalio.N);
        }
    }
}
