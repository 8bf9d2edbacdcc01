/*
 * Converts heat load, flow and pressure loss between units in two steps. The input is first
 * brought to one shared base unit, then that base value is turned into the requested unit.
 */
using System;

namespace HotExchager_Solver
{
    public class MeasureConverter
    {
        /// <summary>
        /// The base value is the kWat figure times 1000. Gcal, kkal and kWat are tested in turn,
        /// and any other QMeasure takes the last branch. For example, 1 Gcal to kWat gives 1e9 /
        /// 860 / 1000 ≈ 1162.79.
        /// </summary>
        static public double ConvertQ(double Q, QMeasure From, QMeasure To)
        {
            double res;
            if (From == QMeasure.Gcal)
                res = Q / 860.0 * System.Math.Pow(10, 9);
            else
                if (From == QMeasure.kkal)
                    res = Q / 0.86;
                else
                    if (From == QMeasure.kWat)
                        res = Q * 1000;
                    else
                        res = Q * 1000000.0;
            if (To == QMeasure.Gcal)
                res = res * 860.0 / System.Math.Pow(10, 9);
            else
                if (To == QMeasure.kkal)
                    res *= 0.86;
                else
                    if (To == QMeasure.kWat)
                        res /= 1000.0;
                    else
                        res /= 1000000.0;
            return res;
        }
        /// <summary>
        /// Only T is scaled, so 3.6 in T becomes 1 in any other unit. When From equals To, G comes
        /// back unchanged.
        /// </summary>
        static public double ConvertG(double G, GMeasure From, GMeasure To)
        {
            double res;
            if (From == GMeasure.T)
                res = G / 3.6;
            else
                res = G;
            if( To == GMeasure.T)
                res *= 3.6;
            return res;
        
        }
        /// <summary>
        /// Gives volume flow per the comments below. For kg with G = 1 and Ro = 1000, the result is
        /// 3.6. Ro of zero gives infinity or NaN.
        /// </summary>
        static public double ConvertG(double G, GMeasure From,double Ro)
        {
            double res;
            if (From == GMeasure.kg)
            {
                res = G * 3600 / Ro; // м.куб.\ч
            }
            else
            {
                res = G / Ro * 1000; // м.куб.\ч
            }
            return res;

        }
        /// <summary>
        /// kPa times 1000, WaterColumn times 9806.7 and any other unit times 98067 give the base
        /// value, so 1 WaterColumn to kPa gives 9.8067.
        /// </summary>
        static public double ConvertR(double R, RMeasure From, RMeasure To)
        {
            double res;
            if (From == RMeasure.kPa)
                res = R * 1000;
            else if (From == RMeasure.WaterColumn)
                res = R * 98067 / 10.0;
            else
                res = R * 98067.0;
            if (To == RMeasure.kPa)
                res /= 1000.0;
            else if (To == RMeasure.WaterColumn)
                res *= 10.0 / 98067;
            else
                res /= 98067.0;
            return res;

        }
    }
}
