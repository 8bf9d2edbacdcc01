/*
 * Sizes a heat exchanger by choosing channel counts that reach the required duty m_Q while keeping
 * the hot and cold pressure drops within their limits. The fluid properties and flows it works
 * from are held in Solver instance fields. Every routine splits a channel count between the two
 * streams the same way: an even count halves, and an odd count gives the cold side the extra
 * channel. Each routine derives channel velocities from mass flow, density and per-channel
 * section, then computes film coefficients, an overall coefficient and the duty they give.
 * ComputeDP and ComputeDC supply port and channel losses; SimpleChoose tests one count,
 * SimpleChooseTL bisects up to he.MaxChannels, and ChooseTKTM bisects both the total and the split
 * passed to GetMixedSolutionTKTM. CorrectTS iterates an air-side pressure and temperature and
 * overwrites the shared m_*Hot fields, so later calls see the values it leaves there.
 */
using System;
using TalveNex;
using PhisicsDependency;
using MathCore;
using Utility;

namespace GalsaVan
{
    public partial class Solver : Solver_Base
    {
        #region methods

        #region private methods

        /// <summary>
        /// Scans channel counts upward from c_nMinChannel to he.MaxChannels and returns the first,
        /// and so smallest, count whose channel velocities and total port plus channel pressure
        /// drops are within limits on both sides.
        /// </summary>
        private int GetChannelsOld(HotExchanger he, HotRecord re, double WPhot, double WPcold)
        {
            double Delta = re.Delta;
            double S = re.S;
            double dPpHot;
            double dPcHot;
            double dPpCold;
            double dPcCold;
            double WPhotTest;
            double WPcoldTest;

            // Result when no count qualifies: he.MaxChannels + 1 lies one past the scanned range,
            // so a caller can tell that nothing fitted.
            int Nnew = he.MaxChannels + 1;

            int nhot;
            int ncold;
            for (int Ni = c_nMinChannel; Ni <= he.MaxChannels; Ni++)
            {
                // Splits the count between the two sides; for example, Ni = 7 gives ncold = 4 and
                // nhot = 3, while Ni = 8 gives 4 and 4.
                if (Ni % 2 == 0)
                {
                    nhot = ncold = Ni / 2;
                }
                else
                {
                    ncold = (Ni + 1) / 2;
                    nhot = (Ni - 1) / 2;
                }
                // Velocity is mass flow over density times the section of one channel (Delta * S)
                // times that side's channel count; if nhot is 0, the division gives infinity for a
                // positive flow, which fails the check and skips the count.
                WPhotTest = m_G1 / (m_RoHot * Delta * S * nhot);
                if (WPhotTest > 6) continue;
                // Counts whose velocity on either side is above 6 are skipped without computing
                // any pressure drop.
                WPcoldTest = m_G2 / (m_RoCold * Delta * S * ncold);
                if (WPcoldTest > 6)
                    continue;

                // ComputeDC gives the channel losses at this count's velocities, and ComputeDP
                // gives the port losses, which do not depend on Ni.
                ComputeDC(ref re, WPhotTest, WPcoldTest, out dPcHot, out dPcCold);
                ComputeDP(ref he, out dPpHot, out dPpCold, out WPhot, out WPcold);

                // Both sides must pass, each using its own limit with <=; breaking at the first
                // pass keeps the smallest count.
                if (dPpHot + dPcHot <= m_deltaPHot && dPpCold + dPcCold <= m_deltaPCold)
                {
                    Nnew = Ni;
                    break;
                }
            }

            return Nnew;
        }

        /// <summary>
        /// Sets re.FrameIndex from the channel count N (callers pass channels + 1) and copies the
        /// exchanger's FrameType into the record.
        /// </summary>
        private void SetupDFrame(ref HotRecord re, ref HotExchanger he, int N)
        {
            // Only BB67 exchangers use the exchanger's frame-index tables; other types use a plain
            // integer ratio.
            if (he.PTOType == PTOType.BB67)
            {
                BigSizeName bszname = new BigSizeName();
                // For big-size names, the table is chosen by GetL at m_nMaxPowerIndex: a result of
                // 0 selects GetFrameIndex10, and anything else selects GetFrameIndex16, the same
                // table used for names that are not big-size.
                if (bszname.IsBigSize(he.Name))
                {
                    if (bszname.GetL(he.Name, m_nMaxPowerIndex) == 0)
                    {
                        re.FrameIndex = he.GetFrameIndex10(m_dFrame, N);
                    }
                    else
                    {
                        re.FrameIndex = he.GetFrameIndex16(m_dFrame, N);
                    }
                }
                else
                {
                    re.FrameIndex = he.GetFrameIndex16(m_dFrame, N);
                }            
            }
            else
            {
                // Integer division truncates, so every N within one multiple of c_nMinChannel maps
                // to the same index.
                re.FrameIndex = N / c_nMinChannel;
            }

            re.FrameType = he.FrameType;
        }

        /// <summary>
        /// resistance of one path
        /// </summary>
        private void ComputeDP(ref HotExchanger he, out double dPpHot, out double dPpCold,
            out double WPhot, out double WPcold)
        {
            // Port section is a circle of diameter Dy1: S0 = pi/4 * Dy1^2, so Dy1 = 0.1 gives
            // about 0.00785 in the same squared units.
            double S0 = (Math.PI / 4.0) * he.Dy1 * he.Dy1;
            // Volume flow is mass flow over density; dividing it by S0 gives the port velocity, so
            // 0.01 / 0.00785 gives about 1.27.
            double Gp0Hot = m_G1 / m_RoHot;
            double Gp0Cold = m_G2 / m_RoCold;
            WPhot = Gp0Hot / S0;
            WPcold = Gp0Cold / S0;

            // Port loss is KSI * rho * w^2 / 2 for each side; it has no channel-count input, so
            // callers compute it once per exchanger.
            dPpHot = he.KSI * m_RoHot * WPhot * WPhot / 2.0;
            dPpCold = he.KSI * m_RoCold * WPcold * WPcold / 2.0;

        }

        /// <summary>
        /// resistance of channel
        /// </summary>
        private void ComputeDC(ref HotRecord re, double WChot, double WCcold, out double dPkHot, out double dPkCold)
        {
            // Darcy-type channel loss: friction factor * L / equivalent gap * rho * w^2 / 2. The
            // friction factor comes from L at this velocity and viscosity.
            dPkHot = this.L(re, WChot, m_VfHot) * re.L / re.DeltaEqual * m_RoHot * WChot * WChot / 2.0;
            dPkCold = this.L(re, WCcold, m_VfCold) * re.L / re.DeltaEqual * m_RoCold * WCcold * WCcold / 2.0;
        }

