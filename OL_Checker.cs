/*
 * Checks one heat-exchanger input row held in a DataRow, fills in missing balance values where the
 * data allow it, and reports the outcome through a ResultChecker whose Code and DetailedError
 * carry the failure that stopped the run. The chains CheckFor (liquid case) and CheckFor3 (air
 * case with a saturation temperature Ts) run in a fixed order: a balance restore, then MaxT, a
 * temperature-mode check, MaxG and Pressure, stopping early when Code signals an error. The
 * restore step writes restored Q, G1, G2 and T1 to T4 into the ResultChecker in the row's own
 * units. The later checks read those values whenever the matching row cell is DBNull, so the
 * restore must run first. CheckFor2, CheckFor4 and CheckFor5 are standalone presence and range
 * checks that restore nothing. The media are chosen by mapping the EnvironmentHotId and
 * EnvironmentColdId GUIDs to integer indices that are passed to PhisicFeatureManager.
 */
using System;
using System.Data;
using PhisicsDependency;

namespace HotExchager_Solver
{
    /// <summary>
    /// Has only static methods and no fields, so no state is kept between calls. Each public entry
    /// point builds its own ResultChecker and passes it by ref through the private steps.
    /// </summary>
    public class OL_Checker
    {
        /// <summary>
        /// Решение уравнения для жидкостного контура без учета масообмена
        /// </summary>
        /// <param name="G">Расход жидкости</param>
        /// <param name="Q">Тепловая нагрузка ПТО - Расход количество тепла с учетом теплопотерь</param>
        private static double SolveHotEquation(int ShellHotIndex, double G, double Q, double t1, double ts, double to) {
            // Price is Q / G, the load carried by each unit of flow, so the rest of the method
            // works per unit of flow rather than with totals.
            double Price = Q / G;
            //
            PhisicFeatureManager pfm = new PhisicsDependency.PhisicFeatureManager();
            // The index selects a combined feature set. Its Air part is evaluated between t1 and
            // ts and its Liquid part between ts and t2, matching the two halves of the balance
            // solved below.
            CombineFeature cf = pfm.GetCombineFeature(ShellHotIndex);
            PhisicFeatures pfAir = cf.Air;
            PhisicFeatures pfLiquid = cf.Liquid;
            //
            double subP = pfAir.Cp((t1 + ts) / 2.0, 0) * (t1 - ts) + cf.AirDH(ts, 1, 0);
            double P = Price - subP;
            // Итерационный - Метод Ньютона
            double t2next;
            // The caller's start value 'to' seeds the iteration; both callers in this file pass ts
            // - 1, just below ts.
            double t2Current = to;
            double E;
            double fE;
            double fEd;
            double dif;
            // Newton iteration with at most 10 steps. Worked example, taking Cp as a constant 4
            // and Dif_Cp as 0, with ts = 100, P = 80 and start 99: fE = 4 * 1 - 80 = -76 and fEd =
            // -4, so E = 99 - 19 = 80. On the next pass fE = 4 * 20 - 80 = 0, the step is 0, and
            // the loop stops at 80.
            for (int i = 0; i < 10; i++) {
                // Despite its name, t2next is not the next estimate. It is the mean of ts and the
                // current estimate, the point where the Liquid Cp and Dif_Cp are taken.
                t2next = (ts + t2Current) / 2.0;
                fE = pfLiquid.Cp(t2next, 0) * (ts - t2Current) - P;
                // fEd is the derivative of fE with respect to the current estimate. The mean moves
                // by half a step, which gives the Dif_Cp term over 2, and (ts - t) shrinks as t
                // grows, which gives the minus Cp term.
                fEd = pfLiquid.Dif_Cp(t2next, 0) * (ts - t2Current) / 2.0 - pfLiquid.Cp(t2next, 0);
                E = t2Current - fE / fEd;
                dif = Math.Abs(E - t2Current);
                // The loop stops once a Newton step moves the estimate by less than 0.001. The new
                // value is still stored before the break, so the returned value includes that last
                // small correction.
                if (dif < 0.001) {
                    t2Current = E;
                    break;
                }
                t2Current = E;
            }
            // If all ten steps pass without a step below 0.001, the last estimate is returned as
            // is, and the caller gets no signal that the loop ran out.
            return t2Current;
        }


        /// <summary>
        /// Checks that four temperatures are ordered consistently. With bForwardFlow false, as the
        /// callers in this file pass it, all of T1 &gt; T2, T4 &gt; T3, T2 &gt; T3 and T1 &gt; T4
        /// must hold strictly. Example: 90, 70, 50, 80 passes, while raising T4 to 95 fails on T1
        /// &gt; T4. With true, the cross tests become T2 &gt; T4 and T1 &gt; T3.
        /// </summary>
        private static bool Parallelogram(double T1, double T2, double T3, double T4, bool bForwardFlow) {
            // retVal starts true and is combined with && for each test, so a single failed
            // inequality makes the result false and later tests cannot turn it back.
            bool retVal = true;
            if (bForwardFlow) {
                retVal = retVal && (T1 > T2);
                retVal = retVal && (T4 > T3);
                retVal = retVal && (T2 > T4);
                retVal = retVal && (T1 > T3);
            }
            else {
                retVal = retVal && (T1 > T2);
                retVal = retVal && (T4 > T3);
                retVal = retVal && (T2 > T3);
                retVal = retVal && (T1 > T4);
            }
            return retVal;
        }
        /// <summary>
        /// Трапеция для случая пары задвижка - задвижка
        /// </summary>
        private static bool AirParallelogram(double T1, double T2, double T3, double T4) {
            // Same ordering rule as Parallelogram with bForwardFlow false, except that T1 may
            // equal T2. Example: 100, 100, 40, 60 passes here, since 100 >= 100, 60 > 40, 100 > 40
            // and 100 > 60, but it would fail in Parallelogram.
            bool retVal = true;
            retVal = retVal && (T1 >= T2);
            retVal = retVal && (T4 > T3);
            retVal = retVal && (T2 > T3);
            retVal = retVal && (T1 > T4);
            return retVal;
        }


