/*
 * Builds and draws a fixed two-part pipe diagram for a heat-exchanger screen. A Graph keeps an
 * ordered list of Edge segments: the first nine are the left network and the other nine the right
 * network. Render draws those edges either plainly or as moving dashes, then adds fixed rectangles
 * and gray marker lines on top. When animating, Render must be called again for each frame: every
 * call moves the shared dash offset by one unit, and that is what makes the dashes travel.
 */
namespace HotExchager_Solver
{
    using System.Drawing;
    using System.Collections;
    /// <summary>
    /// Every coordinate is a fixed pixel value plus the same x/y shift, so the whole diagram moves
    /// as one block.
    /// </summary>
    internal class Graph
    {
        /// <summary>
        /// Holds the Edge objects in insertion order; Render depends on that order, treating
        /// indices 0–8 as one group and 9 onward as the other.
        /// </summary>
        private ArrayList m_list;
        private float m_xShift = 0.0F;
        private float m_yShift = 0.0F;
        /// <summary>
        /// Dash offset shared by both animated pens, decremented once per animated Render, starting
        /// from 10000.
        /// </summary>
        private int m_offset;
        /// <summary>
        /// Chooses between animated dashed drawing and each edge's own plain Render in Render.
        /// </summary>
        private bool m_Animate;
        private Color m_BackColor;