        /// <summary>
        /// Iterates up to KitConstant.NTSCorrect passes: each pass computes the air-side losses at
        /// the current Ts, lowers deltaAirP by them and recomputes Ts from the new pressure.
        /// Returns false, with all three outputs left at 0, when a velocity cap, the port cap or
        /// the pressure floor fails.
        /// </summary>
        private bool CorrectTS(ref HotExchanger he, ref HotRecord re, double deltaAirP, double Ts,
            int N, double DeltaP, double T2, double Sp, out double deltaAirP_OUT, out double Ts_OUT, out double T2_OUT)
        {
            // Outputs are zeroed first so that every failing return leaves them at 0.
            Ts_OUT = deltaAirP_OUT = T2_OUT = 0;
            PhisicFeatureManager manager = m_manager;
            CombineFeature combine = manager.GetCombineFeature(m_ShellHotIndex);
            PhisicFeatures air = combine.Air;
            PhisicFeatures liquid = combine.Liquid;
            IDependency airRo = air.GetRo();
            IDependency airCp = air.GetCp();
            IDependency airLambda = air.GetLambda();
            IDependency airVf = air.GetVf();
            IDependency airVw = air.GetVw();

            SetupAirPropety(ref air, deltaAirP);

            bool successful = true;

            double Delta = re.Delta;
            double DeltaEqual = re.DeltaEqual;
            double S = re.S;
            double L = re.L;
            double A1 = re.A1;
            double B1 = re.B1;

            double hvz = 0, dpp = 0;

            bool isXinShell = IsXin();
            bool isXout = IsXout();

            // Velocity caps depend on whether IsXin holds with m_Xin below 1: that case takes the
            // ...Wa limits, and every other case takes the ...Su limits.
            double maxWa = (isXinShell && (m_Xin < 1.0)) ? KitConstant.AirMaxChannelWa : KitConstant.AirMaxChannelSu;
            double maxPort = (isXinShell && (m_Xin < 1.0)) ? KitConstant.AirMaxPortWa : KitConstant.AirMaxPortSu;

            int nhot, ncold;
            if (N % 2 == 0)
            {
                ncold = nhot = N / 2;
            }
            else
            {
                ncold = (N + 1) / 2;
                nhot = (N - 1) / 2;
            }
            
            // The port check uses the Sp argument, not he.Sp, together with the density from AirRo
            // at the inlet temperature m_T1 and m_Xin; an over-limit port velocity fails before
            // any iteration runs.
            double Tpe = m_T1;
            double WPplot = m_G1 / AirRo(Tpe, m_Xin);
            double Wplot = WPplot / Sp;
            if (Wplot > maxPort)
            {
                return false;
            }            
            // Port loss with a fixed factor of 0.65; it does not change across passes.
            double dpploss = 0.65 * AirRo(Tpe, m_Xin) * Wplot * Wplot / 2.0;

            for (int capcount = 0; capcount < KitConstant.NTSCorrect; capcount++)
            {               
                // Cold-side velocity and film coefficient depend only on fields this method does
                // not change, so they come out the same on every pass.
                double WCcold = m_G2 / (m_RoCold * Delta * S * ncold);
                if (WCcold > 6)
                {
                    successful = false;
                    break;
                }
                double ReCold = WCcold * DeltaEqual / m_VfCold;
                double PrCold = m_CpCold * m_VfCold * m_RoCold / m_lambdaCold;
                double Nu = ComputeNu(ReCold, PrCold, re, m_VfCold, m_VwCold);
                double AlfaCold = Nu * m_lambdaCold / DeltaEqual;
                double Temp, WCHot_Test;

                #region hot = air

                // Air-cooling section, present only when IsXin is false: air goes from m_T1 down
                // to Ts, with properties taken at the mean of the two and stored in the shared
                // m_*Hot fields.
                if (!isXinShell)
                {
                    m_RoHot = airRo.Value((m_T1 + Ts) / 2.0);
                    m_CpHot = airCp.Value((m_T1 + Ts) / 2.0);
                    m_lambdaHot = airLambda.Value((m_T1 + Ts) / 2.0);
                    m_VfHot = airVf.Value((m_T1 + Ts) / 2.0);

                    // Heat given up by the air in this section; Temp is the cold-stream
                    // temperature found by removing that heat from m_T4.
                    var Q = m_CpHot * m_G1 * (m_T1 - Ts);

                    Temp = m_T4 - Q / (m_G2 * m_CpCold);

                    // Wall viscosity is read at the mean of all four end temperatures.
                    m_VwHot = airVw.Value((m_T1 + Ts + m_T4 + Temp) / 4.0);

                    WCHot_Test = m_G1 / (m_RoHot * Delta * S * nhot);
                    if (WCHot_Test > maxWa)
                    {
                        successful = false;
                        break;
                    }
                    double ReHot = WCHot_Test * DeltaEqual / m_VfHot;
                    double PrHot = m_CpHot * m_VfHot * m_RoHot / m_lambdaHot;
                    Nu = ComputeNu(ReHot, PrHot, re, m_VfHot, m_VwHot);
                    var AlfaHot = Nu * m_lambdaHot / DeltaEqual;

                    var K = 1.0 / (1.0 / AlfaHot + 1.0 / AlfaCold + DeltaP / m_lambdaP);
                    double KCorr = this.K(K, AlfaHot, AlfaCold, DeltaP);

                    var deltaT = Temperature.GetDeltaT(m_T1, Ts, Temp, m_T4);

                    // Area needed for this section is Q / (KCorr * deltaT); LL scales re.L by its
                    // share of the total area he.Sp * (N - 1), so, for example, a quarter of the
                    // area gives a quarter of re.L.
                    var F = Q / (KCorr * deltaT);
                    double LL = F * re.L / (he.Sp * (N - 1));

                    // Channel friction loss over the section length LL, in the same form as
                    // ComputeDC; it is kept as hvz.
                    double dPcHot = this.L(re, WCHot_Test, m_VfHot) * LL / DeltaEqual * m_RoHot * WCHot_Test * WCHot_Test / 2.0; 
                    hvz = dPcHot;
                }
                else
                {
                    // With IsXin true there is no air-cooling section, so it adds no loss and the
                    // cold stream at this point stays at m_T4.
                    hvz = 0;
                    Temp = m_T4;
                    WCHot_Test = 0;
                }

                #endregion //hot = air

                #region cold liquid
                

                // Heat for the liquid section from Ts down to m_T2, using liquid Cp at the mean
                // temperature; Ts2 is the cold-stream temperature this heat gives when added to
                // m_T3.
                var Qx = liquid.Cp((Ts + m_T2) / 2.0, 0) * m_G1 * (Ts - m_T2);
                double Ts2 = m_T3 + Qx / (m_G2 * m_CpCold);

                // Overwrites the shared m_*Hot fields with liquid properties at Ts; they keep
                // these values after the method returns.
                m_RoHot = liquid.Ro(Ts, 0);
                m_CpHot = liquid.Cp(Ts, 0);
                m_lambdaHot = liquid.Lambda(Ts, 0);
                m_VfHot = liquid.Vf(Ts, 0);
                m_VwHot = liquid.Vw((Ts + Ts2 + Temp) / 3.0, 0);

                // Qx is then replaced by the cold-side heat between Temp and Ts2, and this value
                // drives the area below.
                Qx = m_CpCold * m_G2 * (Temp - Ts2);

                int M = KitConstant.AirNStep;
                double dpk = 0; int capcountx;
                // Hot-side end temperatures are both Ts, so the temperature difference assumes a
                // hot side held at Ts.
                double deltaTx = Temperature.GetDeltaT(Ts, Ts, Ts2, Temp);
                
                // Film Reynolds number from the hot mass flow spread over width 2 * S; the Nu
                // correlation switches branch at 1600.
                double Ret = 4.0 * m_G1 / (2.0 * S * m_VfHot * m_RoHot);
                double Prt = m_CpHot * m_VfHot * m_RoHot / m_lambdaHot;
                if (Ret <= 1600)
                {
                    Nu = Ret / (1.08 * Math.Pow(Ret, 1.22) - 5.2);
                }
                else
                {
                    Nu = Ret / (8570 + 58 / Math.Sqrt(Prt) * (Math.Pow(Ret, 0.75) - 253));
                }
                // bett combines liquid conductivity with the density difference between liquid and
                // air and gravity 9.81; Ret is then reused to hold the film coefficient, Nu *
                // bett, scaled by m_Xin^0.25.
                double bett = m_lambdaHot * Math.Pow(m_RoHot * (m_RoHot - airRo.Value(Ts)) * 9.81 / (m_VfHot * m_VfHot * m_RoHot * m_RoHot), 0.333);
                Ret = Nu * bett;
                Ret = Ret * Math.Pow(m_Xin, 0.25); //set XIN coefficient

                var Kt = 1.0 / (1.0 / Ret + 1.0 / AlfaCold + DeltaP / m_lambdaP);
                double KtCorr = this.K(Kt, Ret, AlfaCold, DeltaP);
                var Ft = Qx / (KtCorr * deltaTx);
                // Section length from the area share, as for LL above, divided into M equal steps
                // for the two-phase pressure loss.
                double LLt = Ft * re.L / (he.Sp * (N - 1));       
                
                LLt = LLt / M;

                // Fraction x runs linearly over the M steps from Xbegin (m_Xin, or 1) to Xend
                // (m_Xout, or 0); for M = 5, 1 to 0 gives 1, 0.75, 0.5, 0.25, 0. M of 1 would
                // divide by zero.
                double Xbegin = isXinShell ? m_Xin : 1.0;  //coefficient xin
                double Xend = isXout ? m_Xout : 0; // coefficient xout

                for (capcountx = 0; capcountx < M; capcountx++)
                {

                    var x = (Xend - Xbegin) / (M - 1) * capcountx + Xbegin;

                    // Volume flow of the mixture: the 1 - x part at liquid density and the x part
                    // at air density at Ts.
                    double Wc = m_G1 * ((1.0 - x) / m_RoHot + x / airRo.Value(Ts));
                    WCHot_Test = Wc / (Delta * S * nhot);
                    // A velocity above maxWa marks the method failed and ends only the step loop;
                    // the outer pass stops at the next check, which compares the last velocity
                    // with AirMaxChannelWa.
                    if (WCHot_Test > maxWa)
                    {
                        successful = false;
                        break;
                    }
                    double ReTest = WCHot_Test * DeltaEqual / airVf.Value(Ts);
                    // Step friction uses the factor 1.13 * Re^-0.0889 with air density and
                    // viscosity at Ts, over one step length LLt.
                    dpk += 1.13 * Math.Pow(ReTest, -0.0889) * LLt / DeltaEqual * airRo.Value(Ts) * WCHot_Test * WCHot_Test / 2.0;
                }

                if (WCHot_Test > KitConstant.AirMaxChannelWa)
                {
                    successful = false;
                    break;
                }

                LLt = LLt * M;

                // dpp holds the previous pass's total loss, so only the change is subtracted; for
                // example, totals of 500 and then 520 subtract 500 and then 20, leaving deltaAirP
                // equal to the starting value minus the latest total. Only half of dpk counts.
                deltaAirP -= (dpploss + hvz + dpk / 2.0 - dpp);                
                dpp = dpploss + hvz + dpk / 2.0;

                #endregion //cold liquid

                // A remaining pressure below 1 fails the method; successful is never set back to
                // true, so any earlier failure also makes the result false.
                if (deltaAirP < 1)
                {
                    successful = false;
                    break;
                }
                // Ts for the next pass comes from the air-side table at the remaining pressure
                // divided by 98067.
                Ts = combine.AirTs(deltaAirP / 98067.0);
            }

            if (successful)
            {
                deltaAirP_OUT = deltaAirP;
                Ts_OUT = Ts;
                // T2_OUT is the lower of the final Ts and the T2 argument.
                T2_OUT = Ts_OUT < T2 ? Ts_OUT : T2;
            }

            return successful;
        }

