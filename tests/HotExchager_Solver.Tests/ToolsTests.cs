/*
 * Tests the unit converters, the pressure-drop display settings and the
 * medium-file-to-physical-properties path, each checked against worked numbers. The medium test
 * writes an XML file, reads it back into a new manager, deletes the file and only then converts.
 * This means the converted properties come from what was read, not from the object that wrote
 * them. The drawing tests paint into plain bitmaps and check sizes, dark-pixel counts and colours
 * at chosen points.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using PhisicsDependency;
using Utility;
using Xunit;

namespace HotExchager_Solver.Tests
{
    public class ToolsTests
    {
        [Fact]
        public void MeasureConverterGoesThroughTheBaseUnits()
        {
            // 1 Gcal as 1162.7907 kWat matches the next line's 860 kkal per kWat: 1e6 kkal / 860 =
            // 1162.7907.
            Assert.Equal(1162.7907, MeasureConverter.ConvertQ(1, QMeasure.Gcal, QMeasure.kWat), 4);
            Assert.Equal(860, MeasureConverter.ConvertQ(1, QMeasure.kWat, QMeasure.kkal), 10);
            Assert.Equal(2, MeasureConverter.ConvertQ(2000, QMeasure.kWat, QMeasure.Mwat), 10);
            // The T and kg flow units differ by a factor of 3.6 in both directions, so 36 and 10
            // swap back and forth.
            Assert.Equal(10, MeasureConverter.ConvertG(36, GMeasure.T, GMeasure.kg), 10);
            Assert.Equal(36, MeasureConverter.ConvertG(10, GMeasure.kg, GMeasure.T), 10);
            // The overload with a number as its third argument turns 1 kg into 3.6 when that
            // number is 1000.
            Assert.Equal(3.6, MeasureConverter.ConvertG(1, GMeasure.kg, 1000.0), 10);
            // In this converter 98.067 kPa equals both 10 water-column units and 1 bar.
            Assert.Equal(10, MeasureConverter.ConvertR(98.067, RMeasure.kPa, RMeasure.WaterColumn), 10);
            Assert.Equal(1, MeasureConverter.ConvertR(98.067, RMeasure.kPa, RMeasure.bar), 10);
        }

        [Fact]
        public void DeltaPSettingsShowOneUnitOnlyWhenAllThreeAgree()
        {
            DeltaP_Settings s = new DeltaP_Settings();
            // Default settings scale 98067 by 1/1000 and label the result in kPa.
            Assert.Equal(98.067, s.GetDeltaP(98067), 10);
            Assert.Equal("кПа", s.ToString());
            s.Index1 = 2; s.Index2 = 2; s.Index3 = 2;
            Assert.Equal(1, s.GetDeltaP(98067), 10);
            Assert.Equal("бар", s.ToString());
            // With Index1 and Index2 still 2, setting Index3 to 0 gives both the value and the
            // label of the water-column unit.
            s.Index3 = 0;
            Assert.Equal(10, s.GetDeltaP(98067), 10);
            Assert.Equal("м. вод. ст.", s.ToString());
        }

        [Fact]
        public void MediumFileBecomesPhisicFeaturesWithItsValues()
        {
            // Density piecewise linear, Cp by coefficients (lowest power first), conductivity a linear trend,
            // dynamic viscosity 0.0002 * exp(300 / (t + 2)) fitted exp-hyperbolically with C = MinT - 2.
            Func<double, double> mu = t => 0.0002 * Math.Exp(300 / (t + 2));
            // Expected values follow from the points: density 995 halfway between 1000 and 990, Cp
            // 4180 + 0.5·20 = 4190, and conductivity 0.6 halfway along 0.55 to 0.65.
            MyManagerMedium m = new MyManagerMedium();
            m.Name = "Рассол"; m.MinT = 0; m.MaxT = 100;
            m.AddMedium(new MyMedium("Плотность", new double[] { 0, 50, 100 }, new double[] { 1000, 990, 950 }, Aproximation.Lines));
            m.AddMedium(new MyMedium("Теплоемкость", new double[] { 4180, 0.5 }, new double[0], Aproximation.PolynomialCoeff));
            m.AddMedium(new MyMedium("Теплопроводность", new double[] { 0, 100 }, new double[] { 0.55, 0.65 }, Aproximation.LinearTrend));
            m.AddMedium(new MyMedium("Вязкость", new double[] { 10, 40, 80 }, new double[] { mu(10), mu(40), mu(80) }, Aproximation.HyperbolicTrend));
            // The MediumMask prefix is part of the file name given to WriteXML.
            string file = Path.Combine(Path.GetTempPath(), KitConstant.MediumMask + "test.xml");
            Assert.True(m.WriteXML(file));
            MyManagerMedium read = new MyManagerMedium();
            Assert.True(read.ReadXML(file));
            File.Delete(file);

            PhisicFeatures ph = MediumToPhConvert.GetPh(read);

            Assert.Equal("Рассол", ph.Name);
            Assert.Equal(100, ph.MaxT);
            Assert.Equal(995, ph.Ro(25, 0), 6);
            Assert.Equal(4190, ph.Cp(20, 0), 6);
            Assert.Equal(0.6, ph.Lambda(50, 0), 6);
            // Vf is the dynamic viscosity divided by the density at the same temperature (990 at
            // 50).
            Assert.Equal(mu(50) / 990, ph.Vf(50, 0), 12);
        }

        // Dark pixels: the dimension labels drawn over the blank sketch.
        static int Dark(Bitmap bm)
        {
            int n = 0;
            // Every pixel is read with GetPixel, which is slow but fine for the small sketches
            // tested here.
            for (int x = 0; x < bm.Width; x++)
                for (int y = 0; y < bm.Height; y++)
                    if (bm.GetPixel(x, y).GetBrightness() < 0.5f) n++;
            return n;
        }

        [Fact]
        public void PTOPictureDrawsTheSketchOfACatalogueModelAtTheAskedSize()
        {
            PTOPicture p = new PTOPicture(Application.StartupPath);
            Assert.Equal(220, p.Mounted.Width);
            foreach (string name in new[] { "HH-14", "SL23", "SL333" })
            {
                // The returned bitmap takes the last two arguments as its width and height,
                // whichever model is drawn.
                Bitmap bm = p.GetPTOPicture(name, 1250, 245, 490);
                Assert.Equal(new Size(245, 490), bm.Size);
                // The model name is passed as the assertion message so a failure shows which
                // sketch came out blank.
                Assert.True(Dark(bm) > 50, name);
            }
        }

        [Fact]
        public void GraphDrawsTheHotNetworkRedAndTheColdOneBlue()
        {
            Bitmap bm = new Bitmap(700, 420);
            Graphics g = Graphics.FromImage(bm);
            // White background, so the last assert can tell undrawn space from the drawn lines.
            g.Clear(Color.White);
            new Graph().Render(g);
            g.Dispose();

            // The sample points pick the hot network's line on the left (red), the cold one on the
            // right (blue) and a black stroke between them.
            Assert.Equal(Color.Red.ToArgb(), bm.GetPixel(100, 64).ToArgb());
            Assert.Equal(Color.Blue.ToArgb(), bm.GetPixel(600, 64).ToArgb());
            Assert.Equal(Color.Black.ToArgb(), bm.GetPixel(306, 100).ToArgb());
            Assert.Equal(Color.White.ToArgb(), bm.GetPixel(250, 100).ToArgb());
        }
    }
}