        //метод для расчта параметров воздушного ТО
        private static void RestoreAirBalance(DataRow drIn, ref ResultChecker resultChecker)
        {
            // Restores the air-case balance: one missing value among Q, G1, G2 and T1 to T4 is
            // derived from the others through Ts, and over-determined sides are checked within 1
            // percent. The numeric locals stay 0 when their cell is DBNull. The matching idci
            // flags, not the zeros, record which values came from the row and decide what gets
            // restored.
            double Q = 0;
            double T1 = 0, T2 = 0, T3 = 0, T4 = 0, G1 = 0, G2 = 0, Ts = 0;
            bool Qidci = false;
            bool G1idci = false;
            bool G2idci = false;
            bool T1idci = false;
            bool T2idci = false;
            bool T3idci = false;
            bool T4idci = false;
            int iHotIndex = 0;
            int iColdIndex = 0;
            int Qmeasure = 0;
            int G1measure = 0;
            // ProcCold defaults to 50 and is replaced only when PercentCold holds a value.
            int ProcCold = 50;

            if (drIn["Q"] != System.DBNull.Value)
            {
                Q = (Double)drIn["Q"];
                // QMeasureId is read only when Q is present. When Q is absent, Qmeasure stays 0,
                // so a Q restored later is written back through the division by 10^6 branch.
                Guid QMeasureId = (Guid)drIn["QMeasureId"];
                // One GUID selects the first Q formula: divide by 860 and multiply by 10^9, with
                // Qmeasure 3. Any other id multiplies by 10^6, with Qmeasure 1. Example: 1.72 on
                // the match becomes 1.72 / 860 * 10^9 = 2 000 000. A restored Q is written back
                // with the inverse formula for the same Qmeasure.
                if (QMeasureId == new Guid("648c0045-b97f-4a06-87ca-9af85e4aba07"))
                {
                    Q = Q / 860.0 * Math.Pow(10.0, 9.0);
                    Qmeasure = 3;
                }
                else
                {
                    Q *= 1000000.0;
                    Qmeasure = 1;
                }
                Qidci = true;
            }
            // airT1coutn counts how many of T1, T2 and G1 are known, and airT2coutn how many of
            // T3, T4 and G2. Each can reach 3. G1 and G2 are counted only after they pass the
            // check for values above zero.
            int airT1coutn = 0;
            int airT2coutn = 0;
            if (drIn["T1"] != System.DBNull.Value)
            {
                T1 = (Double)drIn["T1"];
                T1idci = true;
                airT1coutn++;
            }
            if (drIn["T2"] != System.DBNull.Value)
            {
                T2 = (Double)drIn["T2"];
                T2idci = true;
                airT1coutn++;
            }
            if (drIn["T3"] != System.DBNull.Value)
            {
                T3 = (Double)drIn["T3"];
                T3idci = true;
                airT2coutn++;
            }
            if (drIn["T4"] != System.DBNull.Value)
            {
                T4 = (Double)drIn["T4"];
                T4idci = true;
                airT2coutn++;
            }
            // T2idci != false means the same as T2idci. The order check runs only when all four
            // temperatures come from the row, so restored temperatures are never tested by
            // AirParallelogram.
            if (T1idci && T2idci != false && T3idci != false && T4idci)
            {
                if (!AirParallelogram(T1, T2, T3, T4))
                {
                    resultChecker.Code = 2;
                    resultChecker.DetailedError = "Невозможно свести баланс, данные по температурам не корректны.";
                    return;
                }
            }
            // GMeasureId is cast to Guid without a DBNull check, so the row must carry a value
            // there. Two fixed GUIDs give modes 0 and 1, and any other id gives mode 2. The single
            // mode is used for G1 and G2, both on read and on write-back.
            Guid GMeasure = (Guid)drIn["GMeasureId"];
            if (GMeasure == new Guid("07db4c19-2b41-4ddf-bf95-a11fe7879abd"))
            {
                G1measure = 0;
            }
            else if (GMeasure == new Guid("5b7b08a0-1b05-4e1f-9326-2c6a25f215c4"))
            {
                G1measure = 1;
            }
            else
            {
                G1measure = 2;
            }
            if (drIn["PercentCold"] != System.DBNull.Value)
            {
                // The double is truncated toward zero by the int cast, so 37.9 becomes 37. The
                // cell must hold a double, because unboxing any other type throws.
                ProcCold = (int)((double)drIn["PercentCold"]);
            }
            // EnvironmentColdId is mapped to iColdIndex 1, 2, 7 or 4 by four fixed GUIDs. An
            // unknown GUID or a DBNull cell leaves 0. iHotIndex is set to 0 and never changed in
            // this method, so the hot side uses GetCombineFeature(0) throughout.
            Guid airColdId = new Guid("25fb8684-4742-4778-8d80-0c857ec465d4");
            Guid liquidHotId = new Guid("95bf98fa-f1d5-4300-ab77-545738f9ddbf");
            Guid liquidColdId = new Guid("20645CC4-98E0-4E71-8853-1371A3507E58");
            Guid liquidHotWaterId = new Guid("E6097869-6BB5-4725-936E-3AC8FE0295CF");
            iHotIndex = 0;
            if (drIn["EnvironmentColdId"] != System.DBNull.Value)
            {
                if (airColdId == (Guid)drIn["EnvironmentColdId"])
                {
                    iColdIndex = 1;
                }
                else if (liquidHotId == (Guid)drIn["EnvironmentColdId"])
                {
                    iColdIndex = 2;
                }
                else if (liquidColdId == (Guid)drIn["EnvironmentColdId"])
                {
                    iColdIndex = 7;
                }
                else if (liquidHotWaterId == (Guid)drIn["EnvironmentColdId"])
                {
                    iColdIndex = 4;
                }
                else
                {
                    iColdIndex = 0;
                }
            }
            // The column is looked up before it is read because DataRow throws for a column name
            // the table lacks, while Columns[name] returns null. SaturationTemp wins when both it
            // and StreamPress are present.
            if (drIn.Table.Columns["SaturationTemp"] != null && drIn["SaturationTemp"] != System.DBNull.Value)
            {
                Ts = (Double)drIn["SaturationTemp"];
            }
            else if (drIn.Table.Columns["StreamPress"] != null && drIn["StreamPress"] != System.DBNull.Value)
            {
                PhisicFeatureManager pfm = new PhisicsDependency.PhisicFeatureManager();
                CombineFeature cf = pfm.GetCombineFeature(iHotIndex);
                double Ds = (Double)drIn["StreamPress"];
                // When only StreamPress is given, Ts comes from AirTs of the same combined feature
                // set that serves the hot side.
                Ts = cf.AirTs(Ds);
            }
            else
            {
                // Without any Ts source, code 15 is returned with no DetailedError and before any
                // restore is done.
                resultChecker.Code = 15;
                return;
            }
            //если введена температура Т1 то проверяем насыщенность
            if (T1idci == true)
            {
                // The Ts check applies only to a T1 taken from the row. Ts equal to T1 passes, and
                // only Ts strictly above T1 gives code 16.
                if (Ts > T1)
                {
                    resultChecker.Code = 16;
                    return;
                }
            }
            //если введен расход воздуха проверяем его
            if (drIn["G1"] != System.DBNull.Value)
            {
                G1 = (Double)drIn["G1"];
                // Zero or a negative G1 ends the method with code 13 before it is counted. G2
                // below gets code 14 the same way.
                if (G1 <= 0)
                {
                    resultChecker.Code = 13;
                    return;
                }
                // Mode 0 divides by 3.6, so 36 becomes 10. Modes 1 and 2 multiply by the Air Ro at
                // the mean of T1 and Ts, then divide by 1000 * 3.6 or by 3 600 000. With Ro = 1.2,
                // an input of 3000 in mode 1 gives 3000 * 1.2 / 3600 = 1.
                if (G1measure == 0)
                {
                    G1 = G1 / 3.6;
                }
                else if (G1measure == 1)
                {
                    PhisicFeatureManager pfm = new PhisicsDependency.PhisicFeatureManager();
                    CombineFeature cf = pfm.GetCombineFeature(iHotIndex);
                    PhisicFeatures pFFirstCold = cf.Air;
                    double ro = pFFirstCold.Ro((T1 + Ts) / 2.0, 0);
                    G1 = G1 * ro / 1000.0 / 3.6;
                }
                else
                {
                    PhisicFeatureManager pfm = new PhisicsDependency.PhisicFeatureManager();
                    CombineFeature cf = pfm.GetCombineFeature(iHotIndex);
                    PhisicFeatures pFFirstCold = cf.Air;
                    double ro = pFFirstCold.Ro((T1 + Ts) / 2.0, 0);
                    G1 = G1 * ro / 3600000.0;
                }
                G1idci = true;
                airT1coutn++;
            }
            if (drIn["G2"] != System.DBNull.Value)
            {
                G2 = (Double)drIn["G2"];
                if (G2 <= 0)
                {
                    resultChecker.Code = 14;
                    return;
                }
                // G2 follows the G1 mode. For modes 1 and 2, Ro comes from the cold medium's own
                // features at the mean of T3 and T4 with second argument 1, after ProcCold has
                // been set on that object.
                if (G1measure == 0)
                {
                    G2 = G2 / 3.6;
                }
                else if (G1measure == 1)
                {
                    PhisicFeatureManager pfm = new PhisicsDependency.PhisicFeatureManager();
                    PhisicFeatures pfSecondCold = pfm.GetPhisicFeatures(iColdIndex);
                    pfSecondCold.ProcCold = ProcCold;
                    double ro = pfSecondCold.Ro((T3 + T4) / 2.0, 1);
                    G2 = G2 * ro / 1000.0 / 3.6;
                }
                else
                {
                    PhisicFeatureManager pfm = new PhisicsDependency.PhisicFeatureManager();
                    PhisicFeatures pfSecondCold = pfm.GetPhisicFeatures(iColdIndex);
                    pfSecondCold.ProcCold = ProcCold;
                    double ro = pfSecondCold.Ro((T3 + T4) / 2.0, 1);
                    G2 = G2 * ro / 3600000.0;
                }
                G2idci = true;
                airT2coutn++;
            }
            // Each side needs at least two of its three values. The hot side is tested first, so
            // when both sides are short, the hot-side message is reported.
            if (airT1coutn < 2)
            {
                resultChecker.Code = 2;
                resultChecker.DetailedError = "Данных по горячему контуру недостаточно.";
                return;
            }
            if (airT2coutn < 2)
            {
                resultChecker.Code = 2;
                resultChecker.DetailedError = "Данных по холодному контуру недостаточно.";
                return;
            }
            bool hotParalleloen = false;
            // With Q from the row and all of T1, T2 and G1 known, the hot side is over-determined.
            // Q0 = G1 * (CpAir * (T1 - Ts) + AirDH + CpLiquid * (Ts - T2)) must lie within 1
            // percent of Q. Example: Q = 1000 with Q0 = 1012 gives 1.2 percent and fails, while Q0
            // = 1008 gives 0.8 and passes.
            if (Qidci == true && airT1coutn == 3)
            {
                PhisicFeatureManager pfm = new PhisicsDependency.PhisicFeatureManager();
                CombineFeature cf = pfm.GetCombineFeature(iHotIndex);
                PhisicFeatures pFFirstHot = cf.Liquid;
                PhisicFeatures pFFirstCold = cf.Air;
                double nT1 = T1;
                double nT2 = T2;
                double nTs = Ts;
                double CpAir = pFFirstCold.Cp((nT1 + nTs) / 2.0, 0);
                double CpLiquid = pFFirstHot.Cp((nTs + nT2) / 2.0, 0);
                double AirDH = cf.AirDH(Ts, 1, 0);
                double Q0 = G1 * ((CpAir * (nT1 - nTs)) + AirDH + (CpLiquid * (nTs - nT2)));
                double tempDif = Math.Abs(Q0 - Q);
                double badPercent = 100 * tempDif / Q;
                if (badPercent >= 1)
                {
                    resultChecker.Code = 2;
                    resultChecker.DetailedError = "Данные по горячему контуру не удовлетворяют уравнению теплового баланса.";
                    return;
                }
                hotParalleloen = true;
            }
            else
            {
                // Without that check, the hot side counts as solvable when all three of T1, T2 and
                // G1 are known (Q then follows from them) or when Q plus two of them are known.
                // Two values without Q leave it false.
                hotParalleloen = (airT1coutn == 3 || ((Qidci == true) && airT1coutn == 2));
            }
            bool coldParalleloen = false;
            // The cold side has no Ts term. Q0 = Cp(mean of T3 and T4, 1) * G2 * (T4 - T3) must
            // match Q within the same 1 percent limit.
            if (Qidci == true && airT2coutn == 3)
            {
                PhisicFeatureManager pfm = new PhisicsDependency.PhisicFeatureManager();
                PhisicFeatures pfSecondCold = pfm.GetPhisicFeatures(iColdIndex);
                double Q0 = pfSecondCold.Cp((T3 + T4) / 2.0, 1) * G2 * (T4 - T3);
                double tempDif = Math.Abs(Q0 - Q);
                double badPercent = 100 * tempDif / Q;
                if (badPercent >= 1)
                {
                    resultChecker.Code = 2;
                    resultChecker.DetailedError = "Данные по холодному контуру не удовлетворяют уравнению теплового баланса.";
                    return;
                }
                coldParalleloen = true;
            }
            else
            {
                coldParalleloen = (airT2coutn == 3 || ((Qidci == true) && airT2coutn == 2));
            }
            // At least one side must be solvable. Otherwise code 2 is set, and because code 1 is
            // assigned only in the else branch, the method ends with code 2.
            if (!(hotParalleloen || coldParalleloen))
            {
                resultChecker.Code = 2;
                resultChecker.DetailedError = "Введено недостаточное количество данных.";
            }
            else
            {
                // The hot side is handled before the cold side so that a Q derived here is marked
                // known and reused by the cold block and the final checks instead of being derived
                // again. Within the block, Q comes first because G1, T1 and T2 are all solved from
                // it. At most one of those three is missing here.
                if (hotParalleloen)
                {
                    PhisicFeatureManager pfm = new PhisicsDependency.PhisicFeatureManager();
                    CombineFeature cf = pfm.GetCombineFeature(iHotIndex);
                    PhisicFeatures pFFirstHot = cf.Liquid;
                    PhisicFeatures pFFirstCold = cf.Air;
                    double nT1 = T1;
                    double nT2 = T2;
                    double nTs = Ts;
                    double CpAir = pFFirstCold.Cp((nT1 + nTs) / 2.0, 0);
                    double CpLiquid = pFFirstHot.Cp((nTs + nT2) / 2.0, 0);
                    double AirDH = cf.AirDH(nTs, 1, 0);
                    if (Qidci == false)
                    {
                        // Q follows from the per-unit hot load times G1. Qidci is then set so that
                        // later blocks treat this Q as given.
                        Q = G1 * ((CpAir * (nT1 - nTs)) + AirDH + (CpLiquid * (nTs - nT2)));
                        if (Qmeasure == 3)
                        {
                            resultChecker.Q = Q * 860.0 / Math.Pow(10.0, 9.0);
                        }
                        else
                        {
                            resultChecker.Q = Q / 1000000.0;
                        }
                        resultChecker.QRestored = true;
                        Qidci = true;
                    }
                    if (G1idci == false)
                    {
                        // G1 is Q divided by the per-unit hot load. The stored value reverses the
                        // read conversion for the same mode; mode 0 multiplies by 3.6, so an
                        // internal 10 is reported as 36.
                        G1 = Q / (CpAir * (nT1 - nTs) + AirDH + CpLiquid * (nTs - nT2));
                        if (G1measure == 0)
                        {
                            resultChecker.G1 = G1 * 3.6;
                        }
                        else if (G1measure == 1)
                        {
                            double ro1 = pFFirstCold.Ro((nT1 + nTs) / 2.0, 0);
                            resultChecker.G1 = (G1 / ro1) * 3600.0;
                        }
                        else
                        {
                            double ro = pFFirstCold.Ro((nT1 + nTs) / 2.0, 0);
                            resultChecker.G1 = (G1 / ro) * 3600000.0;
                        }
                        resultChecker.G1Restored = true;
                    }
                    if (T1idci == false)
                    {
                        // T1 is found by Newton on CpAir((t1 + Ts) / 2) * (t1 - Ts) = P, where P
                        // is the per-unit load Q / G1 less the liquid term and AirDH. Example with
                        // constant Cp = 1 and Dif_Cp = 0, Ts = 100 and P = 30: starting at 101
                        // gives 101 - (1 - 30) / 1 = 130, and the next step is 0.
                        double q = Q / G1;
                        double Ex = pFFirstHot.Cp((nTs + nT2) / 2.0, 0) * (nTs - nT2) + cf.AirDH(nTs, 1, 0);
                        double P = q - Ex;
                        // The start Ts + 1 keeps the first guess just above Ts.
                        double t1next = Ts + 1;
                        double t1Current;
                        for (int i = 0; i < 10; i++)
                        {
                            double E = (t1next + Ts) / 2.0;
                            double fE = pFFirstCold.Cp(E, 0) * (t1next - Ts) - P;
                            // Here the derivative adds Cp, because (t1 - Ts) grows with t1. This
                            // mirrors the minus sign in SolveHotEquation.
                            double fEd = pFFirstCold.Dif_Cp(E, 0) * (t1next - Ts) / 2.0 + pFFirstCold.Cp(E, 0);
                            t1Current = t1next - fE / fEd;
                            double dif = Math.Abs(t1Current - t1next);
                            if (dif < 0.001)
                            {
                                t1next = t1Current;
                                break;
                            }
                            t1next = t1Current;
                        }
                        // The last estimate is used even when ten steps pass without convergence,
                        // and it feeds the T2 solve and the final hot check.
                        T1 = t1next;
                        resultChecker.T1 = T1;
                        resultChecker.T1Restored = true;
                    }
                    if (T2idci == false)
                    {
                        // T2 is solved from the now-known T1, G1 and Q, starting just below Ts.
                        double t2 = SolveHotEquation(iHotIndex, G1, Q, T1, Ts, Ts - 1);
                        T2 = t2;
                        resultChecker.T2 = T2;
                        resultChecker.T2Restored = true;
                    }
                }
                if (coldParalleloen)
                {
                    // Q is derived from the cold side only when neither the row nor the hot block
                    // supplied it.
                    if (Qidci == false)
                    {
                        PhisicFeatureManager pfm = new PhisicsDependency.PhisicFeatureManager();
                        PhisicFeatures pfSecondCold = pfm.GetPhisicFeatures(iColdIndex);
                        Q = pfSecondCold.Cp((T3 + T4) / 2.0, 1) * G2 * (T4 - T3);
                        if (Qmeasure == 3)
                        {
                            resultChecker.Q = Q * 860.0 / Math.Pow(10.0, 9.0);
                        }
                        else
                        {
                            resultChecker.Q = Q / 1000000.0;
                        }
                        resultChecker.QRestored = true;
                        Qidci = true;
                    }
                    if (G2idci == false)
                    {
                        PhisicFeatureManager pfm = new PhisicsDependency.PhisicFeatureManager();
                        PhisicFeatures pfSecondCold = pfm.GetPhisicFeatures(iColdIndex);
                        // G2 is Q divided by the cold per-unit load and is written back through
                        // the inverse of the read conversion, like G1.
                        G2 = Q / (pfSecondCold.Cp((T3 + T4) / 2.0, 1) * (T4 - T3));
                        if (G1measure == 0)
                        {
                            resultChecker.G2 = G2 * 3.6;
                        }
                        else if (G1measure == 1)
                        {
                            double ro = pfSecondCold.Ro((T3 + T4) / 2.0, 1);
                            resultChecker.G2 = (G2 / ro) * 3600.0;
                        }
                        else
                        {
                            double ro = pfSecondCold.Ro((T3 + T4) / 2.0, 1);
                            resultChecker.G2 = (G2 / ro) * 3600000.0;
                        }
                        resultChecker.G2Restored = true;
                    }
                    if (T3idci == false)
                    {
                        PhisicFeatureManager pfm = new PhisicsDependency.PhisicFeatureManager();
                        PhisicFeatures pfSecondCold = pfm.GetPhisicFeatures(iColdIndex);
                        // T3 comes from a fixed-point loop of 5 passes that starts with Cp at T4
                        // and refreshes Cp at the new mean on each pass. Example with constant Cp
                        // = 4, Q = 400 and G2 = 10: T3 = T4 - 400 / 40 = T4 - 10 on every pass.
                        double Cp = pfSecondCold.Cp(T4, 1);
                        for (int i = 0; i < 5; i++)
                        {
                            T3 = T4 - (Q / (Cp * G2));
                            Cp = pfSecondCold.Cp((T3 + T4) / 2.0, 1);
                        }
                        resultChecker.T3 = T3;
                        resultChecker.T3Restored = true;
                    }
                    if (T4idci == false)
                    {
                        PhisicFeatureManager pfm = new PhisicsDependency.PhisicFeatureManager();
                        PhisicFeatures pfSecondCold = pfm.GetPhisicFeatures(iColdIndex);
                        // T4 uses the same 5-pass loop, starting with Cp taken at T3.
                        double Cp = pfSecondCold.Cp(T3, 1);
                        for (int i = 0; i < 5; i++)
                        {
                            T4 = (Q / (Cp * G2)) + T3;
                            Cp = pfSecondCold.Cp((T3 + T4) / 2.0, 1);
                        }
                        resultChecker.T4 = T4;
                        resultChecker.T4Restored = true;
                    }
                }
                // When both sides were solvable, both are tested against the final Q, which may
                // have been derived from one of them. The cold test runs first, so a mismatch on
                // both sides reports the cold message.
                if (hotParalleloen && coldParalleloen)
                {
                    PhisicFeatureManager pfm = new PhisicsDependency.PhisicFeatureManager();
                    PhisicFeatures pfSecondCold = pfm.GetPhisicFeatures(iColdIndex);
                    double Cp = pfSecondCold.Cp((T3 + T4) / 2.0, 1);
                    double Q0 = Cp * G2 * (T4 - T3);
                    double tempDif = Math.Abs(Q0 - Q);
                    double badPercent = 100 * tempDif / Q;
                    if (badPercent >= 1)
                    {
                        resultChecker.Code = 2;
                        resultChecker.DetailedError = "Данные по холодному контуру не удовлетворяют уравнению теплового баланса.";
                        return;
                    }
                    CombineFeature cf = pfm.GetCombineFeature(iHotIndex);
                    PhisicFeatures pFFirstHot = cf.Liquid;
                    PhisicFeatures pFFirstCold = cf.Air;
                    double CpAir = pFFirstCold.Cp((T1 + Ts) / 2.0, 0);
                    double CpLiquid = pFFirstHot.Cp((Ts + T2) / 2.0, 0);
                    double AirDH = cf.AirDH(Ts, 1, 0);
                    Q0 = G1 * ((CpAir * (T1 - Ts)) + AirDH + (CpLiquid * (Ts - T2)));
                    tempDif = Math.Abs(Q0 - Q);
                    badPercent = 100 * tempDif / Q;
                    if (badPercent >= 1)
                    {
                        resultChecker.Code = 2;
                        resultChecker.DetailedError = "Данные по горячему контуру не удовлетворяют уравнению теплового баланса!";
                        return;
                    }
                }
                // Hot solvable while cold is not means the cold side had two known values and no Q
                // from the row. The Q from the hot block now fills the one missing cold value: G2
                // directly, or T3 or T4 by the 5-pass loop.
                if (hotParalleloen == true && coldParalleloen == false && airT2coutn == 2)
                {
                    PhisicFeatureManager pfm = new PhisicsDependency.PhisicFeatureManager();
                    PhisicFeatures pfSecondCold = pfm.GetPhisicFeatures(iColdIndex);
                    pfSecondCold.ProcCold = ProcCold;
                    // Cp starts at the mean of the current T3 and T4, and the loops below refresh
                    // it at each new mean.
                    double Cp = pfSecondCold.Cp((T3 + T4) / 2.0, 1);
                    if (G2idci == false)
                    {
                        G2 = Q / (Cp * (T4 - T3));
                        if (G1measure == 0)
                        {
                            resultChecker.G2 = G2 * 3.6;
                        }
                        else if (G1measure == 1)
                        {
                            double ro = pfSecondCold.Ro((T3 + T4) / 2.0, 1);
                            resultChecker.G2 = (G2 / ro) * 3600.0;
                        }
                        else
                        {
                            double ro = pfSecondCold.Ro((T3 + T4) / 2.0, 1);
                            resultChecker.G2 = (G2 / ro) * 3600000.0;
                        }
                        resultChecker.G2Restored = true;
                    }
                    if (T3idci == false)
                    {
                        for (int i = 0; i < 5; i++)
                        {
                            T3 = T4 - (Q / (Cp * G2));
                            Cp = pfSecondCold.Cp((T3 + T4) / 2.0, 1);
                        }
                        resultChecker.T3 = T3;
                        resultChecker.T3Restored = true;
                    }
                    if (T4idci == false)
                    {
                        for (int i = 0; i < 5; i++)
                        {
                            T4 = (Q / (Cp * G2)) + T3;
                            Cp = pfSecondCold.Cp((T3 + T4) / 2.0, 1);
                        }
                        resultChecker.T4 = T4;
                        resultChecker.T4Restored = true;
                    }
                }
                // This is the mirror case: the Q from the cold block fills the single missing hot
                // value, with T1 by Newton and T2 by SolveHotEquation, as in the hot block above.
                if (hotParalleloen == false && coldParalleloen == true && airT1coutn == 2)
                {
                    if (G1idci == false)
                    {
                        PhisicFeatureManager pfm = new PhisicsDependency.PhisicFeatureManager();
                        CombineFeature cf = pfm.GetCombineFeature(iHotIndex);
                        PhisicFeatures pFFirstHot = cf.Liquid;
                        PhisicFeatures pFFirstCold = cf.Air;
                        double nT1 = T1;
                        double nT2 = T2;
                        double nTs = Ts;
                        double CpAir = pFFirstCold.Cp((nT1 + nTs) / 2.0, 0);
                        double CpLiquid = pFFirstHot.Cp((nTs + nT2) / 2.0, 0);
                        double AirDH = cf.AirDH(Ts, 1, 0);
                        G1 = Q / (CpAir * (nT1 - nTs) + AirDH + CpLiquid * (nTs - nT2));
                        if (G1measure == 0)
                        {
                            resultChecker.G1 = G1 * 3.6;
                        }
                        else if (G1measure == 1)
                        {
                            double ro = pFFirstCold.Ro((T1 + Ts) / 2.0, 0);
                            resultChecker.G1 = (G1 / ro) * 3600.0;
                        }
                        else
                        {
                            double ro = pFFirstCold.Ro((T1 + Ts) / 2.0, 0);
                            resultChecker.G1 = (G1 / ro) * 3600000.0;
                        }
                        resultChecker.G1Restored = true;
                    }
                    if (T1idci == false)
                    {
                        PhisicFeatureManager pfm = new PhisicsDependency.PhisicFeatureManager();
                        CombineFeature cf = pfm.GetCombineFeature(iHotIndex);
                        PhisicFeatures pFFirstHot = cf.Liquid;
                        PhisicFeatures pFFirstCold = cf.Air;
                        double nTs = Ts;
                        double q = Q / G1;
                        double Ex = pFFirstHot.Cp((nTs + T2) / 2.0, 0) * (nTs - T2) + cf.AirDH(nTs, 1, 0);
                        double P = q - Ex;
                        double t1next = Ts + 1;
                        double t1Current;
                        for (int i = 0; i < 10; i++)
                        {
                            double E = (t1next + Ts) / 2.0;
                            double fE = pFFirstCold.Cp(E, 0) * (t1next - Ts) - P;
                            double fEd = pFFirstCold.Dif_Cp(E, 0) * (t1next - Ts) / 2.0 + pFFirstCold.Cp(E, 0);
                            t1Current = t1next - fE / fEd;
                            double dif = Math.Abs(t1Current - t1next);
                            if (dif < 0.001)
                            {
                                t1next = t1Current;
                                break;
                            }
                            t1next = t1Current;
                        }
                        T1 = t1next;
                        resultChecker.T1 = T1;
                        resultChecker.T1Restored = true;
                    }
                    if (T2idci == false)
                    {
                        double t2 = SolveHotEquation(iHotIndex, G1, Q, T1, Ts, Ts - 1);
                        T2 = t2;
                        resultChecker.T2 = T2;
                        resultChecker.T2Restored = true;
                    }
                }
                // Code 1 is reached only after every applicable branch has run without a balance
                // mismatch.
                resultChecker.Code = 1;
            }
        }


