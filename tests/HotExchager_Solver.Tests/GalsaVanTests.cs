using System;
using System.Collections;
using System.IO;
using GalsaVan;
using PhisicsDependency;
using TalveNex;
using Utility;
using Xunit;

namespace HotExchager_Solver.Tests
{
    // GalsaVan: the Solver's selection and rating jobs on the full catalogue.
    public class GalsaVanTests
    {
        const double Duty = 500000, DpLimit = 50000, Margin = 10;

        // The author's order (PTOPicture): each model's InternalIndex is then its list position.
        internal static Solver Catalogue()
        {
            Solver s = new Solver();
            s.AddMainList();
            s.AddTinkeredHE();
            s.AddBigSize();
            return s;
        }

        static void Common(Solver s, PhisicFeatureManager m)
        {
            s.SetManager(ref m);
            s.ShellHotIndex = s.ShellColdIndex = 0;
            s.LambdaP = 16;
            s.DeltaPHot = s.DeltaPCold = DpLimit;
            s.dQ = Margin;
            s.SearchProperty = 0;
        }

        // 500 kW: hot water 95 -> 70 heats cold water 10 -> 60; flows from the balance, properties
        // at the mean temperatures (wall viscosity at the mean of all four), as frmELSALIO sets them.
        static Solver Water(Solver s)
        {
            PhisicFeatureManager m = new PhisicFeatureManager();
            Common(s, m);
            PhisicFeatures w = m.GetPhisicFeatures(0);
            double th = 82.5, tc = 35, tw = (95 + 70 + 10 + 60) / 4.0;
            s.T1 = 95; s.T2 = 70; s.T3 = 10; s.T4 = 60;
            s.Q = Duty;
            s.G1 = Duty / (w.Cp(th, 0) * 25);
            s.G2 = Duty / (w.Cp(tc, 1) * 50);
            s.RoHot = w.Ro(th, 0); s.LambdaHot = w.Lambda(th, 0); s.VfHot = w.Vf(th, 0); s.VwHot = w.Vw(tw, 0); s.CpHot = w.Cp(th, 0);
            s.RoCold = w.Ro(tc, 1); s.LambdaCold = w.Lambda(tc, 1); s.VfCold = w.Vf(tc, 1); s.VwCold = w.Vw(tw, 1); s.CpCold = w.Cp(tc, 1);
            s.OutDQ = 0;
            return s;
        }

        // 500 kW: dry saturated steam at 2 ata condensed and its condensate cooled to 80 C, heating
        // water 70 -> 95.
        static Solver Steam(Solver s, double xin = 1)
        {
            PhisicFeatureManager m = new PhisicFeatureManager();
            Common(s, m);
            CombineFeature steam = m.GetCombineFeature(0);
            PhisicFeatures w = m.GetPhisicFeatures(0), c = steam.Liquid;
            s.DeltaAirP = 2 * 98067.0;
            s.Ts = s.T1 = steam.AirTs(2);
            s.Xin = xin;
            s.T2 = 80; s.T3 = 70; s.T4 = 95;
            s.Q = Duty;
            s.G1 = Duty / (steam.AirDH(s.Ts, xin, 0) + c.Cp((s.Ts + 80) / 2, 0) * (s.Ts - 80));
            s.G2 = Duty / (w.Cp(82.5, 1) * 25);
            double th = (s.Ts + 80) / 2;
            s.RoHot = c.Ro(th, 0); s.LambdaHot = c.Lambda(th, 0); s.VfHot = c.Vf(th, 0); s.VwHot = c.Vw(90, 0); s.CpHot = c.Cp(th, 0);
            s.RoCold = w.Ro(82.5, 1); s.LambdaCold = w.Lambda(82.5, 1); s.VfCold = w.Vf(82.5, 1); s.VwCold = w.Vw(90, 1); s.CpCold = w.Cp(82.5, 1);
            return s;
        }

        // Configuration index of a single-type layout, as the rating jobs number them.
        static int Config(HotRecord r)
        {
            return r.ChannelType == Channel.TK ? 0 : r.ChannelType == Channel.TM ? 1 : 2;
        }

        // Rates a selected layout with the rating job that matches it, as Form16 does.
        static HotRecord Rate(Solver s, HotExchanger he, HotRecord r)
        {
            int i = s.GetIndexByName(he.Name);
            if (!r.Mixed)
                return s.ProcessSimple(i, Config(r), r.ChannelsCount, 0, 0);
            return r.ChannelType1 == Channel.TK
                ? s.ProcessTKTM(i, r.ChannelsCount, r.ChannelCount_TM, 0, 0)
                : s.ProcessTMTL(i, r.ChannelsCount, r.ChannelCount_TM, 0, 0);
        }

