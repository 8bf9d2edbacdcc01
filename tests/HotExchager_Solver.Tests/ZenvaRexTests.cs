/*
 * Renders a chart into bitmaps and checks pixels. A straight y = x line must pass through the plot
 * centre, while too few points, a too-narrow area or a cleared chart draw no curve. Presets set
 * the name, the background colour and a top-to-bottom green change.
 */
using System.Drawing;
using ZenvaRex;
using Xunit;

namespace HotExchager_Solver.Tests
{
    public class ZenvaRexTests
    {
        static Bitmap Render(MyChart c, int w, int h)
        {
            Bitmap bmp = new Bitmap(w, h);
            Graphics g = Graphics.FromImage(bmp);
            // SetupSize must come before Render so the plot area matches the bitmap.
            c.SetupSize(w, h);
            c.Render(ref g);
            g.Dispose();
            return bmp;
        }

        static bool Reddish(Color c) { return c.R > 180 && c.G < 90 && c.B < 90; }

        // y = x on 0..100: with the 5% margin the plot (64..336 x 40..270) has (50, 50) at its centre.
        static MyChart Line(int n)
        {
            MyChart c = new MyChart();
            // n points are evenly spaced from 0 to 100 inclusive; n = 11 gives steps of 10.
            for (int i = 0; i < n; i++) c.Add(i * 100.0 / (n - 1), i * 100.0 / (n - 1));
            return c;
        }

        [Fact]
        public void RenderDrawsTheAddedPointsAsACurve()
        {
            Bitmap bmp = Render(Line(11), 400, 300);
            // Neighbouring rows are accepted, since the curve may land one pixel off the centre
            // row.
            Assert.True(Reddish(bmp.GetPixel(200, 155)) || Reddish(bmp.GetPixel(200, 154)) || Reddish(bmp.GetPixel(200, 156)));
            Assert.False(Reddish(bmp.GetPixel(200, 80)));
        }

        [Fact]
        public void NoCurveWithThreePointsOrASmallArea()
        {
            Bitmap few = Render(Line(3), 400, 300);
            Assert.False(Reddish(few.GetPixel(200, 155)));
            MyChart c = Line(11);
            // A width of 129 leaves the whole centre row white.
            Bitmap small = Render(c, 129, 300);
            for (int x = 0; x < 129; x++)
                Assert.Equal(Color.White.ToArgb(), small.GetPixel(x, 155).ToArgb());
            c.Clear();
            Assert.False(Reddish(Render(c, 400, 300).GetPixel(200, 155)));
        }

        [Fact]
        public void PresetsChooseTheColours()
        {
            MyChart c = Line(11);
            Assert.Equal(12, c.PresetCount);
            c.PresetIndex = 2;
            Assert.Equal("Вишня", c.PresetName);
            // Pixel (3, 150) lies at the left edge, outside the plot, where the preset's colour
            // shows.
            Assert.Equal(Color.FromArgb(120, 20, 20).ToArgb(), Render(c, 400, 300).GetPixel(3, 150).ToArgb());

            c.PresetIndex = 1;
            Bitmap bmp = Render(c, 400, 300);
            // With preset 1 the green channel is high at the top and low at the bottom, and the
            // curve stays red.
            Assert.True(bmp.GetPixel(3, 5).G > 240);
            Assert.True(bmp.GetPixel(3, 295).G < 140);
            Assert.True(Reddish(bmp.GetPixel(200, 155)) || Reddish(bmp.GetPixel(200, 154)) || Reddish(bmp.GetPixel(200, 156)));
        }
    }
}
