/*
 * Draws AirChart into a 400 x 300 control and checks the result through its pixels and simulated
 * mouse input. ChartProbe repeats the chart's geometry: the plot edges sit 24 pixels plus the
 * width of a "100" label in from each side, and it converts between temperature and window row in
 * both directions. Each test reads marker colours at the left and right plot edges and looks for a
 * red warning strip near the top, always from the bitmap left by the last DrawChart. It also
 * drives the protected mouse handlers by reflection to see which temperature index OnChange
 * reports and what value it carries.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.Reflection;
using System.Windows.Forms;
using ObdeRix;
using Xunit;

namespace HotExchager_Solver.Tests
{
    // Geometry of the temperature charts of ObdeRix and SimpleChart1 (same scale: -20..200, offsets 12), taken
    // from the drawing code, for a chart control of 400 x 300.
    internal static class ChartProbe
    {
        /// <summary>
        /// The size that Chart gives the control; the edge and row formulas below depend on it.
        /// </summary>
        public const int W = 400, H = 300;
        /// <summary>
        /// The label is measured once, so the probed edges follow the font metrics of the machine
        /// running the tests.
        /// </summary>
        static readonly float sz = MeasureLabel();
        static float MeasureLabel()
        {
            using (Bitmap b = new Bitmap(1, 1, PixelFormat.Format24bppRgb))
            using (Graphics g = Graphics.FromImage(b))
                return g.MeasureString("100", new Font("Arial", 10f)).Width;
        }
        public static int Left { get { return (int)(24 + sz); } }
        public static int Right { get { return (int)(W - 24 - sz) - 7; } }
        /// <summary>
        /// Maps -20..200 onto rows 276 up to 12, at 1.2 rows per degree: t=100 gives 276 - 1.2*120
        /// = 132.
        /// </summary>
        public static int Y(float t) { return (int)((H - 24) - (H - 36) / 220f * (t + 20)); }

        /// <summary>
        /// The chart's first child is the PictureBox that holds the drawn bitmap.
        /// </summary>
        public static PictureBox Box(Control c) { return (PictureBox)c.Controls[0]; }

        // The 7 x 6 marker at a plot edge has its top border in the line colour.
        public static bool Marker(Control c, int x, float t, Color col)
        {
            // x+3 is the middle column of the marker and Y(t)-3 is its top border row.
            return ((Bitmap)Box(c).Image).GetPixel(x + 3, Y(t) - 3).ToArgb() == col.ToArgb();
        }

        public static bool Warning(Control c)
        {
            Bitmap b = (Bitmap)Box(c).Image;
            // Scans rows 15..27 just right of the left edge for a strongly red pixel, which marks
            // the invalid-chart warning.
            for (int x = Left + 1; x < Left + 100; x++)
                for (int y = 15; y < 28; y++)
                {
                    Color p = b.GetPixel(x, y);
                    if (p.R > 180 && p.G < 90 && p.B < 90) return true;
                }
            return false;
        }

        public static void Mouse(Control c, string what, int x, int y)
        {
            // The OnMouse handlers are protected, so reflection calls them on the PictureBox with
            // a left-button, single-click event at (x, y).
            typeof(Control).GetMethod("OnMouse" + what, BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(Box(c), new object[] { new MouseEventArgs(MouseButtons.Left, 1, x, y, 0) });
        }

        // Temperature the chart reads back for a window Y (RChart.WindowToChart).
        public static int T(int y) { return (int)(-220f / (H - 36 + 1) * (y - 12 + 1) + 200); }
    }

    public class ObdeRixTests
    {
        /// <summary>
        /// Sets the hot side to 150 -&gt; 60 with air at 100 and the cold side to 20 -&gt; 90,
        /// records every OnChange as "index:value" and draws once so the probes have a bitmap.
        /// </summary>
        static AirChart Chart(List<string> events)
        {
            AirChart c = new AirChart();
            c.Size = new Size(ChartProbe.W, ChartProbe.H);
            c.T1 = 150; c.T2 = 60; c.HotAir = 100; c.T4 = 90; c.T3 = 20;
            c.OnChange += (i, v) => events.Add(i + ":" + v);
            c.DrawChart();
            return c;
        }

        [Fact]
        public void DrawChartDrawsTheTemperatures()
        {
            AirChart c = Chart(new List<string>());
            int l = ChartProbe.Left, r = ChartProbe.Right;
            // The left edge carries the hot inlet, the air level and the cold outlet; the right
            // edge carries the hot outlet, the air level and the cold inlet, so no cold marker
            // appears at 20 on the left.
            Assert.True(ChartProbe.Marker(c, l, 150, Color.Red));
            Assert.True(ChartProbe.Marker(c, l, 100, Color.Red));
            Assert.True(ChartProbe.Marker(c, l, 90, Color.DarkBlue));
            Assert.True(ChartProbe.Marker(c, r, 60, Color.Red));
            Assert.True(ChartProbe.Marker(c, r, 100, Color.Red));
            Assert.True(ChartProbe.Marker(c, r, 20, Color.DarkBlue));
            Assert.False(ChartProbe.Marker(c, l, 20, Color.DarkBlue));
            Assert.False(ChartProbe.Warning(c));

            // A disabled chart draws its lines in dark gray instead of their own colours.
            c.ChartEnabled = false;
            c.DrawChart();
            Assert.True(ChartProbe.Marker(c, l, 150, Color.DarkGray));
        }

        [Fact]
        public void ValidityFlagsImpossibleCounterFlow()
        {
            AirChart c = Chart(new List<string>());
            Assert.True(c.AirChartValid);
            c.T4 = 150;                   // cold out not below hot in
            Assert.False(c.AirChartValid);
            c.DrawChart();
            // After a redraw with an invalid set, the red warning strip appears.
            Assert.True(ChartProbe.Warning(c));
            c.T4 = 90; c.T3 = 60;         // cold in not below hot out
            Assert.False(c.AirChartValid);
            c.T3 = 95;                    // cold falls the wrong way
            Assert.False(c.AirChartValid);
            c.T3 = 20; c.HotAir = 155;    // air above the hot inlet
            Assert.False(c.AirChartValid);
            // With Interactive off, the same values count as valid.
            c.Interactive = false;
            Assert.True(c.AirChartValid);
        }

        [Fact]
        public void MouseDragRaisesOnChange()
        {
            List<string> ev = new List<string>();
            AirChart c = Chart(ev);
            // A press on the left-edge marker at 150 grabs index 1, which is T1.
            ChartProbe.Mouse(c, "Down", ChartProbe.Left + 3, ChartProbe.Y(150));
            ChartProbe.Mouse(c, "Move", ChartProbe.Left + 3, 100);
            ChartProbe.Mouse(c, "Move", ChartProbe.Left + 3, 0);   // past the scale: kept
            ChartProbe.Mouse(c, "Up", ChartProbe.Left + 3, 0);
            ChartProbe.Mouse(c, "Move", ChartProbe.Left + 3, 150);
            int t = ChartProbe.T(100);
            // T(100) = 200 - 220/265*89, about 126.1, stored as 126; exactly two events come out
            // and both carry it, so the move to row 0 and the move after Up add no other value.
            Assert.Equal(new[] { "1:" + t, "1:" + t }, ev);
            Assert.Equal(t, c.T1);

            ev.Clear();
            // The cold inlet on the right edge is index 3; row 230 reads 200 - 220/265*219, about
            // 18.2, which becomes 18.
            ChartProbe.Mouse(c, "Down", ChartProbe.Right + 3, ChartProbe.Y(20));
            ChartProbe.Mouse(c, "Move", ChartProbe.Right + 3, 230);
            Assert.Equal(new[] { "3:" + ChartProbe.T(230) }, ev);
            Assert.Equal(ChartProbe.T(230), c.T3);
            // Releases the button so the next part starts with no drag in progress.
            ChartProbe.Mouse(c, "Up", 0, 0);

            ev.Clear();
            // A non-interactive chart raises no events on press or move.
            c.Interactive = false;
            ChartProbe.Mouse(c, "Down", ChartProbe.Right + 3, ChartProbe.Y(60));
            ChartProbe.Mouse(c, "Move", ChartProbe.Right + 3, 150);
            Assert.Empty(ev);
        }

        [Fact]
        public void AirSignalTiesTheHotEndToTheAirLevel()
        {
            List<string> ev = new List<string>();
            AirChart c = Chart(ev);
            // Setting AirIn snaps T1 to the air level and raises one event for index 1; clearing
            // it raises nothing more.
            c.AirIn = true;
            Assert.Equal(new[] { "1:100" }, ev);
            Assert.Equal(100, c.T1);
            Assert.True(c.AirChartValid);
            c.AirIn = false;
            Assert.Single(ev);

            c.AirOut = true;
            Assert.Equal(100, c.T2);
            c.DrawChart();
            // Once AirOut ties T2 to the air level, the air line can be grabbed 150 pixels into
            // the plot, and dragging it moves T2 and reports index 5.
            ChartProbe.Mouse(c, "Down", ChartProbe.Left + 150, ChartProbe.Y(100));
            ChartProbe.Mouse(c, "Move", ChartProbe.Left + 150, 100);
            Assert.Equal("5:" + ChartProbe.T(100), ev[ev.Count - 1]);
            Assert.Equal(ChartProbe.T(100), c.T2);
        }
    }
}