        /// <summary>
        /// Starts from the count GetChannels returns and raises it only while a side's velocity
        /// exceeds 6. It then evaluates that one count and returns a filled record if its duty
        /// reaches m_Q, or null otherwise. Null is also returned when the start count is below
        /// c_nMinChannel.
        /// </summary>
        private HotRecord SimpleChoose(HotRecord rCurrent, double dT, ref HotExchanger he)
        {
            double Delta = rCurrent.Delta, S = rCurrent.S;

            double WAlfaHot;
            double WAlfaCold;
            double PrHot, PrCold, K, K0;
            double ReHot, ReCold;

            int nhot, ncold;
            double WPhot, WPcold, dPcHot, dPcCold, dPpHot, dPpCold;
            double Sp = he.Sp;            
            double deltaP = he.DeltaP;

            HotRecord rRecord = null;

            ComputeDP(ref he, out dPpHot, out dPpCold, out WPhot, out WPcold);

            int nOld = he.MaxChannels;
            int nchannels = GetChannels(he, rCurrent);
            if (nchannels < c_nMinChannel)
            {
                return null;
            }
            
            // Only the two velocity checks continue the loop, and each adds one channel; every
            // other path breaks, and the loop has no upper bound on nchannels.
            for (; ; )
            {

                if (nchannels % 2 == 0)
                {
                    nhot = ncold = nchannels / 2;
                }
                else
                {
                    ncold = (nchannels + 1) / 2;
                    nhot = (nchannels - 1) / 2;
                }

                //flow speed
                WAlfaHot = m_G1 / (m_RoHot * Delta * S * nhot);
                if (WAlfaHot > 6)
                {
                    nchannels++;
                    continue;
                }

                WAlfaCold = m_G2 / (m_RoCold * Delta * S * ncold);

                if (WAlfaCold > 6)
                {
                    nchannels++;
                    continue;
                }

                ReHot = WAlfaHot * rCurrent.DeltaEqual / m_VfHot;
                ReCold = WAlfaCold * rCurrent.DeltaEqual / m_VfCold;

                //resistance of channel
                ComputeDC(ref rCurrent, WAlfaHot, WAlfaCold, out dPcHot, out dPcCold);

                //temperature factor
                PrHot = m_CpHot * m_VfHot * m_RoHot / m_lambdaHot;
                double Nu = ComputeNu(ReHot, PrHot, rCurrent, m_VfHot, m_VwHot);
                double AlfaHot = Nu * m_lambdaHot / rCurrent.DeltaEqual;

                PrCold = m_CpCold * m_VfCold * m_RoCold / m_lambdaCold;
                Nu = ComputeNu(ReCold, PrCold, rCurrent, m_VfCold, m_VwCold);
                double AlfaCold = Nu * m_lambdaCold / rCurrent.DeltaEqual;

                //heat transfer coefficient
                K0 = m_KM * 1.0 / (1.0 / AlfaHot + 1.0 / AlfaCold + deltaP / m_lambdaP);
                // Heat-transfer area uses nchannels - 1 spacings of Sp; for example, 9 channels
                // give 8 * Sp. F is the coefficient that would deliver m_Q at dT over that area.
                double Qt = Sp * (nchannels - 1);
                double F = m_Q / (Qt * dT);
                K = this.K(K0 / m_KM, AlfaHot, AlfaCold, deltaP);
                double CurrentQ = K * Qt * dT;
                double dPrat = GetR(F, K0);



                // A count whose duty falls short is not retried with more channels; rRecord is
                // still null here, so the method returns null.
                if (CurrentQ < m_Q)
                {
                    break;
                }

                //recommend record
                rRecord = new HotRecord();

                #region fill

                rRecord.ChannelType = rCurrent.ChannelType;
                rRecord.ChannelType1 = rCurrent.ChannelType1;
                rRecord.Configure = rCurrent.Configure;
                rRecord.FrameType = rCurrent.FrameType;
                rRecord.Mixed = rCurrent.Mixed;

                rRecord.dT = dT;
                rRecord.ChannelsCount = nchannels;
                rRecord.Q = CurrentQ;
                // Relative margin of K0 over the needed coefficient F, scaled by m_Re; for
                // example, K0 = 3300 and F = 3000 give 0.1 * m_Re.
                rRecord.OutDQ = (K0 - F) / F * m_Re;

                rRecord.Square = Qt;

                rRecord.WCHot = WAlfaHot;
                rRecord.WCCold = WAlfaCold;

                rRecord.WPHot = WPhot;
                rRecord.WPCold = WPcold;

                rRecord.K = K;
                rRecord.Ki = F;
                rRecord.Kc = K0;

                rRecord.dPpHot = dPpHot; //share resistance
                rRecord.dPcHot = dPcHot;//resistance of channel
                rRecord.dPpCold = dPpCold;
                rRecord.dPcCold = dPcCold;

                rRecord.ReHot = ReHot;
                rRecord.ReCold = ReCold;
                rRecord.PrHot = PrHot;
                rRecord.PrCold = PrCold;

                rRecord.Ri = m_Rotl;
                rRecord.R = dPrat;

                SetupDFrame(ref rRecord, ref he, nchannels + 1);

                #endregion // fill

                break;
            }

            return rRecord;
        }