        //метод для расчета параметров жидкостного ТО
        private static void RestoreBalance(DataRow drIn, ref ResultChecker resultChecker)
        {
            // Restores the liquid-case balance on the same pattern as RestoreAirBalance, but each
            // side uses a single feature set with no Ts. Hot: Q = Cp * G1 * (T1 - T2). Cold: Q =
            // Cp * G2 * (T4 - T3). Each Cp is taken at the side's mean temperature.
            double Q = 0;
            double T1 = 0, T2 = 0, T3 = 0, T4 = 0, G1 = 0, G2 = 0;
            bool Qidci = false;
            bool G1idci = false;
            bool G2idci = false;
            bool T1idci = false;
            bool T2idci = false;
            bool T3idci = false;
            bool T4idci = false;

            int iHotIndex = 0;
            int iColdIndex = 0;
            int Qmeasure = 0;
            int G1measure = 0;
            // ProcHot and ProcCold default to 50 and are set on each feature object before its Cp
            // or Ro is used.
            int ProcHot = 50;
            int ProcCold = 50;

            int hotT1Count = 0;
            int coldT2Count = 0;


            if (drIn["T1"] != System.DBNull.Value)
            {
                T1 = (Double)drIn["T1"];
                T1idci = true;
                hotT1Count++;
            }
            if (drIn["T2"] != System.DBNull.Value)
            {
                T2 = (Double)drIn["T2"];
                T2idci = true;
                hotT1Count++;
            }
            if (drIn["T3"] != System.DBNull.Value)
            {
                T3 = (Double)drIn["T3"];
                T3idci = true;
                coldT2Count++;
            }
            if (drIn["T4"] != System.DBNull.Value)
            {
                T4 = (Double)drIn["T4"];
                T4idci = true;
                coldT2Count++;
            }

            // The temperature order is tested first, before Q or the flows are read. A full but
            // inconsistent set of temperatures therefore returns code 2 even when other fields are
            // missing.
            if (T1idci && T2idci != false && T3idci != false && T4idci)
            {
                if(!Parallelogram(T1,T2,T3,T4,false)){
                    resultChecker.Code = 2;
                    resultChecker.DetailedError = "Невозможно свести баланс, данные по температурам не корректны.";
                    return;
                }
            }
            // Q is converted by the same two formulas as in the air case, and Qmeasure records
            // which one applied.
            if (drIn["Q"] != System.DBNull.Value)
            {
                Q = (Double)drIn["Q"];
                Guid QMeasureId = (Guid)drIn["QMeasureId"];
                if (QMeasureId == new Guid("648c0045-b97f-4a06-87ca-9af85e4aba07"))
                {
                    Q = Q / 860.0 * Math.Pow(10.0, 9.0);
                    Qmeasure = 3;
                }
                else
                {
                    Q *= 1000000.0;
                    Qmeasure = 1;
                }
                Qidci = true;
            }

            #region G1
            Guid GMeasure = (Guid)drIn["GMeasureId"];
            if (GMeasure == new Guid("07db4c19-2b41-4ddf-bf95-a11fe7879abd"))
            {
                G1measure = 0;
            }
            else if (GMeasure == new Guid("5b7b08a0-1b05-4e1f-9326-2c6a25f215c4"))
            {
                G1measure = 1;
            }
            else
            {
                G1measure = 2;
            }
            #endregion

            #region
            if (drIn["PercentHot"] != System.DBNull.Value)
            {
                ProcHot = (int)((double)drIn["PercentHot"]);
            }
            if (drIn["PercentCold"] != System.DBNull.Value)
            {
                ProcCold = (int)((double)drIn["PercentCold"]);
            }
            #endregion

            Guid airColdId = new Guid("25fb8684-4742-4778-8d80-0c857ec465d4");
            Guid liquidHotId = new Guid("95bf98fa-f1d5-4300-ab77-545738f9ddbf");
            Guid liquidColdId = new Guid("20645CC4-98E0-4E71-8853-1371A3507E58");
            Guid liquidHotWaterId = new Guid("E6097869-6BB5-4725-936E-3AC8FE0295CF");
            // Unlike the air case, both sides are mapped here. EnvironmentHotId sets iHotIndex and
            // EnvironmentColdId sets iColdIndex, each with the same 1, 2, 7, 4 mapping and 0 as
            // the fallback.
            if (drIn["EnvironmentHotId"] != System.DBNull.Value)
            {
                if (airColdId == (Guid)drIn["EnvironmentHotId"])
                {
                    iHotIndex = 1;
                }
                else if (liquidHotId == (Guid)drIn["EnvironmentHotId"])
                {
                    iHotIndex = 2;
                }
                else if (liquidColdId == (Guid)drIn["EnvironmentHotId"])
                {
                    iHotIndex = 7;
                }
                else if (liquidHotWaterId == (Guid)drIn["EnvironmentHotId"])
                {
                    iHotIndex = 4;
                }
                else
                {
                    iHotIndex = 0;
                }
            }
            if (drIn["EnvironmentColdId"] != System.DBNull.Value)
            {
                if (airColdId == (Guid)drIn["EnvironmentColdId"])
                {
                    iColdIndex = 1;
                }
                else if (liquidHotId == (Guid)drIn["EnvironmentColdId"])
                {
                    iColdIndex = 2;
                }
                else if (liquidColdId == (Guid)drIn["EnvironmentColdId"])
                {
                    iColdIndex = 7;
                }
                else if (liquidHotWaterId == (Guid)drIn["EnvironmentColdId"])
                {
                    iColdIndex = 4;
                }
                else
                {
                    iColdIndex = 0;
                }
            }
            if (drIn["G1"] != System.DBNull.Value)
            {
                G1 = (Double)drIn["G1"];
                if (G1 <= 0)
                {
                    resultChecker.Code = 13;
                    return;
                }
                // Modes 1 and 2 take Ro from the hot medium at the mean of T1 and T2 with ProcHot
                // applied. Mode 0 divides by 3.6 as in the air case.
                if (G1measure == 0)
                {
                    G1 = G1 / 3.6;
                }
                else if (G1measure == 1)
                {
                    PhisicFeatureManager pfm = new PhisicsDependency.PhisicFeatureManager();
                    PhisicFeatures pfHotFirst =
                    pfm.GetPhisicFeatures(iHotIndex);
                    pfHotFirst.ProcHot = ProcHot;
                    double ro = pfHotFirst.Ro((T1 + T2) / 2.0, 0);
                    G1 = G1 * ro / 1000.0 / 3.6;
                }
                else
                {
                    PhisicFeatureManager pfm = new PhisicsDependency.PhisicFeatureManager();
                    PhisicFeatures pfHotFirst =
                    pfm.GetPhisicFeatures(iHotIndex);
                    pfHotFirst.ProcHot = ProcHot;
                    double ro = pfHotFirst.Ro((T1 + T2) / 2.0, 0);
                    G1 = G1 * ro / 3600000.0;
                }
                G1idci = true;
                hotT1Count++;
            }
            if (drIn["G2"] != System.DBNull.Value)
            {
                G2 = (Double)drIn["G2"];
                if (G2 <= 0)
                {
                    resultChecker.Code = 14;
                    return;
                }
                // G2 uses the cold medium at the mean of T3 and T4 with ProcCold applied, under
                // the same mode as G1.
                if (G1measure == 0)
                {
                    G2 = G2 / 3.6;
                }
                else if (G1measure == 1)
                {
                    PhisicFeatureManager pfm = new PhisicsDependency.PhisicFeatureManager();
                    PhisicFeatures pfColdSecond =
                    pfm.GetPhisicFeatures(iColdIndex);
                    pfColdSecond.ProcCold = ProcCold;
                    double ro1 = pfColdSecond.Ro((T3 + T4) / 2.0, 1);
                    G2 = G2 * ro1 / 1000.0 / 3.6;
                }
                else
                {
                    PhisicFeatureManager pfm = new PhisicsDependency.PhisicFeatureManager();
                    PhisicFeatures pfColdSecond =
                    pfm.GetPhisicFeatures(iColdIndex);
                    pfColdSecond.ProcCold = ProcCold;
                    double ro1 = pfColdSecond.Ro((T3 + T4) / 2.0, 1);
                    G2 = G2 * ro1 / 3600000.0;
                }
                G2idci = true;
                coldT2Count++;

            }

            // The hot count is checked before the cold count, so the hot-side message wins when
            // both are short.
            if (hotT1Count < 2)
            {
                resultChecker.Code = 2;
                resultChecker.DetailedError = "Данных по горячему контуру недостаточно.";
                return;
            }
            //parallelogram
            if (T1idci && T2idci != false && T3idci != false && T4idci)
            {
                if (!Parallelogram(T1, T2, T3, T4, false))
                {
                    resultChecker.Code = 2;
                    resultChecker.DetailedError = "Невозможно свести баланс, данные по температурам не корректны.";
                    return;
                }
            }
            //
            if (coldT2Count < 2)
            {
                resultChecker.Code = 2;
                resultChecker.DetailedError = "Данных по холодному контуру недостаточно.";
                return;
            }
            bool hotParalleloen = false;
            // Example of the over-determined hot check: with Cp = 4, G1 = 10, T1 = 90 and T2 = 70,
            // Q0 = 800. A row Q of 805 is 0.62 percent off and passes, while 810 is 1.25 percent
            // off and fails.
            if (Qidci==true && hotT1Count==3)
            {
                PhisicFeatureManager pfm = new PhisicsDependency.PhisicFeatureManager();
                PhisicFeatures pfHotFirst =
                    pfm.GetPhisicFeatures(iHotIndex);
                pfHotFirst.ProcHot = ProcHot;
                double Cp1 = pfHotFirst.Cp((T1 + T2) / 2.0, 0);
                double Q0 = Cp1*G1*(T1-T2);
                double tempDif = Math.Abs(Q0-Q);
                double badPercent = 100*tempDif/Q;
                if (badPercent >= 1)
                {
                    resultChecker.Code = 2;
                    resultChecker.DetailedError = "Данные по горячему контуру не удовлетворяют уравнению теплового баланса.";
                    return;
                }
                hotParalleloen = true;
            }
            else
            {
                // The solvable rule is the same as in the air case: all three of T1, T2 and G1, or
                // Q plus two of them.
                hotParalleloen = (hotT1Count == 3 || ((Qidci == true) && hotT1Count ==2));
            }

            bool coldParalleloen = false;
            if (Qidci == true && coldT2Count == 3)
            {
                PhisicFeatureManager pfm = new PhisicsDependency.PhisicFeatureManager();
                PhisicFeatures pfColdSecond =
                    pfm.GetPhisicFeatures(iColdIndex);
                pfColdSecond.ProcCold = ProcCold;
                double Cp = pfColdSecond.Cp((T3 + T4) / 2.0, 1);
                double Q0 = Cp * G2 * (T4 - T3);
                double tempDif = Math.Abs(Q0 - Q);
                double badPercent = 100 * tempDif / Q;
                if (badPercent >= 1)
                {
                    resultChecker.Code = 2;
                    resultChecker.DetailedError = "Данные по холодному контуру не удовлетворяют уравнению теплового баланса.";
                    return;
                }
                coldParalleloen = true;
            }
            else
            {
                coldParalleloen = (coldT2Count == 3 || ((Qidci == true) && coldT2Count == 2));
            }

            if (hotParalleloen || coldParalleloen)
            {
                if (hotParalleloen)
                {
                    PhisicFeatureManager pfm = new PhisicsDependency.PhisicFeatureManager();
                    PhisicFeatures pfHotFirst =
                    pfm.GetPhisicFeatures(iHotIndex);
                    pfHotFirst.ProcHot = ProcHot;
                    // Cp is taken once at the mean of T1 and T2, before any restore. The restore
                    // loops below then refresh it.
                    double Cp = pfHotFirst.Cp((T1 + T2) / 2.0, 0);
                    if (Qidci == false)
                    {
                        Q = Cp * G1 * (T1 - T2);
                        if (Qmeasure == 3)
                        {
                            resultChecker.Q = Q * 860.0 / Math.Pow(10.0, 9.0);
                        }
                        else
                        {
                            resultChecker.Q = Q / 1000000.0;
                        }
                        resultChecker.QRestored = true;
                        Qidci = true;
                    }
                    if (G1idci == false)
                    {
                        // G1 is Q / (Cp * (T1 - T2)) and is written back in the row's flow unit.
                        G1 = Q/(Cp*(T1 - T2));
                        if (G1measure == 0)
                        {
                            resultChecker.G1 = G1 * 3.6;
                        }
                        else if (G1measure == 1)
                        {
                            double ro = pfHotFirst.Ro((T1 + T2) / 2.0, 0);
                            resultChecker.G1 = (G1 / ro) * 3600.0;
                        }
                        else
                        {
                            double ro = pfHotFirst.Ro((T1 + T2) / 2.0, 0);
                            resultChecker.G1 = (G1 / ro) * 3600000.0;
                        }
                        resultChecker.G1Restored = true;
                    }

                    if (T1idci == false)
                    {
                        // 5 fixed-point passes. The first uses the Cp taken above, and each later
                        // pass re-evaluates Cp at the new mean. Example with constant Cp = 4, Q =
                        // 800, G1 = 10 and T2 = 60: T1 = 800 / 40 + 60 = 80.
                        for (int i = 0; i < 5; i++)
                        {
                            T1 = Q / (Cp * G1) + T2;
                            Cp = pfHotFirst.Cp((T1 + T2) / 2.0, 0);
                        }
                        resultChecker.T1 = T1;
                        resultChecker.T1Restored = true;
                    }

                    if (T2idci == false)
                    {
                        for (int i = 0; i < 5; i++)
                        {
                            // T2 = T1 - Q / (Cp * G1), refreshed the same way. With the numbers
                            // above and T1 = 80, T2 = 60.
                            T2 = T1 - Q / (Cp * G1);
                            Cp = pfHotFirst.Cp((T1 + T2) / 2.0, 0);
                        }
                        resultChecker.T2 = T2;
                        resultChecker.T2Restored = true;
                    }
                }
                if (coldParalleloen)
                {
                    PhisicFeatureManager pfm = new PhisicsDependency.PhisicFeatureManager();
                    PhisicFeatures pfColdSecond =
                    pfm.GetPhisicFeatures(iColdIndex);
                    pfColdSecond.ProcCold = ProcCold;
                    // The cold block reuses a Q derived by the hot block, because Qidci is already
                    // true by then.
                    double Cp = pfColdSecond.Cp((T3 + T4) / 2.0, 1);
                    if (Qidci == false)
                    {
                        Q = Cp * G2 * (T4 - T3);
                        if (Qmeasure == 3)
                        {
                            resultChecker.Q = Q * 860.0 / Math.Pow(10.0, 9.0);
                        }
                        else
                        {
                            resultChecker.Q = Q / 1000000.0;
                        }
                        resultChecker.QRestored = true;
                        Qidci = true;
                    }
                    if (G2idci == false)
                    {
                        G2 = Q / (Cp * (T4 - T3));
                        if (G1measure == 0)
                        {
                            resultChecker.G2 = G2 * 3.6;
                        }
                        else if (G1measure == 1)
                        {
                            double ro = pfColdSecond.Ro((T3 + T4) / 2.0, 1);
                            resultChecker.G2 = (G2 / ro) * 3600.0;
                        }
                        else
                        {
                            double ro = pfColdSecond.Ro((T3 + T4) / 2.0, 1);
                            resultChecker.G2 = (G2 / ro) * 3600000.0;
                        }
                        resultChecker.G2Restored = true;
                    }

                    if (T3idci == false)
                    {
                        for (int i = 0; i < 5; i++)
                        {
                            // T3 and T4 follow the same 5-pass fixed-point scheme, with Cp taken
                            // at the mean of T3 and T4.
                            T3 = T4 - Q / (Cp * G2);
                            Cp = pfColdSecond.Cp((T3 + T4) / 2.0, 1);
                        }
                        resultChecker.T3 = T3;
                        resultChecker.T3Restored = true;
                    }

                    if (T4idci == false)
                    {
                        for (int i = 0; i < 5; i++)
                        {
                            T4 = Q / (Cp * G2) + T3;
                            Cp = pfColdSecond.Cp((T3 + T4) / 2.0, 1);
                        }
                        resultChecker.T4 = T4;
                        resultChecker.T4Restored = true;
                    }
                }
                // Both balances are tested against the final Q, cold first. The 1 percent rule
                // matches the checks made before the restore.
                if (hotParalleloen == true && coldParalleloen == true)
                {
                    PhisicFeatureManager pfm = new PhisicsDependency.PhisicFeatureManager();
                    
                    PhisicFeatures pfColdSecond = pfm.GetPhisicFeatures(iColdIndex);
                    pfColdSecond.ProcCold = ProcCold;
                    
                    double Cp = pfColdSecond.Cp((T3 + T4) / 2.0, 1);
                    double Q0 = Cp * G2 * (T4 - T3);
                    double tempDif = Math.Abs(Q0 - Q);
                    double badPercent = 100 * tempDif / Q;
                    if (badPercent >= 1)
                    {
                        resultChecker.Code = 2;
                        resultChecker.DetailedError = "Данные по холодному контуру не удовлетворяют уравнению теплового баланса.";
                        return;
                    }
                    PhisicFeatures pfHotFirst = pfm.GetPhisicFeatures(iHotIndex);
                    pfHotFirst.ProcHot = ProcHot;
                    Cp = pfHotFirst.Cp((T1 + T2) / 2.0, 0);
                    Q0 = Cp * G1 * (T1 - T2);
                    tempDif = Math.Abs(Q0 - Q);
                    badPercent = 100 * tempDif / Q;
                    if (badPercent >= 1)
                    {
                        resultChecker.Code = 2;
                        resultChecker.DetailedError = "Данные по горячему контуру не удовлетворяют уравнению теплового баланса!";
                        return;
                    }
                }
                // Hot solvable and cold not means the cold side had two values and lacked a Q from
                // the row. The Q derived from the hot side fills the missing cold value.
                if (hotParalleloen == true && coldParalleloen == false && coldT2Count == 2)
                {
                    PhisicFeatureManager pfm = new PhisicsDependency.PhisicFeatureManager();
                    PhisicFeatures pfColdSecond =
                    pfm.GetPhisicFeatures(iColdIndex);
                    pfColdSecond.ProcCold = ProcCold;
                    double Cp = pfColdSecond.Cp((T3 + T4) / 2.0, 1);
                    if (G2idci == false)
                    {
                        G2 = Q / (Cp * (T4 - T3));
                        if (G1measure == 0)
                        {
                            resultChecker.G2 = G2 * 3.6;
                        }
                        else if (G1measure == 1)
                        {
                            double ro = pfColdSecond.Ro((T3 + T4) / 2.0, 1);
                            resultChecker.G2 = (G2 / ro) * 3600.0;
                        }
                        else
                        {
                            double ro = pfColdSecond.Ro((T3 + T4) / 2.0, 1);
                            resultChecker.G2 = (G2 / ro) * 3600000.0;
                        }
                        resultChecker.G2Restored = true;
                    }

                    if (T3idci == false)
                    {
                        for (int i = 0; i < 5; i++)
                        {
                            T3 = T4 - Q / (Cp * G2);
                            Cp = pfColdSecond.Cp((T3 + T4) / 2.0, 1);
                        }
                        resultChecker.T3 = T3;
                        resultChecker.T3Restored = true;
                    }

                    if (T4idci == false)
                    {
                        for (int i = 0; i < 5; i++)
                        {
                            T4 = Q / (Cp * G2) + T3;
                            Cp = pfColdSecond.Cp((T3 + T4) / 2.0, 1);
                        }
                        resultChecker.T4 = T4;
                        resultChecker.T4Restored = true;
                    }
                }
                // This is the mirror case: the Q derived from the cold side fills the missing G1,
                // T1 or T2.
                if (hotParalleloen == false && coldParalleloen == true && hotT1Count == 2)
                {
                    PhisicFeatureManager pfm = new PhisicsDependency.PhisicFeatureManager();
                    PhisicFeatures pfHotFirst =
                    pfm.GetPhisicFeatures(iHotIndex);
                    pfHotFirst.ProcHot = ProcHot;
                    double Cp = pfHotFirst.Cp((T1 + T2) / 2.0, 0);
                    if (G1idci == false)
                    {
                        G1 = Q / (Cp * (T1 - T2));
                        if (G1measure == 0)
                        {
                            resultChecker.G1 = G1 * 3.6;
                        }
                        else if (G1measure == 1)
                        {
                            double ro = pfHotFirst.Ro((T1 + T2) / 2.0, 0);
                            resultChecker.G1 = (G1 / ro) * 3600.0;
                        }
                        else
                        {
                            double ro = pfHotFirst.Ro((T1 + T2) / 2.0, 0);
                            resultChecker.G1 = (G1 / ro) * 3600000.0;
                        }
                        resultChecker.G1Restored = true;
                    }

                    if (T1idci == false)
                    {
                        for (int i = 0; i < 5; i++)
                        {
                            T1 = Q / (Cp * G1) + T2;
                            Cp = pfHotFirst.Cp((T1 + T2) / 2.0, 0);
                        }
                        resultChecker.T1 = T1;
                        resultChecker.T1Restored = true;
                    }

                    if (T2idci == false)
                    {
                        for (int i = 0; i < 5; i++)
                        {
                            T2 = T1 - Q / (Cp * G1);
                            Cp = pfHotFirst.Cp((T1 + T2) / 2.0, 0);
                        }
                        resultChecker.T2 = T2;
                        resultChecker.T2Restored = true;
                    }
                }
                // Code 1 marks a completed restore with every applicable check passed.
                resultChecker.Code = 1;
            }
            else
            {
                // Neither side had enough data. Code 2 is set and nothing is restored.
                resultChecker.Code = 2;
                resultChecker.DetailedError = "Введено недостаточное количество данных.";
            }
        }

