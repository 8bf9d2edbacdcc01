/*
 * Draws one straight segment with GDI+, either as a line carrying a filled triangular arrowhead a
 * fraction m_t along it, or, for a vertical segment, as a zigzag between its endpoints. Both
 * Render overloads share the same geometry. One draws with the caller's pen; the other builds a
 * two-unit-wide pen, red for side 0 and blue otherwise. Points, type, side and fraction are fixed
 * by a constructor, and no setters change them afterwards.
 */
using System.Drawing;

namespace HotExchager_Solver
{
    class Edge
    {
        /// <summary>
        /// Конструктор
        /// </summary>
        public Edge()
        {
            // The default is a zero-length arrow at the origin with its tip halfway. It draws as a
            // point plus a triangle whose base lies 14 units below (0,0).
            m_point1 = new PointF(0, 0);
            m_point2 = new PointF(0, 0);
            m_type = 0;
            m_side = 0;
            m_t = 0.5;
        }

        public Edge(PointF point1, PointF point2, int type, int side, double t)
        {
            m_point1 = point1;
            m_point2 = point2;
            m_type = type;
            m_side = side;
            m_t = t;
        }

        public Edge(float X1, float Y1, float X2, float Y2, int type, int side, double t)
        {
            m_point1 = new PointF(X1, Y1);
            m_point2 = new PointF(X2, Y2);
            m_type = type;
            m_side = side;
            m_t = t;
        }

        /// <summary>
        /// Выполняет визуализцию объекта
        /// </summary>
        public void Render(ref Graphics g, ref Pen pen)
        {
            // Type 0 draws the line and then an arrowhead; any other type value goes to the zigzag
            // branch.
            if (m_type == 0)
            {
                g.DrawLine(pen, m_point1, m_point2);
                Brush brush = new SolidBrush(pen.Color);
                PointF[] p = new PointF[3];
                // Shift is half the width of the arrowhead base, and Offset is how far the base
                // sits back from the tip, both in drawing units.
                float Shift = 6;
                float Offset = 14;
                // The tip is at point1*(1-t) + point2*t, and the base is set back against the
                // direction of travel. Example: from (0,100) to (200,100) with t = 0.5, the tip is
                // (100,100) and the base corners are (86,106) and (86,94), so the arrow points
                // right.
                if (m_point1.Y == m_point2.Y && m_point1.X < m_point2.X)
                {
                    p[0].X = (float)(m_point1.X * (1 - m_t) + m_point2.X * m_t);
                    p[0].Y = m_point1.Y;
                    p[1].X = p[0].X - Offset;
                    p[1].Y = p[0].Y + Shift;
                    p[2].X = p[0].X - Offset;
                    p[2].Y = p[0].Y - Shift;
                }
                else if (m_point1.X == m_point2.X && m_point1.Y < m_point2.Y)
                {
                    p[0].X = m_point1.X;
                    p[0].Y = (float)(m_point1.Y * (1 - m_t) + m_point2.Y * m_t);
                    p[1].X = p[0].X - Shift;
                    p[1].Y = p[0].Y - Offset;
                    p[2].X = p[0].X + Shift;
                    p[2].Y = p[0].Y - Offset;
                }
                else if (m_point1.Y == m_point2.Y && m_point1.X > m_point2.X)
                {
                    p[0].X = (float)(m_point1.X * (1 - m_t) + m_point2.X * m_t);
                    p[0].Y = m_point1.Y;
                    p[1].X = p[0].X + Offset;
                    p[1].Y = p[0].Y + Shift;
                    p[2].X = p[0].X + Offset;
                    p[2].Y = p[0].Y - Shift;
                }
                else
                {
                    // Every remaining case lands here: vertical segments toward smaller Y, but
                    // also diagonal and zero-length ones. All of them get an arrow pointing toward
                    // smaller Y, placed at point1's X.
                    p[0].X = m_point1.X;
                    p[0].Y = (float)(m_point1.Y * (1 - m_t) + m_point2.Y * m_t);
                    p[1].X = p[0].X - Shift;
                    p[1].Y = p[0].Y + Offset;
                    p[2].X = p[0].X + Shift;
                    p[2].Y = p[0].Y + Offset;
                }
                g.FillPolygon(brush, p);
            }
            else
            {
                // Only vertical segments get a zigzag; a non-vertical segment of a non-zero type
                // draws nothing at all.
                if (m_point1.X == m_point2.X)
                {
                    int Counter = 10;
                    PointF[] p = new PointF[Counter + 2];
                    float shift = 6;
                    p[0] = m_point1;
                    for (int i = 1; i <= Counter; i++)
                    {
                        p[i].X = m_point1.X + shift;
                        // Ten inner points split the span into eleven equal steps and alternate 6
                        // units right and left of the line, starting right. Example: Y from 0 to
                        // 110 gives points at Y = 10, 20, …, 100 with X offsets +6, -6, +6 and so
                        // on.
                        p[i].Y = (m_point2.Y - m_point1.Y) / (Counter + 1) * i + m_point1.Y;
                        shift *= -1;
                    }
                    p[Counter + 1] = m_point2;
                    g.DrawLines(pen, p);
                }
            }
        }