        /// <summary>
        /// Finds the smallest channel count between the GetChannels result and he.MaxChannels whose
        /// duty reaches m_Q. It returns null if the minimum is below c_nMinChannel or the maximum
        /// cannot reach m_Q. The velocity limit of 6 is not applied in this search.
        /// </summary>
        private HotRecord SimpleChooseTL(HotRecord rCurrent, double dT, ref HotExchanger he)
        {
            double Delta = rCurrent.Delta, S = rCurrent.S;

            double WAlfaHot;
            double WAlfaCold;
            double PrHot, PrCold, K, K0;
            double ReHot, ReCold;

            int nhot, ncold;
            double WPhot, WPcold, dPcHot, dPcCold, dPpHot, dPpCold;
            double Sp = he.Sp;
            double deltaP = he.DeltaP;

            HotRecord rRecord = null;

            ComputeDP(ref he, out dPpHot, out dPpCold, out WPhot, out WPcold);

            int nOld = he.MaxChannels;
            int _nchannels = GetChannels(he, rCurrent);
            if (_nchannels < c_nMinChannel)
            {
                return null;
            }

            int nchannels = _nchannels;
            int nchannels_min = _nchannels;
            int nchannels_max = nOld;

            #region analysys best possible

            // First checks the largest allowed count, which anchors the upper bound of the search.
            if (nchannels_max % 2 == 0)
            {
                nhot = ncold = nchannels_max / 2;
            }
            else
            {
                ncold = (nchannels_max + 1) / 2;
                nhot = (nchannels_max - 1) / 2;
            }
            WAlfaHot = m_G1 / (m_RoHot * Delta * S * nhot);
            WAlfaCold = m_G2 / (m_RoCold * Delta * S * ncold);

            ReHot = WAlfaHot * rCurrent.DeltaEqual / m_VfHot;
            ReCold = WAlfaCold * rCurrent.DeltaEqual / m_VfCold;

            //temperature factor
            PrHot = m_CpHot * m_VfHot * m_RoHot / m_lambdaHot;
            double Nu = ComputeNu(ReHot, PrHot, rCurrent, m_VfHot, m_VwHot);
            double AlfaHot = Nu * m_lambdaHot / rCurrent.DeltaEqual;

            PrCold = m_CpCold * m_VfCold * m_RoCold / m_lambdaCold;
            Nu = ComputeNu(ReCold, PrCold, rCurrent, m_VfCold, m_VwCold);
            double AlfaCold = Nu * m_lambdaCold / rCurrent.DeltaEqual;

            //heat transfer coefficient
            K0 = m_KM * 1.0 / (1.0 / AlfaHot + 1.0 / AlfaCold + deltaP / m_lambdaP);
            double Qt = Sp * (nchannels_max - 1);
            double F = m_Q / (Qt * dT);
            K = this.K(K0 / m_KM, AlfaHot, AlfaCold, deltaP);
            double CurrentQ = K * Qt * dT;
            if (CurrentQ < m_Q)
            {
                return null;
            }

            #endregion

            // Invariant for the search below: nchannels_best and nchannels_max always hold a count
            // known to meet m_Q.
            int nchannels_best = nchannels_max;

            if (nchannels % 2 == 0)
            {
                nhot = ncold = nchannels / 2;
            }
            else
            {
                ncold = (nchannels + 1) / 2;
                nhot = (nchannels - 1) / 2;
            }

            WAlfaHot = m_G1 / (m_RoHot * Delta * S * nhot);
            WAlfaCold = m_G2 / (m_RoCold * Delta * S * ncold);

            ReHot = WAlfaHot * rCurrent.DeltaEqual / m_VfHot;
            ReCold = WAlfaCold * rCurrent.DeltaEqual / m_VfCold;

            //resistance of channel
            ComputeDC(ref rCurrent, WAlfaHot, WAlfaCold, out dPcHot, out dPcCold);

            //temperature factor
            PrHot = m_CpHot * m_VfHot * m_RoHot / m_lambdaHot;
            Nu = ComputeNu(ReHot, PrHot, rCurrent, m_VfHot, m_VwHot);
            AlfaHot = Nu * m_lambdaHot / rCurrent.DeltaEqual;

            PrCold = m_CpCold * m_VfCold * m_RoCold / m_lambdaCold;
            Nu = ComputeNu(ReCold, PrCold, rCurrent, m_VfCold, m_VwCold);
            AlfaCold = Nu * m_lambdaCold / rCurrent.DeltaEqual;

            //heat transfer coefficient
            K0 = m_KM * 1.0 / (1.0 / AlfaHot + 1.0 / AlfaCold + deltaP / m_lambdaP);
            Qt = Sp * (nchannels - 1);
            F = m_Q / (Qt * dT);
            K = this.K(K0 / m_KM, AlfaHot, AlfaCold, deltaP);
            CurrentQ = K * Qt * dT;
            // If the lower bound already meets the duty, its record is returned at once with Mixed
            // set to false; the bisected result copies rCurrent.Mixed instead.
            if (CurrentQ >= m_Q)
            {
                //recommend record
                rRecord = new HotRecord();

                rRecord.ChannelType = rCurrent.ChannelType;
                rRecord.ChannelType1 = rCurrent.ChannelType1;
                rRecord.Configure = rCurrent.Configure;
                rRecord.FrameType = rCurrent.FrameType;
                rRecord.Mixed = false;

                rRecord.dT = dT;
                rRecord.ChannelsCount = nchannels;
                rRecord.Q = CurrentQ;
                rRecord.OutDQ = (K0 - F) / F * m_Re;

                rRecord.Square = Qt;

                rRecord.WCHot = WAlfaHot;
                rRecord.WCCold = WAlfaCold;

                rRecord.WPHot = WPhot;
                rRecord.WPCold = WPcold;

                rRecord.K = K;
                rRecord.Ki = F;
                rRecord.Kc = K0;

                rRecord.dPpHot = dPpHot; //share resistance
                rRecord.dPcHot = dPcHot;//resistance of channel
                rRecord.dPpCold = dPpCold;
                rRecord.dPcCold = dPcCold;

                rRecord.ReHot = ReHot;
                rRecord.ReCold = ReCold;
                rRecord.PrHot = PrHot;
                rRecord.PrCold = PrCold;

                rRecord.Ri = m_Rotl;
                rRecord.R = GetR(F, K0);

                SetupDFrame(ref rRecord, ref he, nchannels + 1);
                return rRecord;
            }

            // Bisects while min fails and max passes until they are adjacent; for example, min 10
            // and max 40 test 25, then 17 or 32, and so on. This assumes the duty grows with
            // channel count.
            while (Math.Abs(nchannels_min - nchannels_max) > 1)
            {
                nchannels = (nchannels_min + nchannels_max) / 2;

                if (nchannels % 2 == 0)
                {
                    nhot = ncold = nchannels / 2;
                }
                else
                {
                    ncold = (nchannels + 1) / 2;
                    nhot = (nchannels - 1) / 2;
                }

                WAlfaHot = m_G1 / (m_RoHot * Delta * S * nhot);
                WAlfaCold = m_G2 / (m_RoCold * Delta * S * ncold);

                ReHot = WAlfaHot * rCurrent.DeltaEqual / m_VfHot;
                ReCold = WAlfaCold * rCurrent.DeltaEqual / m_VfCold;
               
                //temperature factor
                PrHot = m_CpHot * m_VfHot * m_RoHot / m_lambdaHot;
                Nu = ComputeNu(ReHot, PrHot, rCurrent, m_VfHot, m_VwHot);
                AlfaHot = Nu * m_lambdaHot / rCurrent.DeltaEqual;

                PrCold = m_CpCold * m_VfCold * m_RoCold / m_lambdaCold;
                Nu = ComputeNu(ReCold, PrCold, rCurrent, m_VfCold, m_VwCold);
                AlfaCold = Nu * m_lambdaCold / rCurrent.DeltaEqual;

                //heat transfer coefficient
                K0 = m_KM * 1.0 / (1.0 / AlfaHot + 1.0 / AlfaCold + deltaP / m_lambdaP);
                Qt = Sp * (nchannels - 1);
                F = m_Q / (Qt * dT);
                K = this.K(K0 / m_KM, AlfaHot, AlfaCold, deltaP);
                CurrentQ = K * Qt * dT;
                if (CurrentQ >= m_Q)
                {
                    nchannels_max = nchannels_best = nchannels;
                }
                else
                {
                    nchannels_min = nchannels;
                }
            }

            // Recomputes every value at the chosen count so that the record holds consistent
            // velocities, losses and coefficients, including ComputeDC, which the bisection skips.
            nchannels = nchannels_best;
            if (nchannels % 2 == 0)
            {
                nhot = ncold = nchannels / 2;
            }
            else
            {
                ncold = (nchannels + 1) / 2;
                nhot = (nchannels - 1) / 2;
            }

            WAlfaHot = m_G1 / (m_RoHot * Delta * S * nhot);
            WAlfaCold = m_G2 / (m_RoCold * Delta * S * ncold);

            ReHot = WAlfaHot * rCurrent.DeltaEqual / m_VfHot;
            ReCold = WAlfaCold * rCurrent.DeltaEqual / m_VfCold;

            //resistance of channel
            ComputeDC(ref rCurrent, WAlfaHot, WAlfaCold, out dPcHot, out dPcCold);

            //temperature factor
            PrHot = m_CpHot * m_VfHot * m_RoHot / m_lambdaHot;
            Nu = ComputeNu(ReHot, PrHot, rCurrent, m_VfHot, m_VwHot);
            AlfaHot = Nu * m_lambdaHot / rCurrent.DeltaEqual;

            PrCold = m_CpCold * m_VfCold * m_RoCold / m_lambdaCold;
            Nu = ComputeNu(ReCold, PrCold, rCurrent, m_VfCold, m_VwCold);
            AlfaCold = Nu * m_lambdaCold / rCurrent.DeltaEqual;

            //heat transfer coefficient
            K0 = m_KM * 1.0 / (1.0 / AlfaHot + 1.0 / AlfaCold + deltaP / m_lambdaP);
            Qt = Sp * (nchannels - 1);
            F = m_Q / (Qt * dT);
            K = this.K(K0 / m_KM, AlfaHot, AlfaCold, deltaP);
            CurrentQ = K * Qt * dT;
            double dPrat = GetR(F, K0);

            //recommend record
            rRecord = new HotRecord();

            #region fill

            rRecord.ChannelType = rCurrent.ChannelType;
            rRecord.ChannelType1 = rCurrent.ChannelType1;
            rRecord.Configure = rCurrent.Configure;
            rRecord.FrameType = rCurrent.FrameType;
            rRecord.Mixed = rCurrent.Mixed;

            rRecord.dT = dT;
            rRecord.ChannelsCount = nchannels_best;
            rRecord.Q = CurrentQ;
            rRecord.OutDQ = (K0 - F) / F * m_Re;

            rRecord.Square = Qt;

            rRecord.WCHot = WAlfaHot;
            rRecord.WCCold = WAlfaCold;

            rRecord.WPHot = WPhot;
            rRecord.WPCold = WPcold;

            rRecord.K = K;
            rRecord.Ki = F;
            rRecord.Kc = K0;

            rRecord.dPpHot = dPpHot; //share resistance
            rRecord.dPcHot = dPcHot;//resistance of channel
            rRecord.dPpCold = dPpCold;
            rRecord.dPcCold = dPcCold;

            rRecord.ReHot = ReHot;
            rRecord.ReCold = ReCold;
            rRecord.PrHot = PrHot;
            rRecord.PrCold = PrCold;

            rRecord.Ri = m_Rotl;
            rRecord.R = dPrat;

            SetupDFrame(ref rRecord, ref he, nchannels + 1);

            #endregion // fill

            return rRecord;
        }

