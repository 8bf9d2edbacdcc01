/*
 * Checks the physical-property library against tabulated values, and checks the curve types that
 * media are built from. Each property getter takes a temperature and a side index: side 0 reads
 * the hot side and side 1 the cold side, and for a mixed medium the side chooses ProcHot or
 * ProcCold as the concentration. Because the library interpolates tables, most checks use the
 * relative tolerance in Near. Other tests cover the steam saturation line and pressure-dependent
 * vapour curves, the order and independence of the built-in media in each manager, and the gasket
 * and plate catalogues with their price keys.
 */
using System.Collections.Generic;
using MathCore;
using PhisicsDependency;
using TalveNex;
using Utility;
using Xunit;

namespace HotExchager_Solver.Tests
{
    public class PhisicsDependencyTests
    {
        private static void Near(double expected, double actual, double relTol)
        {
            // The accepted band is expected ± |expected|*relTol, so 998.2 at 0.001 accepts about
            // 997.2 to 999.2.
            Assert.InRange(actual, expected - System.Math.Abs(expected) * relTol, expected + System.Math.Abs(expected) * relTol);
        }

        [Fact]
        public void WaterMatchesTheSteamTables()
        {
            PhisicFeatures water = new PhisicFeatureManager().GetPhisicFeatures(0);
            // 20 and 80 C: IAPWS values; 25 C lies between control points
            Near(998.2, water.Ro(20, 0), 0.001);
            Near(4183, water.Cp(20, 1), 0.002);
            Near(0.598, water.Lambda(20, 0), 0.005);
            Near(1.004e-6, water.Vf(20, 0), 0.01);
            Near(971.8, water.Ro(80, 1), 0.001);
            Near(0.365e-6, water.Vw(80, 0), 0.01);
            Near(997.0, water.Ro(25, 0), 0.001);
            Near(0.893e-6, water.Vf(25, 0), 0.02);
            // heat capacity rises above 40 C: 4179 -> 4216 J/(kg K) from 40 to 100 C
            Assert.InRange(water.Dif_Cp(70, 0), 0.3, 1.0);
        }

        [Fact]
        public void GlycolSolutionTakesEachSidesConcentration()
        {
            // Index 1 is a mixed medium whose concentration must lie between 10 and 60 %.
            PhisicFeatures eg = new PhisicFeatureManager().GetPhisicFeatures(1);
            Assert.True(eg.Mixed);
            Assert.Equal(10, eg.MinProc);
            Assert.Equal(60, eg.MaxProc);
            // Each side takes its own concentration, so one medium can give two different
            // densities at the same temperature.
            eg.ProcHot = 30;
            eg.ProcCold = 50;
            // ASHRAE: 30 % and 50 % by volume at 20 C
            Near(1045.25, eg.Ro(20, 0), 0.0005);
            Near(1073.35, eg.Ro(20, 1), 0.0005);
            Near(3645, eg.Cp(20, 0), 0.001);
            Near(0.380, eg.Lambda(20, 1), 0.001);
            // Vf is the tabulated dynamic viscosity divided by the density at the same
            // concentration: 2.20e-3 / 1045.25 ≈ 2.10e-6.
            Near(2.20e-3 / 1045.25, eg.Vf(20, 0), 0.001);
            Near(3.94e-3 / 1073.35, eg.Vf(20, 1), 0.001);
            // the curve a solver reads uses the hot side's concentration
            Assert.Equal(eg.Ro(60, 0), eg.GetRo().Value(60));
            // between tables the concentration is interpolated
            eg.ProcCold = 35;
            // 35 % lies halfway between two tables, so the density is the mean of the 30 % value
            // and 1059.68, about 1052.47.
            Near((1045.25 + 1059.68) / 2, eg.Ro(20, 1), 0.0001);
            // below its freezing point a solution keeps its lowest tabulated value
            eg.ProcHot = 10;
            Assert.Equal(eg.Ro(0, 0), eg.Ro(-20, 0));
        }

