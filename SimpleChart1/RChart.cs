/*
 * Draws a temperature chart with a hot line (red) and a cold line (dark blue), each running from a
 * left-end value to a right-end value across a fixed scale of -20 to 200 degrees. It also converts
 * window Y positions back to temperatures. Callers set the area with SetArea, set values through
 * SetHotChart/SetColdChart or T1–T4, then call DrawChart. DrawChart stores the label size m_sz
 * that RectT1–RectT4 need to place the end handles, so those rectangles line up only after a draw.
 * ChartStyle makes both lines dotted, and adds a warning text, when the four end values break the
 * ordering checked for the chosen ForwardFlow setting.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;

namespace SimpleChart1
// реализация рисования Т1/Т2/Т3/Т4, всегда все 4 вместе
{

    class RChart
    {
        /// <summary>
        /// Grid step in degrees; with the -20..200 scale this gives (200 - -20) / 20 + 1 = 12
        /// labelled levels.
        /// </summary>
        private const int c_N = 20; // 20 шагов вертикальных

        /// <summary>
        /// Pixel size of the drawing area set by SetArea; while it is zero IsValid fails and
        /// DrawChart only clears the background.
        /// </summary>
        private int m_nWidth = 0;
        private int m_nHeight = 0;
        /// <summary>
        /// Margin in pixels used around the axis box and between the labels and the box.
        /// </summary>
        private int m_nOffsetX = 12;
        private int m_nOffsetY = 12;
        private float m_LabelFontSize = 10.0f;
        /// <summary>
        /// Fixed scale; every pixel/temperature conversion divides by m_MaxOutT - m_MinOutT, which
        /// is 220 here.
        /// </summary>
        private float m_MinOutT = -20.0f;
        private float m_MaxOutT = 200.0f;
        /// <summary>
        /// Hot1 and Cold1 are the left-end values, Hot2 and Cold2 the right-end values, in degrees.
        /// </summary>
        private float m_Hot1 = 0.0f;
        private float m_Hot2 = 0.0f;
        private float m_Cold1 = 0.0f;
        private float m_Cold2 = 0.0f;

        /// <summary>
        /// Size of "100" in the label font, measured in DrawChart; RectT1–RectT4 use its width to
        /// find the axis edges, so before the first draw it is empty and their X positions are
        /// shifted by the label width.
        /// </summary>
        SizeF m_sz;

        Color m_AxisColor = Color.DarkGray;
        Color m_FontColor = Color.Black;
        Color m_BackColor = Color.White;
        Color m_HotColor = Color.Red;
        Color m_ColdColor = Color.DarkBlue;

        /// <summary>
        /// The end handles drawn on each line are m_dx wide and 2 * m_dy tall, 7 by 6 pixels.
        /// </summary>
        int m_dx = 7; // ширина области перемещения, число под знаком
        int m_dy = 3; // высота области перемещения, число под знаком

        /// <summary>
        /// Chooses which ordering rule ChartStyle applies and which way the cold arrow points.
        /// </summary>
        bool m_bForwardFlow = false;

        internal float Hot1
        {
            get { return m_Hot1; }
            // Takes a window Y coordinate, not a temperature, truncates it to int and converts it
            // with WindowToChart. A result outside MinT..MaxT is ignored and the old value kept,
            // so a Y beyond the axis leaves the line at its last in-range value; stored values are
            // whole degrees.
            set { // value в Window
                int iTemp = WindowToChart((int)value);
                if (!(iTemp < m_MinOutT || iTemp > m_MaxOutT))
                    m_Hot1 = iTemp; 
            }
        }
        
        internal float Hot2
        {
            get { return m_Hot2; }
            set
            {
                // Same conversion and range check as Hot1, for the right hot end.
                int iTemp = WindowToChart((int)value); 
                if (!(iTemp < m_MinOutT || iTemp > m_MaxOutT))
                    m_Hot2 = iTemp; 
            }
        }

        internal float Cold1
        {
            get { return m_Cold1; }
            set {
                // Same conversion and range check as Hot1, for the left cold end.
                int iTemp = WindowToChart((int)value); 
                if (!(iTemp < m_MinOutT || iTemp > m_MaxOutT))
                    m_Cold1 = iTemp;
            }
        }
        
        internal float Cold2
        {
            get { return m_Cold2; }
            set
            {
                int iTemp = WindowToChart((int)value); 
                if (!(iTemp < m_MinOutT || iTemp > m_MaxOutT))
                    m_Cold2 = iTemp; 
            }
        }

        /// <summary>
        /// Left hot handle: x is the left axis edge (offset + label width + offset). y uses the
        /// same temperature-to-pixel mapping as DrawChart, with ch as the bottom and y0 as the top.
        /// Example: height 400, offset 12 gives ch 376, y0 12; Hot1 = 90 gives 376 - 364 / 220 *
        /// 110 = 194. The rectangle is the drawn handle grown by one pixel on each side.
        /// </summary>
        internal Rectangle RectT1
        {
            get
            {
                int x = (int)(m_nOffsetX + m_sz.Width + m_nOffsetX);
                int ch = m_nHeight - 2 * m_nOffsetY;
                int y0 = m_nOffsetY;
            
                Point pt = new Point(x, (int)(ch - (ch - y0) / (m_MaxOutT - m_MinOutT) * (m_Hot1 - m_MinOutT)));
                
                Rectangle r = new Rectangle(pt.X, pt.Y - m_dy, m_dx, 2*m_dy);
                r.Inflate(1, 1);
                
                return r;
            }
        }

        internal Rectangle RectT2
        {
            get
            {
                // Right axis edge; the handle starts m_dx to its left so it lies inside the box,
                // like the right handle drawn in DrawChart.
                int x = (int)(m_nWidth - m_nOffsetX - m_sz.Width - m_nOffsetX);
                int ch = m_nHeight - 2 * m_nOffsetY;
                int y0 = m_nOffsetY;

                Point pt = new Point(x - m_dx, (int)(ch - (ch - y0) / (m_MaxOutT - m_MinOutT) * (m_Hot2 - m_MinOutT)));
                
                Rectangle r = new Rectangle(pt.X, pt.Y - m_dy, m_dx, 2 * m_dy);
                r.Inflate(1, 1);
                
                return r;
            }
        }

        /// <summary>
        /// Right cold handle, placed by m_Cold2; RectT4 below is the left cold handle, placed by
        /// m_Cold1.
        /// </summary>
        internal Rectangle RectT3
        {
            get
            {
                int x = (int)(m_nWidth - m_nOffsetX - m_sz.Width - m_nOffsetX);
                int ch = m_nHeight - 2 * m_nOffsetY;
                int y0 = m_nOffsetY;
            
                Point pt = new Point(x - m_dx, (int)(ch - (ch - y0) / (m_MaxOutT - m_MinOutT) * (m_Cold2 - m_MinOutT)));

                Rectangle r = new Rectangle(pt.X, pt.Y - m_dy, m_dx, 2 * m_dy);
                r.Inflate(1, 1);
                
                return r;
            }
        }

        internal Rectangle RectT4
        {
            get
            {
                int x = (int)(m_nOffsetX + m_sz.Width + m_nOffsetX);
                int ch = m_nHeight - 2 * m_nOffsetY;
                int y0 = m_nOffsetY;
            
                Point pt = new Point(x, (int)(ch - (ch - y0) / (m_MaxOutT - m_MinOutT) * (m_Cold1 - m_MinOutT)));

                Rectangle r = new Rectangle(pt.X, pt.Y - m_dy, m_dx, 2 * m_dy);
                r.Inflate(1, 1);

                return r;
            }
        }


        /// <summary>
        /// Maps a window Y back to degrees, truncated toward zero. It uses ch - y0 + 1 pixels and
        /// shifts Yc by one. With height 400 and offset 12: Yc = 12 gives 199 (from 199.4), Yc =
        /// 376 gives -20, and Yc = 194 gives 89.
        /// </summary>
        private int WindowToChart(int Yc)
        // Yc - в системе экранных координат
        // функция отображения Y - оси
        {
            float ch = m_nHeight - 2 * m_nOffsetY;
            float y0 = m_nOffsetY;
            int y = (int)((m_MinOutT - m_MaxOutT) / (ch - y0 + 1) * (Yc - y0 + 1) + m_MaxOutT);

            return y; // в реальных температурах
        }

        /// <summary>
        /// When either hot end is out of range, DrawChart skips the hot line, its labels, arrow and
        /// handles; IsColdValid does the same for the cold line.
        /// </summary>
        private bool IsHotValid()
        {
            return m_Hot1 >= m_MinOutT && 
                m_Hot2 >= m_MinOutT &&
                m_Hot1 <= m_MaxOutT &&
                m_Hot2 <= m_MaxOutT;
        }

        private bool IsColdValid()
        {
            return m_Cold1 >= m_MinOutT &&
                m_Cold2 >= m_MinOutT &&
                m_Cold1 <= m_MaxOutT &&
                m_Cold2 <= m_MaxOutT;
        }

       
        /// <summary>
        /// Measures the same "100" label. It checks there is horizontal room right of the left
        /// label column and vertical room above a label-height strip; otherwise DrawChart leaves
        /// only the cleared background.
        /// </summary>
        private bool IsValid(Graphics g)
        {
            Font font = new Font("Arial", m_LabelFontSize);
            SizeF sz = g.MeasureString("100", font);
            
            float fMinX = m_nOffsetX + sz.Width + m_nOffsetX;
            float fMinY = m_nHeight - m_nOffsetY - sz.Height - m_nOffsetY;

            float fMaxX = m_nWidth - m_nOffsetX;
            float fMaxY = m_nOffsetY;

            return ((fMaxX > fMinX) && (fMinY > fMaxY));
        }

       

        /// <summary>
        /// Returns Dot when the ordering is broken. With ForwardFlow false it needs Hot1 &gt;
        /// Cold1, Hot2 &gt; Cold2, Hot1 &gt; Hot2 and Cold1 &gt; Cold2. With true the last rule
        /// becomes Cold1 &lt; Cold2. Equal values count as broken. Example: hot 90→70 and cold
        /// 50→30 is Solid when false but Dot when true.
        /// </summary>
        DashStyle ChartStyle
        {
            get
            {
                DashStyle Style = DashStyle.Solid;
                                                
                if (!m_bForwardFlow)
                {
                    if (m_Hot1 <= m_Cold1 || m_Cold2 >= m_Hot2 || m_Hot1 <= m_Hot2 || m_Cold1 <= m_Cold2)
                    {
                        
                        @DashStyle _Style;
                        _Style = DashStyle.Dot;
                        Style = _Style;
                    }
                }
                else
                {
                    if (m_Hot1 <= m_Cold1 || m_Cold2 >= m_Hot2 || m_Hot1 <= m_Hot2 || m_Cold1 >= m_Cold2)
                    {
                        DashStyle _Style = DashStyle.Dot;
                        Style = _Style;
                    }
                }
                return Style;
            }
        }

        /// <summary>
        /// Affects only ChartStyle and the cold arrow; nothing is redrawn here.
        /// </summary>
        public bool ForwardFlow
        {
            get { return m_bForwardFlow; }
            set { m_bForwardFlow = value; }
        }

        /// <summary>
        /// Only stores the size; it must be set before DrawChart and before reading RectT1–RectT4.
        /// </summary>
        public void SetArea(int Width, int Height)
        {
            m_nWidth = Width;
            m_nHeight = Height;
        }

        public void SetHotChart(float y1, float y2)
        {
            m_Hot1 = y1;
            m_Hot2 = y2;
        }

        /// <summary>
        /// y1 becomes the right cold end (Cold2, T3) and y2 the left one (Cold1, T4), unlike
        /// SetHotChart where y1 is the left end.
        /// </summary>
        public void SetColdChart(float y1, float y2)
        {
            m_Cold1 = y2;
            m_Cold2 = y1;
        }

        /// <summary>
        /// Steps run in order: clear, size check, label measure, axis box, scale labels, dashed
        /// grid, hot line, cold line, warning. The cold line and its boxes are painted over the hot
        /// ones where they overlap.
        /// </summary>
        public void DrawChart(Graphics g)
        {
            g.Clear(m_BackColor);
                        
            if (!IsValid(g))// без отрисовки
                    return;

            Pen axisPen = new Pen(m_AxisColor, 1);
            Font font = new Font("Arial", m_LabelFontSize);
            string str;
            float fy;

            // Stored in the field so RectT1–RectT4 can rebuild the same axis edges later.
            m_sz = g.MeasureString("100", font);

            // рисуем координатную ось
            float fMinX = m_nOffsetX + m_sz.Width + m_nOffsetX;
            // fMinY is the bottom pixel of the box, where MinT sits, and fMaxY the top, where MaxT
            // sits; fMinX and fMaxX are the left and right edges.
            float fMinY = m_nHeight - 2*m_nOffsetY;

            // The right margin also reserves the label width so the right-hand labels fit.
            float fMaxX = m_nWidth - m_nOffsetX - m_sz.Width - m_nOffsetX;
            float fMaxY = m_nOffsetY;
            float fdx = 6; //смещения текстовых блоков

         
            Rectangle rectAxis = new Rectangle((int)fMinX, (int)fMaxY, (int)(fMaxX - fMinX + 1), (int)(fMinY - fMaxY + 1));

            g.DrawRectangle(axisPen, rectAxis);


            // рисуем деления на осях (контрольные точки)
            int N = c_N; // шаг сетки в градусах
            // 12 levels for the defaults. If the range were not a multiple of N, the truncation
            // would drop the partial step while the labels still spread over the full height.
            int nT = (int)((m_MaxOutT - m_MinOutT) / N + 1);

            for (int i = 0; i < nT; i++)
            {
                //главные линии сетки
                int fyT = (int)(m_MaxOutT - i * N);
                str = fyT.ToString();
                SizeF sz = g.MeasureString(str, font);
                // Label i sits at i / (nT - 1) of the box height: i = 0 at the top with 200, i =
                // 11 at the bottom with -20.
                fy = (int)((float)rectAxis.Height / (nT - 1) * i + rectAxis.Y);

                g.DrawString(str, font, new SolidBrush(m_FontColor),
                    new PointF(fMinX - fdx - sz.Width, fy - sz.Height / 2));
                g.DrawString(str, font, new SolidBrush(m_FontColor), 
                    new PointF(fMaxX + fdx, fy - sz.Height / 2));

            }

            // рисуем второстепенные горизонтальные линии отсчёта
            for (int i = 1; i < nT-1; i++)
            {
                Pen dPen = new Pen(m_AxisColor, 1);

                // The dash style is set only after the box was drawn solid. The loop skips i = 0
                // and nT - 1 because the box edges are already there. i * 20 / 220 of the height
                // puts each line at a label's height.
                axisPen.DashStyle = DashStyle.Dash;
                fy = ((fMinY - fMaxY) / (m_MaxOutT - m_MinOutT)) * i * N + fMaxY;
                 g.DrawLine(axisPen, fMinX, fy, fMaxX, fy);
            }

            // рисуем линии
            if (IsHotValid())
            {
                PointF p1 = new PointF();
                PointF p2 = new PointF();

                p1.X = fMinX;
                // Same mapping as RectT1: a value equal to MinT lands on the bottom edge, MaxT on
                // the top.
                p1.Y = fMinY - ((fMinY - fMaxY) / (m_MaxOutT - m_MinOutT)) * ((m_Hot1 - m_MinOutT));

                p2.X = fMaxX;
                p2.Y = fMinY - ((fMinY - fMaxY) / (m_MaxOutT - m_MinOutT)) * ((m_Hot2 - m_MinOutT));

                Pen HotPen = new Pen(m_HotColor, 2);
                // ChartStyle looks at all four values, so the hot line turns dotted even when only
                // the cold ordering is wrong.
                HotPen.DashStyle = ChartStyle;
                g.DrawLine(HotPen, p1, p2);

         
                // значения температур
                
                Font BigFont = new Font("Arial", m_LabelFontSize, FontStyle.Bold);
                // End values are printed truncated to whole degrees in beige boxes at the line-end
                // height, painted over the scale label column.
                str = ((int)m_Hot1).ToString();
                SizeF sz = g.MeasureString(str, BigFont);
                RectangleF r = new RectangleF(new PointF(fMinX - fdx - sz.Width, p1.Y - sz.Height / 2), sz);
                r.Inflate(1, 1);
                g.FillRectangle(new SolidBrush(Color.Beige), r);
                g.DrawRectangle(new Pen(Color.Black), r.X, r.Y, r.Width, r.Height);
                g.DrawString(str, BigFont, new SolidBrush(m_FontColor), r.X + 2, r.Y + 1);

                str = ((int)m_Hot2).ToString();
                sz = g.MeasureString(str, BigFont);
                RectangleF r2 = new RectangleF(new PointF(fMaxX + fdx, p2.Y - sz.Height / 2), sz);
                r2.Inflate(1, 1);             
                g.FillRectangle(new SolidBrush(Color.Beige), r2);
                g.DrawRectangle(new Pen(Color.Black), r2.X, r2.Y, r2.Width, r2.Height);
                g.DrawString(str, BigFont, new SolidBrush(m_FontColor), r2.X + 2, r2.Y + 1);

                //направление течения
                float kx = 8f;
                float kxx = 16f;

                float fCx = (fMinX + fMaxX) / 2;
                float fCy = (p1.Y + p2.Y) / 2;

                float hx = fMinX - fCx;
                float hy = p1.Y - fCy;
                float hlen = (float)Math.Sqrt((double)(hx * hx + hy * hy));
                hx /= hlen;
                hy /= hlen;

                float fx = fCx + hx * kxx;
                float fy1 = fCy + hy * kxx;
                float fxx = hy;
                float fyy = -hx;

                PointF[] flow = new PointF[3];
                flow[0].X = fx + fxx * kx;
                flow[0].Y = fy1 + fyy * kx;

                flow[1].X = fCx;
                flow[1].Y = fCy;

                flow[2].X = fx - fxx * kx;
                flow[2].Y = fy1 - fyy * kx;

                g.FillPolygon(new SolidBrush(m_HotColor), flow);


                //указатели
                SolidBrush brush = new SolidBrush(m_BackColor);
                Pen dx_pen = new Pen(m_HotColor, 1);

                Rectangle r1 = new Rectangle((int)p1.X, (int)p1.Y - m_dy, m_dx, 2 * m_dy);
                g.FillRectangle(brush, r1);
                g.DrawRectangle(dx_pen, r1);

                Rectangle r22 = new Rectangle((int)p2.X - m_dx, (int)p2.Y - m_dy, m_dx, 2 * m_dy);
                g.FillRectangle(brush, r22);
                g.DrawRectangle(dx_pen, r22);


            }
                        
            
            if (IsColdValid())
            {
                PointF p1 = new PointF();
                PointF p2 = new PointF();

                p1.X = fMinX;
                p1.Y = fMinY - ((fMinY - fMaxY) / (m_MaxOutT - m_MinOutT)) * ((m_Cold1 - m_MinOutT));

                p2.X = fMaxX;
                p2.Y = fMinY - ((fMinY - fMaxY) / (m_MaxOutT - m_MinOutT)) * ((m_Cold2 - m_MinOutT));

                Pen ColdPen = new Pen(m_ColdColor, 2);
                ColdPen.DashStyle = ChartStyle;

                g.DrawLine(ColdPen, p1, p2);

                // значения температур

                Font BigFont = new Font("Arial", m_LabelFontSize, FontStyle.Bold);
                str = ((int)m_Cold1).ToString();
                SizeF sz = g.MeasureString(str, BigFont);
                RectangleF r = new RectangleF(new PointF(fMinX - fdx - sz.Width, p1.Y - sz.Height / 2), sz);
                r.Inflate(1, 1);
                g.FillRectangle(new SolidBrush(Color.Beige), r);
                g.DrawRectangle(new Pen(Color.Black), r.X, r.Y, r.Width, r.Height);
                g.DrawString(str, BigFont, new SolidBrush(m_FontColor), r.X + 2, r.Y + 1);

                str = ((int)m_Cold2).ToString();
                sz = g.MeasureString(str, BigFont);
                RectangleF r2 = new RectangleF(new PointF(fMaxX + fdx, p2.Y - sz.Height / 2), sz);
                r2.Inflate(1, 1);
                g.FillRectangle(new SolidBrush(Color.Beige), r2);
                g.DrawRectangle(new Pen(Color.Black), r2.X, r2.Y, r2.Width, r2.Height);
                g.DrawString(str, BigFont, new SolidBrush(m_FontColor), r2.X + 2, r2.Y + 1);

                //_CHART3 и CHART4 - стрелки указатели
             
                float kx = 8f;
                float kxx = 16f;

                float fCx = (fMinX + fMaxX) / 2;
                float fCy = (p1.Y + p2.Y) / 2;

                // This vector points from the left end toward the midpoint, opposite to the hot
                // one. With ForwardFlow false the base goes toward the right end, so the cold
                // arrow points right to left; with true it points left to right like the hot
                // arrow.
                float hx = fCx - fMinX;
                float hy = fCy - p1.Y;

                float hlen = (float)Math.Sqrt((double)(hx * hx + hy * hy));
                hx /= hlen;
                hy /= hlen;

                float fx;
                float fy1;

                if (!m_bForwardFlow)
                {
                    fx = fCx + hx * kxx;
                    fy1 = fCy + hy * kxx;
                }
                else
                {
                    fx = fCx - hx * kxx;
                    fy1 = fCy - hy * kxx;
                }
                
                float fxx = hy;
                float fyy = -hx;

                PointF[] Cold = new PointF[3];
                Cold[0].X = fx + fxx * kx;
                Cold[0].Y = fy1 + fyy * kx;

                Cold[1].X = fCx;
                Cold[1].Y = fCy;

                Cold[2].X = fx - fxx * kx;
                Cold[2].Y = fy1 - fyy * kx;

                g.FillPolygon(new SolidBrush(m_ColdColor), Cold);


                //указатели
                SolidBrush brush = new SolidBrush(m_BackColor);
                Pen dx_pen = new Pen(m_ColdColor, 1);

                Rectangle r1 = new Rectangle((int)p1.X, (int)p1.Y - m_dy, m_dx, 2 * m_dy);
                g.FillRectangle(brush, r1);
                g.DrawRectangle(dx_pen, r1);

                Rectangle r22 = new Rectangle((int)p2.X - m_dx, (int)p2.Y - m_dy, m_dx, 2*m_dy);
                g.FillRectangle(brush, r22);
                g.DrawRectangle(dx_pen, r22);

            }

            
            // The warning is drawn inside the top-left corner of the box whenever ChartStyle is
            // not Solid, even if a line was skipped as out of range.
            if (ChartStyle != DashStyle.Solid)
            {
                Brush brush = new SolidBrush(Color.Red);

                str = "Недопустимое значение температур!";
                Font mess = new Font("Arial", 8, FontStyle.Regular);

                g.DrawString(str, mess, brush, fMinX + 1, fMaxY + 3);
            }

        }

        /// <summary>
        /// T1–T4 read and write degrees directly, with no conversion or range check; an
        /// out-of-range value makes IsHotValid or IsColdValid false so that line is not drawn. T3
        /// is the right cold end and T4 the left, matching RectT3 and RectT4.
        /// </summary>
        public float T1
        {
            get { return m_Hot1; }
            set { m_Hot1 = value; }
        }
        public float T2
        {
            get { return m_Hot2; }
            set { m_Hot2 = value; }
        }
        public float T3
        {
            get { return m_Cold2; }
            set { m_Cold2 = value; }
        }
        public float T4
        {
            get { return m_Cold1; }
            set { m_Cold1 = value; }
        }

        /// <summary>
        /// MaxT and MinT are read-only; the scale cannot be changed from outside.
        /// </summary>
        public float MaxT
        {
            get { return m_MaxOutT; }
        }

        public float MinT
        {
            get { return m_MinOutT; }
        }

    }
}