        //метод для вычисления максимально возможного расхода для заданного проц. соотношения
        private static void MaxG(DataRow drIn, ref ResultChecker resultchecker)
        {
            // Compares both flows with the Gmax of the exchanger named in UsePTOSize. Code is left
            // unchanged when the cell is DBNull, when no exchanger is found, or when both flows
            // are within the limit.
            if (drIn["UsePTOSize"] == System.DBNull.Value)
                return;
            // The UsePTOSize GUID is turned into a name, and the exchanger is looked up by that
            // name only after the three lists have been added to the solver.
            GUIDs_PTO_Manager gm = new GUIDs_PTO_Manager();
            Guid g = (Guid)(drIn["UsePTOSize"]);
            string n = gm.GetName(g);
            GalsaVan.Solver sm = new GalsaVan.Solver();
            sm.AddMainList();
            sm.AddTinkeredHE();
            sm.AddBigSize();
            TalveNex.HotExchanger hem = sm.GetPTOByName(n);
            if (hem == null)
                return;

            int ShellHotIndex = 0;
            int ShellColdIndex = 0;
            int iGMeasureIndex = 0;

            #region ShellHotIndex
            // The percentages are truncated to int, as in the other methods, and applied to the
            // feature objects before their Ro is used.
            int ProcHot = 50;
            int ProcCold = 50;

            if (drIn["PercentHot"] != System.DBNull.Value)
            {
                ProcHot = (int)((double)drIn["PercentHot"]);
            }
            if (drIn["PercentCold"] != System.DBNull.Value)
            {
                ProcCold = (int)((double)drIn["PercentCold"]);
            }
            #endregion


            #region ShellHotIndex
            Guid airColdId = new Guid("25fb8684-4742-4778-8d80-0c857ec465d4");
            Guid liquidHotId = new Guid("95bf98fa-f1d5-4300-ab77-545738f9ddbf");
            Guid liquidColdId = new Guid("20645CC4-98E0-4E71-8853-1371A3507E58");
            Guid liquidHotWaterId = new Guid("E6097869-6BB5-4725-936E-3AC8FE0295CF");
            if (drIn["EnvironmentHotId"] != System.DBNull.Value)
            {
                if (airColdId == (Guid)drIn["EnvironmentHotId"])
                {
                    ShellHotIndex = 1;
                }
                else if (liquidHotId == (Guid)drIn["EnvironmentHotId"])
                {
                    ShellHotIndex = 2;
                }
                else if (liquidColdId == (Guid)drIn["EnvironmentHotId"])
                {
                    ShellHotIndex = 7;
                }
                else if (liquidHotWaterId == (Guid)drIn["EnvironmentHotId"])
                {
                    ShellHotIndex = 4;
                }
                else
                {
                    ShellHotIndex = 0;
                }
            }
            if (drIn["EnvironmentColdId"] != System.DBNull.Value)
            {
                if (airColdId == (Guid)drIn["EnvironmentColdId"])
                {
                    ShellColdIndex = 1;
                }
                else if (liquidHotId == (Guid)drIn["EnvironmentColdId"])
                {
                    ShellColdIndex = 2;
                }
                else if (liquidColdId == (Guid)drIn["EnvironmentColdId"])
                {
                    ShellColdIndex = 7;
                }
                else if (liquidHotWaterId == (Guid)drIn["EnvironmentColdId"])
                {
                    ShellColdIndex = 4;
                }
                else
                {
                    ShellColdIndex = 0;
                }
            }

            #endregion

            #region GMeasureIndex
            /*   07db4c19 - 2b41 - 4ddf - bf95 - a11fe7879abd           //Т
                 5b7b08a0 - 1b05 - 4e1f - 9326 - 2c6a25f215c4           //м3/ч
                 FC4919F0 - 64C2 - 409D - B0AE - 6218757B5DDF           //кг/ч*/
            Guid GMeasure = (Guid)drIn["GMeasureId"];
            if (GMeasure == new Guid("07db4c19-2b41-4ddf-bf95-a11fe7879abd"))
            {
                iGMeasureIndex = 0;
            }
            else if (GMeasure == new Guid("5b7b08a0-1b05-4e1f-9326-2c6a25f215c4"))
            {
                iGMeasureIndex = 1;
            }
            else
            {
                iGMeasureIndex = 2;
            }
            #endregion

            double G1 = 0;
            double G2 = 0;
            double T1 = 0, T2 = 0, T3 = 0, T4 = 0;

            #region T1
            // Each value comes from the row, or from the restored ResultChecker field when the
            // cell is DBNull. The restore writes flows back in the row's unit, so both sources go
            // through the same conversion below.
            if (drIn["T1"] != System.DBNull.Value)
            {
                T1 = (Double)drIn["T1"];
            }
            else
            {
                T1 = resultchecker.T1;
            }
            #endregion

            #region T2
            if (drIn["T2"] != System.DBNull.Value)
            {
                T2 = (Double)drIn["T2"];
            }
            else
            {
                T2 = resultchecker.T2;
            }
            #endregion

            #region T3
            if (drIn["T3"] != System.DBNull.Value)
            {
                T3 = (Double)drIn["T3"];
            }
            else
            {
                T3 = resultchecker.T3;
            }
            #endregion

            #region T4
            if (drIn["T4"] != System.DBNull.Value)
            {
                T4 = (Double)drIn["T4"];
            }
            else
            {
                T4 = resultchecker.T4;
            }
            #endregion

            #region G1
            if (drIn["G1"] != System.DBNull.Value)
            {
                G1 = (Double)drIn["G1"];
            }
            else
            {
                G1 = resultchecker.G1;
            }
            #endregion

            #region G2
            if (drIn["G2"] != System.DBNull.Value)
            {
                G2 = (Double)drIn["G2"];
            }
            else
            {
                G2 = resultchecker.G2;
            }
            #endregion

            #region К расходу
            // The conversion matches the restore methods: mode 0 divides by 3.6. Modes 1 and 2 use
            // the hot features at the mean of T1 and T2 and the cold features at the mean of T3
            // and T4.
            if (iGMeasureIndex==0)
            {
                G1 = G1 / 3.6;
                G2 = G2 / 3.6;
            }
            else if (iGMeasureIndex == 1)
            {
                PhisicFeatureManager pfm = new PhisicsDependency.PhisicFeatureManager();
                PhisicFeatures hotFeature = pfm.GetPhisicFeatures(ShellHotIndex);
                PhisicFeatures coldFeature = pfm.GetPhisicFeatures(ShellColdIndex);
                hotFeature.ProcHot = ProcHot;
                coldFeature.ProcCold = ProcCold;
                double roHot = hotFeature.Ro((T1 + T2) / 2.0, 0);
                double roCold = coldFeature.Ro((T3 + T4) / 2.0, 1);
                G1 = G1 * roHot / 1000.0 / 3.6;
                G2 = G2 * roCold / 1000.0 / 3.6;
            }
            else
            {
                PhisicFeatureManager pfm = new PhisicsDependency.PhisicFeatureManager();
                PhisicFeatures hotFeature = pfm.GetPhisicFeatures(ShellHotIndex);
                PhisicFeatures coldFeature = pfm.GetPhisicFeatures(ShellColdIndex);
                hotFeature.ProcHot = ProcHot;
                coldFeature.ProcCold = ProcCold;
                double roHot = hotFeature.Ro((T1 + T2) / 2.0, 0);
                double roCold = coldFeature.Ro((T3 + T4) / 2.0, 1);
                G1 = G1 * roHot / 3600000.0;
                G2 = G2 * roCold / 3600000.0;
            }
            #endregion


            #region Gmax
            // G1 is tested first, so when both flows exceed Gmax only code 5 is set. Code 6 means
            // G1 was within the limit and G2 was not.
            if (G1 > hem.Gmax)
            {
                resultchecker.Code = 5;
            }
            else if (G2 > hem.Gmax)
            {
                resultchecker.Code = 6;
            }
            #endregion
        }