        /// <summary>
        /// Evaluates one mixed arrangement: N channels, with nTM of them (nAirs) using rTM geometry
        /// and N - nTM (nLiquids) using rTK geometry. Returns a filled record that is never null
        /// and has no frame set; ChooseTKTM adds the frame.
        /// </summary>
        private HotRecord GetMixedSolutionTKTM(HotRecord rTK, HotRecord rTM, double dT, ref HotExchanger he, int N, int nTM, 
            double dPpHot, double dPpCold, double WPhot, double WPcold)
        {
            HotRecord rRecord = null;

            double F, K0;

            double Sp = he.Sp;
            double deltaP = he.DeltaP;

            double WAlfaHot;
            double WAlfaCold;
            double K, PrHot, PrCold;
            double ReHot_TK, ReHot_TM, ReCold_TK, ReCold_TM;

            double WAlfaCold_TK, WAlfaCold_TM, WAlfaHot_TK, WAlfaHot_TM;

            double AlfaHot_TK, AlfaHot_TM, AlfaCold_TK, AlfaCold_TM;
                        
            int nhot, ncold, ntm;
            double dPrat;

            int nLiquids, nAirs;
            double CurrentQ;
            double dPcHot, dPcCold;

            

                nAirs = nTM;
                nLiquids = N - nTM;

                #region compute K0

                // Hot-side channels in each group take the floor of half the group's count, and
                // cold-side channels take the ceiling, as in the single-type split.
                if ((nLiquids) % 2 == 0)
                {
                    ntm = nhot = nLiquids / 2;
                }
                else
                {
                    ntm = nhot = (nLiquids - 1) / 2;
                }

                if (nAirs % 2 == 0)
                {
                    nhot = nAirs / 2;
                }
                else
                {
                    nhot = (nAirs - 1) / 2;
                }
                // SolveSystem leaves its result in the shared m_SystemSolution: A1 is used as the
                // rTK-group velocity and A2 as the rTM one. The hot values must be read before the
                // cold call overwrites them.
                SolveSystem(ntm, nhot, rTK, rTM, m_RoHot, m_VfHot, m_G1);

                WAlfaHot = m_SystemSolution.A1; WAlfaHot_TK = WAlfaHot;
                WAlfaHot_TM = m_SystemSolution.A2;

                
                if ((nLiquids) % 2 == 0)
                {
                    ntm = ncold = nLiquids / 2;
                }
                else
                {
                    ntm = ncold = (nLiquids + 1) / 2;
                }

                if (nAirs % 2 == 0)
                {
                    ncold = nAirs / 2;
                }
                else
                {
                    ncold = (nAirs + 1) / 2;
                }

                SolveSystem(ntm, ncold, rTK, rTM, m_RoCold, m_VfCold, m_G2);
                WAlfaCold = m_SystemSolution.A1; WAlfaCold_TK = WAlfaCold;
                WAlfaCold_TM = m_SystemSolution.A2;

                // Channel loss is computed with rTK geometry and the rTK-group velocities only,
                // and the same pair is stored for the rTM group below.
                ComputeDC(ref rTK, WAlfaHot, WAlfaCold, out dPcHot, out dPcCold);

                ReHot_TK = WAlfaHot * rTK.DeltaEqual / m_VfHot;
                ReHot_TM = WAlfaHot_TM * rTM.DeltaEqual / m_VfHot;
                ReCold_TK = WAlfaCold * rTK.DeltaEqual / m_VfCold;
                ReCold_TM = WAlfaCold_TM * rTM.DeltaEqual / m_VfCold;

                //heat transfer coefficient
                PrHot = m_CpHot * m_VfHot * m_RoHot / m_lambdaHot;
                double Nu = ComputeNu(ReHot_TK, PrHot, rTK, m_VfHot, m_VwHot);
                AlfaHot_TK = Nu * m_lambdaHot / rTK.DeltaEqual;

                Nu = ComputeNu(ReHot_TM, PrHot, rTM, m_VfHot, m_VwHot);
                AlfaHot_TM = Nu * m_lambdaHot / rTM.DeltaEqual;
                // Film coefficients are averaged by channel count; for example, 20 rTK and 10 rTM
                // channels give (20 * aTK + 10 * aTM) / 30.
                double AlfaHot = (AlfaHot_TK * nLiquids + AlfaHot_TM * nAirs)/(nLiquids + nAirs);

                PrCold = m_CpCold * m_VfCold * m_RoCold / m_lambdaCold;
                Nu = ComputeNu(ReCold_TK, PrCold, rTK, m_VfCold, m_VwCold);
                AlfaCold_TK = Nu * m_lambdaCold / rTK.DeltaEqual;
                Nu = ComputeNu(ReCold_TM, PrCold, rTM, m_VfCold, m_VwCold);
                AlfaCold_TM = Nu * m_lambdaCold / rTM.DeltaEqual;
                double AlfaCold = (AlfaCold_TK * nLiquids + AlfaCold_TM * nAirs) / (nLiquids + nAirs);
                

                //max power
                K0 = m_KM * 1.0 / (1.0 / AlfaHot + 1.0 / AlfaCold + deltaP / m_lambdaP);
                // Area counts all N channels: Sp * (N - 1).
                double Qt = Sp * (nLiquids + nAirs - 1);
                F = m_Q / (Qt * dT);
                K = this.K(K0 / m_KM, AlfaHot, AlfaCold, deltaP);
                CurrentQ = K * Qt * dT;

                #endregion //compute K0

                #region Configure by dPfriction

                #region recommended record

                dPrat = GetR(F, K0);

                rRecord = new HotRecord();
                rRecord.dT = dT;
                rRecord.Mixed = true;

                rRecord.ChannelsCount = nLiquids;
                rRecord.ChannelCount_TM = nAirs;
                rRecord.ChannelType1 = Channel.TK;

                rRecord.Q = CurrentQ;
                rRecord.OutDQ = (K0 - F) / F * m_Re;
                rRecord.Square = Qt;

                rRecord.WPHot = WPhot;
                rRecord.WPCold = WPcold;
                rRecord.dPpHot = dPpHot;
                rRecord.dPpCold = dPpCold;

                rRecord.PrHot = PrHot;
                rRecord.PrCold = PrCold;

                rRecord.K = K;
                rRecord.Ki = F;
                rRecord.Kc = K0;

                rRecord.WCHot = WAlfaHot_TK;
                rRecord.WCCold = WAlfaCold_TK;
                rRecord.dPcHot = dPcHot;//resistance of channel
                rRecord.dPcCold = dPcCold;

                rRecord.ReHot = ReHot_TK;
                rRecord.ReCold = ReCold_TK;

                //channel air
                rRecord.WCHot_TM = WAlfaHot_TM;
                rRecord.WCCold_TM = WAlfaCold_TM;
                rRecord.dPcHot_TM = dPcHot;
                rRecord.dPcCold_TM = dPcCold;

                
                rRecord.Ri = m_Rotl;
                rRecord.R = dPrat;               

                #endregion
                #endregion //configure by dPfriction
            
            return rRecord;
        }

