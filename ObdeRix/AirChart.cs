/*
 * Hosts an RChart in a user control, drawing it into an off-screen bitmap that the docked picture
 * box displays. A resize of the box rebuilds the bitmap, tells the chart its new area and redraws.
 * Pressing the mouse picks one of five handles by hit-testing the chart's rectangles. Dragging
 * with the left button writes the mouse Y into the chart and raises OnChange with the handle
 * number and the chart's resulting value. Releasing the button drops the handle.
 */
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;
namespace ObdeRix
{
    public partial class AirChart : UserControl
    {
        /// <summary>
        /// Holds the layout, hit rectangles and values; most public members here only forward to
        /// it.
        /// </summary>
        RChart          m_chart     = new RChart();
        public event ChangeTemperature OnChange;
        /// <summary>
        /// Dragged handle: -1 for none, 1 to 5 while dragging. Set by MouseDown, reset by MouseUp.
        /// </summary>
        int             m_nIndex    = -1;
        /// <summary>
        /// Does nothing when no handler is attached.
        /// </summary>
        protected void RaiseEvent(int Index, float val)
        {
            if (OnChange != null)
                OnChange(Index, val);
        }
        public AirChart()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Stays null until the box has a positive size, so DrawChart returns early before the
        /// first resize.
        /// </summary>
        Bitmap          m_bitmap    = null;
        bool            m_bInteractive      = true;
        bool            m_bChartEnabled     = true;
        /// <summary>
        /// Kept locally for the mouse handlers and also passed to the chart.
        /// </summary>
        public bool Interactive
        {
            get { return m_bInteractive; }
            set
            {
                m_bInteractive  =value;
                m_chart.Interactive = value;
            }
        }
        public bool ChartEnabled
        {
            get { return m_bChartEnabled; }
            set
            {
                m_bChartEnabled = value;
                m_chart.ChartEnabled = value;
            }
        }
        /// <summary>
        /// Draws into the bitmap, then assigns it to the box so the box shows the new contents.
        /// </summary>
        public void DrawChart()
        {
            if (m_bitmap == null)
                return;
            using (Graphics g = Graphics.FromImage(m_bitmap))
                m_chart.DrawChart(g);
            pictureBox1.Image = m_bitmap;
        }
        public void SetHotChart(float y1, float y2)
        {
            m_chart.SetHotChart(y1, y2);
        }
        public void SetColdChart(float y1, float y2)
        {
            m_chart.SetColdChart(y1, y2);
        }
        public float T1
        {
            get { return m_chart.T1; }
            set { m_chart.T1 = value; }
        }
        
        public float T2
        {
            get { return m_chart.T2; }
            set { m_chart.T2 = value; }
        }

        public float T3
        {
            get { return m_chart.T3; }
            set { m_chart.T3 = value; }
        }
        
        public float T4
        {
            get { return m_chart.T4; }
            set { m_chart.T4 = value; }
        }
        
        public float HotAir
        {
            get { return m_chart.AirHot; }
            set { m_chart.AirHot = value; }
        }
        
        public float MaxT
        {
            get { return m_chart.MaxT; }
        }
        
        /// <summary>
        /// After setting, the chart's own AirIn is read back. OnChange(1, T1) is raised only when
        /// that is true, so setting false raises nothing.
        /// </summary>
        public bool AirIn
        {
            get { return m_chart.AirIn; }

            set
            {
                m_chart.AirIn = value;
                if (m_chart.AirIn)
                    RaiseEvent(1, m_chart.T1);
            }
        }
        
        /// <summary>
        /// Same as AirIn, but raises index 2 with T2.
        /// </summary>
        public bool AirOut
        {
            get { return m_chart.AirOut; }

            set
            {
                m_chart.AirOut = value;
                if (m_chart.AirOut)
                    RaiseEvent(2, m_chart.T2);
            }
        }
        
        public bool AirChartValid
        {
            get { return m_chart.AirChartValid; }
        }

        private void AirChart_Paint(object sender, PaintEventArgs e)
        {
            DrawChart();
        }
        /// <summary>
        /// Index is the handle number 1 to 5 used by the mouse handlers.
        /// </summary>
        public delegate void ChangeTemperature(int Index, float val);
        
        /// <summary>
        /// The old bitmap is cleared first, so a zero-width or zero-height box leaves DrawChart
        /// nothing to draw. SetArea must run before DrawChart so the chart is laid out for the new
        /// size.
        /// </summary>
        private void pictureBox1_SizeChanged(object sender, System.EventArgs e)
        {
            m_bitmap = null;
            if (pictureBox1.Width <= 0 || pictureBox1.Height <= 0)
                return;
            // 32 bpp: under Mono (libgdiplus) a 24 bpp bitmap the size of the box is not drawn on screen.
            m_bitmap = new Bitmap(pictureBox1.Width, pictureBox1.Height, PixelFormat.Format32bppRgb);
            m_chart.SetArea(pictureBox1.Width, pictureBox1.Height);
            DrawChart();
        }

        /// <summary>
        /// Rectangles are tested in order T1, T2, T3, T4, hot air, so the first match wins where
        /// they overlap. A press outside all of them leaves m_nIndex unchanged.
        /// </summary>
        private void pictureBox1_MouseDown(object sender, MouseEventArgs e)
        {
            if (m_bInteractive == false)
                return;
            if (m_bChartEnabled == false)
                return;
            if (m_chart.RectT1.Contains(e.X, e.Y))
                m_nIndex = 1;
            else if (m_chart.RectT2.Contains(e.X, e.Y))
                m_nIndex = 2;
            else if (m_chart.RectT3.Contains(e.X, e.Y))
                m_nIndex = 3;
            else if (m_chart.RectT4.Contains(e.X, e.Y))
                m_nIndex = 4;
            else if (m_chart.RectHotAir.Contains(e.X, e.Y))
                m_nIndex = 5;

        }

        /// <summary>
        /// Handle 3 writes Cold2 and handle 4 writes Cold1. The event then carries T3 or T4 as the
        /// chart computes it from that Y.
        /// </summary>
        private void pictureBox1_MouseMove(object sender, MouseEventArgs e)
        {
            if (m_bInteractive == false)
                return;
            if (m_bChartEnabled == false)
                return;
            if (e.Button == MouseButtons.Left)
            {
                if (m_nIndex == 1)
                {
                    m_chart.Hot1 = e.Y;
                    RaiseEvent(1, m_chart.T1);
                }
                else if (m_nIndex == 2)
                {
                    m_chart.Hot2 = e.Y;
                    RaiseEvent(2, m_chart.T2);
                }
                else if (m_nIndex == 3)
                {
                    m_chart.Cold2 = e.Y;
                    RaiseEvent(3, m_chart.T3);
                }
                else if (m_nIndex == 4)
                {
                    m_chart.Cold1 = e.Y;
                    RaiseEvent(4, m_chart.T4);
                }
                else if (m_nIndex == 5)
                {
                    m_chart.HotAir = e.Y;
                    RaiseEvent(5, m_chart.HotAir);
                }
            }
        }

        /// <summary>
        /// Runs even when the chart is not interactive, so no drag survives a release.
        /// </summary>
        private void pictureBox1_MouseUp(object sender, MouseEventArgs e)
        {
            m_nIndex = -1;
        }
    }
}
