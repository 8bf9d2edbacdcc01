/*
 * Rates one heat exchanger in which a hot stream is first cooled as gas (HotAir properties), then
 * condenses at a temperature m_Ts looked up from the pressure left after hot-side losses, and may
 * then be cooled as liquid (HotLiquid properties), while it heats a cold stream. A pure
 * gas-cooling answer is tried first. If gas cooling cannot cover the cold duty, the method
 * iterates a two-zone split (gas plus condensation). If the outlet quality comes out negative, it
 * iterates a three-zone split that adds a liquid zone, and if that oscillates it runs a bracketing
 * sweep. Each zone's area is its duty over K times mean temperature difference, and its length is
 * that share of record.L. Solver fields such as m_T2, m_T4, m_Ts, m_Xout and the
 * m_...Hot/m_...Cold properties are read and overwritten throughout, and they are refreshed before
 * each AirComputeParameters or ComputeParameters call, which take no property arguments.
 */
using System;
using Utility;
using PhisicsDependency;
using TalveNex;

namespace GalsaVan
{
    public partial class Solver: TalveNex.Solver_Base
    {
        /// <summary>
        /// Returns a HotRecord for exchanger nHeIndex with N channels, hot medium HotIndex and cold
        /// medium ColdIndex; nConfigIndex selects the channel record when there is more than one.
        /// Log carries the outcome: PR_Stop, PR_VeryBigG1, PR_AirPhase, PR_FullCondense,
        /// PR_NotFullCondense or PR_Case30, and GetEmptySolution is returned when a negative liquid
        /// length is too large next to the condensing length.
        /// </summary>
        public HotRecord AirProcessSimple(int nHeIndex, int nConfigIndex, int N, int HotIndex, int ColdIndex)
        {
            // The cast requires the entry at nHeIndex to be a HotExchanger; SetupMuliplayer gets
            // it by ref before any of its values are read.
            HotExchanger he = (HotExchanger)m_list[nHeIndex];
            SetupMuliplayer(ref he);
            HotRecord record;
            // m_DeltaP, passed to K for every zone, is 0.0005 for Hotran units that are not
            // big-size, 0.0004 for other PTO types, and for big-size Hotran units comes from the
            // big-size table at m_nMaxPowerIndex.
            if (he.PTOType == PTOType.Hotran)
            {
                if(m_BigSize.IsBigSize(he.Name))
                {
                    m_DeltaP = m_BigSize.GetDeltaP(he.Name, m_nMaxPowerIndex);
                }
                else
                {
                    m_DeltaP = 0.0005;
                }
            }
            else
            {
                m_DeltaP = 0.0004;
            }
            // A single-record exchanger uses record 0; otherwise nConfigIndex 0 selects
            // Channel.TK, 1 selects Channel.TM and any other value Channel.TL.
            if (he.Count == 1) record = he.GetRecord(0);
            else // 2, 3, 4
            {
                if (nConfigIndex == 0) record = he.GetRecord(Channel.TK);
                else
                    if (nConfigIndex == 1) record = he.GetRecord(Channel.TM);
                    else record = he.GetRecord(Channel.TL);
            }
            // ChannelsCount is written into the selected record, which the parameter routines
            // below receive by ref.
            record.ChannelsCount = N;
            // Очередность труб - сначала осн. потом доп. т.е.
            // N == 5: main - 3, aux - 2
            int main, aux;
            // N = 6 gives 3 and 3; main channels set the cold velocity (WcCold) and aux channels
            // the hot velocity (WcHot) throughout the method.
            if (N % 2 == 0)
                main = aux = N / 2;
            else
            {
                main = (N + 1) / 2;
                aux = (N - 1) / 2;
            }
            // The area is Sp times N - 1: N = 5 with Sp = 0.2 gives square = 0.8, which all zone
            // areas are shares of.
            double square = he.Sp * (N - 1);
            // With m_ZFactor zero, coefK = 1 + m_outDQ / m_Re, e.g. m_outDQ = 5 and m_Re = 100
            // give 1.05; otherwise it is 1. SolveCheck receives 1 / coefK, and the pure-gas branch
            // divides Ktotal by it.
            double coefK = m_ZFactor == 0 ? 1+m_outDQ/m_Re : 1;
            Temperature temper = new Temperature(m_T1, m_T2, m_T3, m_T4);
            // The hot medium is a combined feature: Air properties for the gas zone, Liquid
            // properties for condensate, and the AirTs and AirDH lookups used for the condensing
            // temperature and condensing duty.
            CombineFeature comb = m_manager.GetCombineFeature(HotIndex);
            PhisicFeatures HotAir = comb.Air;
            PhisicFeatures HotLiquid = comb.Liquid;
            PhisicFeatures Cold = m_manager.GetPhisicFeatures(ColdIndex);
            // Ros, Vfs and Vws are taken before SetupAirPropety adjusts HotAir for m_deltaAirP;
            // Ros and Vfs later feed the two-phase friction sums and the film factor.
            IDependency Ros = HotAir.GetRo();
            IDependency Vfs = HotAir.GetVf();
            IDependency Vws = HotAir.GetVw();
            SetupAirPropety(ref HotAir, m_deltaAirP);
            double BoiledWaterQ, HotdQ, dqCond = 0,
                WpHot = 0, WpCold = 0, dPpHot = 0, dPpCold = 0,
                WcHot = 0, WcCold = 0, dPcHot = 0, dPcCold = 0,
                ReHot = 0, ReCold = 0, PrHot = 0, PrCold = 0,
                AlfaHot = 0, AlfaCold = 0, Ktotal = 0,
                dpp, dT = 0, KSIA, dtotal, deltaLeft, nu, filmFactor, temp,
                tn1 = 0, tn2 = 0, teN1 = 0, teN2 = 0, teN1x, teN2x,
                WcHotOut = 0, WpHotIn, pv;
            // Delta * S times a channel count gives a flow area, and DeltaEqual is the length
            // scale in every Reynolds number and friction term below.
            double squareAir = 0,
                Delta = record.Delta,
                DeltaEqual = record.DeltaEqual,
                S = record.S;
            double dz = 0, tmpsum = 0, dq0 = 0, diff = 0,
                K01 = 0, K02 = 0, K03 = 0,
                Ti1 = 0, Ti2 = 0, Ti3 = 0,
                LocalL1 = 0, LocalL2 = 0, LocalL3 = 0;
            // DeltaS is the starting margin the caps keep between the cold temperature and m_Ts;
            // it is divided by currentCounter + 1, so it shrinks as iterations go on.
            double DeltaS = 1;
            // MaxLoopCount bounds the plain outer iterations; the bracketing search later reuses
            // it as its step count.
            int MaxLoopCount = KitConstant.LoopCounter;
            int currentCounter = 0;
            int ICounter, nCurCount;
            double dz0, dz1, dz2, RoA, Refxz;
            bool bw = false;
            // TsStart is the condensing temperature at the full given pressure m_deltaAirP
            // (divided by 98067 before the AirTs lookup); every iteration restarts m_Ts from it.
            double TsStart = comb.AirTs(m_deltaAirP / 98067), Ts2;
            m_ShellHotIndex = HotIndex;
            // SolveCheck runs over the whole area with the overall inlet temperatures; on failure
            // the method stops with PR_Stop. On success m_SystemSolution.A1 and A2 supply the hot
            // and cold outlet temperatures used as first guesses.
            if (!SolveCheck(temper, record, HotAir, Cold, 1 / coefK, square))
            {
                return new HotRecord() { Log = KitConstant.PR_Stop };
            }
            m_T2 = m_SystemSolution.A1;
            m_T4 = m_SystemSolution.A2;
            // Hot properties are taken at the mean hot temperature and cold ones at the mean cold
            // temperature; both wall viscosities use the mean of all four temperatures.
            temp = (m_T1 + m_T2) / 2;
            m_RoHot = HotAir.Ro(temp, 0);
            m_lambdaHot = HotAir.Lambda(temp, 0);
            m_VfHot = HotAir.Vf(temp, 0);
            m_VwHot = HotAir.Vw((m_T1 + m_T2 + m_T3 + m_T4) / 4, 0);
            m_CpHot = HotAir.Cp(temp, 0);
            temp = (m_T3 + m_T4) / 2;
            m_RoCold = Cold.Ro(temp, 1);
            m_lambdaCold = Cold.Lambda(temp, 1);
            m_VfCold = Cold.Vf(temp, 1);
            m_VwCold = Cold.Vw((m_T1 + m_T2 + m_T3 + m_T4) / 4, 1);
            m_CpCold = Cold.Cp(temp, 1);
            // KSIA is the port cross-section, pi/4 * Dy1^2; with Dy1 = 0.1 it is about 0.00785.
            KSIA = 0.7853981633974483 * he.Dy1 * he.Dy1;
            double V1 = m_G1 / AirRo(m_T1,m_Xin);    // скорость в первой трубе-головке
            // V1 is mass flow over inlet density, so WpHotIn is a port velocity, and pv is a loss
            // of 0.65 velocity heads at inlet density; pv is reported unchanged as dPpHot in every
            // result.
            WpHotIn = V1 / KSIA;
            pv = 0.65 * AirRo(m_T1, m_Xin) * WpHotIn * WpHotIn / 2;
            // The gas velocity uses the aux flow area, and dpp is the friction loss over the whole
            // record.L in the form L(...) * length / DeltaEqual * rho * w^2 / 2.
            WcHot = m_G1 / (m_RoHot * Delta * S * aux);
            dpp = L(record, WcHot,m_VfHot) * record.L / DeltaEqual * m_RoHot * WcHot*WcHot/2;

            // What remains of m_deltaAirP after port and channel losses sets the condensing
            // pressure. A negative remainder sets bw, which only the pure-gas branch acts on,
            // because bw is reset before the two-zone loop; otherwise m_Ts becomes the condensing
            // temperature at the remaining pressure.
            dtotal = dpp + pv;
            deltaLeft = m_deltaAirP - dtotal;
            if(deltaLeft <0)// задает слишком маленький перепад давлений
            {
                bw = true;
            }
            else
            {
                m_Ts = comb.AirTs(deltaLeft/98067);
                bw = false;
            }
            
            // BoiledWaterQ is the duty the cold side needs to rise from m_T3 to m_T4; HotdQ is
            // what the hot gas gives up cooling from m_T1 to m_Ts without condensing.
            BoiledWaterQ = m_CpCold * m_G2 * (m_T4 - m_T3);

            HotdQ = HotAir.Cp((m_T1 + m_Ts) / 2, 0) * m_G1 * (m_T1 - m_Ts);
            // If gas cooling alone covers the cold duty, no condensation is modelled: m_Ts is
            // cleared, the outlet quality is 1 and Q is K * square * dT over the whole area.
            if (HotdQ >= BoiledWaterQ)
            {
                m_Ts = 0;
                if (bw)
                { return new HotRecord() { Log = KitConstant.PR_VeryBigG1, Square = square }; }
                m_Xout = 1;
                AirComputeParameters(ref he, ref record, out WpHot, out WpCold, out dPpHot, out dPpCold,
                    out WcHot, out WcCold, out dPcHot, out dPcCold,
                    out ReHot, out ReCold, out PrHot, out PrCold, out AlfaHot, out AlfaCold, out Ktotal);
                HotRecord result = new HotRecord();
                result.Log = KitConstant.PR_AirPhase;
                result.ChannelType = record.ChannelType;
                dT = Temperature.GetDeltaT(m_T1, m_T2, m_T3, m_T4);
                // K and Q use Ktotal / coefK, and K1 divides by coefK once more: a raw 1000 with
                // coefK 1.05 gives K about 952.4 and K1 about 907.0.
                Ktotal /= coefK;
                result.Q = Ktotal * square * dT;
                result.dT = dT;
                result.WCHot = WcHot;
                result.WCCold = WcCold;
                result.WPHot = WpHotIn;
                result.WPCold = WpCold;
                result.K = Ktotal;
                result.Square = square;
                result.AlfaHot = AlfaHot;
                result.AlfaCold = AlfaCold;
                // dPpHot reports the inlet port loss pv, not the dPpHot value from
                // AirComputeParameters.
                result.dPpHot = pv;
                result.dPcHot = dPcHot;
                result.dPpCold = dPpCold;
                result.dPcCold = dPcCold;
                result.ReHot = ReHot;
                result.ReCold = ReCold;
                result.PrHot = PrHot;
                result.PrCold = PrCold;
                result.T2 = m_T2;
                result.T4 = m_T4;
                result.K1 = Ktotal / coefK;
                result.L1 = record.L;
                result.dT1 = dT;
                return result;
            }

            // Two-zone case: gas cooling from m_T1 to m_Ts on area squareAir, then condensation at
            // m_Ts on the rest. dqCond starts as the duty that gas cooling leaves unmet, and dq0
            // holds the previous BoiledWaterQ for the convergence test.
            currentCounter = 0;
            dqCond = BoiledWaterQ - HotdQ;
            dq0 = BoiledWaterQ;
            // T4out keeps the cold outlet found in the gas zone of the latest inner pass; it
            // becomes m_T4 in the results.
            double T4out = m_T4;
            bw = false;
            Ts2 = m_Ts = TsStart;
            for (; ; )
            {
                // The inner loop runs NTSCorrect times to settle m_Ts against pressure: each pass
                // recomputes the losses with the current m_Ts and looks up a new m_Ts from the
                // pressure left.
                for (ICounter = 0; ICounter < KitConstant.NTSCorrect; ICounter++)
                {
                    // Caps the cold temperature at the end of the condensing zone, m_T3 + dqCond /
                    // (CpCold * G2), at m_Ts - DeltaS / (currentCounter + 1), so the cold side
                    // stays below the condensing temperature. The margin is 1 on the first outer
                    // pass, 0.5 on the second and 0.25 on the fourth.
                    if (BoiledWaterQ >= HotdQ + (m_Ts - DeltaS / (currentCounter + 1) - m_T3) * m_CpCold * m_G2)
                    {
                        BoiledWaterQ = HotdQ + (m_Ts - DeltaS / (currentCounter + 1) - m_T3) * m_CpCold * m_G2;
                        dqCond = BoiledWaterQ - HotdQ;
                    }
                    // Gas zone: hot goes from m_T1 to m_Ts, while cold heats from teN1, its
                    // temperature after the condensing zone, to teN2 = m_T3 + BoiledWaterQ /
                    // (CpCold * G2).
                    tn1 = m_T1;
                    tn2 = m_Ts;
                    teN1 = m_T3 + dqCond / (m_CpCold * m_G2);
                    teN2 = m_T3 + BoiledWaterQ / (m_CpCold * m_G2);
                    T4out = teN2;
                    temp = (tn1 + tn2) / 2;
                    m_RoHot = HotAir.Ro(temp, 0);
                    m_lambdaHot = HotAir.Lambda(temp, 0);
                    m_VfHot = HotAir.Vf(temp, 0);
                    m_VwHot = HotAir.Vw((tn1 + tn2 + teN1 + teN2) / 4, 0);
                    m_CpHot = HotAir.Cp(temp, 0);
                    // HotdQ is recomputed with the refreshed Cp, so it can drift from the value
                    // the cap above used.
                    HotdQ = m_CpHot * m_G1 * (tn1 - tn2);

                    temp = (m_T3 + teN2) / 2;
                    m_RoCold = Cold.Ro(temp, 1);
                    m_lambdaCold = Cold.Lambda(temp, 1);
                    m_VfCold = Cold.Vf(temp, 1);
                    m_VwCold = Cold.Vw((tn1 + tn2 + m_T3 + teN2) / 4, 1);
                    m_CpCold = Cold.Cp(temp, 1);

                    // Ti1 keeps the gas zone's mean temperature difference for the dT1 result
                    // field.
                    dT = Temperature.GetDeltaT(tn1,tn2,teN1,teN2);
                    Ti1 = dT;
                    AirComputeParameters(ref he, ref record, out WpHot, out WpCold, out dPpHot, out dPpCold,
                        out WcHot, out WcCold, out dPcHot, out dPcCold,
                        out ReHot, out ReCold, out PrHot, out PrCold, out AlfaHot, out AlfaCold, out Ktotal);
                    // K01 is K applied to the gas-zone Ktotal divided by m_KM. The area that
                    // carries HotdQ at that K and dT is squareAir, and its share of square is
                    // LocalL1: HotdQ 2000, K01 50 and dT 20 give squareAir 2, and with square 8
                    // and record.L 1, LocalL1 = 0.25 and LocalL2 = 0.75.
                    Ktotal = K01 = K(Ktotal / m_KM, AlfaHot, AlfaCold, m_DeltaP);
                    squareAir = HotdQ / (Ktotal * dT);
                    LocalL1 = squareAir * record.L / square;
                    LocalL2 = record.L - LocalL1;
                    // The gas friction loss now covers only LocalL1; the hot property fields are
                    // then switched to condensate values at m_Ts.
                    dpp = L(record, WcHot, m_VfHot) * LocalL1 / DeltaEqual * m_RoHot * WcHot * WcHot / 2;
                    temp = m_Ts;
                    m_RoHot = HotLiquid.Ro(temp, 0);
                    m_CpHot = HotLiquid.Cp(temp, 0);
                    m_lambdaHot = HotLiquid.Lambda(temp, 0);
                    m_VfHot = HotLiquid.Vf(temp, 0);
                    m_VwHot = HotLiquid.Vw((m_Ts + teN1 + teN2) / 3, 0);
                    nCurCount = KitConstant.AirNStep;

                    // The two-phase loss over LocalL2 is averaged over AirNStep points where the
                    // quality dz0 runs linearly from m_Xin to dz2. dz2 is the previous outlet
                    // quality if it lies strictly between 0 and 1, else 0: with 5 points, m_Xin 1
                    // and dz2 0 the qualities are 1, 0.75, 0.5, 0.25 and 0.
                    tmpsum = 0;
                    dz1 = m_Xin;
                    dz2 = (dz > 0 && dz < 1) ? dz : 0;

                    for (int i = 0; i < nCurCount; i++)
                    {
                        dz0 = (dz2 - dz1) / (nCurCount - 1)*i + dz1;
                        // RoA is a mixture volume flow, G1 times (1 - x) over condensate density
                        // plus x over Ros at m_Ts. Over the aux flow area it gives the local
                        // velocity, and each term is 1.13 * Re^-0.0889 velocity heads per
                        // DeltaEqual of LocalL2.
                        RoA = m_G1 * ((1 - dz0) / m_RoHot + dz0 / Ros.Value(temp));
                        WcHot = RoA / (Delta * S * aux);

                        Refxz = WcHot * DeltaEqual / Vfs.Value(temp);
                        tmpsum += 1.13 * Math.Pow(Refxz, -0.0889) * LocalL2 / DeltaEqual * Ros.Value(temp) * WcHot * WcHot / 2;
                    }
                    tmpsum /= nCurCount;
                    // Only half of the averaged two-phase loss enters the pressure balance, while
                    // the results report the full tmpsum in dPcHot.
                    dtotal = pv + dpp + tmpsum / 2;
                    deltaLeft = m_deltaAirP - dtotal;
                    if (deltaLeft < 0)// задает слишком маленький перепад давлений
                    {
                        // When losses exceed the given pressure, m_Ts moves halfway between the
                        // last accepted value Ts2 and TsStart, and LocalL1 is reset to half the
                        // length for the next pass.
                        m_Ts = (Ts2 + TsStart) / 2;
                        LocalL1 = record.L / 2;
                        bw = true;
                    }
                    else
                    {
                        // A successful pass clears bw, so only the last inner pass decides whether
                        // PR_VeryBigG1 is returned later.
                        bw = false;
                        Ts2 = m_Ts;
                        m_Ts = comb.AirTs(deltaLeft / 98067);
                    }
                }
                // WcHotOut is the gas velocity at the mean of m_T1 and the settled m_Ts, reported
                // as WCHot. The outlet quality is m_Xin minus dqCond over AirDH(m_Ts, 1, 0) * G1:
                // m_Xin 1, dqCond 500 and 1000 for the product give 0.5.
                WcHotOut = WcHot = m_G1 / (HotAir.Ro((m_T1 + m_Ts) / 2, 0) * Delta * S * aux);
                m_Xout = dz = m_Xin - dqCond / (comb.AirDH(m_Ts, 1, 0) * m_G1);
                // The cap is applied again because the inner loop may have moved m_Ts.
                if (BoiledWaterQ >= HotdQ + (m_Ts - DeltaS / (currentCounter + 1) - m_T3) * m_CpCold * m_G2)
                {
                    BoiledWaterQ = HotdQ + (m_Ts - DeltaS / (currentCounter + 1) - m_T3) * m_CpCold * m_G2;
                    dqCond = BoiledWaterQ - HotdQ;
                }
                // Condensing zone: hot stays at m_Ts, and cold heats from m_T3 to m_T3 + dqCond /
                // (CpCold * G2). Cold properties use the mean of m_T3 and the outlet for the full
                // duty, and CpCold is refreshed before the viscosity average reads it again.
                tn1 = m_Ts;
                tn2 = m_Ts;
                teN1 = m_T3;
                teN2 = m_T3 + dqCond / (m_CpCold * m_G2);
                temp = (tn1 + tn2) / 2;
                m_RoHot = HotLiquid.Ro(temp, 0);
                m_CpHot = HotLiquid.Cp(temp, 0);
                m_lambdaHot = HotLiquid.Lambda(temp, 0);
                m_VfHot = HotLiquid.Vf(temp, 0);
                m_VwHot = HotLiquid.Vw((m_Ts + teN1 + teN2) / 3, 0);
                temp = (m_T3 + m_T3 + BoiledWaterQ / (m_CpCold * m_G2)) / 2;
                m_RoCold = Cold.Ro(temp, 1);
                m_CpCold = Cold.Cp(temp, 1);
                m_lambdaCold = Cold.Lambda(temp, 1);
                m_VfCold = Cold.Vf(temp, 1);
                m_VwCold = Cold.Vw((tn1 + tn2 + teN1 + m_T3 + BoiledWaterQ / (m_CpCold * m_G2)) / 4, 1);

                dT = Temperature.GetDeltaT(tn1, tn2, teN1, teN2);
                Ti2 = dT;
                // ReHot is 4 * G1 over 2 * S * viscosity * density. A base value is chosen on
                // either side of ReHot 1600, then scaled by a film factor built from condensate
                // density and Ros at m_Ts with g = 9.81, and by m_Xin^0.25.
                ReHot = 4 * m_G1 / (2 * S * m_VfHot * m_RoHot);

                PrHot = m_CpHot * m_VfHot * m_RoHot / m_lambdaHot;
                if (ReHot <= 1600)
                {
                    AlfaHot = ReHot / (1.08 * Math.Pow(ReHot, 1.22) - 5.2);
                }
                else
                {
                    AlfaHot = ReHot / (8570 + 58 /
                        Math.Sqrt(PrHot) * (Math.Pow(ReHot, 0.75) - 253));
                }
                filmFactor = m_lambdaHot * Math.Pow((m_RoHot * (m_RoHot - Ros.Value(m_Ts)) * 9.81 /
                    (m_VfHot * m_VfHot * m_RoHot * m_RoHot)), 0.333);
                AlfaHot *= filmFactor;
                AlfaHot *= Math.Pow(m_Xin, 0.25);
                // The cold velocity uses the main flow area, and ComputeNu supplies Nu for
                // AlfaCold = Nu * lambda / DeltaEqual.
                WcCold = m_G2 / (m_RoCold * Delta * S * main);
                ReCold = WcCold * DeltaEqual / m_VfCold;
                PrCold = m_CpCold * m_VfCold * m_RoCold / m_lambdaCold;
                nu = ComputeNu(ReCold, PrCold, record, m_VfCold, m_VwCold);

                AlfaCold = nu * m_lambdaCold / DeltaEqual;
                
                // K02 is K applied to the series resistance 1/AlfaHot + 1/AlfaCold +
                // m_DeltaP/m_lambdaP; dqCond becomes what it transfers over the area left after
                // squareAir.
                Ktotal = K02 = K(1 / (1 / AlfaHot + 1 / AlfaCold + m_DeltaP / m_lambdaP), AlfaHot, AlfaCold, m_DeltaP);
                dqCond = Ktotal * (square - squareAir) * dT;

                // Under-relaxation: the new duty is the mean of the old BoiledWaterQ and HotdQ +
                // dqCond. Old 10000, HotdQ 2000 and dqCond 7000 give 9500, and dqCond is then
                // reset to 7500 so the two zone duties still add up.
                BoiledWaterQ = (BoiledWaterQ + dqCond + HotdQ) / 2;
                dqCond = BoiledWaterQ - HotdQ;
                // A zero temperature difference or a negative duty abandons the two-zone
                // iteration: the duty falls back to the given m_T3-to-m_T4 rise, m_Ts to m_T1 - 1,
                // m_Xout is marked -1 and LocalL2 is half the length.
                if (dT == 0 || BoiledWaterQ < 0)
                {
                    m_Xout = -1;
                    m_CpCold = Cold.Cp((m_T4 + m_T3) / 2, 1);
                    BoiledWaterQ = m_CpCold * m_G2 * (m_T4 - m_T3);
                    m_Ts = m_T1 - 1;
                    teN2 = m_T4;
                    LocalL2 = record.L / 2;
                    break;
                }

                // diff is the relative change from the previous outer pass scaled by m_Re, and
                // below E1 the iteration has converged. Past MaxLoopCount passes, the same
                // fallback as above ends the loop.
                diff = Math.Abs(BoiledWaterQ - dq0) / BoiledWaterQ * m_Re;
                if (diff < KitConstant.E1) { break; }
                currentCounter++;
                if (currentCounter > MaxLoopCount
                    || dT == 0 || BoiledWaterQ < 0)
                {
                    m_Xout = -1;
                    m_CpCold = Cold.Cp((m_T4 + m_T3) / 2, 1);
                    BoiledWaterQ = m_CpCold * m_G2 * (m_T4 - m_T3);
                    m_Ts = m_T1 - 1;
                    teN2 = m_T4;
                    LocalL2 = record.L / 2;
                    break;
                }
                dq0 = BoiledWaterQ;
            }
            // After a normal exit the outlet quality is recomputed from the final duty as 1 -
            // BoiledWaterQ / (AirDH * G1); a -1 set by the fallback is kept.
            if (m_Xout != -1)
            {
                m_Xout = dz = 1 - BoiledWaterQ / (comb.AirDH(m_Ts, 1, 0) * m_G1);
            }

            string PhaseResult = "";
            // A positive quality means the hot stream leaves only partly condensed, and a quality
            // within XoutZero of zero counts as full condensation and is clamped to 0; either way
            // the two-zone answer is returned unless bw is set. A larger negative quality goes on
            // to the three-zone case.
            if ((m_Xout > 0 || Math.Abs(m_Xout) < KitConstant.XoutZero))
            {
                if (bw)
                {
                    HotRecord result = new HotRecord() { Log = KitConstant.PR_VeryBigG1, Square = square };
                    m_Ts = 0;
                    return result;
                }
                if (Math.Abs(m_Xout) < KitConstant.XoutZero)
                {
                    PhaseResult = KitConstant.PR_FullCondense;
                    m_Xout = 0;
                }
                else
                {
                    PhaseResult = KitConstant.PR_NotFullCondense;
                }
                // The cold port velocity is volume flow over KSIA, and the cold port loss is
                // he.KSI velocity heads.
                double Wg = m_G2 / m_RoCold;
                WpCold = Wg / KSIA;
                dPpCold = he.KSI * m_RoCold * WpCold * WpCold / 2;
                HotRecord result1 = new HotRecord();
                result1.Square = square;
                result1.ChannelType = record.ChannelType;
                result1.Log = PhaseResult;
                // m_T2 becomes the condensing-zone hot outlet tn2, equal to m_Ts, and m_T4 the
                // gas-zone cold outlet T4out.
                m_T2 = tn2;
                m_T4 = T4out;
                // K is the length-weighted mean of the zone values: K01 50 over 0.25 and K02 200
                // over 0.75 of length 1 give 162.5. dT is then the mean difference that gives Q
                // over the whole area at that K.
                Ktotal = (K01 * LocalL1 + K02 * LocalL2) / record.L;

                result1.Q = BoiledWaterQ;
                result1.dT = BoiledWaterQ / (Ktotal * square);
                result1.WCHot = WcHotOut;
                result1.WCCold = WcCold;
                result1.WPHot = WpHotIn;
                result1.WPCold = WpCold;
                result1.K = Ktotal;
                result1.dPpHot = pv;
                // dPcHot adds the gas loss over LocalL1 to the full averaged two-phase loss; the
                // cold channel loss is recomputed over the whole length with the final cold
                // velocity.
                result1.dPcHot = dpp + tmpsum;
                dPcCold = L(record, WcCold, m_VfCold) * record.L / DeltaEqual * m_RoCold * WcCold * WcCold / 2;
                result1.dPcCold = dPcCold;
                result1.dPpCold = dPpCold;
                result1.T2 = m_T2;
                result1.T4 = m_T4;

                result1.K1 = K01;
                result1.K2 = K02;
                result1.L1 = LocalL1;
                result1.L2 = LocalL2;
                result1.dT1 = Ti1;
                result1.dT2 = Ti2;
                return result1;
            }

            // Three-zone case: gas cooling, condensation of the whole AirDH duty at m_Ts, then
            // liquid cooling on the area left. m_Ts restarts from TsStart, and the liquid duty
            // starts at 0.
            currentCounter = 0;
            double squareCond = 0, squareLiquid = 0, dppLiquid = 0;
            Ts2 = m_Ts = TsStart;
            double dqLiquid = 0;
            dq0 = 0;
            diff = m_Re;
            // KDQ1 and diff1 keep the duty and signed change of the latest even-numbered pass, and
            // KDQ2 and diff2 those of the latest odd one; they seed the bracketing search if this
            // loop does not converge.
            double KDQ1, KDQ2, diff1, diff2;
            KDQ1 = KDQ2 = 0;
            diff1 = diff2 = m_Re;
            for (; ; )
            {
                for (ICounter = 0; ICounter < KitConstant.NTSCorrect; ICounter++)
                {
                    tn1 = m_T1;
                    tn2 = m_Ts;
                    HotdQ = HotAir.Cp((tn1 + tn2) / 2, 0) * m_G1 * (tn1 - tn2);
                    teN1 = m_T3 + (BoiledWaterQ - HotdQ) / (m_CpCold * m_G2);
                    // Same cold-temperature cap as in the two-zone loop, here with a strict
                    // comparison.
                    if (BoiledWaterQ > HotdQ + (m_Ts - DeltaS / (currentCounter + 1) - m_T3) * m_CpCold * m_G2)
                    {
                        BoiledWaterQ = HotdQ + (m_Ts - DeltaS / (currentCounter + 1) - m_T3) * m_CpCold * m_G2;
                    }
                    teN1 = m_T3 + (BoiledWaterQ - HotdQ) / (m_CpCold * m_G2);
                    teN2 = m_T3 + BoiledWaterQ / (m_CpCold * m_G2);
                    // CorrectTout's two outputs replace the gas-zone hot outlet tn2 and cold
                    // outlet teN2 before properties and dT are evaluated.
                    CorrectTout(tn1, tn2, teN1, teN2, out teN1x, out teN2x);
                    tn2 = teN1x;
                    teN2 = teN2x;
                    T4out = teN2;

                    temp = (tn1 + tn2) / 2;
                    m_RoHot = HotAir.Ro(temp, 0);
                    m_lambdaHot = HotAir.Lambda(temp, 0);
                    m_VfHot = HotAir.Vf(temp, 0);
                    m_VwHot = HotAir.Vw((tn1 + tn2 + teN1 + teN2) / 4, 0);
                    m_CpHot = HotAir.Cp(temp, 0);
                    temp = (m_T3 + teN2) / 2;
                    m_RoCold = Cold.Ro(temp, 1);
                    m_lambdaCold = Cold.Lambda(temp, 1);
                    m_VfCold = Cold.Vf(temp, 1);
                    m_VwCold = Cold.Vw((m_T1 + tn2 + m_T3 + teN2) / 4, 1);
                    m_CpCold = Cold.Cp(temp, 1);
                    dT = Temperature.GetDeltaT(tn1, tn2, teN1, teN2);
                    Ti1 = dT;
                    AirComputeParameters(ref he, ref record, out WpHot, out WpCold, out dPpHot, out dPpCold,
                        out WcHot, out WcCold, out dPcHot, out dPcCold,
                        out ReHot, out ReCold, out PrHot, out PrCold, out AlfaHot, out AlfaCold, out Ktotal);
                    // K01, squareAir and LocalL1 follow from the gas-zone duty as in the two-zone
                    // loop; WcHotOut keeps the AirComputeParameters velocity before WcHot is
                    // reused in the two-phase sum.
                    Ktotal = K01 = K(Ktotal / m_KM, AlfaHot, AlfaCold, m_DeltaP);
                    WcHotOut = WcHot;
                    squareAir = HotdQ / (Ktotal * dT);
                    LocalL1 = squareAir * record.L / square;
                    dpp = L(record, WcHot,m_VfHot) * LocalL1 / DeltaEqual * m_RoHot * WcHot * WcHot / 2;
                    temp = m_Ts;
                    m_RoHot = HotLiquid.Ro(temp, 0);
                    m_CpHot = HotLiquid.Cp(temp, 0);
                    m_lambdaHot = HotLiquid.Lambda(temp, 0);
                    m_VfHot = HotLiquid.Vf(temp, 0);
                    m_VwHot = HotLiquid.Vw((m_Ts + teN1 + teN2) / 3, 0);
                    nCurCount = KitConstant.AirNStep;
                    tmpsum = 0;
                    dz1 = m_Xin;
                    dz2 = (dz > 0 && dz < 1) ? dz : 0;
                    // LocalL2 in this sum is the condensing length from the previous outer pass,
                    // or the value left by the two-zone loop on the first pass.
                    for (int i = 0; i < nCurCount; i++)
                    {
                        dz0 = (dz2 - dz1) / (nCurCount - 1) * i + dz1;
                        RoA = m_G1 * ((1 - dz0) / m_RoHot + dz0 / Ros.Value(temp));
                        WcHot = RoA / (Delta * S * aux);

                        Refxz = WcHot * DeltaEqual / Vfs.Value(temp);
                        tmpsum += 1.13 * Math.Pow(Refxz, -0.0889)
                            * LocalL2 / DeltaEqual * Ros.Value(temp) * WcHot * WcHot / 2;
                    }
                    tmpsum /= nCurCount;
                    
                    dtotal = pv + dpp + tmpsum / 2;
                    deltaLeft = m_deltaAirP - dtotal;
                    if (deltaLeft < 0)// задает слишком маленький перепад давлений
                    {
                        m_Ts = (Ts2 + TsStart) / 2;
                        LocalL1 = record.L / 2;
                        bw = true;
                    }
                    else
                    {
                        bw = false;
                        Ts2 = m_Ts;
                        m_Ts = comb.AirTs(deltaLeft / 98067);
                    }
                }
                if (BoiledWaterQ > HotdQ + (m_Ts - DeltaS / (currentCounter + 1) - m_T3) * m_CpCold * m_G2)
                {
                    BoiledWaterQ = HotdQ + (m_Ts - DeltaS / (currentCounter + 1) - m_T3) * m_CpCold * m_G2;
                }
                // The whole AirDH(m_Ts, 1, 0) * G1 duty condenses here, so dqCond is no longer a
                // remainder; cold heats through this zone from m_T3 + (BoiledWaterQ - HotdQ -
                // dqCond) / (CpCold * G2) up to the gas zone's inlet temperature.
                dqCond = comb.AirDH(m_Ts, 1, 0) * m_G1;
                tn1 = m_Ts;
                tn2 = m_Ts;
                teN1 = m_T3 + (BoiledWaterQ - HotdQ - dqCond) / (m_CpCold * m_G2);
                teN2 = m_T3 + (BoiledWaterQ - HotdQ) / (m_CpCold * m_G2);
                CorrectTout(tn1, tn2, teN1, teN2, out teN1x, out teN2x);
                tn2 = teN1x;
                teN2 = teN2x;
                temp = (tn1 + tn2) / 2;
                m_RoHot = HotLiquid.Ro(temp, 0);
                m_CpHot = HotLiquid.Cp(temp, 0);
                m_lambdaHot = HotLiquid.Lambda(temp, 0);
                m_VfHot = HotLiquid.Vf(temp, 0);
                m_VwHot = HotLiquid.Vw((m_Ts + teN1 + teN2) / 3, 0);
                dT = Temperature.GetDeltaT(tn1, tn2, teN1, teN2);
                Ti2 = dT;
                ReHot = 4 * m_G1 / (2 * S * m_VfHot * m_RoHot);

                PrHot = m_CpHot * m_VfHot * m_RoHot / m_lambdaHot;
                if (ReHot <= 1600)
                {
                    AlfaHot = ReHot / (1.08 * Math.Pow(ReHot, 1.22) - 5.2);
                }
                else
                {
                    AlfaHot = ReHot / (8570 + 58 / Math.Sqrt(PrHot) * (Math.Pow(ReHot, 0.75) - 253));
                }
                filmFactor = m_lambdaHot * Math.Pow((m_RoHot * (m_RoHot - Ros.Value(m_Ts))
                    * 9.81 / (m_VfHot * m_VfHot * m_RoHot * m_RoHot)), 0.333);
                AlfaHot *= filmFactor;
                AlfaHot *= Math.Pow(m_Xin, 0.25);
                WcCold = m_G2 / (m_RoCold * Delta * S * main);
                ReCold = WcCold * DeltaEqual / m_VfCold;
                PrCold = m_CpCold * m_VfCold * m_RoCold / m_lambdaCold;
                nu = ComputeNu(ReCold, PrCold, record, m_VfCold, m_VwCold);
                AlfaCold = nu * m_lambdaCold / DeltaEqual;
                // K02 and the condensing duty set squareCond and the condensing length LocalL2 in
                // the same way squareAir set LocalL1.
                Ktotal = K02 = K(1 / ((1 / AlfaHot) + (1 / AlfaCold) + m_DeltaP / m_lambdaP), AlfaHot, AlfaCold, m_DeltaP);
                squareCond = dqCond / (Ktotal * dT);
                LocalL2 = squareCond * record.L / square;

                // Liquid zone: hot cools from m_Ts and cold heats from m_T3 by dqLiquid, the
                // previous pass value and 0 on the first, so this is only an estimate refined
                // below.
                tn1 = m_Ts;
                tn2 = m_Ts - dqLiquid / (m_CpHot * m_G1);
                teN1 = m_T3;
                teN2 = m_T3 + dqLiquid / (m_CpCold * m_G2);
                CorrectTout(tn1, tn2, teN1, teN2, out teN1x, out teN2x);
                tn2 = teN1x;
                teN2 = teN2x;
                Ti3 = dT = Temperature.GetDeltaT(tn1, tn2, teN1, teN2);
                temp = (tn1 + tn2) / 2;
                m_RoHot = HotLiquid.Ro(temp, 0);
                m_CpHot = HotLiquid.Cp(temp, 0);
                m_lambdaHot = HotLiquid.Lambda(temp, 0);
                m_VfHot = HotLiquid.Vf(temp, 0);
                m_VwHot = HotLiquid.Vw((m_Ts + teN1 + teN2) / 3, 0);
                // Liquid-side coefficients come from ComputeParameters rather than
                // AirComputeParameters, giving K03.
                ComputeParameters(ref he, ref record, out WpHot, out WpCold, out dPpHot, out dPpCold,
                    out WcHot, out WcCold, out dPcHot, out dPcCold,
                    out ReHot, out ReCold, out PrHot, out PrCold, out AlfaHot, out AlfaCold, out Ktotal);
                Ktotal = K03 = K(Ktotal / m_KM, AlfaHot, AlfaCold, m_DeltaP);
                // squareLiquid is the area left after the gas and condensing zones, clamped at 0,
                // while LocalL3 is not clamped and turns negative when those zones need more than
                // the whole length.
                squareLiquid = square - squareAir - squareCond;
                squareLiquid = squareLiquid > 0 ? squareLiquid : 0;
                LocalL3 = record.L - LocalL1 - LocalL2;
                // With area left and a SolveCheck success, the solved liquid-zone outlets replace
                // tn2 and teN2; otherwise dqLiquid is K03 * squareLiquid * dT, which is 0 when no
                // area is left.
                if (squareLiquid > 0
                    && SolveCheck(new Temperature(tn1, tn2, teN1, teN2), record, HotLiquid, Cold, 1 / coefK, squareLiquid))
                {
                    tn2 = m_SystemSolution.A1;
                    teN2 = m_SystemSolution.A2;
                    temp = (tn1 + tn2) / 2;
                    m_RoHot = HotLiquid.Ro(temp, 0);
                    m_CpHot = HotLiquid.Cp(temp, 0);
                    m_lambdaHot = HotLiquid.Lambda(temp, 0);
                    m_VfHot = HotLiquid.Vf(temp, 0);
                    m_VwHot = HotLiquid.Vw((m_Ts + teN1 + teN2) / 3, 0);
                    // A positive liquid length gives PR_Case30; otherwise the answer is full
                    // condensation with the duty limited to gas plus condensing duty.
                    if (LocalL3 > 0)
                    {
                        PhaseResult = KitConstant.PR_Case30;
                    }
                    else
                    {
                        PhaseResult = KitConstant.PR_FullCondense;
                        BoiledWaterQ = HotdQ + dqCond;
                    }
                    // A zero difference with the hot outlet equal to teN1 returns at once, with K
                    // averaged over the condensing and liquid lengths only and dT3 = dqLiquid /
                    // (K03 * squareLiquid). GetEmptySolution is returned instead if LocalL3 is
                    // negative and its ratio to LocalL2 exceeds SquareRelation.
                    if (dT == 0 && tn2 == teN1)
                    {
                        dqLiquid = (tn1 - tn2) * m_CpHot * m_G1;
                        Ti3 = dqLiquid / (K03 * squareLiquid);
                        m_Xout = 0;
                        if (LocalL3 < 0 && Math.Abs(LocalL3 / LocalL2) > KitConstant.SquareRelation)
                        {
                            return GetEmptySolution(square);
                        }
                        HotRecord result = new HotRecord();
                        result.Square = square;
                        result.ChannelType = record.ChannelType;
                        result.Log = PhaseResult;
                        m_T2 = tn2;
                        m_T4 = T4out;
                        Ktotal = (K02 * LocalL2 + K03 * LocalL3) / record.L;
                        result.Q = BoiledWaterQ;
                        result.dT = BoiledWaterQ / (Ktotal * square);
                        result.WCHot = WcHotOut;
                        result.WCCold = WcCold;
                        result.WPHot = WpHotIn;
                        result.WPCold = WpCold;
                        result.K = Ktotal;
                        result.dPpHot = pv;
                        result.dPcHot = tmpsum + dppLiquid;
                        result.dPpCold = dPpCold;
                        result.dPcCold = dPcCold;
                        result.T2 = m_T2;
                        result.T4 = m_T4;
                        result.K2 = K02;
                        result.K3 = K03;
                        result.L2 = LocalL2;
                        result.L3 = LocalL3;
                        result.dT2 = Ti2;
                        result.dT3 = Ti3;
                        return result;
                    }
                    // The liquid duty is taken from the solved hot temperature drop and used in
                    // the next pass.
                    dqLiquid = (tn1 - tn2) * m_CpHot * m_G1;
                }
                else
                {
                    dqLiquid = Ktotal * squareLiquid * dT;
                }
                // The new duty is the mean of the old one and the sum of the three zone duties,
                // and diff keeps its sign so that the even and odd records can show an
                // oscillation.
                dppLiquid = L(record, WcHot, m_VfHot) * LocalL3 / DeltaEqual * m_RoHot * WcHot * WcHot / 2;
                BoiledWaterQ = (BoiledWaterQ + HotdQ + dqCond + dqLiquid) / 2;
                diff = (BoiledWaterQ - dq0) / BoiledWaterQ * m_Re;
                // If one pass gives diff +0.3 and the next -0.2, then diff1 * diff2 < 0 and the
                // fixed point is taken to lie between KDQ1 and KDQ2.
                if (currentCounter % 2 == 0)
                {
                    KDQ1 = BoiledWaterQ;
                    diff1 = diff;
                }
                else
                {
                    KDQ2 = BoiledWaterQ;
                    diff2 = diff;
                }
                // On convergence a set bw gives PR_VeryBigG1. A non-positive LocalL3 means full
                // condensation, returned as GetEmptySolution when |LocalL3 / LocalL2| exceeds
                // SquareRelation; otherwise the record carries all three zones.
                if (Math.Abs(diff) < KitConstant.E1)
                {
                    if (bw)
                    {
                        HotRecord result = new HotRecord() { Log = KitConstant.PR_VeryBigG1, Square = square };
                        m_Ts = 0;
                        return result;
                    }
                    if (LocalL3 > 0)
                    {
                        PhaseResult = KitConstant.PR_Case30;
                    }
                    else
                    {
                        PhaseResult = KitConstant.PR_FullCondense;
                        BoiledWaterQ = HotdQ + dqCond;
                        if (Math.Abs(LocalL3 / LocalL2) > KitConstant.SquareRelation)
                        {
                            return GetEmptySolution(square);
                        }
                    }

                    HotRecord result1 = new HotRecord();
                    result1.Log = PhaseResult;
                    result1.Square = square;
                    result1.ChannelType = record.ChannelType;
                    m_T2 = tn2;
                    m_T4 = T4out;

                    Ktotal = (K01 * LocalL1 + K02 * LocalL2 + K03 * LocalL3) / record.L;
                    m_Xout = 0;
                    result1.Q = BoiledWaterQ;
                    result1.dT = BoiledWaterQ / (Ktotal * square);
                    result1.WCHot = WcHotOut;
                    result1.WCCold = WcCold;
                    result1.WPHot = WpHotIn;
                    result1.WPCold = WpCold;
                    result1.K = Ktotal;
                    result1.dPpHot = pv;
                    // dPcHot sums the gas loss, the full averaged two-phase loss and the liquid
                    // friction loss over LocalL3.
                    result1.dPcHot = dpp + tmpsum + dppLiquid;
                    result1.dPpCold = dPpCold;
                    result1.dPcCold = dPcCold;
                    result1.T2 = m_T2;
                    result1.T4 = m_T4;
                    result1.K1 = K01;
                    result1.K2 = K02;
                    result1.K3 = K03;
                    result1.L1 = LocalL1;
                    result1.L2 = LocalL2;
                    result1.L3 = LocalL3;
                    result1.dT1 = Ti1;
                    result1.dT2 = Ti2;
                    result1.dT3 = Ti3;
                    return result1;
                }
                currentCounter++;
                if (currentCounter > MaxLoopCount)
                    break;
                dq0 = BoiledWaterQ;
            }
            // The plain iteration has run past MaxLoopCount. If its last even and odd passes ended
            // with changes of opposite sign and positive duties, a sweep between KDQ1 and KDQ2,
            // ordered so that KDQ1 is the lower, looks for the matching duty; otherwise the method
            // stops with PR_Stop.
            m_Xout = 0;
            double mediumdqOld = 0, mediumdq = 0;

            if (Math.Abs(diff) > KitConstant.E1 && KDQ1 > 0 && KDQ2 > 0 && diff1 * diff2 < 0)
            {
                if (KDQ1 > KDQ2)
                {
                    double tmp = KDQ1;
                    KDQ1 = KDQ2;
                    KDQ2 = tmp;
                }
                // Up to 20 sweeps step the trial duty linearly across the bracket in MaxLoopCount
                // steps. A sweep that follows one that narrowed the bracket keeps the step count;
                // otherwise it becomes 100 times the sweep number, e.g. 100, 200, 300.
                bool narrowed = false;
                MaxLoopCount = 100;
                for (int loopCount = 0; loopCount < 20; loopCount++)
                {
                    double diffPrev = 0;
                    currentCounter = 0;
                    diff = 0;
                    if (!narrowed)
                    {
                        MaxLoopCount = 100 * (loopCount + 1);
                    }
                    narrowed = false;
                    for (; ; )
                    {
                        // In asynchronous mode m_MyDoEvents is called every step, and a set
                        // m_AsyncStop ends the search with PR_Stop and m_Ts cleared.
                        if (m_bAsync)
                        {
                            m_MyDoEvents();
                        }
                        if (m_bAsync && m_AsyncStop)
                        {
                            HotRecord result = new HotRecord() { Log = KitConstant.PR_Stop, Square = square };
                            m_Ts = 0;
                            return result;
                        }
                        // Trial duty for step currentCounter: KDQ1 9000, KDQ2 10000 and 100 steps
                        // give 9300 at step 30. dq0 keeps the trial, and diffPrev keeps the
                        // previous step's change, 0 at the first step of a sweep, so no crossing
                        // can be seen there.
                        BoiledWaterQ = KDQ1 + (KDQ2 - KDQ1) / MaxLoopCount * currentCounter;
                        dq0 = BoiledWaterQ;
                        diffPrev = diff;
                        for (ICounter = 0; ICounter < KitConstant.NTSCorrect; ICounter++)
                        {
                            tn1 = m_T1;
                            tn2 = m_Ts;
                            HotdQ = HotAir.Cp((tn1 + tn2) / 2, 0) * m_G1 * (tn1 - tn2);
                            if (BoiledWaterQ > HotdQ + (m_Ts - DeltaS / (currentCounter + 1) - m_T3) * m_CpCold * m_G2)
                            {
                                BoiledWaterQ = HotdQ + (m_Ts - DeltaS / (currentCounter + 1) - m_T3) * m_CpCold * m_G2;
                            }
                            teN1 = m_T3 + (BoiledWaterQ - HotdQ) / (m_CpCold * m_G2);
                            teN2 = m_T3 + BoiledWaterQ / (m_CpCold * m_G2);
                            CorrectTout(tn1, tn2, teN1, teN2, out teN1x, out teN2x);
                            tn2 = teN1x;
                            teN2 = teN2x;
                            T4out = teN2;
                            temp = (tn1 + tn2) / 2;
                            m_RoHot = HotAir.Ro(temp, 0);
                            m_lambdaHot = HotAir.Lambda(temp, 0);
                            m_VfHot = HotAir.Vf(temp, 0);
                            m_VwHot = HotAir.Vw((tn1 + tn2 + teN1 + teN2) / 4, 0);
                            m_CpHot = HotAir.Cp(temp, 0);
                            temp = (m_T3 + teN2) / 2;
                            m_RoCold = Cold.Ro(temp, 1);
                            m_lambdaCold = Cold.Lambda(temp, 1);
                            m_VfCold = Cold.Vf(temp, 1);
                            m_VwCold = Cold.Vw((m_T1 + tn2 + m_T3 + teN2) / 4, 1);
                            m_CpCold = Cold.Cp(temp, 1);
                            dT = Temperature.GetDeltaT(tn1, tn2, teN1, teN2);
                            Ti1 = dT;
                            AirComputeParameters(ref he, ref record, out WpHot, out WpCold, out dPpHot, out dPpCold,
                                out WcHot, out WcCold, out dPcHot, out dPcCold,
                                out ReHot, out ReCold, out PrHot, out PrCold, out AlfaHot, out AlfaCold, out Ktotal);
                            Ktotal = K01 = K(Ktotal / m_KM, AlfaHot, AlfaCold, m_DeltaP);
                            WcHotOut = WcHot;
                            squareAir = HotdQ / (Ktotal * dT);
                            LocalL1 = squareAir * record.L / square;
                            dpp = L(record, WcHot, m_VfHot) * LocalL1 / DeltaEqual * m_RoHot * WcHot * WcHot / 2;
                            temp = m_Ts;
                            m_RoHot = HotLiquid.Ro(temp, 0);
                            m_CpHot = HotLiquid.Cp(temp, 0);
                            m_lambdaHot = HotLiquid.Lambda(temp, 0);
                            m_VfHot = HotLiquid.Vf(temp, 0);
                            m_VwHot = HotLiquid.Vw((m_Ts + teN1 + teN2) / 3, 0);
                            nCurCount = KitConstant.AirNStep;
                            tmpsum = 0;
                            dz1 = m_Xin;
                            dz2 = (dz > 0 && dz < 1) ? dz : 0;
                            for (int i = 0; i < nCurCount; i++)
                            {
                                dz0 = (dz2 - dz1) / (nCurCount - 1) * i + dz1;
                                RoA = m_G1 * ((1 - dz0) / m_RoHot + dz0 / Ros.Value(temp));
                                WcHot = RoA / (Delta * S * aux);
                                Refxz = WcHot * DeltaEqual / Vfs.Value(temp);
                                tmpsum += 1.13 * Math.Pow(Refxz, -0.0889)
                                    * LocalL2 / DeltaEqual * Ros.Value(temp) * WcHot * WcHot / 2;
                            }
                            tmpsum /= nCurCount;
                            dtotal = pv + dpp + tmpsum / 2;
                            deltaLeft = m_deltaAirP - dtotal;
                            if (deltaLeft < 0)// задает слишком маленький перепад давлений
                            {
                                m_Ts = (Ts2 + TsStart) / 2;
                                LocalL1 = record.L / 2;
                                bw = true;
                            }
                            else
                            {
                                bw = false;
                                Ts2 = m_Ts;
                                m_Ts = comb.AirTs(deltaLeft / 98067);
                            }
                        }
                        // HotdQ is recomputed from the last gas-zone tn1 and tn2, after
                        // CorrectTout, before the cap and the condensing zone use it.
                        HotdQ = HotAir.Cp((tn1 + tn2) / 2, 0) * m_G1 * (tn1 - tn2);
                        if (BoiledWaterQ > HotdQ + (m_Ts - DeltaS / (currentCounter + 1) - m_T3) * m_CpCold * m_G2)
                        {
                            BoiledWaterQ = HotdQ + (m_Ts - DeltaS / (currentCounter + 1) - m_T3) * m_CpCold * m_G2;
                        }
                        dqCond = comb.AirDH(m_Ts, 1, 0) * m_G1;
                        tn1 = m_Ts;
                        tn2 = m_Ts;
                        teN1 = m_T3 + (BoiledWaterQ - HotdQ - dqCond) / (m_CpCold * m_G2);
                        teN2 = m_T3 + (BoiledWaterQ - HotdQ) / (m_CpCold * m_G2);
                        CorrectTout(tn1, tn2, teN1, teN2, out teN1x, out teN2x);
                        tn2 = teN1x;
                        teN2 = teN2x;
                        temp = (tn1 + tn2) / 2;
                        m_RoHot = HotLiquid.Ro(temp, 0);
                        m_CpHot = HotLiquid.Cp(temp, 0);
                        m_lambdaHot = HotLiquid.Lambda(temp, 0);
                        m_VfHot = HotLiquid.Vf(temp, 0);
                        m_VwHot = HotLiquid.Vw((m_Ts + teN1 + teN2) / 3, 0);
                        dT = Temperature.GetDeltaT(tn1, tn2, teN1, teN2);
                        Ti2 = dT;
                        ReHot = 4 * m_G1 / (2 * S * m_VfHot * m_RoHot);
                        PrHot = m_CpHot * m_VfHot * m_RoHot / m_lambdaHot;
                        if (ReHot <= 1600)
                        {
                            AlfaHot = ReHot / (1.08 * Math.Pow(ReHot, 1.22) - 5.2);
                        }
                        else
                        {
                            AlfaHot = ReHot / (8570 + 58 / Math.Sqrt(PrHot) * (Math.Pow(ReHot, 0.75) - 253));
                        }
                        filmFactor = m_lambdaHot * Math.Pow((m_RoHot * (m_RoHot - Ros.Value(m_Ts))
                            * 9.81 / (m_VfHot * m_VfHot * m_RoHot * m_RoHot)), 0.333);
                        AlfaHot *= filmFactor;
                        AlfaHot *= Math.Pow(m_Xin, 0.25);
                        WcCold = m_G2 / (m_RoCold * Delta * S * main);
                        ReCold = WcCold * DeltaEqual / m_VfCold;
                        PrCold = m_CpCold * m_VfCold * m_RoCold / m_lambdaCold;
                        nu = ComputeNu(ReCold, PrCold, record, m_VfCold, m_VwCold);
                        AlfaCold = nu * m_lambdaCold / DeltaEqual;
                        Ktotal = K02 = K(1 / (1 / AlfaHot + 1 / AlfaCold + m_DeltaP / m_lambdaP), AlfaHot, AlfaCold, m_DeltaP);
                        squareCond = dqCond / (Ktotal * dT);
                        LocalL2 = squareCond * record.L / square;
                        tn1 = m_Ts;
                        tn2 = m_Ts - dqLiquid / (m_CpHot * m_G1);
                        teN1 = m_T3;
                        teN2 = m_T3 + dqLiquid / (m_CpCold * m_G2);
                        CorrectTout(tn1, tn2, teN1, teN2, out teN1x, out teN2x);
                        tn2 = teN1x;
                        teN2 = teN2x;
                        Ti3 = dT = Temperature.GetDeltaT(tn1, tn2, teN1, teN2);
                        temp = (tn1 + tn2) / 2;
                        m_RoHot = HotLiquid.Ro(temp, 0);
                        m_CpHot = HotLiquid.Cp(temp, 0);
                        m_lambdaHot = HotLiquid.Lambda(temp, 0);
                        m_VfHot = HotLiquid.Vf(temp, 0);
                        m_VwHot = HotLiquid.Vw((m_Ts + teN1 + teN2) / 3, 0);
                        ComputeParameters(ref he, ref record, out WpHot, out WpCold, out dPpHot, out dPpCold,
                            out WcHot, out WcCold, out dPcHot, out dPcCold,
                            out ReHot, out ReCold, out PrHot, out PrCold, out AlfaHot, out AlfaCold, out Ktotal);
                        Ktotal = K03 = K(Ktotal / m_KM, AlfaHot, AlfaCold, m_DeltaP);
                        squareLiquid = square - squareAir - squareCond;
                        squareLiquid = squareLiquid > 0 ? squareLiquid : 0;
                        LocalL3 = record.L - LocalL1 - LocalL2;
                        if (squareLiquid > 0
                            && SolveCheck(new Temperature(tn1, tn2, teN1, teN2), record, HotLiquid, Cold, 1 / coefK, squareLiquid))
                        {
                            tn2 = m_SystemSolution.A1;
                            teN2 = m_SystemSolution.A2;
                            temp = (tn1 + tn2) / 2;
                            m_RoHot = HotLiquid.Ro(temp, 0);
                            m_CpHot = HotLiquid.Cp(temp, 0);
                            m_lambdaHot = HotLiquid.Lambda(temp, 0);
                            m_VfHot = HotLiquid.Vf(temp, 0);
                            m_VwHot = HotLiquid.Vw((m_Ts + teN1 + teN2) / 3, 0);
                            if (LocalL3 > 0)
                            {
                                PhaseResult = KitConstant.PR_Case30;
                            }
                            else
                            {
                                PhaseResult = KitConstant.PR_FullCondense;
                                BoiledWaterQ = HotdQ + dqCond;
                            }
                            // This early return logs PR_Case30 even when PhaseResult was just set
                            // to full condensation, and it checks the negative-length limit before
                            // computing dqLiquid.
                            if (dT == 0 && tn2 == teN1)
                            {
                                if (LocalL3 < 0 && Math.Abs(LocalL3 / LocalL2) > KitConstant.SquareRelation)
                                {
                                    return GetEmptySolution(square);
                                }
                                dqLiquid = (tn1 - tn2) * m_CpHot * m_G1;
                                Ti3 = dqLiquid / (K03 * squareLiquid);
                                HotRecord result = new HotRecord();
                                result.Log = KitConstant.PR_Case30;
                                result.Square = square;
                                result.ChannelType = record.ChannelType;
                                m_T2 = tn2;
                                m_T4 = T4out;
                                Ktotal = (K02 * LocalL2 + K03 * LocalL3) / record.L;
                                result.Q = BoiledWaterQ;
                                result.dT = BoiledWaterQ / (Ktotal * square);
                                result.WCHot = WcHotOut;
                                result.WCCold = WcCold;
                                result.WPHot = WpHotIn;
                                result.WPCold = WpCold;
                                result.K = Ktotal;
                                result.dPpHot = pv;
                                result.dPcHot = tmpsum + dppLiquid;
                                result.dPpCold = dPpCold;
                                result.dPcCold = dPcCold;
                                result.T2 = m_T2;
                                result.T4 = m_T4;
                                result.K2 = K02;
                                result.K3 = K03;
                                result.L2 = LocalL2;
                                result.L3 = LocalL3;
                                result.dT2 = Ti2;
                                result.dT3 = Ti3;
                                return result;
                            }
                            dqLiquid = (tn1 - tn2) * m_CpHot * m_G1;
                        }
                        else
                        {
                            dqLiquid = Ktotal * squareLiquid * dT;
                        }
                        dppLiquid = L(record, WcHot, m_VfHot) * LocalL3 / DeltaEqual * m_RoHot * WcHot * WcHot / 2;
                        // The trial is compared with the plain sum of zone duties, without
                        // relaxation, so diff is the signed relative mismatch of this trial.
                        BoiledWaterQ = HotdQ + dqCond + dqLiquid;
                        diff = (BoiledWaterQ - dq0) / BoiledWaterQ * m_Re;
                        // A sign change between consecutive steps means the matching duty lies
                        // between this trial and its result. Each bound is moved only if the new
                        // value lies inside the current bracket, and narrowed keeps the next
                        // sweep's step count.
                        if (diff * diffPrev < 0)
                        {
                            double dimax, dimin;
                            if (BoiledWaterQ > dq0)
                            {
                                dimax = BoiledWaterQ;
                                dimin = dq0;
                            }
                            else
                            {
                                dimax = dq0;
                                dimin = BoiledWaterQ;
                            }
                            if (dimin > KDQ1)
                            {
                                KDQ1 = dimin;
                                narrowed = true;
                            }
                            if (dimax < KDQ2)
                            {
                                KDQ2 = dimax;
                                narrowed = true;
                            }
                            // mediumdq is the current step's position in the updated bracket. When
                            // it moves by a relative amount (scaled by m_Re) below E1 but above 0
                            // between crossings, the mean of the last two positions is returned as
                            // Q. Since mediumdqOld starts at 0, a positive mediumdq gives msum =
                            // m_Re at the first crossing.
                            mediumdq = KDQ1 + (KDQ2 - KDQ1) / MaxLoopCount * currentCounter;
                            double msum = Math.Abs(mediumdq - mediumdqOld) / mediumdq * m_Re;
                            if (msum < KitConstant.E1 && msum > 0)
                            {
                                if (LocalL3 > 0)
                                {
                                    PhaseResult = KitConstant.PR_Case30;
                                }
                                else
                                {
                                    PhaseResult = KitConstant.PR_FullCondense;
                                    BoiledWaterQ = HotdQ + dqCond;
                                    if (Math.Abs(LocalL3 / LocalL2) > KitConstant.SquareRelation)
                                    {
                                        return GetEmptySolution(square);
                                    }
                                }

                                HotRecord result1 = new HotRecord();
                                result1.Square = square;
                                result1.ChannelType = record.ChannelType;
                                result1.Log = PhaseResult;
                                m_T2 = tn2;
                                m_T4 = T4out;
                                Ktotal = (K01 * LocalL1 + K02 * LocalL2 + K03 * LocalL3) / record.L;
                                result1.Q = (mediumdqOld + mediumdq) / 2;
                                result1.dT = BoiledWaterQ / (Ktotal * square);
                                result1.WCHot = WcHotOut;
                                result1.WCCold = WcCold;
                                result1.WPHot = WpHotIn;
                                result1.WPCold = WpCold;
                                result1.K = Ktotal;
                                result1.dPpHot = pv;
                                result1.dPcHot = dpp + tmpsum + dppLiquid;
                                result1.dPpCold = dPpCold;
                                result1.dPcCold = dPcCold;
                                result1.T2 = m_T2;
                                result1.T4 = m_T4;
                                result1.K1 = K01;
                                result1.K2 = K02;
                                result1.K3 = K03;
                                result1.L1 = LocalL1;
                                result1.L2 = LocalL2;
                                result1.L3 = LocalL3;
                                result1.dT1 = Ti1;
                                result1.dT2 = Ti2;
                                result1.dT3 = Ti3;
                                return result1;
                            }
                            mediumdqOld = mediumdq;
                            // The break leaves only the step loop; the next sweep restarts at the
                            // lower bound of the updated bracket.
                            break;
                        }
                        // A sweep that takes more than MaxLoopCount steps without a sign change
                        // also ends, and the next one uses more steps because the bracket was not
                        // narrowed.
                        currentCounter++;
                        if (currentCounter > MaxLoopCount)
                            break;
                    }
                }
                // After 20 sweeps with no settled position, the last zone state is returned as
                // PR_Case30 with Q set to the upper bound KDQ2, unless the negative liquid length
                // is too large next to LocalL2.
                if (LocalL3 < 0 && Math.Abs(LocalL3 / LocalL2) > KitConstant.SquareRelation)
                {
                    return GetEmptySolution(square);
                }
                HotRecord lastResult = new HotRecord();
                lastResult.Square = square;
                lastResult.ChannelType = record.ChannelType;
                lastResult.Log = KitConstant.PR_Case30;
                m_T2 = tn2;
                m_T4 = T4out;
                Ktotal = (K01 * LocalL1 + K02 * LocalL2 + K03 * LocalL3) / record.L;
                lastResult.Q = KDQ2;
                lastResult.dT = lastResult.Q / (Ktotal * square);
                lastResult.WCHot = WcHotOut;
                lastResult.WCCold = WcCold;
                lastResult.WPHot = WpHotIn;
                lastResult.WPCold = WpCold;
                lastResult.K = Ktotal;
                lastResult.dPpHot = pv;
                lastResult.dPcHot = dpp + tmpsum + dppLiquid;
                lastResult.dPpCold = dPpCold;
                lastResult.dPcCold = dPcCold;
                lastResult.T2 = m_T2;
                lastResult.T4 = m_T4;
                lastResult.K1 = K01;
                lastResult.K2 = K02;
                lastResult.K3 = K03;
                lastResult.L1 = LocalL1;
                lastResult.L2 = LocalL2;
                lastResult.L3 = LocalL3;
                lastResult.dT1 = Ti1;
                lastResult.dT2 = Ti2;
                lastResult.dT3 = Ti3;
                return lastResult;
            }
            // Reached only when the plain three-zone loop did not converge and its last even and
            // odd passes gave no bracket.
            HotRecord stopResult = new HotRecord() { Log = KitConstant.PR_Stop, Square = square };
            m_Ts = 0;
            return stopResult;
        }
    }
}