        /// <summary>
        /// Produces the same layout as Graph(0, 0), because both shift fields start at zero.
        /// </summary>
        public Graph()
        {
            this.m_offset = 10000;
            this.m_Animate = false;
            this.m_BackColor = Color.WhiteSmoke;
            this.m_list = new ArrayList();
            PointF p1 = new PointF(20F + this.m_xShift, 64F + this.m_yShift);	// Top-left pipe.
            PointF p2 = new PointF(320F + this.m_xShift, p1.Y);
            PointF p3 = new PointF(143F + this.m_xShift, 138F + this.m_yShift);	// Top distribution pipe.
            // The bottom distribution pipe sits 152 below the top one: with no shift, p3 is (143,
            // 138) and p4 is (143, 290).
            PointF p4 = new PointF(p3.X, p3.Y + 152.0F);						// Bottom distribution pipe.
            PointF p5 = new PointF(p2.X, p3.Y);
            PointF p6 = new PointF(p3.X, (p3.Y + p4.Y) / 2.0F);
            PointF p7 = new PointF(p1.X, p6.Y);
            PointF p8 = new PointF(p2.X, p4.Y);
            // p9 lies below p8 by the p2-to-p5 drop: 290 + (138 − 64) = 364, so the bottom loop
            // mirrors the top one.
            PointF p9 = new PointF(p2.X, p8.Y + (p5.Y - p2.Y));
            PointF p10 = new PointF(p1.X, p9.Y);
            // These nine edges are entries 0–8, which the animated Render reads by index as the
            // first group.
            this.m_list.Add(new Edge(p1, p2, 0, 0, 0.5));
            this.m_list.Add(new Edge(p2, p5, 1, 0, 0.5));
            this.m_list.Add(new Edge(p5, p3, 0, 0, 0.5));
            this.m_list.Add(new Edge(p3, p6, 0, 0, 0.5));
            this.m_list.Add(new Edge(p6, p4, 0, 0, 0.5));
            this.m_list.Add(new Edge(p4, p8, 0, 0, 0.5));
            this.m_list.Add(new Edge(p8, p9, 1, 0, 0.5));
            this.m_list.Add(new Edge(p9, p10, 0, 0, 0.7));
            this.m_list.Add(new Edge(p7, p6, 0, 0, 0.5));
            // Right-hand points with no shift include p12 (348, 64), p13 (450, 138), p17 (348,
            // 364) and p20 (530, 214).
            PointF p11 = new PointF(648F + this.m_xShift, p1.Y);
            PointF p12 = new PointF(348F + this.m_xShift, p1.Y);	//(0.5, 0)->(0, 1)				Top-right pipe.
            PointF p13 = new PointF(450F + this.m_xShift, p5.Y);	//(0.5, 1)->(0, 0)
            PointF p14 = new PointF(p13.X, p8.Y);					//(0, 0)->(0.5, 1)
            PointF p15 = new PointF(p12.X, p5.Y);					//(0, 1)->(0.5, 0)
            PointF p16 = new PointF(p12.X, p4.Y);					//(0, 1)->(1, 0)
            PointF p17 = new PointF(p12.X, p8.Y + (p5.Y - p2.Y));	//(1, 0)->(0, 1)				Bottom-right pipe.
            PointF p18 = new PointF(p11.X, p9.Y);					//(1, 1)->(0.5, 1)
            PointF p19 = new PointF(p13.X, p6.Y);					//(0,0.5)->(0.5,0)
            PointF p20 = new PointF(p13.X + 80.0F, p19.Y);			//(0.5, 1)->(0, 0.5)
            // These edges become entries 9–17, the second group in animated Render; adding edges
            // before them would move them out of that range.
            this.m_list.Add(new Edge(p12, p11, 0, 1, 0.6));
            this.m_list.Add(new Edge(p15, p12, 1, 1, 0.5));
            this.m_list.Add(new Edge(p13, p15, 0, 1, 0.5));
            this.m_list.Add(new Edge(p14, p19, 0, 1, 0.7));
            this.m_list.Add(new Edge(p19, p13, 0, 1, 0.7));
            this.m_list.Add(new Edge(p16, p14, 0, 1, 0.5));
            this.m_list.Add(new Edge(p17, p16, 1, 1, 0.5));
            this.m_list.Add(new Edge(p18, p17, 0, 1, 0.5));
            this.m_list.Add(new Edge(p20, p19, 0, 1, 0.6));
        }
        /// <summary>
        /// Same layout as the default constructor, offset by the given shift; Render reuses the
        /// same shift for its overlay shapes.
        /// </summary>
        public Graph(float xShift, float yShift)
        {
            m_offset = 10000;
            m_Animate = false;
            m_BackColor = Color.WhiteSmoke;
            m_xShift = xShift;
            m_yShift = yShift;
            m_list = new ArrayList();
            PointF p1 = new PointF(20 + m_xShift, 64 + m_yShift);	// Top-left pipe.
            PointF p2 = new PointF(320 + m_xShift, p1.Y);
            PointF p3 = new PointF(143 + m_xShift, 138 + m_yShift);	// Top distribution pipe.
            PointF p4 = new PointF(p3.X, p3.Y + 152);				// Bottom distribution pipe.
            PointF p5 = new PointF(p2.X, p3.Y);
            PointF p6 = new PointF(p3.X, (p3.Y + p4.Y) / 2);
            PointF p7 = new PointF(p1.X, p6.Y);
            PointF p8 = new PointF(p2.X, p4.Y);
            PointF p9 = new PointF(p2.X, p8.Y + (p5.Y - p2.Y));
            PointF p10 = new PointF(p1.X, p9.Y);
            m_list.Add(new Edge(p1, p2, 0, 0, 0.5));
            m_list.Add(new Edge(p2, p5, 1, 0, 0.5));
            m_list.Add(new Edge(p5, p3, 0, 0, 0.5));
            m_list.Add(new Edge(p3, p6, 0, 0, 0.5));
            m_list.Add(new Edge(p6, p4, 0, 0, 0.5));
            m_list.Add(new Edge(p4, p8, 0, 0, 0.5));
            m_list.Add(new Edge(p8, p9, 1, 0, 0.5));
            m_list.Add(new Edge(p9, p10, 0, 0, 0.7));
            m_list.Add(new Edge(p7, p6, 0, 0, 0.5));
            PointF p11 = new PointF(648 + m_xShift, p1.Y);
            PointF p12 = new PointF(348 + m_xShift, p1.Y);		//(0.5, 0)->(0, 1)				Top-right pipe.
            PointF p13 = new PointF(450 + m_xShift, p5.Y);		//(0.5, 1)->(0, 0)
            PointF p14 = new PointF(p13.X, p8.Y);				//(0, 0)->(0.5, 1)
            PointF p15 = new PointF(p12.X, p5.Y);				//(0, 1)->(0.5, 0)
            PointF p16 = new PointF(p12.X, p4.Y);				//(0, 1)->(1, 0)
            PointF p17 = new PointF(p12.X, p8.Y + (p5.Y - p2.Y));//(1, 0)->(0, 1)				Bottom-right pipe.
            PointF p18 = new PointF(p11.X, p9.Y);				//(1, 1)->(0.5, 1)
            PointF p19 = new PointF(p13.X, p6.Y);				//(0,0.5)->(0.5,0)
            PointF p20 = new PointF(p13.X + 80, p19.Y);			//(0.5, 1)->(0, 0.5)
            m_list.Add(new Edge(p12, p11, 0, 1, 0.6));
            m_list.Add(new Edge(p15, p12, 1, 1, 0.5));
            m_list.Add(new Edge(p13, p15, 0, 1, 0.5));
            m_list.Add(new Edge(p14, p19, 0, 1, 0.7));
            m_list.Add(new Edge(p19, p13, 0, 1, 0.7));
            m_list.Add(new Edge(p16, p14, 0, 1, 0.5));
            m_list.Add(new Edge(p17, p16, 1, 1, 0.5));
            m_list.Add(new Edge(p18, p17, 0, 1, 0.5));
            m_list.Add(new Edge(p20, p19, 0, 1, 0.6));
        }
        public bool Animate
        {
            get { return m_Animate; }
            set { m_Animate = value; }
        }
        public Color BackColor
        {
            get { return m_BackColor; }
            set { m_BackColor = value; }
        }
        /// <summary>
        /// The edge lines are drawn first and the overlay shapes last, so the rectangles and gray
        /// marks appear on top of the pipes.
        /// </summary>
        public void Render(Graphics g)
        {
            if (this.m_Animate)
            {
                // All three pens are 2 wide; the background-colored one covers an edge before its
                // dashed line is drawn.
                Pen bgnPen = new Pen(m_BackColor, 2);
                Pen egdPen = new Pen(Color.Red, 2);
                Pen fluidPen = new Pen(Color.Blue, 2);
                egdPen.DashStyle = System.Drawing.Drawing2D.DashStyle.Dash;
                fluidPen.DashStyle = System.Drawing.Drawing2D.DashStyle.Dash;
                // Each animated call moves the dash pattern by one unit, so calling Render
                // repeatedly makes the dashes appear to travel along the edges.
                this.m_offset--;
                egdPen.DashOffset = this.m_offset;
                fluidPen.DashOffset = this.m_offset;
                // ArrayList.GetEnumerator(0, 9) visits only the first nine entries: the edges from
                // the first block in the constructor.
                IEnumerator it = this.m_list.GetEnumerator(0, 9);
                while (it.MoveNext())
                {
                    Edge e = (Edge)it.Current;
                    // Order matters: the dashed pen is drawn after the background pen, so the
                    // dashes end up on top.
                    e.Render(ref g, ref bgnPen);
                    e.Render(ref g, ref egdPen);
                }
                // Select where is clean water moving.
                it = this.m_list.GetEnumerator(9, this.m_list.Count - 9);
                // This range starts at index 9 and runs to the end of the list, so these edges are
                // drawn with blue dashes instead of red.
                while (it.MoveNext())
                {
                    Edge e = (Edge)it.Current;
                    e.Render(ref g, ref bgnPen);
                    e.Render(ref g, ref fluidPen);
                }
            }
            else
            {
                // Without animation, each edge draws itself through its own parameterless
                // overload, and m_offset stays unchanged.
                foreach (Edge e in this.m_list)
                {
                    e.Render(ref g);
                }
            }
            // Draw rectqngles above/below of distribution pipes.
            int dX = (int)m_xShift;
            // The shifts are truncated to whole pixels here, so a fractional shift can place the
            // overlay slightly off the float edge points.
            int dY = (int)m_yShift;
            Pen recPen = new Pen(Color.Black, 2);
            // With no shift this box covers x 306–365 and y 56–146, which encloses the corners at
            // x 320 and 348 on y 64 and y 138.
            Rectangle recRect = new Rectangle(306 + dX, 56 + dY, 59, 90);
            g.DrawRectangle(recPen, recRect);
            // Moving down 226 gives y 282–372, enclosing the matching corners at y 290 and y 364.
            recRect.Offset(0, 226);
            g.DrawRectangle(recPen, recRect);
            // Draw vertical lines.
            Pen vertLinePen = new Pen(System.Drawing.Color.Gray, 1);
            // x = 182 lies on the left pipes; each line runs between the two y levels of one loop,
            // 64–138 and 290–364.
            int x = 182 + dX;
            g.DrawLine(vertLinePen, new Point(x, 64 + dY), new Point(x, 138 + dY));
            g.DrawLine(vertLinePen, new Point(x, 290 + dY), new Point(x, 364 + dY));
            x = 544 + dX;
            // This line spans the full height, from y 64 to y 364, at x = 544.
            g.DrawLine(vertLinePen, new Point(x, 64 + dY), new Point(x, 364 + dY));
            // Draw small sloped lines, from the end of the gathering pipes.
            x = 182 + dX;
            int factor = 4;											// The hight of the slopes.
            // Each tick is a diagonal 8 wide and 8 tall, centered on its point: at (182, 64) it
            // runs from (178, 68) to (186, 60).
            g.DrawLine(vertLinePen, new Point(x - factor, 64 + factor + dY), new Point(x + factor, 64 - factor + dY));
            g.DrawLine(vertLinePen, new Point(x - factor, 138 + factor + dY), new Point(x + factor, 138 - factor + dY));
            g.DrawLine(vertLinePen, new Point(x - factor, 290 + factor + dY), new Point(x + factor, 290 - factor + dY));
            g.DrawLine(vertLinePen, new Point(x - factor, 364 + factor + dY), new Point(x + factor, 364 - factor + dY));
            // The x = 544 line gets ticks only at its two ends, y 64 and y 364.
            x = 544 + dX;
            g.DrawLine(vertLinePen, new Point(x - factor, 64 + factor + dY), new Point(x + factor, 64 - factor + dY));
            g.DrawLine(vertLinePen, new Point(x - factor, 364 + factor + dY), new Point(x + factor, 364 - factor + dY));
        }
    }
}
