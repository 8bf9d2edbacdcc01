/*
 * Shows a chart drawn into an off-screen bitmap inside a docked picture box, and lets the user
 * drag four markers that set the values T1 to T4. All chart state, layout and drawing belong to
 * one RChart instance; this control forwards properties to it and passes mouse positions on. A
 * resize allocates a bitmap of the new size, gives the chart the new area and redraws, while paint
 * events redraw into the existing bitmap. A press over one of the chart's four hit rectangles
 * picks a marker, moves push the pointer's Y into the chart and raise OnChange, and release ends
 * the drag.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace SimpleChart1
{
	/// <summary> 
	/// Summary description for SolvotroChart1.
	/// </summary>
	public class SolvotroChart1 : System.Windows.Forms.UserControl
	{
        /// <summary>
        /// Subscribers receive the dragged marker's index (1 to 4) and that marker's value as read
        /// back from the chart after the move.
        /// </summary>
        public delegate void ChangeTemperature(int Index,float val);
		private System.Windows.Forms.PictureBox pictureBox1;
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

        private RChart m_chart = new RChart();
        /// <summary>
        /// Marker being dragged, 1 to 4, or -1 when no drag is in progress; MouseDown sets it and
        /// MouseUp clears it.
        /// </summary>
        private int m_nIndex=-1;
        Bitmap m_bitmap=null;
        private bool m_bInteractive=true;
        private ChangeTemperature m_onChange;
        /// <summary>
        /// Synchronized on these instance accessors makes add and remove lock on the control
        /// itself, so concurrent subscriptions do not lose handlers.
        /// </summary>
        public event ChangeTemperature OnChange
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add
            {
                m_onChange += value;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove
            {
                m_onChange -= value;
            }
        }
        /// <summary>
        /// With no subscribers the delegate is null and nothing is raised.
        /// </summary>
        protected void RaiseEvent(int Index, float val)
        {
            if (m_onChange != null)
                m_onChange(Index,val);
        }
        public bool ForwardFlow
        {
            get
            {
                return m_chart.ForwardFlow;
            }
            set
            {
                m_chart.ForwardFlow = value;
            }
        }

        public bool Interactive
        {
            get
            {
                return m_bInteractive;
            }
            set
            {
                m_bInteractive = value;
            }
        }
        public void DrawChart()
        {
            // The bitmap is null before the first non-empty resize and after Dispose, so drawing
            // is skipped until a size is known.
            if (m_bitmap == null) return;
            Graphics gOneChart = Graphics.FromImage(m_bitmap);
            m_chart.DrawChart(gOneChart);
            // Reassigning the image lets the picture box show what was just drawn into the bitmap.
            pictureBox1.Image = m_bitmap;
        }

        public void SetHotChart(float y1, float y2)
        {
            m_chart.SetHotChart(y1,y2);
        }
        public void SetColdChart(float y1, float y2)
        {
            m_chart.SetColdChart(y1, y2);
        }
        public float T1
        {
            get
            {
                return m_chart.T1;
            }
            set
            {
                m_chart.T1 = value;
            }
        }
        public float T2
        {
            get
            {
                return m_chart.T2;
            }
            set
            {
                m_chart.T2 = value;
            }
        }
        public float T3
        {
            get
            {
                return m_chart.T3;
            }
            set
            {
                m_chart.T3 = value;
            }
        }
        public float T4
        {
            get
            {
                return m_chart.T4;
            }
            set
            {
                m_chart.T4 = value;
            }
        }
        public float MaxT
        {
            get
            {
                return m_chart.MaxT;
            }
        }
		public SolvotroChart1()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();

		}


		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
				// Nulling the field makes any later DrawChart call return early instead of drawing
				// into a disposed bitmap.
				if (m_bitmap != null)
				{
					m_bitmap.Dispose();
					m_bitmap = null;
				}
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // pictureBox1
            // 
            this.pictureBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pictureBox1.Location = new System.Drawing.Point(0, 0);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(93, 82);
            this.pictureBox1.TabIndex = 0;
            this.pictureBox1.TabStop = false;
            this.pictureBox1.MouseMove += new System.Windows.Forms.MouseEventHandler(this.pictureBox1_MouseMove);
            this.pictureBox1.MouseUp += new System.Windows.Forms.MouseEventHandler(this.pictureBox1_MouseUp);
            this.pictureBox1.SizeChanged += new System.EventHandler(this.pictureBox1_SizeChanged);
            this.pictureBox1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pictureBox1_MouseDown);
            // 
            // SolvotroChart1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.pictureBox1);
            this.Name = "SolvotroChart1";
            this.Size = new System.Drawing.Size(93, 82);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.SolvotroChart1_Paint);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);

		}
		#endregion

        private void SolvotroChart1_Paint(object sender, PaintEventArgs e)
        {
            DrawChart();
        }

        private void pictureBox1_SizeChanged(object sender, System.EventArgs e)
        {
            // The image is detached before disposal so the picture box never holds a disposed
            // bitmap.
            if (m_bitmap != null) { pictureBox1.Image = null; m_bitmap.Dispose(); }
            m_bitmap = null;
            // A zero or negative size leaves the bitmap null, so the chart is not redrawn until
            // the box grows again.
            if (pictureBox1.Width <= 0 || pictureBox1.Height <= 0) return;
            // 32 bits a pixel: Mono's PictureBox shows a 24-bit bitmap as blank.
            m_bitmap = new Bitmap(pictureBox1.Width, pictureBox1.Height, System.Drawing.Imaging.PixelFormat.Format32bppRgb);
            // The chart is given the new area before drawing, so its layout, and the hit
            // rectangles used by MouseDown, match the new bitmap.
            m_chart.SetArea(pictureBox1.Width, pictureBox1.Height);
            DrawChart();
        }

        private void pictureBox1_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            if (!m_bInteractive) return;
            // The rectangles are tested in order T1, T2, T3, T4, so where two overlap the lower
            // index wins; a press outside all of them leaves the index unchanged.
            if (m_chart.RectT1.Contains(e.X , e.Y))
            {
                m_nIndex = 1;
            }
            else
                if (m_chart.RectT2.Contains(e.X , e.Y))
            {
                m_nIndex = 2;
            }
            else
                if (m_chart.RectT3.Contains(e.X , e.Y))
            {
                m_nIndex = 3;
            }
            else
                if (m_chart.RectT4.Contains(e.X, e.Y))
            {
                m_nIndex = 4;
            }
           
        }

        private void pictureBox1_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            if (!m_bInteractive) return;
            // MouseMove fires with or without a button held, so only the index chosen by MouseDown
            // decides whether anything moves; index 3 writes Cold2 and index 4 writes Cold1.
            if (m_nIndex == 1)
            {
                m_chart.Hot1 = e.Y;
                RaiseEvent(1, m_chart.T1);
                
            }
            else
                if (m_nIndex ==  2)
                {
                    m_chart.Hot2 = e.Y;
                    RaiseEvent(2, m_chart.T2);
                }
                else
                    if (m_nIndex ==  3)
                    {
                        m_chart.Cold2 = e.Y;
                        RaiseEvent(3, m_chart.T3);
                }
                else
                    if (m_nIndex ==  4)
                    {
                        m_chart.Cold1 = e.Y;
                        RaiseEvent(4, m_chart.T4);
                }

        }

        private void pictureBox1_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
        {
                // This runs even when Interactive is off, so switching it off mid-drag still ends
                // the drag on release.
                m_nIndex = -1;
        }
	}
}