        /// <summary>
        /// Missing R1 gives code 3 and missing R2 gives code 4. R1 is tested first, so with both
        /// missing the result is 3. With both present, Code is not touched.
        /// </summary>
        private static void Pressure(DataRow drIn, ref ResultChecker resultChecker)
        {
            if (drIn["R1"] == System.DBNull.Value)
            {
                resultChecker.Code = 3;
            }
            else if (drIn["R2"] == System.DBNull.Value)
            {
                resultChecker.Code = 4;
            }
        }

        /// <summary>
        /// T1 comes from the row, or else from the restored value. Only a value strictly above 200
        /// sets code 7, and otherwise Code keeps what earlier steps set.
        /// </summary>
        private static void MaxT(DataRow drIn, ref ResultChecker resultchecker)
        {
            double T1 = 0;

            #region T1
            if (drIn["T1"] != System.DBNull.Value)
            {
                T1 = (Double)drIn["T1"];
            }
            else
            {
                T1 = resultchecker.T1;
            }
            #endregion

            if (T1 > 200)
            {
                resultchecker.Code = 7;
            }
        }

        /// <summary>
        /// Air-case range check. The cold medium's percentage must lie within its MinProc and
        /// MaxProc, which otherwise gives code 11. Then T1 and T2 are tested against the combined
        /// set's limits (code 8), and T3 and T4 against the cold medium's limits (code 9).
        /// </summary>
        private static void AirTemperatureMode(DataRow drIn, ref ResultChecker resultchecker)
        {
            double T1 = 0;
            double T2 = 0;
            double T3 = 0;
            double T4 = 0;
            #region T1
            // Restored temperatures are used where the row has none, which is why this runs after
            // RestoreAirBalance.
            if (drIn["T1"] != System.DBNull.Value)
            {
                T1 = (Double)drIn["T1"];
            }
            else
            {
                T1 = resultchecker.T1;
            }
            #endregion

            #region T2
            if (drIn["T2"] != System.DBNull.Value)
            {
                T2 = (Double)drIn["T2"];
            }
            else
            {
                T2 = resultchecker.T2;
            }
            #endregion

            #region T3
            if (drIn["T3"] != System.DBNull.Value)
            {
                T3 = (Double)drIn["T3"];
            }
            else
            {
                T3 = resultchecker.T3;
            }
            #endregion

            #region T4
            if (drIn["T4"] != System.DBNull.Value)
            {
                T4 = (Double)drIn["T4"];
            }
            else
            {
                T4 = resultchecker.T4;
            }
            #endregion

            int ProcCold = 50;
            int ShellHotIndex = 0;
            int ShellColdIndex = 0;

            if (drIn["PercentCold"] != System.DBNull.Value)
            {
                ProcCold = (int)((double)drIn["PercentCold"]);
            }

            #region ShellHotIndex
            Guid airColdId = new Guid("25fb8684-4742-4778-8d80-0c857ec465d4");
            Guid liquidHotId = new Guid("95bf98fa-f1d5-4300-ab77-545738f9ddbf");
            Guid liquidColdId = new Guid("20645CC4-98E0-4E71-8853-1371A3507E58");
            Guid liquidHotWaterId = new Guid("E6097869-6BB5-4725-936E-3AC8FE0295CF");

            // The hot side is fixed at index 0, as in RestoreAirBalance. Only EnvironmentColdId is
            // mapped.
            ShellHotIndex = 0;
            if (drIn["EnvironmentColdId"] != System.DBNull.Value)
            {
                if (airColdId == (Guid)drIn["EnvironmentColdId"])
                {
                    ShellColdIndex = 1;
                }
                else if (liquidHotId == (Guid)drIn["EnvironmentColdId"])
                {
                    ShellColdIndex = 2;
                }
                else if (liquidColdId == (Guid)drIn["EnvironmentColdId"])
                {
                    ShellColdIndex = 7;
                }
                else if (liquidHotWaterId == (Guid)drIn["EnvironmentColdId"])
                {
                    ShellColdIndex = 4;
                }
                else
                {
                    ShellColdIndex = 0;
                }
            }
            #endregion

            PhisicFeatureManager pfm = new PhisicsDependency.PhisicFeatureManager();
            PhisicsDependency.CombineFeature cf = pfm.GetCombineFeature(ShellHotIndex);
            PhisicFeatures pFAir = cf.Air;
            PhisicFeatures pFShellCold = pfm.GetPhisicFeatures(ShellColdIndex);

            #region ProcCold
            // The percentage range applies only to a medium whose Mixed flag is set. An
            // out-of-range value returns with code 11 before any temperature test.
            if (pFShellCold.Mixed)
            {

                if (ProcCold > pFShellCold.MaxProc || ProcCold < pFShellCold.MinProc)
                {
                    resultchecker.Code = 11;
                    resultchecker.DetailedError = "Процентное содержание для среды " + pFShellCold.Name +
                        " находится в пределах от " + pFShellCold.MinProc + " до " + pFShellCold.MaxProc + ".";
                    return;
                }
                else
                {
                    pFShellCold.ProcCold = ProcCold;
                }
            }
            #endregion
            

            #region Температурные режимы
            // Only T1 above the upper limit or T2 below the lower limit is tested on the hot side.
            // The cold side is tested only when the hot side passes, so at most one of codes 8 and
            // 9 is set.
            if (T1 > cf.MaxT || T2 < cf.MinT)
            {
                resultchecker.Code = 8;
                resultchecker.DetailedError = "Температурный интервал для среды: " + cf.Name + " лежит в пределах от " +
                    pFAir.MinT + " до " + pFAir.MaxT + " градусов.";
            }
            else if (T3 < pFShellCold.MinT || T4 > pFShellCold.MaxT)
            {
                resultchecker.Code = 9;
                resultchecker.DetailedError = "Температурный интервал для среды: " + pFShellCold.Name + " лежит в пределах от " +
                    pFShellCold.MinT + " до " + pFShellCold.MaxT + " градусов.";
            }
            #endregion

        }