        static void MeetsDuty(HotExchanger he)
        {
            HotRecord r = he.GetRecord(0);
            Assert.True(r.Q >= Duty && r.OutDQ >= Margin, he.Name + " Q=" + r.Q + " margin=" + r.OutDQ);
            Assert.True(r.dPHot <= DpLimit && r.dPCold <= DpLimit, he.Name + " dP=" + r.dPHot + "/" + r.dPCold);
        }

        // The rated duty closes the heat balance of both waters at the rated outlets.
        static void Balanced(Solver s, HotRecord q)
        {
            Assert.InRange(s.G1 * 4190 * (95 - q.T2) / q.Q, 0.98, 1.02);
            Assert.InRange(s.G2 * 4180 * (q.T4 - 10) / q.Q, 0.98, 1.02);
        }

        [Theory, InlineData(false), InlineData(true)]
        public void PerformChoosing_candidates_rate_back_to_the_duty(bool forwardFlow)
        {
            Solver s = Water(Catalogue());
            s.ForwardFlow = forwardFlow;
            Assert.True(s.PerformChoosing());
            Assert.True(s.Solution.Count >= 5, "candidates: " + s.Solution.Count);
            Solver rating = Catalogue();
            foreach (HotExchanger he in s.Solution)
            {
                MeetsDuty(he);
                // The same layout rated with the same fouling margin carries the duty and reaches
                // the asked outlets; its outlets close the heat balance on both sides.
                Water(rating).ForwardFlow = forwardFlow;
                rating.dQ = rating.OutDQ = Margin;
                HotRecord q = Rate(rating, he, he.GetRecord(0));
                string at = he.Name + " Q=" + q.Q + " T2=" + q.T2 + " T4=" + q.T4;
                Assert.True(q.Q >= 0.99 * Duty && q.T2 < 70.5 && q.T4 > 59.5, at);
                Balanced(rating, q);
                // In parallel flow the cold outlet stays below the hot one.
                if (forwardFlow)
                    Assert.True(q.T4 < q.T2, at);
            }
        }

        [Theory, InlineData(3, 5), InlineData(17, 3), InlineData(0, 0)]
        public void HeatChoose_sizes_one_model(int index, int layouts)
        {
            // HH-14: three channel kinds and two mixes; SL140 (tinkered): one layout per kind, the
            // TM one with the friction law given without exponent; HH-04 is rated for less flow
            // (Gmax) than the duty needs.
            Solver s = Water(Catalogue());
            string name = ((HotExchanger)s.HotExchangerList[index]).Name;
            Assert.Equal(layouts > 0, s.HeatChoose(index));
            if (layouts == 0)
                return;
            Assert.Equal(layouts, s.Solution.Count);
            foreach (HotExchanger he in s.Solution)
            {
                Assert.Equal(name, he.Name);
                MeetsDuty(he);
            }
        }

        [Fact]
        public void Mixed_ratings_follow_the_channel_kinds()
        {
            // TM channels transfer more heat and lose more pressure than TK ones, TL more than TM:
            // giving more channels to the stronger kind raises both.
            Solver s = Catalogue();
            HotRecord tk = Water(s).ProcessTKTM(3, 30, 10, 0, 0), tm = Water(s).ProcessTKTM(3, 10, 30, 0, 0);
            Assert.True(tm.Q > tk.Q && tm.dPHot > tk.dPHot, "TKTM " + tk.Q + " " + tm.Q);
            HotRecord lm = Water(s).ProcessTMTL(3, 10, 30, 0, 0), ll = Water(s).ProcessTMTL(3, 30, 10, 0, 0);
            Assert.True(ll.Q > lm.Q && ll.dPHot > lm.dPHot, "TMTL " + lm.Q + " " + ll.Q);
            foreach (HotRecord q in new HotRecord[] { tk, tm, lm, ll })
                Balanced(s, q);
            Assert.Null(Water(s).ProcessSimple(3, 4, 14, 0, 0));
            // A copy made by CreateFrom (given a manager, as AirCore gives it) rates the same.
            HotRecord simple = Water(s).ProcessSimple(3, 0, 14, 0, 0);
            Solver_Base copy = Solver.CreateFrom(Water(s));
            PhisicFeatureManager m = new PhisicFeatureManager();
            copy.SetManager(ref m);
            Assert.Equal(simple.Q, copy.ProcessSimple(3, 0, 14, 0, 0).Q, 6);
        }