        [Fact]
        public void SaturationLineOfWater()
        {
            CombineFeature steam = new PhisicFeatureManager().GetCombineFeature(0);
            // AirPs returns pressure in the unit that AirTs takes; 101325 / 98067 ≈ 1.0332 in that
            // unit brings AirTs back to 100 C.
            Near(1.033, steam.AirPs(100), 0.005);
            Near(100, steam.AirTs(101325 / 98067.0), 0.001);
            foreach (double t in new double[] { 20, 100, 150, 200 })
                Assert.Equal(t, steam.AirTs(steam.AirPs(t)), 3);
            // latent heat, J/kg, scaled by the dryness
            Near(2257e3, steam.AirDH(100, 1, 0), 0.001);
            // A dryness of 0.5 halves the latent heat at 180 C.
            Near(2014e3 / 2, steam.AirDH(180, 0.5, 0), 0.001);
            // the condensate is water
            Near(958.4, steam.Liquid.Ro(100, 0), 0.001);
        }

        [Fact]
        public void SteamDensityAndViscosityFollowThePressure()
        {
            PhisicFeatures air = new PhisicFeatureManager().GetCombineFeature(0).Air;
            // The casts reach the pressure P, which the (temperature, side) getters do not carry;
            // density and viscosity share the same value.
            WaterAirRo ro = (WaterAirRo)air.GetRo();
            WaterAirVf vf = (WaterAirVf)air.GetVf();
            // without a pressure: dry saturated steam, 1/1.672 kg/m3 at 100 C
            Near(0.598, ro.Value(100), 0.002);
            ro.P = vf.P = 2.0245; // saturation at 120 C
            Near(1.122, ro.Value(120), 0.003);
            // At this pressure both 100 and 110 C lie below saturation, so they read the same
            // value.
            Assert.Equal(ro.Value(110), ro.Value(100)); // no colder than saturation
            // Above saturation the density scales as an ideal gas at fixed pressure:
            // 1.122*393.15/473.15 ≈ 0.932.
            Near(1.122 * 393.15 / 473.15, ro.Value(200), 0.003); // superheated
            Near(1.296e-5 / 1.122, vf.Value(120), 0.003);
        }

        [Fact]
        public void CurvesPassThroughTheirControlPoints()
        {
            double[] x = { 10, 30, 50, 70 };
            double[] y = { 5, 9, 4, 8 };
            Lines lines = new Lines();
            lines.SetControlPoints(x, y);
            Lagrang lagrang = new Lagrang();
            lagrang.SetControlPoints(x, y);
            Spline2 spline = new Spline2();
            // All three interpolators must pass through the same four nodes; the spline is checked
            // only to six places.
            spline.SetControlPoints(x, y);
            for (int i = 0; i < x.Length; i++)
            {
                Assert.Equal(y[i], lines.Value(x[i]), 9);
                Assert.Equal(y[i], lagrang.Value(x[i]), 9);
                Assert.Equal(y[i], spline.Value(x[i]), 6);
            }
            // Lines is piecewise linear: 40 is midway between (30,9) and (50,4), which gives 6.5.
            Assert.Equal(6.5, lines.Value(40), 9);
            Assert.Equal(5, lines.Value(0)); // clamped at the ends
            Assert.Equal(8, lines.Value(100));

            // coefficients as AproximationEx.LinearTrend gives them: slope first
            PolynomialDependency line = new PolynomialDependency();
            // (0,2) and (10,7) give slope 0.5 and intercept 2, so the value at 5 is 0.5*5 + 2 =
            // 4.5.
            line.SetCoeff(AproximationEx.LinearTrend(new double[] { 0, 10 }, new double[] { 2, 7 }));
            Assert.Equal(4.5, line.Value(5), 9);

            double[] t = { 10, 40, 90 };
            double[] mu = new double[3];
            for (int i = 0; i < 3; i++)
                mu[i] = 0.02 * System.Math.Exp(300 / (t[i] + 40));
            double a, b;
            AproximationEx.ExpApproximate(t, mu, -40, out a, out b);
            ExpHyperbolic exp = new ExpHyperbolic { A = a, B = b, C = -40 };
            Assert.Equal(mu[1], exp.Value(40), 9);
        }

