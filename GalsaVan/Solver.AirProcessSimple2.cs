/*
 * Sizes an exchanger in which a hot stream, read from a combined air/liquid feature, gives heat to
 * a cold stream, and returns a HotRecord with heat load, coefficients, velocities and pressure
 * losses. A first loop treats the whole area as one zone at temperature m_Ts. Its inner passes
 * move m_Ts with the air pressure left after losses, and its outer passes relax the load a1 until
 * its relative change times m_Re drops below KitConstant.E1. If the outlet fraction m_Xout stays
 * non-negative, that zone is reported. Otherwise a second loop splits the area into a zone
 * carrying previosQ and a liquid-cooling zone, and iterates in the same way.
 */
using System;
using System.Windows.Forms;
using TalveNex;
using PhisicsDependency;
using MathCore;

using Utility;

namespace GalsaVan
{
    public partial class Solver:Solver_Base
    {
        #region 2. Обработка воздуха в водяном охлаждителе (реальные свойства, ив телах и на росу)
        //Обработка воздуха & VttoptAirProcessSimple2
        public HotRecord AirProcessSimple2(int nHeIndex, int nConfigIndex, int N
            , int HotIndex, int ColdIndex)
        {
            // The entry at nHeIndex must be a HotExchanger for this cast to succeed.
            // SetupMuliplayer receives it by ref before any of its geometry is read.
            HotExchanger he = (HotExchanger)m_list[nHeIndex];
            SetupMuliplayer(ref he);
            
            //ОДНО   КАНАЛЬНАЯ
            if (he.PTOType == 0)
            {
                //Тут выбор большой кубатуры
                if (m_BigSize.IsBigSize(he.Name))
                {
                    // m_DeltaP is later divided by m_lambdaP and added to 1/alphaHot +
                    // 1/alphaCold, so it is the wall term of the series resistance. Listed
                    // single-channel exchangers take it from a table indexed by m_nMaxPowerIndex.
                    m_DeltaP = m_BigSize.GetDeltaP(he.Name, m_nMaxPowerIndex);
                }
                else
                {
                    // Single-channel exchangers not listed in m_BigSize use this fixed value.
                    m_DeltaP = 0.0005;
                }
            }
            else
            {
                // Every PTOType other than 0 uses this fixed value.
                m_DeltaP = 0.0004;
            }

            HotRecord r;
            
            // A single-record exchanger ignores nConfigIndex. Otherwise 0 selects TK, 1 selects TM
            // and any other value selects TL.
            if (he.Count == 1) r = he.GetRecord(0);
            else
            {
                if (nConfigIndex == 0)
                    r = he.GetRecord(Channel.TK);
                else if (nConfigIndex == 1)
                    r = he.GetRecord(Channel.TM);
                else r = he.GetRecord(Channel.TL);
            }
            r.ChannelsCount = N;

            int i1 = 0, i2 = 0;

            // Channels are split between the hot stream (i1, used in the air velocities) and the
            // cold stream (i2). An odd N gives the extra channel to the cold side: N=7 gives i1=3
            // and i2=4.
            if (N % 2 == 0)
                i1 = i2 = N / 2;
            else
            {
                i2 = (N + 1) / 2;
                i1 = (N - 1) / 2;
            }

            // Total area is Sp times N-1. For example N=7 and Sp=0.5 give S=3.
            double S = he.Sp * (N - 1);
            // correct differs from 1 only when m_ZFactor is 0. Its reciprocal is passed to
            // SolveCheck in the second stage.
            double correct = m_ZFactor == 0 ? 1 + m_outDQ / m_Re : 1;
                                
            Temperature t=new Temperature(m_T1,m_T2,m_T3,m_T4);
            CombineFeature cf = m_manager.GetCombineFeature(HotIndex);
            PhisicFeatures hotFeature = cf.Air;
            PhisicFeatures liquidFeature = cf.Liquid;
            PhisicFeatures coldFeature = m_manager.GetPhisicFeatures(ColdIndex);
            // These three dependencies are taken before SetupAirPropety is called with
            // m_deltaAirP.
            IDependency dRoh = hotFeature.GetRo();
            IDependency dVfh = hotFeature.GetVf();
            IDependency dVwh = hotFeature.GetVw();
            SetupAirPropety(ref hotFeature, m_deltaAirP);
            
            // The flow area of the channels on one side is var_init_delta * var_S times that
            // side's channel count. var_delta is the length scale in every Reynolds number and
            // friction term.
            double var_init_delta = r.Delta,var_delta = r.DeltaEqual;
            double var_S = r.S;
            
            double _Xout = 0, _disp = 0, _Qpipel2 = 0, minroot = 0;
            double _Qpipe = 0, _Qpipe2 = 0, _Tlog = 0, _Tlog2 = 0, _L2 = 0, center = 0;
            double _W1 = 0, _W2 = 0, _W3 = 0, _W4 = 0, _W6 = 0, _WCHot = 0, _WPHot = 0, _WCCold = 0;
            double _dPair = 0, _dPcl2 = 0, _dPcCold = 0, _dPc = 0, _dT = 0;
            double _Re = 0, Re = 0, PrHot = 0, Pr = 0, alphaHot = 0, alphaCold = 0, b1 = 0, fzh = 0;
            double tZh1 = 0, tZh2 = 0, tX1, tX2, tZhOut, tXOut;
            double p;
            double dTmin = 1;

            int nTSTryAll=KitConstant.LoopCounter;

            bool bBigGFlag1 = false;

            #region Расчет вентилятора. Начальная точка температуры воздуха
            // The starting temperature comes from the full pressure m_deltaAirP. correctP stays as
            // the point that m_Ts falls back toward whenever the pressure budget turns negative.
            // _TairSave holds the last accepted m_Ts.
            double correctP = cf.AirTs(m_deltaAirP / 98067d);
            double _TairSave=correctP;
            #endregion

            m_ShellHotIndex = HotIndex;

            int nTry = 0;

            m_CpCold = coldFeature.Cp(m_T3, 1);
            m_RoCold = coldFeature.Cp(m_T3 + m_T4, 1);

            //Начальная точка тепловой нагрузки в воздухной части
            double a1 = ((m_T1 - m_T3) * m_G2 * m_CpCold) / 2d;
            // The first guess is half the duty of heating the cold stream from m_T3 to m_T1. For
            // example, T1=90, T3=20, G2=2 and Cp=4190 give 293300. _Qpipel2 keeps the previous a1
            // for the convergence test.
            _Qpipel2 = a1;
            
            //Точки расчета
            double T4 = m_T4;
            
            // Both cold temperatures start at m_T3, so the first wall-viscosity call at 129 has
            // defined inputs.
            tX1 = tX2 = m_T3;

            // _L2 starts at the full record length and sets the friction length in the
            // pressure-loss sum.
            _L2 = r.L;

            // π/4 · Dy1² is the area of a circle of diameter Dy1. The hot inlet velocity and,
            // later, the cold nozzle velocity are both taken through this area.
            double _dPp = 0.7853981633974483 * he.Dy1 * he.Dy1;
            double airFlow = m_G1 / AirRo(m_T1, m_Xin);
            _WPHot = _W1 = airFlow / _dPp;
            // The inlet loss is 0.65 times the dynamic pressure at m_T1. It is computed once and
            // stays fixed through both loops.
            _dPair = 0.65 * AirRo(m_T1, m_Xin) * _W1 * _W1 / 2d;
            
            // Each pass first refines m_Ts and then re-solves the heat balance. A pass exits on
            // convergence, on the zero-difference fallback, or after nTSTryAll retries.
            while (true)
            {
                // The pressure correction runs exactly NTSCorrect times, with no convergence test
                // of its own.
                for(int i=0;i<KitConstant.NTSCorrect;i++)
                {
                    #region m_RoHot
                    m_RoHot = liquidFeature.Ro(m_Ts, 0);
                    m_CpHot = liquidFeature.Cp(m_Ts, 0);
                    m_lambdaHot = liquidFeature.Lambda(m_Ts, 0);
                    m_VfHot = liquidFeature.Vf(m_Ts, 0);
                    // Wall viscosity is taken at the mean of m_Ts and the two cold temperatures.
                    m_VwHot = liquidFeature.Vw((m_Ts + tX1 + tX2) / 3, 0);
                    #endregion

                    #region Потери давления в воздухе
                    //Количество точек интегрирования
                    int m = KitConstant.AirNStep;

                    _disp = 0;
                    double Xini = m_Xin;
                    // Xfin uses _Xout from the previous outer pass, and only a value strictly
                    // between 0 and 1. On the first pass _Xout is 0, so the sum runs from m_Xin
                    // down to 0.
                    double Xfin = _Xout > 0 && _Xout < 1 ? _Xout : 0;

                    for (int j = 0; j < m; j++)
                    {
                        // X moves linearly from Xini at j=0 to Xfin at j=m-1. This needs AirNStep
                        // of at least 2.
                        double X = (Xfin - Xini) / (m - 1) * j + Xini;
                        
                        // Specific volume is weighted by X, with dRoh density for the share X and
                        // m_RoHot for the rest. The velocity is then spread over the i1 channels.
                        double buffer = m_G1 * ((1 - X) / m_RoHot + X / dRoh.Value(m_Ts));
                        //Скорость
                        _W4 = buffer / (var_init_delta * var_S * i1);
                        double ReAir = _W4 * var_delta / dVfh.Value(m_Ts);

                        // Each term is the friction factor 1.13·Re^-0.0889 times _L2/var_delta
                        // times the dynamic pressure. The terms are averaged at 152.
                        _disp +=  1.13d * Math.Pow(ReAir, -0.0889) * _L2 / var_delta * dRoh.Value(m_Ts) * (_W4 * _W4) / 2d;
                    }

                    _disp /= m;

                    #endregion

                    // The budget subtracts the inlet loss and half the channel loss. For example,
                    // m_deltaAirP=50000, _dPair=2000 and _disp=6000 leave t1=45000 for AirTs.
                    var t2 = _dPair + _disp / 2;
                    var t1 = m_deltaAirP - t2;
                    // A negative budget moves m_Ts halfway between the last accepted value and
                    // correctP. It also sets bBigGFlag1, which nothing in this first stage clears.
                    if (t1 < 0)
                    {
                        m_Ts = (_TairSave + correctP) / 2;
                        bBigGFlag1 = true;
                    }
                    else
                    {
                        _TairSave = m_Ts;
                        m_Ts = cf.AirTs(t1/98067d);
                    }
                }

                // After the pressure passes, the channel velocity uses air density at m_Ts and
                // m_Xin. _WCHot keeps it for the second-stage records.
                _WCHot = _W4 = m_G1 / (AirRo(m_Ts, m_Xin) * var_init_delta * var_S * i1);

                #region Воздух
                
                // The outlet fraction drops by a1 over G1·AirDH. It goes negative once a1 exceeds
                // what AirDH allows for the whole flow.
                m_Xout = _Xout = m_Xin - a1 / (cf.AirDH(m_Ts, 1, 0) * m_G1);

                // a1 is capped so the cold outlet stays below m_Ts by dTmin/(nTry+1). That margin
                // is 1 on the first pass and 0.25 after three retries. For example, Ts=60, T3=20
                // and Cp·G2=8000 cap a1 at 312000.
                if (a1 >= (m_Ts - dTmin / (nTry + 1) - m_T3) * m_CpCold * m_G2)
                {
                    a1 = (m_Ts - dTmin / (nTry + 1) - m_T3) * m_CpCold * m_G2;
                }
                
                #endregion

                #region Вода

                // The hot side is held at m_Ts at both ends in this stage. CorrectTout may move
                // the outlets, and its return value is ignored here.
                tZh1 = m_Ts;
                tZh2 = m_Ts;
                tX1 = m_T3;
                tX2 = m_T3 + a1 / (m_CpCold * m_G2);
                CorrectTout(tZh1, tZh2, tX1, tX2, out tZhOut, out tXOut);
                
                tZh2 = tZhOut;

                tX2 = tXOut;

                // T4 holds the cold outlet and is written to m_T4 only when a record is built.
                T4 = tX2;

                // Cold properties are taken at the mean of the cold inlet and outlet.
                p = (m_T3 + tX2) / 2;
               
                m_RoCold = coldFeature.Ro(p, 1);
                m_lambdaCold = coldFeature.Lambda(p, 1);
                m_VfCold = coldFeature.Vf(p, 1);
                m_VwCold = coldFeature.Vw((tZh1 + tZh2 + m_T3 +tX2) / 4, 1);
                m_CpCold = coldFeature.Cp(p, 1);
                #endregion

                p = (tZh1 + tZh2) / 2;
                m_RoHot = liquidFeature.Ro(p, 0);
                m_CpHot = liquidFeature.Cp(p, 0);
                m_lambdaHot = liquidFeature.Lambda(p, 0);
                m_VfHot = liquidFeature.Vf(p, 0);
                m_VwHot = liquidFeature.Vw((m_Ts + tX1 + tX2) / 3, 0);

                // _Tlog keeps this difference for the record's dT2.
                _dT = Temperature.GetDeltaT(tZh1, tZh2, tX1, tX2);
                _Tlog = _dT;

                // Both branches divide _Re by a denominator. The switch at 1600 chooses which
                // denominator, and the result is then scaled by fzh and by m_Xin^0.25.
                _Re = 4 * m_G1 / (2 * var_S * m_VfHot * m_RoHot);
                PrHot = m_CpHot * m_VfHot * m_RoHot / m_lambdaHot;

                if (_Re <= 1600)
                {
                    alphaHot = _Re / (1.08 * Math.Pow(_Re, 1.22) - 5.2);
                }
                else
                {
                    alphaHot = _Re / (8570d + 58d / Math.Sqrt(PrHot) * (Math.Pow(_Re, 0.75) - 253d));
                }

                // fzh is the liquid conductivity times the cube root of ρ(ρ−ρv)·9.81/(ν²ρ²), with
                // ρv taken from dRoh at m_Ts.
                fzh = m_lambdaHot * Math.Pow(m_RoHot * (m_RoHot - dRoh.Value(m_Ts)) * 9.81 / (m_VfHot * m_VfHot * m_RoHot * m_RoHot), 0.333);
                alphaHot *= fzh;
                alphaHot *= Math.Pow(m_Xin, 0.25);

                // The cold velocity uses the i2 channels. The friction factor comes from L(), and
                // the Nusselt number from ComputeNu with both bulk and wall viscosity.
                _WCCold = m_G2 / (m_RoCold * var_init_delta * var_S * i2);
                //Потери в трубках
                _dPcCold = L(r, _WCCold, m_VfCold) * r.L / var_delta * m_RoCold * _WCCold * _WCCold / 2;
                //Критериальное соотношение
                Re = _WCCold * var_delta / m_VfCold;
                
                Pr = m_CpCold * m_VfCold * m_RoCold / m_lambdaCold;
                b1 = ComputeNu(Re, Pr, r, m_VfCold, m_VwCold);
                
                alphaCold = b1 * m_lambdaCold / var_delta;

                // From here _dPc holds the heat-transfer coefficient returned by K, not a
                // pressure. _Qpipe keeps the same value and is reported as K2.
                _dPc = _Qpipe = K(1 / (1 / alphaHot + 1 / alphaCold + m_DeltaP / m_lambdaP), alphaHot, alphaCold, m_DeltaP);

                #region Общая тепловая нагрузка
                // The new load averages the old a1 with K·S·dT. For example, 300000 and 260000
                // give 280000.
                a1 = (a1 + _dPc * S * _dT) / 2;
                #endregion

                // A zero difference or a negative load ends this stage. m_Xout=-1, the full
                // m_T3→m_T4 cold duty, m_Ts at correctP and half the length carry into what
                // follows.
                if (_dT == 0 || a1 < 0)
                {
                    m_Xout = -1;
                    m_CpCold = coldFeature.Cp((m_T4 + m_T3) / 2, 1);
                    a1 = m_CpCold * m_G2 * (m_T4 - m_T3);
                    m_Ts = correctP;
                    tX2 = m_T4;
                    _L2 = r.L / 2;
                    break;
                }

                // This is the relative change of a1 against the previous pass, scaled by m_Re.
                minroot = Math.Abs(a1 - _Qpipel2) / a1 * m_Re;
                
                if (minroot < KitConstant.E1)
                {
                    break;
                }
                
                nTry++;
                
                // After nTSTryAll retries the same fallback applies, except that a1 returns to
                // half the T1−T3 duty.
                if (nTry > nTSTryAll)
                {
                    m_Xout = -1;
                    m_CpCold = coldFeature.Cp((m_T4 + m_T3) / 2, 1);
                    a1 = (m_T1 - m_T3) * m_G2 * m_CpCold / 2d;
                    m_Ts = correctP;
                    tX2 = m_T4;
                    _L2 = r.L / 2;
                    break;
                }
               
                _Qpipel2 = a1;
            }

            // A fallback keeps -1. Otherwise m_Xout is recomputed from the final a1.
            if (m_Xout != -1) m_Xout = _Xout = m_Xin - a1 / (cf.AirDH(m_Ts, 1, 0) * m_G1);
            string log = "";

            // A positive fraction, or one within XoutZero of zero, is reported as a single zone.
            // The near-zero case is snapped to 0 and logged as full condensation.
            if (m_Xout>0|| Math.Abs(m_Xout)<KitConstant.XoutZero)
            {
                if (Math.Abs(m_Xout) < KitConstant.XoutZero)
                {
                    log = KitConstant.PR_FullCondense;
                    m_Xout = 0;
                }
                else log = KitConstant.PR_NotFullCondense;
                
                //Скорость потока вводы
                _dPcl2 = m_G2 / m_RoCold;
                //Скорость
                _W2 = _dPcl2 / _dPp;
                // The cold nozzle loss puts the volume flow G2/ρ through area _dPp and applies KSI
                // to the dynamic pressure.
                _dPcl2 = he.KSI * m_RoCold * _W2*_W2/ 2; 
                
                //Ура, наконец-то ВОШЛИ В УСЛОВИЯ СХОДИМОСТИ_     
                HotRecord hr = new HotRecord();
                hr.ChannelType = r.ChannelType;
                hr.Log = log;

                m_T2 = tZh2;
                m_T4 = T4;
                hr.Q = a1;
                // hr.dT is the mean difference needed to carry a1 through K over S, which is not
                // necessarily the last _dT.
                hr.dT = a1 / (_dPc * S);
                hr.WCHot = _W4;
                hr.WCCold = _WCCold;
                hr.WPHot = _WPHot;
                hr.WPCold = _W2;
                hr.K = _dPc;
                hr.dPpHot = _dPair;
                hr.dPcHot = _disp;
                hr.dPpCold = _dPcl2;
                hr.dPcCold = _dPcCold;
                hr.T2 = m_T2;
                hr.T4 = m_T4;
                hr.K2 = _Qpipe;
                hr.L2 = _L2;
                hr.dT2 = _Tlog;
                return hr;
            }
            else
            {
                // The second stage restarts the retry count and m_Ts from correctP. With _Qpipel2
                // at 0, the first convergence check always yields m_Re.
                nTry = 0;
                double sum = 0;
                double dMol = 0;
                double _disp2 = 0;
                _TairSave = m_Ts = correctP;
                double _Qair = 0;
                _Qpipel2 = 0;

                while (true)
                {
                    for (int i = 0; i < KitConstant.NTSCorrect; i++)
                    {
                        // Cold properties use tX2 as left by the preceding code.
                        p = (m_T3 + tX2) / 2;
                        m_RoCold = coldFeature.Ro(p, 1);
                        m_lambdaCold = coldFeature.Lambda(p, 1);
                        m_VfCold = coldFeature.Vf(p, 1);
                        m_VwCold = coldFeature.Vw((m_T1 + tZh2 + m_T3 + tX2) / 4, 1);
                        m_CpCold = coldFeature.Cp(p, 1);

                        #region m_RoHot

                        m_RoHot = liquidFeature.Ro(m_Ts, 0);
                        m_CpHot = liquidFeature.Cp(m_Ts, 0);
                        m_lambdaHot = liquidFeature.Lambda(m_Ts, 0);
                        m_VfHot = liquidFeature.Vf(m_Ts, 0);
                        m_VwHot = liquidFeature.Vw((m_Ts + tX1 + tX2) / 3, 0);

                        #endregion

                        #region Потери давления в воздухе
                        //Количество точек интегрирования
                        int l = KitConstant.AirNStep;

                        _disp = 0;
                        double Xini = m_Xin;
                        double Xfin = _Xout > 0 && _Xout < 1 ? _Xout : 0;

                        for (int j = 0; j < l; j++)
                        {
                            double X = (Xfin - Xini) / (l - 1) * j + Xini;
                            
                            double buffer = m_G1 * ((1 - X) / m_RoHot + X / dRoh.Value(m_Ts));
                            //Скорость
                            _W4 = buffer / (var_init_delta * var_S * i1);
                            double ReAir = _W4 * var_delta / dVfh.Value(m_Ts);
                            _disp += 1.13 * Math.Pow(ReAir, -0.0889) * _L2 / var_delta * dRoh.Value(m_Ts) * (_W4 * _W4) / 2;
                        }

                        _disp /= l;

                        #endregion

                        var t2 = _dPair + _disp / 2;
                        var t1 = m_deltaAirP - t2;
                        
                        if (t1 < 0)
                        {
                            m_Ts = (_TairSave + correctP) / 2;
                        }
                        else
                        {
                            // An accepted budget clears bBigGFlag1. The flag survives to
                            // convergence only if the first stage set it and no pass of this stage
                            // accepted a budget.
                            bBigGFlag1 = false;
                            _TairSave = m_Ts;
                            m_Ts = cf.AirTs(t1 / 98067d);
                        }
                    }

                    // previosQ is the heat for the whole flow G1 from AirDH at m_Ts and m_Xin.
                    // _Qair is the part of a1 beyond it, which goes to the liquid zone.
                    double previosQ = cf.AirDH(m_Ts, m_Xin, 0) * m_G1;
                    _Qair = a1 - previosQ;

                    // This is the same cap as at 176, shifted by previosQ.
                    if (a1 >= previosQ + (m_Ts - dTmin / (nTry + 1) - m_T3) * m_CpCold * m_G2)
                    {
                        a1 = previosQ + (m_Ts - dTmin / (nTry + 1) - m_T3) * m_CpCold * m_G2;
                    }

                    tZh1 = m_Ts;
                    tZh2 = m_Ts;

                    // tX1 is the cold temperature at the zone boundary. For example, T3=20,
                    // a1=400000, previosQ=320000 and Cp·G2=8000 give tX1=30 and tX2=70.
                    tX1 = m_T3 + (a1 - previosQ) / (m_CpCold * m_G2);
                    tX2 = m_T3 + a1 / (m_CpCold * m_G2);

                    //Адиабатика-условный случай
                    if (CorrectTout(tZh1, tZh2, tX1, tX2, out tZhOut, out tXOut))
                    {
                        tZh2 = tZhOut;

                        tX2 = tXOut;
                    }

                    T4 = tX2;
                    
                    p = (tZh1 + tZh2) / 2;
                    m_RoHot = liquidFeature.Ro(p, 0);
                    m_CpHot = liquidFeature.Cp(p, 0);
                    m_lambdaHot = liquidFeature.Lambda(p, 0);
                    m_VfHot = liquidFeature.Vf(p, 0);
                    m_VwHot = liquidFeature.Vw((m_Ts + tX1 + tX2) / 3, 0);

                    _dT = Temperature.GetDeltaT(tZh1, tZh2, tX1, tX2);
                    _Tlog = _dT;

                    // A zero difference ends the stage with an empty solution over area S.
                    if (_dT == 0) return GetEmptySolution(S);

                    _Re = 4 * m_G1 / (2 * var_S * m_VfHot * m_RoHot);
                    PrHot = m_CpHot * m_VfHot * m_RoHot / m_lambdaHot;

                    if (_Re <= 1600)
                    {
                        alphaHot = _Re / (1.08 * Math.Pow(_Re, 1.22) - 5.2);
                    }
                    else
                    {
                        alphaHot = _Re / (8570d + 58d / Math.Sqrt(PrHot) * (Math.Pow(_Re, 0.75) - 253d));
                    }

                    fzh = m_lambdaHot * Math.Pow(m_RoHot * (m_RoHot - dRoh.Value(m_Ts)) * 9.81 / (m_VfHot * m_VfHot * m_RoHot * m_RoHot), 0.333);
                    alphaHot *= fzh;
                    alphaHot *= Math.Pow(m_Xin, 0.25);

                    _WCCold = m_G2 / (m_RoCold * var_init_delta * var_S * i2);
                    //Потери в трубках
                    _dPcCold = L(r, _WCCold, m_VfCold) * r.L / var_delta * m_RoCold * _WCCold * _WCCold / 2;

                    //Критерий Рейнольдса для холодного теплоносителя 
                    Re = _WCCold * var_delta / m_VfCold;

                    Pr = m_CpCold * m_VfCold * m_RoCold / m_lambdaCold;
                    
                    b1 = ComputeNu(Re, Pr, r, m_VfCold, m_VwCold);
                    alphaCold = b1 * m_lambdaCold / var_delta;

                    _dPc = _Qpipe = K(1 / (1 / alphaHot + 1 / alphaCold + m_DeltaP / m_lambdaP), alphaHot, alphaCold, m_DeltaP);

                    // sum is the area the previosQ zone needs at K and _dT, and _L2 is its share
                    // of the length. For example, sum=2, S=3 and L=1.5 give _L2=1.
                    sum = previosQ / (_dPc * _dT);

                    _L2 = sum * r.L / S;
                    
                    tZh1 = m_Ts;
                    // In the liquid zone the hot side cools from m_Ts by _Qair/(Cp·G1), while the
                    // cold side warms from m_T3.
                    tZh2 = m_Ts - _Qair / (m_CpHot * m_G1);
                    tX1 =  m_T3;
                    tX2 = m_T3 + _Qair / (m_CpCold * m_G2);

                    //Адиабатика-условный случай
                    if (CorrectTout(tZh1, tZh2, tX1, tX2, out tZhOut, out tXOut))
                    {
                        tZh2 = tZhOut;

                        tX2 = tXOut;
                    }
                   
                    _Tlog2 = _dT = Temperature.GetDeltaT(tZh1, tZh2, tX1, tX2);
                    p = (tZh1 + tZh2) / 2;
                    m_RoHot = liquidFeature.Ro(p, 0);
                    m_CpHot = liquidFeature.Cp(p, 0);
                    m_lambdaHot = liquidFeature.Lambda(p, 0);
                    m_VfHot = liquidFeature.Vf(p, 0);
                    m_VwHot = liquidFeature.Vw((m_Ts + tX1 + tX2) / 3, 0);

                    // ComputeParameters overwrites the velocities, numbers and film coefficients
                    // for the liquid zone. Its _dPc is divided by m_KM before K gives the zone
                    // coefficient _Qpipe2.
                    ComputeParameters(ref he, ref r, out _W1, out _W2, out _W3, out _dPcl2,
                        out _W4, out _WCCold, out _W6, out _dPcCold, out _Re, out Re, out PrHot,
                        out Pr, out alphaHot, out alphaCold, out _dPc);
                    //Итоговый коэффициент
                    _dPc = _Qpipe2 = K(_dPc / m_KM, alphaHot, alphaCold, m_DeltaP);

                    // The remaining area is floored at zero. center may still be negative when the
                    // first zone needs more than r.L.
                    dMol = S - sum;

                    dMol = dMol > 0 ? dMol : 0;

                    center = r.L - _L2;

                    // SolveCheck runs only when area remains. On success, m_SystemSolution.A1 and
                    // A2 become the hot and cold outlets of the liquid zone.
                    if (dMol > 0 && SolveCheck(new Temperature(tZh1, tZh2, tX1, tX2), r, liquidFeature, coldFeature, 1 / correct, dMol))
                    {
                        tZh2 = m_SystemSolution.A1;
                        tX2 = m_SystemSolution.A2;
                        _Tlog2 = _dT = Temperature.GetDeltaT(tZh1, tZh2, tX1, tX2);

                        // When the difference is zero and the hot outlet equals the cold inlet,
                        // the record is built at once. _Qair comes from the liquid temperature
                        // drop, and _Tlog2 is backed out from _Qpipe2 and dMol.
                        if (_dT == 0 && tZh2 == tX1)
                        {
                            _Qair = (tZh1 - tZh2) * liquidFeature.Cp((tZh1 + tZh2) / 2, 0) * m_G1;

                            _Tlog2 = _Qair / (_Qpipe2 * dMol);

                            m_Xout = 0;
                            
                            //Режим неполной конденсации. Поэтому носледние трубки одноходовые
                            if (center > 0) log = KitConstant.PR_Case30;
                            //Полная конденсация
                            else
                            {
                                log = KitConstant.PR_FullCondense;
                                a1 = previosQ;

                                if (Math.Abs(center / _L2) > KitConstant.SquareRelation)
                                {
                                    return GetEmptySolution(S);
                                }
                            }
                            
                            HotRecord hr = new HotRecord();
                            hr.ChannelType = r.ChannelType;
                            hr.Log = log;

                            m_T2 = tZh2;
                            m_T4 = T4;
                            // The reported K is length-weighted: L=2, L2=1.5, center=0.5, K2=1000
                            // and K3=400 give 850. This record is built the same way as the one at
                            // 600, so both must change together.
                            _dPc = (_Qpipe * _L2 + _Qpipe2 * center) / r.L;
                            hr.Q = a1;
                            hr.dT = a1 / (_dPc * S);
                            hr.WCHot = _WCHot;
                            hr.WCCold = _WCCold;
                            hr.WPHot = _WPHot;
                            hr.WPCold = _W2;
                            hr.K = _dPc;
                            hr.dPpHot = _dPair;
                            // The hot loss is the sum of the first-zone loss and the liquid-zone
                            // friction.
                            hr.dPcHot = _disp + _disp2;

                            //Потери в ксхлажднике
                            _dPcl2 = m_G2 / m_RoCold;
                            _W2 = _dPcl2 / _dPp;
                            _dPcl2 = he.KSI * m_RoCold * _W2 * _W2 / 2;
                            
                            hr.dPpCold = _dPcl2;
                            hr.dPcCold = _dPcCold;
                            hr.T2 = m_T2;
                            hr.T4 = m_T4;
                            hr.K2 = _Qpipe;
                            hr.K3 = _Qpipe2;
                            hr.L2 = _L2;
                            hr.L3 = center;
                            hr.dT2 = _Tlog;
                            hr.dT3 = _Tlog2;
                            return hr;
                        }

                        // Here _Qair comes from the solved hot drop, and _Qpipe2 is recomputed so
                        // that _Qair = K3·dT·dMol.
                        _Qair = (tZh1 - tZh2) * liquidFeature.Cp((tZh1 + tZh2) / 2, 0) * m_G1;
                        _dPc = _Qpipe2 = _Qair / (_dT * dMol);
                    }
                    else _Qair = _dPc * dMol * _dT;

                    // When SolveCheck is skipped or fails, _Qair is K·dMol·dT, which is zero once
                    // dMol is floored. _disp2 is the friction over length center using hot-liquid
                    // properties.
                    _disp2 = L(r, _W4, m_VfHot) * center / var_delta * m_RoHot * _W4 * _W4 / 2d;

                    // The load relaxes toward previosQ + _Qair. For example, a1=400000,
                    // previosQ=320000 and _Qair=60000 give 390000.
                    a1 = (a1 + previosQ + _Qair) / 2;

                    //Критериальное соотношение
                    minroot = Math.Abs(a1 - _Qpipel2) / a1 * m_Re;
                    _Qpipel2 = a1;

                    if (minroot < KitConstant.E1)
                    {
                        // The VeryBigG1 result sets only Log and Square.
                        if (bBigGFlag1)
                        {
                            HotRecord hr1 = new HotRecord();
                            hr1.Log = KitConstant.PR_VeryBigG1;
                            hr1.Square = S;
                            return hr1;
                        }

                        // Every converged record from this stage reports a zero outlet fraction.
                        m_Xout = 0;

                        //Режим неполной конденсации. Поэтому носледние трубки одноходовые
                        if (center > 0) log = KitConstant.PR_Case30;
                        //Полная конденсация
                        else
                        {
                            log = KitConstant.PR_FullCondense;
                            a1 = previosQ;

                            if (Math.Abs(center / _L2) > KitConstant.SquareRelation)
                            {
                                return GetEmptySolution(S);
                            }
                        }

                        HotRecord hr = new HotRecord();
                        hr.ChannelType = r.ChannelType;
                        hr.Log = log;

                        m_T2 = tZh2;
                        m_T4 = T4;
                        // The same length-weighted K as at 532 is used here.
                        _dPc = (_Qpipe * _L2 + _Qpipe2 * center) / r.L;
                        hr.Q = a1;
                        hr.dT = a1 / (_dPc * S);
                        hr.WCHot = _WCHot;
                        hr.WCCold = _WCCold;
                        hr.WPHot = _WPHot;
                        hr.WPCold = _W2;
                        hr.K = _dPc;
                        hr.dPpHot = _dPair;
                        hr.dPcHot = _disp + _disp2;

                        //Потери в ксхлажднике
                        _dPcl2 = m_G2 / m_RoCold;
                        _W2 = _dPcl2 / _dPp;
                        _dPcl2 = he.KSI * m_RoCold * _W2 * _W2 / 2;

                        hr.dPpCold = _dPcl2;
                        hr.dPcCold = _dPcCold;
                        hr.T2 = m_T2;
                        hr.T4 = m_T4;
                        hr.K2 = _Qpipe;
                        hr.K3 = _Qpipe2;
                        hr.L2 = _L2;
                        hr.L3 = center;
                        hr.dT2 = _Tlog;
                        hr.dT3 = _Tlog2;
                        return hr;
                    }

                    nTry++;

                    // Once retries are exhausted, the stage ends with m_Xout at 0 and an empty
                    // solution.
                    if (nTry > nTSTryAll) break;
                }

                m_Xout = 0;
                return GetEmptySolution(S);
            }
        }
        #endregion
    }
}