        [Fact]
        public void AirChoosing_candidates_rate_back_to_the_duty()
        {
            Solver s = Steam(Catalogue());
            Assert.True(s.AirChoosing());
            Assert.True(s.Solution.Count >= 5, "candidates: " + s.Solution.Count);
            Solver rating = Catalogue();
            foreach (HotExchanger he in s.Solution)
            {
                HotRecord r = he.GetRecord(0);
                Assert.Equal(Duty, r.Q);
                MeetsDuty(he);
                Assert.True(r.TsOUT < s.Ts && r.TsOUT > 110, he.Name + " Ts=" + r.TsOUT);
                // Rated with the margin found, the condenser gives the duty back (within 0.1 %),
                // fully condensing and cooling the condensate to about 80 C.
                Steam(rating);
                rating.dQ = rating.OutDQ = r.OutDQ;
                rating.T2 = rating.T4 = (rating.T1 + rating.T3) / 2;
                HotRecord q = rating.AirProcess(false, 1, rating.GetIndexByName(he.Name), Config(r), r.ChannelsCount, 0, 0);
                Assert.InRange(q.Q, 0.999 * Duty, 1.001 * Duty);
                Assert.Equal(KitConstant.PR_Case30, q.Log);
                Assert.InRange(q.T2, 79, 81.5);
                Assert.InRange(q.T4, 94.5, 95.5);
            }
        }

        [Theory, InlineData(5, true), InlineData(3, false)]
        public void AirHeatChoose_sizes_one_condenser(int index, bool found)
        {
            // HH-21 fits; the steam port of HH-14 is too narrow (port speed over the wet limit).
            Solver s = Steam(Catalogue());
            string name = ((HotExchanger)s.HotExchangerList[index]).Name;
            Assert.Equal(found, s.AirHeatChoose(index));
            Assert.Equal(found, s.Solution.Count > 0);
            foreach (HotExchanger he in s.Solution)
            {
                Assert.Equal(name, he.Name);
                MeetsDuty(he);
            }
            Assert.True(s.AsyncStop);
        }

        [Theory, InlineData(1.0), InlineData(0.8)]
        public void AirProcess_rates_a_condenser(double xin)
        {
            // Dry steam goes to AirProcessSimple, wet steam (Xin < 1) to AirProcessSimple2.
            Solver s = Steam(Catalogue(), xin);
            HotRecord r = s.AirProcess(xin < 1, xin, 3, 0, 30, 0, 0);
            HotRecord direct = xin < 1 ? Steam(Catalogue(), xin).AirProcessSimple2(3, 0, 30, 0, 0)
                                       : Steam(Catalogue(), xin).AirProcessSimple(3, 0, 30, 0, 0);
            Assert.Equal(direct.Q, r.Q, 6);
            Assert.Equal(KitConstant.PR_Case30, r.Log);
            // Heat balance: the water's gain equals the steam's latent heat at the saturation
            // temperature reached plus the condensate's cooling to T2.
            PhisicFeatureManager m = new PhisicFeatureManager();
            CombineFeature steam = m.GetCombineFeature(0);
            double hot = s.G1 * (steam.AirDH(s.Ts, xin, 0) + steam.Liquid.Cp((s.Ts + r.T2) / 2, 0) * (s.Ts - r.T2));
            double cold = s.G2 * m.GetPhisicFeatures(0).Cp((70 + r.T4) / 2, 1) * (r.T4 - 70);
            Assert.InRange(hot / r.Q, 0.98, 1.02);
            Assert.InRange(cold / r.Q, 0.98, 1.02);
            Assert.True(r.Q > 0.95 * Duty && r.T2 < s.Ts && r.T4 < s.Ts, "Q=" + r.Q + " T2=" + r.T2 + " T4=" + r.T4);
        }