        [Fact]
        public void MediumBuiltFromCurvesGivesTheirValues()
        {
            // the way a medium read from a file is put together
            PhisicFeatures ph = new PhisicFeatures();
            ph.Name = "Среда";
            Lines ro = new Lines();
            ro.SetControlPoints(new double[] { 0, 100 }, new double[] { 1000, 900 });
            PolynomialDependency cp = new PolynomialDependency();
            // Slope first: cp = 2t + 3000, which gives 3100 at 50 C and a Dif_Cp of 2.
            cp.SetCoeff(new double[] { 2, 3000 });
            Lines mu = new Lines();
            mu.SetControlPoints(new double[] { 0, 100 }, new double[] { 0.002, 0.001 });
            VfCommon vf = new VfCommon();
            // VfCommon divides the mu curve by the ro curve: 0.0015 / 950 at 50 C.
            vf.SetDep(mu, ro);
            ph.SetRo(ro);
            ph.SetCp(cp);
            ph.SetLambda(ro);
            ph.SetVf(vf);
            ph.SetVw(vf);
            Assert.False(ph.Mixed);
            Assert.Equal(950, ph.Ro(50, 1), 9);
            Assert.Equal(3100, ph.Cp(50, 0), 9);
            Assert.Equal(0.0015 / 950, ph.Vf(50, 0), 12);
            Assert.Equal(ph.Vf(50, 0), ph.Vw(50, 1));
            Assert.Equal(2, ph.Dif_Cp(50, 0), 6);
            // With no English name set, EnglishName returns Name.
            Assert.Equal("Среда", ph.EnglishName);
        }

        [Fact]
        public void ManagerHoldsTheBuiltInMediaInTheirOrder()
        {
            PhisicFeatureManager m = new PhisicFeatureManager();
            // Water comes first, then the two glycols; each medium is checked for plausible
            // magnitudes at the middle of its own temperature range.
            Assert.True(m.Count >= 8);
            Assert.Equal("Вода", m.GetName(0));
            Assert.Equal("Ethylene glycol", m.GetPhisicFeatures(1).EnglishName);
            Assert.Equal("Propylene glycol", m.GetPhisicFeatures(2).EnglishName);
            for (int i = 0; i < m.Count; i++)
            {
                PhisicFeatures f = m.GetPhisicFeatures(i);
                double t = (f.MinT + f.MaxT) / 2;
                Assert.InRange(f.Ro(t, 0), 800, 1400);
                Assert.InRange(f.Cp(t, 0), 2000, 4300);
                Assert.InRange(f.Lambda(t, 0), 0.2, 0.7);
                Assert.InRange(f.Vf(t, 0), 1e-7, 1e-4);
            }
            Assert.Equal(1, m.CombineCount);
            Assert.Equal(m.GetCombineFeature(0).Name, m.GetCombineName(0));
            PhisicFeatures user = new PhisicFeatures { Name = "Масло" };
            // Add appends the given object itself, as Assert.Same shows.
            m.Add(user);
            Assert.Same(user, m.GetPhisicFeatures(m.Count - 1));
            // each manager has its own media: a concentration set on one stays there
            m.GetPhisicFeatures(2).ProcHot = 50;
            // A new manager still shows the default hot concentration of 30 %, so a change made
            // through one manager does not reach another.
            Assert.Equal(30, new PhisicFeatureManager().GetPhisicFeatures(2).ProcHot);
        }

        [Fact]
        public void HotListKeepsTheGasketsThatTakeTheTemperature()
        {
            WrapperManager wm = new WrapperManager();
            // At 150 C both nitrile grades drop out of the list, while EPDM 150 and Viton G 200
            // stay.
            wm.CreateHotList(150);
            List<string> hot = new List<string>();
            for (int i = 0; i < wm.HotListCount; i++)
                hot.Add(wm.GetNameFromHotList(i));
            Assert.DoesNotContain(KitConstant.NITRIL_135, hot);
            Assert.DoesNotContain(KitConstant.NITRIL_140, hot);
            Assert.Contains(KitConstant.EPDM_150, hot);
            Assert.Contains(KitConstant.VITON_G_200, hot);
            // At the highest rating only Viton G is left, and it is also the last gasket in the
            // full list.
            wm.CreateHotList(KitTemperature.MaxT[KitTemperature.IndexBy200]);
            Assert.Equal(1, wm.HotListCount);
            Assert.Equal(KitConstant.VITON_G_200, wm.GetNameFromHotList(0));
            Assert.Equal(200, wm.GetWrapper(wm.Count - 1).MaxT);

            // every gasket and the plate are priced by the furniture keys
            Furniture price = new Furniture(2, 1, 3, 3, 3);
            for (int i = 0; i < wm.Count; i++)
                Assert.Equal(3, price.GetValue(wm.GetName(i)));
            PlaneManager pm = new PlaneManager();
            Assert.Equal(KitConstant.AISI_316, pm.GetName(0));
            Assert.Equal(2, price.GetValue(pm.GetName(0)));
            // The plate conductivity must lie near the LambdaP of 16 that the solver tests set.
            Assert.InRange(pm.GetLambdaP(0), 14, 17);
        }
    }
}