        /// <summary>
        /// Liquid-case range check on the pattern of AirTemperatureMode. Both media may be Mixed,
        /// giving code 10 for the hot percentage and code 11 for the cold one. Then T1 and T2 are
        /// tested against the hot medium's limits (code 8), and T3 and T4 against the cold medium's
        /// limits (code 9).
        /// </summary>
        private static void TemperatureMode(DataRow drIn, ref ResultChecker resultchecker)
        {
            double T1 = 0;
            double T2 = 0;
            double T3 = 0;
            double T4 = 0;
            #region T1
            if (drIn["T1"] != System.DBNull.Value)
            {
                T1 = (Double)drIn["T1"];
            }
            else
            {
                T1 = resultchecker.T1;
            }
            #endregion

            #region T2
            if (drIn["T2"] != System.DBNull.Value)
            {
                T2 = (Double)drIn["T2"];
            }
            else
            {
                T2 = resultchecker.T2;
            }
            #endregion

            #region T3
            if (drIn["T3"] != System.DBNull.Value)
            {
                T3 = (Double)drIn["T3"];
            }
            else
            {
                T3 = resultchecker.T3;
            }
            #endregion

            #region T4
            if (drIn["T4"] != System.DBNull.Value)
            {
                T4 = (Double)drIn["T4"];
            }
            else
            {
                T4 = resultchecker.T4;
            }
            #endregion

            int ProcHot = 50;
            int ProcCold = 50;
            int ShellHotIndex = 0;
            int ShellColdIndex = 0;

            #region ProcCold
            if (drIn["PercentHot"] != System.DBNull.Value)
            {
                ProcHot = (int)((double)drIn["PercentHot"]);
            }
            if (drIn["PercentCold"] != System.DBNull.Value)
            {
                ProcCold = (int)((double)drIn["PercentCold"]);
            }
            #endregion

            #region ShellHotIndex
            Guid airColdId = new Guid("25fb8684-4742-4778-8d80-0c857ec465d4");
            Guid liquidHotId = new Guid("95bf98fa-f1d5-4300-ab77-545738f9ddbf");
            Guid liquidColdId = new Guid("20645CC4-98E0-4E71-8853-1371A3507E58");
            Guid liquidHotWaterId = new Guid("E6097869-6BB5-4725-936E-3AC8FE0295CF");
            if (drIn["EnvironmentHotId"] != System.DBNull.Value)
            {
                if (airColdId == (Guid)drIn["EnvironmentHotId"])
                {
                    ShellHotIndex = 1;
                }
                else if (liquidHotId == (Guid)drIn["EnvironmentHotId"])
                {
                    ShellHotIndex = 2;
                }
                else if (liquidColdId == (Guid)drIn["EnvironmentHotId"])
                {
                    ShellHotIndex = 7;
                }
                else if (liquidHotWaterId == (Guid)drIn["EnvironmentHotId"])
                {
                    ShellHotIndex = 4;
                }
                else
                {
                    ShellHotIndex = 0;
                }
            }
            if (drIn["EnvironmentColdId"] != System.DBNull.Value)
            {
                if (airColdId == (Guid)drIn["EnvironmentColdId"])
                {
                    ShellColdIndex = 1;
                }
                else if (liquidHotId == (Guid)drIn["EnvironmentColdId"])
                {
                    ShellColdIndex = 2;
                }
                else if (liquidColdId == (Guid)drIn["EnvironmentColdId"])
                {
                    ShellColdIndex = 7;
                }
                else if (liquidHotWaterId == (Guid)drIn["EnvironmentColdId"])
                {
                    ShellColdIndex = 4;
                }
                else
                {
                    ShellColdIndex = 0;
                }
            }
            #endregion

            PhisicFeatureManager pfm = new PhisicsDependency.PhisicFeatureManager();
            PhisicFeatures pFShellHot = pfm.GetPhisicFeatures(ShellHotIndex);
            PhisicFeatures pFShellCold = pfm.GetPhisicFeatures(ShellColdIndex);

            #region ProcHot
            // The hot percentage is tested before the cold one, and either failure returns at
            // once.
            if (pFShellHot.Mixed)
            {

                if (ProcHot > pFShellHot.MaxProc || ProcHot < pFShellHot.MinProc)
                {
                    resultchecker.Code = 10;
                    resultchecker.DetailedError = "Процентное содержание для среды " + pFShellHot.Name + 
                        " находится в пределах от " + pFShellHot.MinProc + " до " + pFShellHot.MaxProc + ".";
                    return;
                }
                else
                {
                    pFShellHot.ProcHot = ProcHot;
                }
            }
            #endregion

            #region ProcCold
            if (pFShellCold.Mixed)
            {

                if (ProcCold > pFShellCold.MaxProc || ProcCold < pFShellCold.MinProc)
                {
                    resultchecker.Code = 11;
                    resultchecker.DetailedError = "Процентное содержание для среды " + pFShellCold.Name +
                        " находится в пределах от " + pFShellCold.MinProc + " до " + pFShellCold.MaxProc + ".";
                    return;
                }
                else
                {
                    pFShellCold.ProcCold = ProcCold;
                }
            }
            #endregion

            #region Температурные режимы
            // These are the same one-sided limit tests as in the air case, here using the hot
            // medium's own MaxT and MinT.
            if (T1 > pFShellHot.MaxT || T2 < pFShellHot.MinT)
            {
                resultchecker.Code = 8;
                resultchecker.DetailedError = "Температурный интервал для среды: " + pFShellHot.Name + " лежит в пределах от " +
                    pFShellHot.MinT + " до " + pFShellHot.MaxT + " градусов.";
            }
            else if (T3 < pFShellCold.MinT || T4 > pFShellCold.MaxT)
            {
                resultchecker.Code = 9;
                resultchecker.DetailedError = "Температурный интервал для среды: " + pFShellCold.Name + " лежит в пределах от " +
                    pFShellCold.MinT + " до " + pFShellCold.MaxT + " градусов.";
            }
            #endregion
        }