        [Fact]
        public void Catalogue_calls()
        {
            Solver s = Catalogue();
            ArrayList list = s.HotExchangerList;
            Assert.Equal(33, list.Count);
            s.BeginIC();
            // BeginIC leaves the main list, HH-43 and HH-65 (big sizes that stay) included.
            Assert.Equal(13, list.Count);
            Assert.Equal(11, s.GetIndexByName("HH-43"));
            Assert.Equal(-1, s.GetIndexByName("SL140"));
            Assert.Equal(-1, s.GetIndexByName("HH-110"));
            s.EndIC();
            Assert.Equal(33, list.Count);
            for (int i = 0; i < list.Count; i++)
                Assert.Equal(i, s.GetIndexByName(((HotExchanger)list[i]).Name));
            s.DeleteTinkered();
            Assert.Equal(27, list.Count);
            s.DeleteBigSize();
            Assert.Equal(13, list.Count);

            s = Catalogue();
            Assert.Equal(5, s.GetPTOByName("HH-21").InternalIndex);
            Assert.Equal(0.032, s.GetDy("HH-04"));
            Assert.Equal(0.00017, s.GetChannelVolume("HH-04"));
            // HH-04 frames: 0-34, 35-52, 53-90.
            Assert.Equal(52, s.GetMaxPlanes("HH-04", 40, 1));
            Assert.Equal(2, s.GetFrameIndex("HH-04", 40, 1));
            Assert.Equal(0, s.GetFrameIndex("HH-04", 95, 1));
            s.DFrame = 10;
            Assert.Equal(90, s.GetMaxPlanes("HH-04", 50, 1));
            Assert.Equal(2, s.GetFrameIndex("HH-04", 50, 1));
            s.DFrame = 0;
            // HH-43 takes its 10-series frames at power index 0 (first band up to 50) and the 16
            // series at index 1 (first band up to 48).
            Assert.Equal(50, s.GetMaxPlanes("HH-43", 49, 0));
            Assert.Equal(1, s.GetFrameIndex("HH-43", 49, 0));
            Assert.Equal(137, s.GetMaxPlanes("HH-43", 49, 1));
            Assert.Equal(2, s.GetFrameIndex("HH-43", 49, 1));
            // A tinkered model with no step chosen yet allows all its steps of ten plates.
            Assert.Equal(200, s.GetMaxPlanes("SL140", 19, 1));
        }

        [Fact]
        public void WriteXML_ReadXML_round_trip()
        {
            string dir = Path.Combine(Path.GetTempPath(), "GalsaVan_" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            try
            {
                Solver written = Catalogue();
                written.WriteXML(Path.Combine(dir, "he.xsd"), Path.Combine(dir, "he.xml"));
                Solver read = new Solver();
                read.ReadXML(Path.Combine(dir, "he.xsd"), Path.Combine(dir, "he.xml"));
                Assert.Equal(written.HotExchangerList.Count, read.HotExchangerList.Count);
                for (int i = 0; i < read.HotExchangerList.Count; i++)
                {
                    HotExchanger a = (HotExchanger)written.HotExchangerList[i], b = (HotExchanger)read.HotExchangerList[i];
                    Assert.Equal(a.Name, b.Name);
                    Assert.Equal(a.PTOType, b.PTOType);
                    if (a.PTOType == PTOType.Plain)
                    {
                        Assert.Equal(a.GetWeight(60, "AISI 316", "EPDM 150", 1, 1), b.GetWeight(60, "AISI 316", "EPDM 150", 1, 1));
                        Assert.Equal(a.GetPrice(60, "AISI 316", "EPDM 150", 1), b.GetPrice(60, "AISI 316", "EPDM 150", 1));
                    }
                }
                // The reloaded catalogue selects exactly as the built one.
                Water(written).PerformChoosing();
                Water(read).PerformChoosing();
                Assert.Equal(written.Solution.Count, read.Solution.Count);
                for (int i = 0; i < read.Solution.Count; i++)
                {
                    HotRecord a = ((HotExchanger)written.Solution[i]).GetRecord(0), b = ((HotExchanger)read.Solution[i]).GetRecord(0);
                    Assert.Equal(((HotExchanger)written.Solution[i]).Name, ((HotExchanger)read.Solution[i]).Name);
                    Assert.Equal(a.ChannelsCount + a.ChannelCount_TM, b.ChannelsCount + b.ChannelCount_TM);
                    Assert.Equal(a.Q, b.Q, 6);
                }
            }
            finally
            {
                Directory.Delete(dir, true);
            }
        }

        [Fact]
        public void AsyncStop_from_DoEvents_ends_the_steam_search()
        {
            Solver sync = Steam(Catalogue());
            sync.AirChoosing();
            int full = sync.Solution.Count;

            Solver s = Steam(Catalogue());
            int calls = 0;
            s.AsyncMode = true;
            s.SetDoEvents(delegate { calls++; });
            Assert.True(s.AirChoosing());
            Assert.True(calls > 0);
            Assert.Equal(full, s.Solution.Count);

            s = Steam(Catalogue());
            calls = 0;
            s.AsyncMode = true;
            s.SetDoEvents(delegate { calls++; s.AsyncStop = true; });
            Assert.True(s.AirChoosing());
            Assert.Equal(1, calls);
            Assert.Empty(s.Solution);
        }
    }
}
