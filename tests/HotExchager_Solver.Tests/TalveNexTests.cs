/*
 * Tests the catalogue classes: exchanger price and weight from frame tables plus per-plate and
 * per-gasket amounts, Furniture lookups by material name, the log mean temperature difference, the
 * XML round trip of a catalogue, Loger output and TinkeredProperty prices. Exchanger builds every
 * test exchanger the same way, with one TL record, two frame ranges and small table values that
 * keep the expected sums easy to follow.
 */
using System;
using System.Collections;
using System.IO;
using TalveNex;
using Xunit;

namespace HotExchager_Solver.Tests
{
    public class TalveNexTests
    {
        private static HotExchanger Exchanger(string name)
        {
            HotExchanger he = new HotExchanger();
            he.SetInvariantValues(name, 0.1, 0.5);
            he.AddHotRecord(Channel.TL, 0.7, 0.4, 1, 2, 3, 4, 0.001, 0.2, 0.5, 1.1, 0.3, 0.25);
            // The bounds make two ranges: range 0 covers 1 to 50 plates, range 1 covers 51 to 100.
            he.LowFrame10 = he.LowFrame16 = new int[] { 1, 51 };
            he.HighFrame10 = he.HighFrame16 = new int[] { 50, 100 };
            he.FramePrice10 = new double[] { 10, 20 };
            he.FramePrice16 = new double[] { 100, 200 };
            he.Weight10 = he.Weight16 = new int[,] { { 10, 20 }, { 30, 40 } };
            he.FPrice = new Furniture(2, 1, 3, 4, 5);
            he.FWeight = new Furniture(0.5, 0.4, 0.1, 0.1, 0.1);
            return he;
        }

        [Fact]
        public void PriceAndWeightAddTheFrameToThePlatesAndGaskets()
        {
            HotExchanger he = Exchanger("P-1");
            // frame of the range holding N, N plates and N+1 gaskets
            Assert.Equal(200 + 60 * 2 + 61 * 3, he.GetPrice(60, "AISI 316", "EPDM 150", 0));
            // A plate count outside every range takes the nearest range's price.
            Assert.Equal(100f, he.GetFramePrice(0, 0)); // below the first range
            Assert.Equal(200f, he.GetFramePrice(500, 0)); // past the last
            // weight table row by speciality, column by frame range
            Assert.Equal(30 + 10 * 0.5 + 11 * 0.1, he.GetWeight(10, "AISI 316", "NITRIL 135", 0, 1), 9);
            // 70 plates select column 1 in row 1, so the frame weighs 40.
            Assert.Equal(40, he.GetFrameWeight(70, 1, 1));

            // a big size at power index 0 prices from the 10 tables plus four flanges near Dy
            HotExchanger big = Exchanger("HH-110");
            // Frame 20, 60 plates at 1 and 61 VITON gaskets at 5 give 385. The flange term adds 4
            // · 14.41 · 1.18 ≈ 68.02, for about 453.02 in all.
            Assert.Equal(20 + 60 * 1 + 61 * 5 + 4 * 14.41f * 1.18f, big.GetPrice(60, "AISI 316-10", "VITON G 200", 0), 3);
            // At power index 1 the frame costs 200 and the flange term uses 17.69: 200 + 120 + 305
            // + 83.50 ≈ 708.50.
            Assert.Equal(200 + 60 * 2 + 61 * 5 + 4 * 17.69f * 1.18f, big.GetPrice(60, "AISI 316", "VITON I 160", 1), 3);
        }

        [Fact]
        public void FurnitureCountsOneGasketMoreThanPlates()
        {
            Furniture f = new Furniture(2, 1, 3, 4, 5);
            // The plate price is chosen by plate material and the gasket price by gasket material,
            // and the gasket count is one more than the plate count.
            Assert.Equal(10 * 2 + 11 * 3, f.GetValue(10, "AISI 316", "EPDM 160"));
            Assert.Equal(10 * 1 + 11 * 4, f.GetValue(10, "AISI 316-10", "NITRIL 140"));
            // With FKM only the plates are priced, and the one-argument GetValue returns 0 for
            // Titan.
            Assert.Equal(10 * 2, f.GetValue(10, "AISI 316-16", "FKM"));
            Assert.Equal(0, f.GetValue("Titan"));
        }