        //проверка по идеалу для случая Т1 Т2 Т3 G1 G2
        public static ResultChecker CheckFor2(DataRow drIn)
        {
            // Checks presence and ranges only and restores nothing. T1 and T3 must be present,
            // with T1 at most 200 and strictly above T3. G1 and G2 must be present and above zero,
            // and any percentages must be in range. On success the returned ResultChecker's Code
            // is left as its constructor set it.
            ResultChecker resultchecker = new ResultChecker();
            double T1 = 0;
            double T3 = 0;
            double G1 = 0;
            double G2 = 0;

            #region T1
            if (drIn["T1"] != System.DBNull.Value)
            {
                T1 = (Double)drIn["T1"];

                if (T1 > 200.0)
                {
                    resultchecker.Code = 7;
                    return resultchecker;
                }
            }
            else
            {
                // In this method a missing T1 gives code 8 and a missing T3 gives code 9. These
                // are the same codes that the temperature-mode checks use for out-of-range values.
                resultchecker.Code = 8;
                return resultchecker;
            }
            #endregion

            #region T3
            if (drIn["T3"] != System.DBNull.Value)
            {
                T3 = (Double)drIn["T3"];
            }
            else
            {
                resultchecker.Code = 9;
                return resultchecker;
            }
            #endregion

            // Equal temperatures also fail, so T1 = T3 = 50 gives code 12.
            if (T1 <= T3)
            {
                resultchecker.Code = 12;
                return resultchecker;
            }

            #region G1
            if (drIn["G1"] != System.DBNull.Value)
            {
                G1 = (Double)drIn["G1"];
                if (G1 <= 0)
                {
                    resultchecker.Code = 13;
                    return resultchecker;
                }
            }
            else
            {
                // A missing G1 and a G1 at or below zero both give code 13. The same holds for G2
                // with code 14.
                resultchecker.Code = 13;
                return resultchecker;
            }
            #endregion

            #region G2
            if (drIn["G2"] != System.DBNull.Value)
            {
                G2 = (Double)drIn["G2"];
                if (G2 <= 0)
                {
                    resultchecker.Code = 14;
                    return resultchecker;
                }
            }
            else
            {
                resultchecker.Code = 14;
                return resultchecker;
            }
            #endregion

            #region ProcContol
            int ProcHot = 50;
            int ProcCold = 50;

            if (drIn["PercentHot"] != System.DBNull.Value)
            {
                ProcHot = (int)((double)drIn["PercentHot"]);
            }
            if (drIn["PercentCold"] != System.DBNull.Value)
            {
                ProcCold = (int)((double)drIn["PercentCold"]);
            }
            #endregion


            int ShellHotIndex = 0;
            int ShellColdIndex = 0;

            #region ShellHotIndex
            Guid airColdId = new Guid("25fb8684-4742-4778-8d80-0c857ec465d4");
            Guid liquidHotId = new Guid("95bf98fa-f1d5-4300-ab77-545738f9ddbf");
            Guid liquidColdId = new Guid("20645CC4-98E0-4E71-8853-1371A3507E58");
            Guid liquidHotWaterId = new Guid("E6097869-6BB5-4725-936E-3AC8FE0295CF");
            if (drIn["EnvironmentHotId"] != System.DBNull.Value)
            {
                if (airColdId == (Guid)drIn["EnvironmentHotId"])
                {
                    ShellHotIndex = 1;
                }
                else if (liquidHotId == (Guid)drIn["EnvironmentHotId"])
                {
                    ShellHotIndex = 2;
                }
                else if (liquidColdId == (Guid)drIn["EnvironmentHotId"])
                {
                    ShellHotIndex = 7;
                }
                else if (liquidHotWaterId == (Guid)drIn["EnvironmentHotId"])
                {
                    ShellHotIndex = 4;
                }
                else
                {
                    ShellHotIndex = 0;
                }
            }
            if (drIn["EnvironmentColdId"] != System.DBNull.Value)
            {
                if (airColdId == (Guid)drIn["EnvironmentColdId"])
                {
                    ShellColdIndex = 1;
                }
                else if (liquidHotId == (Guid)drIn["EnvironmentColdId"])
                {
                    ShellColdIndex = 2;
                }
                else if (liquidColdId == (Guid)drIn["EnvironmentColdId"])
                {
                    ShellColdIndex = 7;
                }
                else if (liquidHotWaterId == (Guid)drIn["EnvironmentColdId"])
                {
                    ShellColdIndex = 4;
                }
                else
                {
                    ShellColdIndex = 0;
                }
            }
            #endregion

            PhisicFeatureManager pfm = new PhisicsDependency.PhisicFeatureManager();
            PhisicFeatures pFShellHot = pfm.GetPhisicFeatures(ShellHotIndex);
            PhisicFeatures pFShellCold = pfm.GetPhisicFeatures(ShellColdIndex);

            #region ProcHot
            if (pFShellHot.Mixed)
            {

                if (ProcHot > pFShellHot.MaxProc || ProcHot < pFShellHot.MinProc)
                {
                    resultchecker.Code = 10;
                    resultchecker.DetailedError = "Процентное содержание для среды " + pFShellHot.Name +
                        " находится в пределах от " + pFShellHot.MinProc + " до " + pFShellHot.MaxProc + ".";
                    return resultchecker;
                }
                else
                {
                    pFShellHot.ProcHot = ProcHot;
                }
            }
            #endregion

            #region ProcCold
            if (pFShellCold.Mixed)
            {

                if (ProcCold > pFShellCold.MaxProc || ProcCold < pFShellCold.MinProc)
                {
                    resultchecker.Code = 11;
                    resultchecker.DetailedError = "Процентное содержание для среды " + pFShellCold.Name +
                        " находится в пределах от " + pFShellCold.MinProc + " до " + pFShellCold.MaxProc + ".";
                    return resultchecker;
                }
                else
                {
                    pFShellCold.ProcCold = ProcCold;
                }
            }
            #endregion

            return resultchecker;
        }