        /// <summary>
        /// Same evaluation as GetMixedSolutionTKTM, with nTL channels of rTL geometry and N - nTL
        /// of rTM. The record is tagged Channel.TL, stores nTL as ChannelsCount, and gets no frame
        /// index here.
        /// </summary>
        private HotRecord GetMixedSolutionTMTL(HotRecord rTL, HotRecord rTM, double dT, ref HotExchanger he, int N, int nTL, 
            double dPpHot, double dPpCold, double WPhot, double WPcold)
        {
            double Sp = he.Sp;
            double deltaP = he.DeltaP;

            int  nTM, ntl, nhot, ncold;
            double WAlfaHot, WAlfaCold;
            double F, K, K0;
            double PrHot, PrCold, ReHot_TL, ReHot_TM, ReCold_TL, ReCold_TM;
            double AlfaHot_TL, AlfaHot_TM, AlfaCold_TL,AlfaCold_TM;
            double WAlfaCold_TL, WAlfaCold_TM, WAlfaHot_TL, WAlfaHot_TM;
            double dPcHot, dPcCold;
            nTM = N - nTL;
            
            // Within each group, the hot side takes the floor of half the group's count and the
            // cold side the ceiling; ntl and nhot are the group sizes SolveSystem receives.
            if (nTL % 2 == 0)
            {
                nhot = ntl = nTL / 2;
            }
            else
            {
                ntl = (nTL - 1) / 2;
                nhot = (nTL - 1) / 2;
            }
            if (nTM % 2 == 0)
            {
                nhot = nTM / 2;
            }
            else
            {
                nhot = (nTM - 1) / 2;
            }


            // Hot velocities are read from m_SystemSolution before the cold SolveSystem call
            // replaces them.
            SolveSystem(ntl, nhot, rTL, rTM, m_RoHot, m_VfHot, m_G1);

            WAlfaHot = m_SystemSolution.A1; WAlfaHot_TL = WAlfaHot;
            WAlfaHot_TM = m_SystemSolution.A2;

            if (nTL % 2 == 0)
            {
                ntl = ncold = nTL / 2;
            }
            else
            {
                ntl = ncold = (nTL + 1) / 2;
            }
            if (nTM % 2 == 0)
            {
                ncold = nTM / 2;
            }
            else
            {
                ncold = (nTM + 1) / 2;
            }

            SolveSystem(ntl, ncold, rTL, rTM, m_RoCold, m_VfCold, m_G2);

            WAlfaCold = m_SystemSolution.A1; WAlfaCold_TL = WAlfaCold;
            WAlfaCold_TM = m_SystemSolution.A2;

            // Loss is computed with rTL geometry and rTL-group velocities, and copied into the _TM
            // fields as well.
            ComputeDC(ref rTL, WAlfaHot, WAlfaCold, out dPcHot, out dPcCold);

            ReHot_TL = WAlfaHot * rTL.DeltaEqual / m_VfHot;
            ReHot_TM = WAlfaHot_TM * rTM.DeltaEqual / m_VfHot;
            ReCold_TL = WAlfaCold * rTL.DeltaEqual / m_VfCold;
            ReCold_TM = WAlfaCold_TM * rTM.DeltaEqual / m_VfCold;

            //heat transfer coefficient
            PrHot = m_CpHot * m_VfHot * m_RoHot / m_lambdaHot;
            double Nu = ComputeNu(ReHot_TL, PrHot, rTL, m_VfHot, m_VwHot);
            AlfaHot_TL = Nu * m_lambdaHot / rTL.DeltaEqual;
            Nu = ComputeNu(ReHot_TM, PrHot, rTM, m_VfHot, m_VwHot);
            AlfaHot_TM = Nu * m_lambdaHot / rTM.DeltaEqual;
            double AlfaHot = (AlfaHot_TL * nTL + AlfaHot_TM * nTM)/(nTL + nTM);
            

            PrCold = m_CpCold * m_VfCold * m_RoCold/m_lambdaCold;
            Nu = ComputeNu(ReCold_TL, PrCold, rTL, m_VfCold, m_VwCold);
            AlfaCold_TL = Nu * m_lambdaCold / rTL.DeltaEqual;
            Nu = ComputeNu(ReCold_TM, PrCold, rTM, m_VfCold, m_VwCold);
            AlfaCold_TM = Nu * m_lambdaCold / rTM.DeltaEqual;
            double AlfaCold = (AlfaCold_TL * nTL + AlfaCold_TM * nTM) / (nTL + nTM);

            //max power
            K0 = m_KM * 1.0 / (1.0 / AlfaHot + 1.0 / AlfaCold + deltaP / m_lambdaP);
            double Qt = Sp * (nTM + nTL - 1);
            F = m_Q / (Qt * dT);
            K = this.K(K0 / m_KM, AlfaHot, AlfaCold, deltaP);
            double CurrentQ = K * Qt * dT;            

            double dPrat = GetR(F, K0);

            HotRecord rRecord = new HotRecord();
            rRecord.dT = dT;
            rRecord.Mixed = true;

            rRecord.ChannelsCount = nTL;
            rRecord.ChannelCount_TM = nTM;
            rRecord.ChannelType1 = Channel.TL;

            rRecord.Q = CurrentQ;
            rRecord.OutDQ = (K0 - F) / F * m_Re;
            rRecord.K = K; rRecord.Ki = F; rRecord.Kc = K0;
            rRecord.Square = Qt;

            rRecord.WPHot = WPhot;
            rRecord.WPCold = WPcold;
            rRecord.dPpHot = dPpHot;
            rRecord.dPpCold = dPpCold;
            rRecord.PrHot = PrHot;
            rRecord.PrCold = PrCold;

            rRecord.WCHot = WAlfaHot_TL;
            rRecord.WCCold = WAlfaCold_TL;
            //channel air
            rRecord.WCHot_TM = WAlfaHot_TM;
            rRecord.WCCold_TM = WAlfaCold_TM;

            rRecord.dPcHot = dPcHot;//resistance of channel
            rRecord.dPcCold = dPcCold;
            rRecord.dPcHot_TM = dPcHot;
            rRecord.dPcCold_TM = dPcCold;

            rRecord.ReHot = ReHot_TL;
            rRecord.ReCold = ReCold_TL;

            rRecord.Ri = m_Rotl;
            rRecord.R = dPrat;


            return rRecord;
        }

