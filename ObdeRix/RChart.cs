/*
 * Draws a temperature chart with GDI+ on a fixed vertical scale from -20 to 200 degrees. The chart
 * has a hot line whose left and right ends are Hot1 and Hot2 and whose middle third runs along an
 * air temperature level, plus a straight cold line from Cold1 on the left to Cold2 on the right,
 * each with value boxes and small marker rectangles at its ends. A caller sets the size with
 * SetArea, loads values through SetHotChart, SetColdChart or the T1–T4 and AirHot properties, then
 * calls DrawChart. DrawChart also caches the label size that the RectT* and RectHotAir rectangles
 * are computed from, so those rectangles match the picture only after a draw. The internal Hot1,
 * Hot2, Cold1, Cold2 and HotAir setters take a window Y coordinate, while AirIn and AirOut bind
 * the air level to one hot end and AirChartValid checks how all the values are ordered.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace ObdeRix
{
    /// <summary>
    /// Every temperature-to-pixel conversion here uses one mapping. y1 = height - 2*offsetY is the
    /// bottom of the scale (MinOutT), y2 = offsetY is the top (MaxOutT), and y = y1 - (y1 - y2) /
    /// (Max - Min) * (T - Min). With height 500 and offset 12, y1 = 476 and y2 = 12, so T = 90
    /// lands at 476 - 464/220*110 = 244.
    /// </summary>
    class RChart
    {
        /// <summary>Число участков для разбивки по вертикали</summary>
        const int c_N = 20;

        /// <summary>Ширина окна графики X</summary>
        int m_nWidth = 0;

        /// <summary>Высота окна графики Y</summary>
        int m_nHeight = 0;

        /// <summary>Отступ графика (от окна) по оси X</summary>
        int m_nOffsetX = 12;

        /// <summary>Отступ графика (от окна) по оси Y</summary>
        int m_nOffsetY = 12;

        /// <summary>размер шрифта для подписей шкалы</summary>
        float m_LabelFontSize = 10f;

        /// <summary>минимальное значение на температурной шкале</summary>
        float m_MinOutT = -20f;

        /// <summary>максимальное значение на температурной шкале</summary>
        float m_MaxOutT = 200f;

        /// <summary>"Горячая" температура 1</summary>
        float m_Hot1 = 0f;

        /// <summary>"Горячая" температура 2</summary>
        float m_Hot2 = 0f;

        /// <summary>"Горячая(воздух)" температура</summary>
        float m_HotAir = 5f;

        /// <summary>"Холодная" температура 1</summary>
        float m_Cold1 = 0f;

        /// <summary>"Холодная" температура 2</summary>
        float m_Cold2 = 0f;

        /// <summary>
        /// When false, AirChartValid skips every ordering rule and reports true, so the lines stay
        /// solid and no warning is printed.
        /// </summary>
        bool m_bInteractive = true;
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

        
        bool m_bChartEnable = true;
        /// <summary>
        /// Setting this swaps the line colors: red and dark blue when enabled, gray shades when
        /// disabled. DrawChart also reads the flag to choose the fill of the value boxes.
        /// </summary>
        public bool ChartEnabled
        {
            get
            {
                return m_bChartEnable;
            }
            set
            {
                m_bChartEnable = value;
                

                if (m_bChartEnable)
                {
                    m_HotColor = Color.Red;
                    m_ColdColor = Color.DarkBlue;
                }
                else 
                {
                    m_HotColor = Color.DarkGray;
                    m_ColdColor = Color.Gray;
                }
            }
        }

        /// <summary>Цвет осевых линий</summary>
        Color m_AxisColor = Color.DarkGray;

        /// <summary>Цвет фонта</summary>
        Color m_FontColor = Color.Black;
        
        /// <summary>Цвет фона</summary>
        Color m_BackColor = Color.White;

        /// <summary>Цвет "горячих" линий</summary>
        Color m_HotColor = Color.Red;

        /// <summary>Цвет "холодных" линий</summary>
        Color m_ColdColor = Color.DarkBlue;


        /// <summary>Горизонтальная ширина "излома"</summary>
        int m_dx = 7;

        /// <summary>Вертикальная высота "излома"</summary>
        int m_dy = 3;

        // задействован ли сигнал ВХОДА воздуха в РУ
        bool m_bAirIn = false;

        // задействован ли сигнал ВЫХОДА воздуха из РУ
        bool m_bAirOut = false;

        /// <summary>
        /// Setting either value copies the current air level into Hot1, so turning the flag on
        /// snaps the left hot end onto the air line. While the flag is on, the Hot1, HotAir and
        /// AirHot setters and SetHotChart keep the two equal.
        /// </summary>
        public bool AirIn
        {
            set 
            {
                m_bAirIn = value;
                m_Hot1 = m_HotAir;
            }

            get 
            {
                return m_bAirIn;
            }
        }

        /// <summary>
        /// Setting either value copies the current air level into Hot2, so the right hot end snaps
        /// onto the air line. While the flag is on, the Hot2, HotAir and AirHot setters and
        /// SetHotChart keep the two equal.
        /// </summary>
        public bool AirOut
        {
            set 
            {
                m_bAirOut = value;
                m_Hot2 = m_HotAir;
            }

            get 
            {
                return m_bAirOut;
            }
        }

        /// <summary>
        /// The getter returns a temperature, but the setter expects a window Y pixel coordinate and
        /// converts it with WindowToChart. A converted value below MinOutT or above MaxOutT is
        /// ignored, and the old value stays.
        /// </summary>
        internal float Hot1
        {
            get
            {
                return m_Hot1;
            }

            set
            {
                // The float coordinate is truncated to whole pixels before conversion, and the
                // result is whole degrees.
                int T = WindowToChart((int)value);
                if (T < m_MinOutT || T > m_MaxOutT) return;
                m_Hot1 = T;
                // With AirIn on, the left hot end and the air level are one point, so moving the
                // end also moves the air line.
                if (m_bAirIn)
                {
                    m_HotAir = m_Hot1;
                }
            }
        }

        /// <summary>
        /// Pixel-coordinate setter for the right hot end, with the same conversion and range rule
        /// as Hot1. With AirOut on, the air level follows it.
        /// </summary>
        internal float Hot2
        {
            get
            {
                return m_Hot2;
            }

            set
            {
                int T = WindowToChart((int)value);
                if (T < m_MinOutT || T > m_MaxOutT) return;
                m_Hot2 = T;
                if (m_bAirOut)
                {
                    m_HotAir = m_Hot2;
                }
            }
        }

        /// <summary>
        /// Pixel-coordinate setter for the left cold end. It uses the same conversion and range
        /// rule as Hot1 but has no link to the air level.
        /// </summary>
        internal float Cold1
        {
            get
            {
                return m_Cold1;
            }

            set
            {
                int T = WindowToChart((int)value);
                if (T < m_MinOutT || T > m_MaxOutT) return;
                m_Cold1 = T;
            }
        }

        /// <summary>
        /// Pixel-coordinate setter for the right cold end, drawn at x2 and enclosed by RectT3.
        /// </summary>
        internal float Cold2
        {
            get
            {
                return m_Cold2;
            }

            set
            {
                int T = WindowToChart((int)value);
                if (T < m_MinOutT || T > m_MaxOutT) return;
                m_Cold2 = T;
            }
        }

        /// <summary>
        /// Pixel-coordinate setter for the air level. After storing the value, it pulls Hot1 and/or
        /// Hot2 onto it for whichever of AirIn and AirOut is set. This is the reverse direction of
        /// the link that Hot1 and Hot2 keep.
        /// </summary>
        internal float HotAir
        {
            get
            {
                return m_HotAir;
            }

            set
            {
                int T = WindowToChart((int)value);
                if (T < m_MinOutT || T > m_MaxOutT) return;
                m_HotAir = T;
                if (m_bAirIn)
                {
                    m_Hot1 = m_HotAir;
                }
                if (m_bAirOut)
                {
                    m_Hot2 = m_HotAir;
                }
            }
        }

        //горизонтальный размер текстового(калибровочного) блока
        SizeF m_sz;

        /// <summary>
        /// Иконка "измерения температуры горячей АС1"
        /// </summary>
        public Rectangle RectT1
        {
            get
            {
                // x is the left plot edge x1 as DrawChart computes it from the cached label width
                // m_sz. Before the first DrawChart, m_sz is empty and x is just 2 * offsetX.
                int x = (int)(m_nOffsetX + m_sz.Width + m_nOffsetX);
                int y1 = m_nHeight - 2 * m_nOffsetY;
                int y2 = m_nOffsetY;
                Point Pt1 = new Point(x, (int)(y1 - (y1 - y2) / (m_MaxOutT - m_MinOutT) * (m_Hot1 - m_MinOutT)));
                // Matches the marker box DrawChart draws at the left hot end, then grows by one
                // pixel on every side.
                Rectangle rect = new Rectangle(Pt1.X, Pt1.Y - m_dy, m_dx, 2 * m_dy);
                rect.Inflate(1, 1);
                return rect;
            }
        }

        /// <summary>
        /// Иконка "измерения температуры горячей АС2"
        /// </summary>
        public Rectangle RectT2
        {
            get
            {
                // x is the right plot edge x2. The box starts m_dx to the left of x2 so that it
                // matches the right hot-end marker.
                int x = (int)(m_nWidth - m_nOffsetX - m_sz.Width - m_nOffsetX);
                int y1 = m_nHeight - 2 * m_nOffsetY;
                int y2 = m_nOffsetY;
                Point Pt2 = new Point(x - m_dx, (int)(y1 - (y1 - y2) / (m_MaxOutT - m_MinOutT) * (m_Hot2 - m_MinOutT)));
                Rectangle rect = new Rectangle(Pt2.X, Pt2.Y - m_dy, m_dx, 2 * m_dy);
                rect.Inflate(1, 1);
                return rect;
            }
        }

        /// <summary>
        /// Иконка "измерения температуры холодной АС1"
        /// </summary>
        public Rectangle RectT3
        {
            get
            {
                int x = (int)(m_nWidth - m_nOffsetX - m_sz.Width - m_nOffsetX);
                int y1 = m_nHeight - 2 * m_nOffsetY;
                int y2 = m_nOffsetY;
                // Uses Cold2 at the right edge, the same point as the right cold-end marker in
                // DrawChart.
                Point Pt3 = new Point(x - m_dx, (int)(y1 - (y1 - y2) / (m_MaxOutT - m_MinOutT) * (m_Cold2 - m_MinOutT)));
                Rectangle rect = new Rectangle(Pt3.X, Pt3.Y - m_dy, m_dx, 2 * m_dy);
                rect.Inflate(1, 1);
                return rect;
            }
        }

        /// <summary>
        /// Иконка "измерения температуры холодной АС2"
        /// </summary>
        public Rectangle RectT4
        {
            get
            {
                int x = (int)(m_nOffsetX + m_sz.Width + m_nOffsetX);
                int y1 = m_nHeight - 2 * m_nOffsetY;
                int y2 = m_nOffsetY;
                // Uses Cold1 at the left edge, the same point as the left cold-end marker in
                // DrawChart.
                Point Pt4 = new Point(x, (int)(y1 - (y1 - y2) / (m_MaxOutT - m_MinOutT) * (m_Cold1 - m_MinOutT)));
                Rectangle rect = new Rectangle(Pt4.X, Pt4.Y - m_dy, m_dx, 2 * m_dy);
                rect.Inflate(1, 1);
                return rect;
            }
        }

        /// <summary>
        /// Иконка "измерения температуры PY воздухом"
        /// </summary>
        public Rectangle RectHotAir
        {
            get
            {
                int x1 = (int)(m_nOffsetX + m_sz.Width + m_nOffsetX);
                int x2 = (int)(m_nWidth - m_nOffsetX - m_sz.Width - m_nOffsetX);
                int y1 = m_nHeight - 2 * m_nOffsetY;
                int y2 = m_nOffsetY;
                Point Pt4 = new Point(x1, (int)(y1 - (y1 - y2) / (m_MaxOutT - m_MinOutT) * (m_HotAir - m_MinOutT)));
                // Spans the whole plot width from x1 to x2 at the air level. It is inflated by 2
                // px horizontally and 1 px vertically, so it covers the air line and both of its
                // end markers.
                Rectangle rect = new Rectangle(Pt4.X, Pt4.Y - m_dy, x2 - x1 + 1, 2 * m_dy);
                rect.Inflate(2, 1);
                return rect;
            }
        }


        /// <summary>Температура</summary>
        /// <param name="Yc"> вертикальная координата графики над кторой имеет место указание</param>
        /// <returns> соответствующая температура по графику</returns>
        private int WindowToChart(int Yc)
        {
            float y1 = m_nHeight - 2 * m_nOffsetY;
            float y2 = m_nOffsetY;
            // Inverse of the chart mapping, with +1 in both the span and the offset: T = Max +
            // (Min - Max) / (y1 - y2 + 1) * (Yc - y2 + 1). With height 500 and offset 12, the span
            // is 465. Yc = 476 gives 200 - 220 = -20, and Yc = 12 gives 199.53, which the cast
            // truncates toward zero to 199.
            int nT = (int)((m_MinOutT - m_MaxOutT) / (y1 - y2 + 1) * (Yc - y2 + 1) + m_MaxOutT);
            return nT;
        }

        /// <summary> Проверка корректности значений "горячих" температур</summary> 
        private bool IsHotValid()
        {
            // Each comparison is ANDed in, so one out-of-scale value makes the whole check false
            // and DrawChart skips the hot section. The air level is compared only against MaxOutT.
            bool ok = true;
            ok &= (m_Hot1 >= m_MinOutT);
            ok &= (m_Hot2 >= m_MinOutT);
            ok &= (m_Hot1 <= m_MaxOutT);
            ok &= (m_Hot2 <= m_MaxOutT);
            ok &= (m_HotAir <= m_MaxOutT);
            return ok;
        }
        /// <summary> Проверка корректности значений "холодных" температур</summary> 
        private bool IsColdValid()
        {
            // Cold1 and Cold2 must both lie within MinOutT..MaxOutT, or DrawChart skips the cold
            // section.
            bool ok = true;
            ok &= (m_Cold1 >= m_MinOutT);
            ok &= (m_Cold2 >= m_MinOutT);
            ok &= (m_Cold1 <= m_MaxOutT);
            ok &= (m_Cold2 <= m_MaxOutT);
            return ok;
        }

        /// <summary> Проверка корректности размеров отображаемого графика</summary> 
        private bool IsValid(Graphics g)
        {
            // подготовка стандартных объектов
            Font font = new Font("Arial", m_LabelFontSize);

            // отступ шкалы температур
            SizeF sz = g.MeasureString("100", font);
            // The width of "100" in the label font serves as the label column width. The bounds
            // here differ from the ones DrawChart uses: the label height is subtracted, and no
            // right label column is reserved.
            float X1 = m_nOffsetX + sz.Width + m_nOffsetX;
            float Y1 = m_nHeight - m_nOffsetY - sz.Height - m_nOffsetY;
            float X2 = (m_nWidth - m_nOffsetX);
            float Y2 = (m_nOffsetY);
            // False when the plot area has no positive width or height, for example when the
            // window is too small.
            return ((X2 > X1) && (Y1 > Y2));
        }

        private System.Drawing.Drawing2D.DashStyle ChartStyle
        {
            get
            { 
                // DrawChart uses this both for the two line pens and to decide whether to print
                // the warning text.
                return AirChartValid ?  System.Drawing.Drawing2D.DashStyle.Solid: System.Drawing.Drawing2D.DashStyle.Dot;
            }
        }

        public bool AirChartValid
        {
            get
            {
                // Starts true and ANDs in each rule, so any failed rule makes the result false. In
                // every case Hot1 > Cold1, Hot2 > Cold2 and Cold1 > Cold2 are required.
                bool resultvalue = true;
                if (m_bInteractive)
                {
                    resultvalue &= !(m_Hot1 <= m_Cold1);
                    resultvalue &= !(m_Cold2 >= m_Hot2);
                    resultvalue &= m_Cold1 > m_Cold2;

                    // With neither air flag set, the hot line must fall from left to right and the
                    // air level must lie strictly between its ends, compared as truncated whole
                    // degrees. For example, with Hot1 = 90 and Hot2 = 40, an air level of 60.7
                    // (60) passes, but 90.5 (90) fails because 90 is not below 90. With only
                    // AirIn, the air level must be above Hot2. With only AirOut, it must be below
                    // Hot1. With both flags set, no hot ordering is checked.
                    if (!(m_bAirIn || m_bAirOut))
                    {
                        resultvalue &= m_Hot1 > m_Hot2;
                        resultvalue &= ((int)m_HotAir) < ((int)m_Hot1);
                        resultvalue &= ((int)m_HotAir) > ((int)m_Hot2);
                    }
                    else
                        if (m_bAirIn && !m_bAirOut)
                            resultvalue &= ((int)m_HotAir) > ((int)m_Hot2);
                        else
                            if (!m_bAirIn && m_bAirOut)
                                resultvalue &= ((int)m_HotAir) < ((int)m_Hot1);

                }
                return resultvalue;

            }
        }




        /// <summary> Установить заданный размер графика</summary> 
        public void SetArea(int Width, int Height)
        {
            // Only stores the size. The RectT* rectangles use the new height at once but keep the
            // label width cached by the last DrawChart.
            m_nWidth = Width;
            m_nHeight = Height;
        }

        /// <summary> Установить значения "горячих" температур</summary>
        public void SetHotChart(float y1, float y2)
        {
            // Takes temperatures directly, with no range check. If both air flags are set, the air
            // level ends up equal to y2, because the AirOut assignment runs last.
            m_Hot1 = y1;
            m_Hot2 = y2;
            if (m_bAirIn)
            {
                m_HotAir = y1;
            }
            if (m_bAirOut)
            {
                m_HotAir = y2;
            }
        }
        /// <summary> Установить значения "холодных" температур</summary>
        public void SetColdChart(float y1, float y2)
        {
            // The arguments are swapped: the first goes to Cold2 (right end) and the second to
            // Cold1 (left end).
            m_Cold1 = y2;
            m_Cold2 = y1;
        }



        /// <summary> Отображение графика за спомощью имеющегося графического инструментария</summary> 
        public void DrawChart(Graphics g)
        {
            // Clearing comes before the size check, so the window is blanked even when nothing
            // else gets drawn.
            g.Clear(m_BackColor);
            // если размер недопустимый, выходим не рисуя

            if (!IsValid(g)) return;

            // подготовка стандартных объектов
            Pen pen = new Pen(m_AxisColor, 1);
            // The "100" measurement that follows is cached in m_sz for the RectT* and RectHotAir
            // rectangles.
            Font font = new Font("Arial", m_LabelFontSize);

            // отступ шкалы температур
            m_sz = g.MeasureString("100", font);

            // граничные координаты графика
            float x1 = m_nOffsetX + m_sz.Width + m_nOffsetX;
            float y1 = m_nHeight - 2 * m_nOffsetY;
            // x2 leaves room for a right label column as wide as the left one.
            float x2 = (m_nWidth - m_nOffsetX) - m_sz.Width - m_nOffsetX;
            float y2 = (m_nOffsetY);

            //размер риски на главной оси
            float w = 6;

            // число участков для разбивки по вертикали
            int n = c_N;

            // рисуем осевой прямоугольник
            Rectangle rc = new Rectangle((int)x1, (int)y2, (int)(x2 - x1 + 1), (int)(y1 - y2 + 1));
            g.DrawRectangle(pen, rc);

            // рисуем горизонтальные линии, подписываем им температуру
            int nCount = (int)((m_MaxOutT - m_MinOutT) / n + 1);
            // nCount = (200 - (-20)) / 20 + 1 = 12 labels, from 200 down to -20 in steps of n = 20
            // degrees. Label i sits at i/11 of the rectangle height, so the first is on the top
            // edge and the last on the bottom edge.
            for (int i = 0; i < nCount; i++)
            {
                int T = (int)(m_MaxOutT - i * n);
                string str = T.ToString();
                SizeF sz1 = g.MeasureString(str, font);
                float ty = (int)(((int)(rc.Height)) / (float)(nCount - 1) * i + rc.Y);
                g.DrawString(str, font, new SolidBrush(m_FontColor),new PointF(x1 - w - sz1.Width, ty - sz1.Height / 2));
                // Each scale label is drawn on both sides of the plot, w pixels outside the axis.
                g.DrawString(str, font, new SolidBrush(m_FontColor), new PointF(x2 + w, ty - sz1.Height / 2));
            }

            // Draws the 10 inner grid lines for i = 1..10, each i*20 degrees below the top, using
            // the pixels-per-degree of the truncated plot height.
            for (int i = 1; i < (nCount - 1) ; i++)
            {
                Pen p = new Pen(m_AxisColor, 1);
                // The dash style is set on the shared axis pen, so the grid lines, the two third
                // lines and the air line drawn later with that pen all come out dashed.
                pen.DashStyle = System.Drawing.Drawing2D.DashStyle.Dash;
                float y = (((int)(y1 - y2)) / (m_MaxOutT - m_MinOutT)) * i * n + y2;
                g.DrawLine(pen, x1, y, x2, y);
            }

            // The vertical lines at one third and two thirds of the width mark where the hot line
            // bends onto the air level.
            g.DrawLine(pen, x1 + (x2 - x1) / 3, y1, x1 + (x2 - x1) / 3, y2);
            g.DrawLine(pen, x1 + 2 *(x2 - x1) / 3, y1, x1 + 2 * (x2 - x1) / 3, y2);
            if (IsHotValid())
            {
                // рисуем проложенные заданные "горячие" температуры

                // горизонтальная линия нагревающего воздуха
                float T3Y = ((float)(y2 - y1) / (float)(m_MaxOutT - m_MinOutT) * (m_HotAir - m_MinOutT)) + y1;
                // T3Y is the pixel Y of the air level, using the same mapping written with y2 -
                // y1.
                float chartstropY = T3Y;
                g.DrawLine(pen, x1, T3Y, x2, T3Y);

                // точки "горячих" линий
                PointF Pt1 = new PointF();
                PointF Pt2 = new PointF();
                Pt1.X = x1;
                Pt1.Y = y1 - ((float)(y1 - y2) / (float)(m_MaxOutT - m_MinOutT)) * (m_Hot1 - m_MinOutT);
                Pt2.X = x2;
                Pt2.Y = y1 - ((float)(y1 - y2) / (float)(m_MaxOutT - m_MinOutT)) * (m_Hot2 - m_MinOutT);


                // легенда чертежа
                Pen p1 = new Pen(m_HotColor, 2);
                p1.DashStyle = ChartStyle;

                // The hot line has three segments: from Pt1 to the air level at the first third,
                // along the air level across the middle third, and from the second third to Pt2.
                // For example, Hot1 = 90, air = 60 and Hot2 = 40 gives a slope down to 60, a flat
                // stretch, and a slope down to 40.
                g.DrawLine(p1, Pt1, new PointF(x1 + (x2 - x1) / 3,chartstropY));
                g.DrawLine(p1, new PointF(x1 + 2 * (x2 - x1) / 3, chartstropY), Pt2);
                g.DrawLine(p1, x1 + (x2 - x1) / 3, chartstropY, x2 - (x2 - x1) / 3, chartstropY);
                Font font1 = new Font("Arial", m_LabelFontSize, FontStyle.Bold);

                string s1 = ((int)m_Hot1).ToString();
                SizeF sz1 = g.MeasureString(s1, font1);
                // The value box sits left of the axis, centred vertically on the end point, and is
                // inflated by 1 px. The text is offset by 2 px and 1 px inside it.
                RectangleF rect1 = new RectangleF(new PointF(x1 - w - sz1.Width, Pt1.Y - sz1.Height / 2), sz1);
                rect1.Inflate(1, 1);
                // Beige when the chart is enabled, light gray when disabled.
                g.FillRectangle(new SolidBrush(m_bChartEnable ? Color.Beige : Color.LightGray), rect1);
                g.DrawRectangle(new Pen(Color.Black), rect1.X, rect1.Y, rect1.Width, rect1.Height);
                g.DrawString(s1, font1, new SolidBrush(m_FontColor), rect1.X + 2, rect1.Y + 1);

                string s2 = ((int)m_Hot2).ToString();
                SizeF sz2 = g.MeasureString(s2, font1);
                RectangleF rect2 = new RectangleF(new PointF(x2 + w, Pt2.Y - sz2.Height / 2), sz2);
                rect2.Inflate(1, 1);
                g.FillRectangle(new SolidBrush(m_bChartEnable ? Color.Beige : Color.LightGray), rect2);
                g.DrawRectangle(new Pen( Color.Black), rect2.X, rect2.Y, rect2.Width, rect2.Height);
                g.DrawString(s2, font1, new SolidBrush(m_FontColor), rect2.X + 2, rect2.Y + 1);

                // излом "горячей" температуры
                SolidBrush sb = new  SolidBrush(m_BackColor);
                Pen pm1 = new Pen(m_HotColor, 1);
                // The end markers are filled with the background color to mask the line ends.
                // Their position and size match RectT1 and RectT2 before those are inflated.
                Rectangle rc1 = new Rectangle((int)Pt1.X, (int)Pt1.Y - m_dy, m_dx, 2 * m_dy);
                g.FillRectangle(sb, rc1);
                g.DrawRectangle(pm1, rc1);
                Rectangle rc2 = new Rectangle((int)Pt2.X - m_dx, (int)Pt2.Y - m_dy, m_dx, 2 * m_dy);
                g.FillRectangle(sb, rc2);
                g.DrawRectangle(pm1, rc2);


                // значение горячей температуры воздуха
                string s3 = ((int)m_HotAir).ToString();
                SizeF sz3 = g.MeasureString(s3, font1);
                RectangleF rect3 = new RectangleF(new PointF(x2 + w, T3Y - sz3.Height / 2), sz3);
                rect3.Inflate(1, 2);
                // The air value boxes on both sides use translucent dark red (alpha 200) with
                // white text. The left box reuses sz3, so both boxes have the same size.
                g.FillRectangle(new SolidBrush(m_bChartEnable ? Color.FromArgb(200, 200, 0, 0) : Color.Gray), rect3);
                g.DrawRectangle(new Pen(Color.Black), rect3.X, rect3.Y, rect3.Width, rect3.Height);
                g.DrawString(s3, font1, new SolidBrush(Color.White), rect3.X + 2, rect3.Y + 1);


                RectangleF rect4 = new RectangleF(new PointF(x1 - w - sz3.Width, T3Y - sz3.Height / 2), sz3);
                rect4.Inflate(1, 2);
                g.FillRectangle(new SolidBrush(m_bChartEnable ? Color.FromArgb(200, 200, 0, 0) : Color.Gray), rect4);
                g.DrawRectangle(new Pen(Color.Black), rect4.X, rect4.Y, rect4.Width, rect4.Height);
                g.DrawString(s3, font1, new SolidBrush(Color.White), rect4.X + 2, rect4.Y + 1);

                // Markers where the air line meets the two plot edges, both inside RectHotAir.
                Rectangle rcAir1 = new Rectangle((int)Pt1.X, (int)(T3Y - m_dy), m_dx, 2 * m_dy);
                g.FillRectangle(sb, rcAir1);
                g.DrawRectangle(pm1, rcAir1);
                Rectangle rcAir2 = new Rectangle((int)Pt2.X - m_dx, (int)(T3Y - m_dy), m_dx, 2 * m_dy);
                g.FillRectangle(sb, rcAir2);
                g.DrawRectangle(pm1, rcAir2);

                // нагреватели
                float m = 8;
                float iw = 2 * m;
                // centerx is the plot middle shifted right by m = 8, so the triangle spans from
                // middle - 8 to middle + 8. Its tip is at middle + 8 on the air line, pointing
                // right.
                float centerx = (x2 + x1) / 2 +  (iw)/2;
                float centery = T3Y;
                PointF[] ptresult = new PointF[3];
                ptresult[0].X = centerx - iw;
                ptresult[0].Y = centery - m;
                ptresult[1].X = centerx;
                ptresult[1].Y = centery;
                ptresult[2].X = centerx - iw;
                ptresult[2].Y = centery + m;
                g.FillPolygon(new SolidBrush(m_HotColor), ptresult);
            }

            if (IsColdValid())
            {
                // рисуем проложенные "холодные" температуры
                PointF Pt1 = new PointF();
                PointF Pt2 = new PointF();
                Pt1.X = x1;
                // The cold ends use the same mapping as the hot ends: Cold1 at the left edge,
                // Cold2 at the right.
                Pt1.Y = y1 - ((float)(y1 - y2) / (float)(m_MaxOutT - m_MinOutT)) * (m_Cold1 - m_MinOutT);
                Pt2.X = x2;
                Pt2.Y = y1 - ((float)(y1 - y2) / (float)(m_MaxOutT - m_MinOutT)) * (m_Cold2 - m_MinOutT);


                // легенда чертежа
                Pen p2 = new Pen(m_ColdColor, 2);
                p2.DashStyle = ChartStyle;
                // Unlike the hot line, the cold line is one straight segment.
                g.DrawLine(p2, Pt1, Pt2);

                Font font2 = new Font("Arial", m_LabelFontSize, FontStyle.Bold);
                string s4 = ((int)m_Cold1).ToString();
                SizeF sz4 = g.MeasureString(s4, font2);
                RectangleF rect4 = new RectangleF(new PointF(x1 - w - sz4.Width, Pt1.Y - sz4.Height / 2), sz4);
                rect4.Inflate(1, 1);
                g.FillRectangle(new SolidBrush(m_bChartEnable ? Color.Beige : Color.LightGray), rect4);
                g.DrawRectangle(new Pen(Color.Black), rect4.X, rect4.Y, rect4.Width, rect4.Height);
                g.DrawString(s4, font2, new SolidBrush(m_FontColor), rect4.X + 2, rect4.Y +1);

                string s5 = ((int)m_Cold2).ToString();
                SizeF sz5 = g.MeasureString(s5, font2);
                RectangleF rect5 = new RectangleF(new PointF(x2 + w, Pt2.Y - sz5.Height / 2), sz5);
                rect5.Inflate(1, 1);
                g.FillRectangle(new SolidBrush(m_bChartEnable ? Color.Beige : Color.LightGray), rect5);
                g.DrawRectangle(new Pen(Color.Black), rect5.X, rect5.Y, rect5.Width, rect5.Height);
                g.DrawString(s5, font2, new SolidBrush(m_FontColor), rect5.X + 2, rect5.Y + 1);


                // излом "холодной" температуры
                SolidBrush sb = new SolidBrush(m_BackColor);
                Pen pm2 = new Pen(m_ColdColor, 1);
                Rectangle rc3 = new Rectangle((int)Pt1.X, (int)Pt1.Y - m_dy, m_dx, 2 * m_dy);
                g.FillRectangle(sb, rc3);
                g.DrawRectangle(pm2, rc3);
                Rectangle rc4 = new Rectangle((int)Pt2.X - m_dx, (int)Pt2.Y - m_dy, m_dx, 2 * m_dy);
                g.FillRectangle(sb, rc4);
                g.DrawRectangle(pm2, rc4);
                float m1 = 8;
                float iw1 = 2 * m1;
                float centerx1 = (x2 + x1) / 2;
                float centery1 = (Pt1.Y + Pt2.Y) / 2;
                // The arrow uses the unit vector from Pt1 to the midpoint of the cold line. The
                // base centre lies 16 px further along the line, and the base half-width of 8 px
                // runs along the perpendicular (y0, -x0). The tip sits at the midpoint, so the
                // triangle points back toward the left end. For a horizontal line, (x0, y0) = (1,
                // 0), giving base points at mid + 16 and 8 px above and below.
                float x0 = centerx1 - x1;
                float y0 = centery1 - Pt1.Y;
                float l0 = (float)Math.Sqrt(x0 * x0 + y0 * y0);
                x0 /= l0;
                y0 /= l0;
                float px0 = centerx1 + x0 * iw1;
                float py0 = centery1 + y0 * iw1;
                float ax0 = y0;
                float ay0 = -x0;
                PointF[] ptresult1 = new PointF[3];
                ptresult1[0].X = px0 + ax0 * m1;
                ptresult1[0].Y = py0 + ay0 * m1;
                ptresult1[1].X = centerx1;
                ptresult1[1].Y = centery1;
                ptresult1[2].X = px0 - ax0 * m1;
                ptresult1[2].Y = py0 - ay0 * m1;
                g.FillPolygon(new SolidBrush(m_ColdColor), ptresult1);

            }

            // The red warning appears when AirChartValid fails. It is drawn last, inside the
            // top-left corner of the plot, so it sits on top of the lines.
            if (ChartStyle != System.Drawing.Drawing2D.DashStyle.Solid)
            {


                Brush brush = new SolidBrush(Color.Red);
                string s1 = "Недопустимое значение температур!";
                Font font1 = new Font("Arial", 8, FontStyle.Regular);
                g.DrawString(s1, font1, brush, x1 + 1, y2 + 3);
            }

        }


        /// <summary>
        /// Sets the left hot end as a raw temperature, with no range check or air-level sync,
        /// unlike Hot1 and AirHot.
        /// </summary>
        public float T1
        {
            set
            {
                m_Hot1 = value;
            }
            get
            {
                return m_Hot1;
            }
        }

        public float T2
        {
            set
            {
                m_Hot2 = value;
            }
            get
            {
                return m_Hot2;
            }
        }

        /// <summary>
        /// T3 maps to Cold2 (right end) and T4 to Cold1 (left end), the same ordering as
        /// SetColdChart's arguments.
        /// </summary>
        public float T3
        {
            set
            {
                m_Cold2 = value;
            }
            get
            {
                return m_Cold2;
            }
        }

        public float T4
        {
            set
            {
                m_Cold1 = value;
            }

            get
            {
                return m_Cold1;
            }
        }

        /// <summary>
        /// Temperature version of the HotAir setter. It does no conversion or range check, but it
        /// still pulls the linked hot end or ends onto the air level.
        /// </summary>
        public float AirHot
        {
            set
            {
                m_HotAir = value;
                if (m_bAirIn)
                {
                    m_Hot1 = m_HotAir;
                }
                if (m_bAirOut)
                {
                    m_Hot2 = m_HotAir;
                }
            }

            get
            {
                return m_HotAir;
            }
        }

        /// <summary>
        /// The top of the scale, 200, since nothing in the class writes m_MaxOutT.
        /// </summary>
        public float MaxT
        {
            get
            {
                return m_MaxOutT;
            }
        }

    }
}
