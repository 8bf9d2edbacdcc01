/*
 * Tests the SolvotroChart1 chart control: where it draws its four temperatures, when it raises its
 * warning, and how dragging a marker with the mouse raises OnChange. Chart builds each chart the
 * same way, with hot 150 to 60 and cold 20 and 90. It records every OnChange as an "index:value"
 * string and draws once. ChartProbe supplies the pixel edges and the scale conversions Y and T,
 * and reads markers and the warning from the drawing.
 */
using System.Collections.Generic;
using System.Drawing;
using SimpleChart1;
using Xunit;

namespace HotExchager_Solver.Tests
{
    public class SimpleChart1Tests
    {
        static SolvotroChart1 Chart(List<string> events)
        {
            SolvotroChart1 c = new SolvotroChart1();
            // The size is taken from ChartProbe, so its edge and scale positions match the drawn
            // chart.
            c.Size = new Size(ChartProbe.W, ChartProbe.H);
            c.SetHotChart(150, 60);
            c.SetColdChart(20, 90);   // T3 (right end), T4 (left end)
            c.OnChange += (i, v) => events.Add(i + ":" + v);
            c.DrawChart();
            return c;
        }

        [Fact]
        public void DrawChartDrawsT1ToT4()
        {
            SolvotroChart1 c = Chart(new List<string>());
            Assert.Equal(new[] { 150f, 60, 20, 90 }, new[] { c.T1, c.T2, c.T3, c.T4 });
            int l = ChartProbe.Left, r = ChartProbe.Right;
            // T1 and T4 sit on the left edge, T2 and T3 on the right edge. The False check
            // confirms that a value is only found at its own edge.
            Assert.True(ChartProbe.Marker(c, l, 150, Color.Red));
            Assert.True(ChartProbe.Marker(c, r, 60, Color.Red));
            Assert.True(ChartProbe.Marker(c, r, 20, Color.DarkBlue));
            Assert.True(ChartProbe.Marker(c, l, 90, Color.DarkBlue));
            Assert.False(ChartProbe.Marker(c, l, 60, Color.Red));
            Assert.False(ChartProbe.Warning(c));
        }

        [Fact]
        public void WarningFlagsImpossibleTemperaturesForTheFlowDirection()
        {
            SolvotroChart1 c = Chart(new List<string>());
            c.T4 = 160;                  // cold end above the hot end
            c.DrawChart();
            Assert.True(ChartProbe.Warning(c));
            c.T4 = 90; c.T2 = 150;       // hot does not fall
            c.DrawChart();
            Assert.True(ChartProbe.Warning(c));

            // Counter flow wants the cold line to fall from left to right, forward flow to rise.
            c.T2 = 60;
            c.ForwardFlow = true;
            c.DrawChart();
            // The cold line here still falls from 90 on the left to 20 on the right, which forward
            // flow rejects. Lowering T4 to 10 makes it rise, and the warning clears.
            Assert.True(ChartProbe.Warning(c));
            c.T4 = 10;
            c.DrawChart();
            Assert.False(ChartProbe.Warning(c));
        }

        [Fact]
        public void MouseDragRaisesOnChange()
        {
            List<string> ev = new List<string>();
            SolvotroChart1 c = Chart(ev);
            // Pressing at the right edge at the height of 20 picks T3, so the events carry index
            // 3.
            ChartProbe.Mouse(c, "Down", ChartProbe.Right + 3, ChartProbe.Y(20));
            ChartProbe.Mouse(c, "Move", ChartProbe.Right + 3, 230);
            // Past the scale T3 stays at its last value, yet the move still raises OnChange, which
            // gives the two equal entries expected below. The move after Up raises nothing.
            ChartProbe.Mouse(c, "Move", ChartProbe.Right + 3, 299);   // past the scale: kept
            ChartProbe.Mouse(c, "Up", 0, 0);
            ChartProbe.Mouse(c, "Move", ChartProbe.Right + 3, 200);
            int t = ChartProbe.T(230);
            Assert.Equal(new[] { "3:" + t, "3:" + t }, ev);
            Assert.Equal(t, c.T3);

            ev.Clear();
            // At the left edge the height chooses between T1 and T4. Pressing at 90 picks T4,
            // index 4.
            ChartProbe.Mouse(c, "Down", ChartProbe.Left + 3, ChartProbe.Y(90));
            ChartProbe.Mouse(c, "Move", ChartProbe.Left + 3, 150);
            Assert.Equal(new[] { "4:" + ChartProbe.T(150) }, ev);
            ChartProbe.Mouse(c, "Up", 0, 0);

            ev.Clear();
            // With Interactive off, pressing and dragging on T1 changes nothing and raises no
            // event.
            c.Interactive = false;
            ChartProbe.Mouse(c, "Down", ChartProbe.Left + 3, ChartProbe.Y(150));
            ChartProbe.Mouse(c, "Move", ChartProbe.Left + 3, 100);
            Assert.Empty(ev);
        }
    }
}