        /// <summary>
        /// Nested bisection: the outer search narrows the total channel count between Nmin and
        /// Nmax, and for each total the inner search varies the nTM split from 3 to total - 2. The
        /// record kept is the last one meeting both the duty and the strict pressure limits; null
        /// is returned if none does.
        /// </summary>
        private HotRecord ChooseTKTM(HotRecord rTK, HotRecord rTM, double dT, ref HotExchanger he, int Nmin, int Nmax)
        {
            HotRecord rRecord = null;

            double dPpHot, dPpCold;
            double WPhot, WPcold;

            double dPcHot, dPcCold;

            HotRecord rBest = null;

            // Port losses do not depend on the split, so they are computed once and passed to
            // every mixed evaluation.
            ComputeDP(ref he, out dPpHot, out dPpCold, out WPhot, out WPcold);
            int Nmintemp = Nmin;
            int Nmaxtemp = Nmax;
            int Nopt = (Nmin + Nmax) / 2;

            bool iscompleted = false;


            while (!(Math.Abs(Nmaxtemp - Nmintemp) <= 1))
            {
                Nopt = (Nmaxtemp + Nmintemp) / 2;
                int ntemp = 3;
                // With Nopt of 5 or less, the inner bounds are already within 1, so no split is
                // tried and that total counts as failed.
                int mtemp = Nopt - 2;
                iscompleted = false;
                while (!(Math.Abs(mtemp - ntemp) <= 1))
                {
                    int N = (ntemp + mtemp) / 2;

                    // dPcHot and dPcCold are reused here as total port plus channel drop for each
                    // side.
                    rRecord = GetMixedSolutionTKTM(rTK, rTM, dT, ref he, Nopt, N, dPpHot, dPpCold, WPhot, WPcold);
                    dPcHot = dPpHot + rRecord.dPcHot; dPcCold = dPpCold + rRecord.dPcCold;

                    // When the duty is met, passing limits accepts this total and moves the upper
                    // bound down to try fewer channels; failing limits lowers the split's upper
                    // bound, so later tries pass a smaller nTM.
                    if (rRecord.Q >= m_Q)
                    {
                        if (dPcHot < m_deltaPHot && dPcCold < m_deltaPCold)
                        {
                            iscompleted = true;

                            Nmaxtemp = Nopt;
                            rBest = rRecord;
                            break;
                        }
                        mtemp = N;
                    }
                    else
                    {
                        // When the duty falls short with pressure within limits, the split's lower
                        // bound rises; if both the duty and the pressure fail, this total is
                        // abandoned.
                        if (dPcHot < m_deltaPHot && dPcCold < m_deltaPCold)
                        {
                            ntemp = N;
                        }
                        else
                        {
                            break;
                        }
                    }
                }
                if (!iscompleted)
                {
                    // A total with no accepted split raises the lower bound, so the search moves
                    // toward more channels.
                    Nmintemp = Nopt;
                }
            }

            if (rBest != null)
            {
                // Frame index uses the accepted record's total channel count plus one, as in the
                // single-type routines.
                SetupDFrame(ref rBest, ref he, rBest.ChannelsCount + rBest.ChannelCount_TM + 1);
                return rBest;
            }

            return rBest;
        }          

        #endregion //private methods 

        #endregion //methods
    }
}