        //проверка по идеалу для случая Т1 Т3 Тs G1 G2
        public static ResultChecker CheckFor4(DataRow drIn)
        {
            // Like CheckFor2, but instead of the hot percentage it requires a Ts source and Ts no
            // higher than T1, and it checks only the cold medium's percentage. Here T1 is always
            // present by the time Ts is compared, because a missing T1 returns code 8 earlier.
            ResultChecker resultchecker = new ResultChecker();
            PhisicFeatureManager pfm = new PhisicsDependency.PhisicFeatureManager();
            double T1 = 0;
            double T3 = 0;
            double Ts = 0;
            double G1 = 0;
            double G2 = 0;
            int ProcCold = 50;

            int ShellColdIndex = 0;

            #region T1
            if (drIn["T1"] != System.DBNull.Value)
            {
                T1 = (Double)drIn["T1"];

                if (T1 > 200.0)
                {
                    resultchecker.Code = 7;
                    return resultchecker;
                }
            }
            else
            {
                resultchecker.Code = 8;
                return resultchecker;
            }
            #endregion

            #region T3
            if (drIn["T3"] != System.DBNull.Value)
            {
                T3 = (Double)drIn["T3"];
            }
            else
            {
                resultchecker.Code = 9;
                return resultchecker;
            }
            #endregion

            if (T1 <= T3)
            {
                resultchecker.Code = 12;
                return resultchecker;
            }

            // Ts is resolved as in RestoreAirBalance: SaturationTemp first, then StreamPress
            // through AirTs of combined set 0, and otherwise code 15.
            if (drIn.Table.Columns["SaturationTemp"] != null && drIn["SaturationTemp"] != System.DBNull.Value)
            {
                Ts = (Double)drIn["SaturationTemp"];
            }
            else if (drIn.Table.Columns["StreamPress"] != null && drIn["StreamPress"] != System.DBNull.Value)
            {
                int iColdIndex = 0;
                PhisicsDependency.CombineFeature cf = pfm.GetCombineFeature(iColdIndex);
                double Ds = (Double)drIn["StreamPress"];
                Ts = cf.AirTs(Ds);
            }
            else
            {
                resultchecker.Code = 15;
                return resultchecker;
            }

            //если введена температура Т1 то проверяем насыщенность
            if (Ts > T1)
            {
                // Ts equal to T1 passes, and only a strictly higher Ts gives code 16.
                resultchecker.Code = 16;
                return resultchecker;
            }

            #region G1
            if (drIn["G1"] != System.DBNull.Value)
            {
                G1 = (Double)drIn["G1"];
                if (G1 <= 0)
                {
                    resultchecker.Code = 13;
                    return resultchecker;
                }
            }
            else
            {
                resultchecker.Code = 13;
                return resultchecker;
            }
            #endregion

            #region G2
            if (drIn["G2"] != System.DBNull.Value)
            {
                G2 = (Double)drIn["G2"];
                if (G2 <= 0)
                {
                    resultchecker.Code = 14;
                    return resultchecker;
                }
            }
            else
            {
                resultchecker.Code = 14;
                return resultchecker;
            }
            #endregion

            #region ProcCold
            if (drIn["PercentCold"] != System.DBNull.Value)
            {
                ProcCold = (int)((double)drIn["PercentCold"]);
            }
            #endregion

            #region ShellHotIndex
            Guid airColdId = new Guid("25fb8684-4742-4778-8d80-0c857ec465d4");
            Guid liquidHotId = new Guid("95bf98fa-f1d5-4300-ab77-545738f9ddbf");
            Guid liquidColdId = new Guid("20645CC4-98E0-4E71-8853-1371A3507E58");
            Guid liquidHotWaterId = new Guid("E6097869-6BB5-4725-936E-3AC8FE0295CF");

            if (drIn["EnvironmentColdId"] != System.DBNull.Value)
            {
                if (airColdId == (Guid)drIn["EnvironmentColdId"])
                {
                    ShellColdIndex = 1;
                }
                else if (liquidHotId == (Guid)drIn["EnvironmentColdId"])
                {
                    ShellColdIndex = 2;
                }
                else if (liquidColdId == (Guid)drIn["EnvironmentColdId"])
                {
                    ShellColdIndex = 7;
                }
                else if (liquidHotWaterId == (Guid)drIn["EnvironmentColdId"])
                {
                    ShellColdIndex = 4;
                }
                else
                {
                    ShellColdIndex = 0;
                }
            }
            #endregion

            PhisicFeatures pfShellCold = pfm.GetPhisicFeatures(ShellColdIndex);


            #region ProcCold
            // The cold percentage is range-checked only for a Mixed medium, which gives code 11 on
            // failure.
            if (pfShellCold.Mixed)
            {

                if (ProcCold > pfShellCold.MaxProc || ProcCold < pfShellCold.MinProc)
                {
                    resultchecker.Code = 11;
                    resultchecker.DetailedError = "Процентное содержание для среды " + pfShellCold.Name +
                        " находится в пределах от " + pfShellCold.MinProc + " до " + pfShellCold.MaxProc + ".";
                    return resultchecker;
                }
                else
                {
                    pfShellCold.ProcCold = ProcCold;
                }
            }
            #endregion
            
            return resultchecker;
        }

        /// <summary>
        /// Liquid chain. After RestoreBalance only code 2 stops the run, and after MaxT only code
        /// 7. A code such as 13 from RestoreBalance therefore carries on, and surfaces at the check
        /// after TemperatureMode unless that step overwrites it. From TemperatureMode on, any code
        /// above 1 stops the run.
        /// </summary>
        public static ResultChecker CheckFor(DataRow dr)
        {
            ResultChecker resultchecker = new ResultChecker();
            // RestoreBalance must run first, because MaxT, TemperatureMode and MaxG fall back to
            // the values it stores in resultchecker.
            RestoreBalance(dr, ref resultchecker);
            if (resultchecker.Code == 2)
                return resultchecker;
            MaxT(dr, ref resultchecker);
            if (resultchecker.Code == 7)
                return resultchecker;
            // Because the unit here is liquid-to-liquid, TemperatureMode checks the hot side
            // against the medium in EnvironmentHotId.
            TemperatureMode(dr, ref resultchecker);
            if (resultchecker.Code > 1)
                return resultchecker;
            MaxG(dr, ref resultchecker);
            if (resultchecker.Code > 1)
                return resultchecker;
            // Pressure is last and writes Code only when R1 or R2 is missing, so a clean run keeps
            // code 1 from the balance step.
            Pressure(dr, ref resultchecker);
            return resultchecker;
        }

        /// <summary>
        /// Air chain, in the same order as CheckFor but with RestoreAirBalance and
        /// AirTemperatureMode, and here any code above 1 stops the run after every step.
        /// </summary>
        public static ResultChecker CheckFor3(DataRow dr)
        {
            ResultChecker resultchecker = new ResultChecker();
            RestoreAirBalance(dr, ref resultchecker);
            if (resultchecker.Code > 1)
                return resultchecker;
            MaxT(dr, ref resultchecker);
            if (resultchecker.Code > 1)
                return resultchecker;
            AirTemperatureMode(dr, ref resultchecker);
            if (resultchecker.Code > 1)
                return resultchecker;
            MaxG(dr, ref resultchecker);
            if (resultchecker.Code > 1)
                return resultchecker;
            Pressure(dr, ref resultchecker);
            return resultchecker;
        }


        //проверка по пару ПТО
        public static ResultChecker CheckFor5(DataRow dr)
        {
            // Checks for field presence only, in a fixed order: pressures, then temperatures and
            // load, then T1, then at least one option flag. The first failure returns its code,
            // and full success returns code 0.
            ResultChecker resultchecker = new ResultChecker();
            #region Проверка по давлениию
            bool equal_pX = dr["PX"] != System.DBNull.Value;
            bool equal_pG = dr["PG"] != System.DBNull.Value;
            bool equal_p1 = dr["P1"] != System.DBNull.Value;
            bool equal_p2 = dr["P2"] != System.DBNull.Value;
            bool equal_p4 = dr["P4"] != System.DBNull.Value;
            bool equal_R1 = dr["R1"] != System.DBNull.Value;
            bool equal_R2 = dr["R2"] != System.DBNull.Value;

            // && binds tighter than ||, so this reads (PX and PG) or R2. Example: PX alone without
            // R2 fails with code 4, while R2 alone passes.
            if (!(equal_pX && equal_pG || equal_R2))
            {
                resultchecker.Code = 4;
                return resultchecker;
            }

            // Likewise, this reads (P1 and P2 and P4) or R1, and its failure gives code 3.
            if (!(equal_p1 && equal_p2 && equal_p4 || equal_R1))
            {
                resultchecker.Code = 3;
                return resultchecker;
            }
            #endregion

            #region temperature
            bool equal_Q = dr["Q"] != System.DBNull.Value;
            bool equal_G11 = dr["G11"] != System.DBNull.Value;
            bool equal_T3 = dr["T3"] != System.DBNull.Value;
            bool equal_T4 = dr["T4"] != System.DBNull.Value;

            // T3 and T4 are required in both cases, together with G11 or Q. The empty branch means
            // success, and the else branch returns code 2.
            if (equal_G11 && equal_T3 && equal_T4 || (equal_Q && equal_T3 && equal_T4))
            {

            }
            else
            {
                resultchecker.Code = 2;
                return resultchecker;
            }

            #endregion

            #region MaxHotTemperature
            // A missing T1 gives code 30 here, and a T1 above 200 gives code 7.
            if (dr["T1"] != System.DBNull.Value)
            {

                double T1 = (Double)dr["T1"];

                if (T1 > 200.0)
                {
                    resultchecker.Code = 7;
                    return resultchecker;
                }
            }
            else
            {
                resultchecker.Code = 30;
                return resultchecker;
            }
            #endregion

            bool error = false;

            // error becomes true as soon as any of _2pto, mono and calcPTOWithLowReturn holds a
            // value. If all three are DBNull, the result is code 31.
            error = error || (dr["_2pto"]!=System.DBNull.Value);
            error = error || (dr["mono"]!=System.DBNull.Value);
            error = error || (dr["calcPTOWithLowReturn"]!=System.DBNull.Value);

            if (!error)
            {
                resultchecker.Code = 31;
                return resultchecker;
            }
            // Code 0 is set only when every presence check above has passed.
            resultchecker.Code = 0;
            return resultchecker;
        }
    }
}