        /// <summary>
        /// Выполняет визуализцию объекта(переопределённый метод)
        /// </summary>
        public void Render(ref Graphics g)
        {
            Pen pen;
            // Side 0 is red and every other side value is blue; the rest of this method repeats
            // the other overload's drawing with this pen.
            if (m_side == 0)
                pen = new Pen(Color.Red, 2);
            else
                pen = new Pen(Color.Blue, 2);
            if (m_type == 0)
            {
                g.DrawLine(pen, m_point1, m_point2);
                Brush brush = new SolidBrush(pen.Color);
                PointF[] p = new PointF[3];
                float Shift = 6;
                float Offset = 14;
                if (m_point1.Y == m_point2.Y && m_point1.X < m_point2.X)
                {
                    p[0].X = (float)(m_point1.X * (1 - m_t) + m_point2.X * m_t);
                    p[0].Y = m_point1.Y;
                    p[1].X = p[0].X - Offset;
                    p[1].Y = p[0].Y + Shift;
                    p[2].X = p[0].X - Offset;
                    p[2].Y = p[0].Y - Shift;
                }
                else if (m_point1.X == m_point2.X && m_point1.Y < m_point2.Y)
                {
                    p[0].X = m_point1.X;
                    p[0].Y = (float)(m_point1.Y * (1 - m_t) + m_point2.Y * m_t);
                    p[1].X = p[0].X - Shift;
                    p[1].Y = p[0].Y - Offset;
                    p[2].X = p[0].X + Shift;
                    p[2].Y = p[0].Y - Offset;
                }
                else if (m_point1.Y == m_point2.Y && m_point1.X > m_point2.X)
                {
                    p[0].X = (float)(m_point1.X * (1 - m_t) + m_point2.X * m_t);
                    p[0].Y = m_point1.Y;
                    p[1].X = p[0].X + Offset;
                    p[1].Y = p[0].Y + Shift;
                    p[2].X = p[0].X + Offset;
                    p[2].Y = p[0].Y - Shift;
                }
                else
                {
                    p[0].X = m_point1.X;
                    p[0].Y = (float)(m_point1.Y * (1 - m_t) + m_point2.Y * m_t);
                    p[1].X = p[0].X - Shift;
                    p[1].Y = p[0].Y + Offset;
                    p[2].X = p[0].X + Shift;
                    p[2].Y = p[0].Y + Offset;
                }
                g.FillPolygon(brush, p);
            }
            else
            {
                if (m_point1.X == m_point2.X)
                {
                    int Counter = 10;
                    PointF[] p = new PointF[Counter + 2];
                    float shift = 6;
                    p[0] = m_point1;
                    for (int i = 1; i <= Counter; i++)
                    {
                        p[i].X = m_point1.X + shift;
                        p[i].Y = (m_point2.Y - m_point1.Y) / (Counter + 1) * i + m_point1.Y;
                        shift *= -1;
                    }
                    p[Counter + 1] = m_point2;
                    g.DrawLines(pen, p);
                }
            }
        }

        /// <summary>координаты начала и конца отрезка</summary>
        private PointF m_point1;
        /// <summary>
        /// Only the arrow branch uses the fraction; it is applied along X for horizontal segments
        /// and along Y for all others.
        /// </summary>
        private PointF m_point2;
        /// <summary>тип(0-линия со стрелкой, 1-ломаная линия)</summary>
        private int m_type;
        /// <summary>сторона(0 - красный цвет, 1 - синий цвет) </summary>
        private int m_side;
        /// <summary>
        /// Values outside 0 to 1 push the arrow tip past an endpoint, because the interpolation is
        /// not clamped.
        /// </summary>
        private double m_t; //положение на "нитке" относительно начала(0 - начало, 1 - конец)
    }
}