        [Fact]
        public void LogMeanTemperatureDifference()
        {
            // Counter flow gives end differences 90−60 = 30 and 70−50 = 20, so the result is
            // (30−20)/ln(30/20) = 10/ln 1.5 ≈ 24.66.
            Assert.Equal(10 / Math.Log(1.5), new Temperature(90, 70, 50, 60).DeltaT, 9);
            // Both ends differ by 20, so ln(1) = 0 is avoided and the common difference, 20, is
            // returned.
            Assert.Equal(20, Temperature.GetDeltaT(90, 70, 50, 70), 9); // equal end differences
            // Both end differences are 0, and the result is 0 rather than an undefined quotient.
            Assert.Equal(0, Temperature.GetDeltaT(90, 70, 70, 90)); // zero end difference
            // With true the ends pair inlets and outlets: 90−30 = 60 and 70−50 = 20, giving 40/ln
            // 3 ≈ 36.41.
            Assert.Equal(40 / Math.Log(3), Temperature.GetDeltaT(90, 70, 30, 50, true), 9);
            Temperature t = new Temperature(90, 70, 50, 60);
            double d = t.Dif_DeltaT_T2;
            Assert.InRange(d, 0.1, 1);
            Assert.Equal(70, t.T2); // the derivative leaves T2 as it was
        }

        [Fact]
        public void CatalogueRoundTripsThroughXml()
        {
            string dir = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
            Directory.CreateDirectory(dir);
            try
            {
                string schema = Path.Combine(dir, "he.xsd"), content = Path.Combine(dir, "he.xml");
                HotExchanger he = Exchanger("P-1");
                // A Features block is set so that the round trip covers this optional part too.
                he.Features = new HotFeatures { A = 3 };
                // The schema and the data go to separate files, and reading needs both.
                new HeXmlManager().WriteXML(schema, content, new ArrayList { he });
                ArrayList list = new HeXmlManager().ReadXML(schema, content);
                HotExchanger back = (HotExchanger)Assert.Single(list);
                Assert.Equal("P-1", back.Name);
                Assert.Equal(0.3, back.GetRecord(Channel.TL).A1);
                Assert.Equal(he.GetPrice(60, "AISI 316", "EPDM 150", 0), back.GetPrice(60, "AISI 316", "EPDM 150", 0));
                Assert.Equal(he.FWeight.AISI_16, back.FWeight.AISI_16);
                Assert.Equal(3, back.Features.A);
            }
            finally
            {
                Directory.Delete(dir, true);
            }
        }

        [Fact]
        public void LogerTruncatesToTheGivenDecimals()
        {
            Loger log = new Loger();
            log.WriteLine("Q", 2.789, 2);
            log.WriteLine("N", 2.6, 0);
            // Each entry is the name, a space, the value with the culture's decimal comma and a
            // newline. Here 2.789 at two decimals becomes 2,78, not 2,79.
            Assert.Equal("Q 2,78" + Environment.NewLine + "N 3" + Environment.NewLine, log.Log);
            log.Clear();
            Assert.Equal("", log.Log);
        }

        [Fact]
        public void TinkeredPricesByChannelAndChosenSolution()
        {
            TinkeredProperty tp = new TinkeredProperty(2);
            tp.SetPrice(1, Channel.TM, 7f);
            // Without a channel the price is stored for TL, as the read of (1, TL) below shows.
            tp.SetPrice(1, 5f);
            tp.SolutionIndex = 1;
            // The copy keeps its own prices: the later change to 9 on the original leaves the copy
            // at 7.
            TinkeredProperty copy = new TinkeredProperty(tp);
            tp.SetPrice(1, Channel.TM, 9f);
            Assert.Equal(7f, copy.GetPrice(Channel.TM));
            Assert.Equal(5f, copy.GetPrice(1, Channel.TL));
            // The one-argument GetPrice reads the solution chosen by SolutionIndex, and a channel
            // that was never set gives 0.
            Assert.Equal(0f, copy.GetPrice(Channel.TK));

            HotExchanger he = Exchanger("T-5");
            he.PTOType = 1;
            he.TP = copy;
            // With PTOType 1 and the copied prices, the solution name starts with the exchanger
            // name and the passed "TT" and ends in the channel TL.
            Assert.Equal("T-5-TT-20-TL", he.GetTinkeredSolution("TT"));
        }
    }
}
