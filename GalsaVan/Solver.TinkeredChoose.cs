/*
 * Chooses the channel count and channel-type mix for a plate heat exchanger from its TK, TM and TL
 * records, keeping only layouts whose heat duty reaches m_Q and whose total pressure drops stay
 * below m_deltaPHot and m_deltaPCold. TinkereSimpleChoose and TinkeredAirChoose scan frame sizes
 * in order, derive a channel count from the size index, and return the first that qualifies.
 * SearchForZero tries single channel types first and falls back to mixed TK/TM or TM/TL searches.
 * SearchForOne keeps the single type needing the fewest channels. The exchanger is passed by ref,
 * so DeltaP and TP.SolutionIndex written here reach the caller.
 */
using System;
using TalveNex;
using System.Windows.Forms;
using Microsoft.VisualBasic;
using System.Runtime;
using Utility;
using PhisicsDependency;

namespace GalsaVan
{
public partial class Solver : Solver_Base
{
    /// <summary>
    /// Nested halving search: the outer loop halves over the total channel count between Nmin+1 and
    /// Nmax+1, and the inner loop halves over the TM share, 3 to total-2, at each total. A total
    /// that yields a record meeting both duty and pressure lowers high and keeps that record;
    /// otherwise low rises. For example, Nmin=10 and Nmax=30 start with low=11, high=31, first
    /// total=21. Returns null if no total ever succeeded.
    /// </summary>
    private HotRecord ChooseTMTL(HotRecord rTM, HotRecord rTL, double dT, ref HotExchanger he, int Nmin, int Nmax)
    {
        HotRecord result = null;
        HotRecord record = null;
        double wpHot, wpCold, dPpHot, dPpCold;
        // Port pressure drops and velocities are computed once and reused for every candidate,
        // since only the channel share of the drop is taken from each mixed record.
        ComputeDP(ref he, out dPpHot, out dPpCold, out wpHot, out wpCold);
        int low = Nmin + 1;
        int high = Nmax + 1;
        while (Math.Abs(high - low) > 1)
        {
            int total = (high + low) / 2;
            int lowTM = 3;
            int highTM = total - 2;
            bool found = false;
            while (Math.Abs(highTM - lowTM) > 1)
            {
                int countTM = (lowTM + highTM) / 2;
                record = GetMixedSolutionTMTL(rTL, rTM, dT, ref he, total, countTM, dPpHot, dPpCold, wpHot, wpCold);
                double pHot = dPpHot + record.dPcHot;
                double pCold = dPpCold + record.dPcCold;
                bool pressureOk = pHot < m_deltaPHot && pCold < m_deltaPCold;
                if (record.Q >= m_Q)
                {
                    if (pressureOk)
                    {
                        found = true;
                        break;
                    }
                    highTM = countTM;
                }
                else
                {
                    // Duty short with pressure in range raises the TM share; duty short and
                    // pressure exceeded ends the inner search for this total.
                    if (pressureOk)
                        lowTM = countTM;
                    else
                        break;
                }
            }
            if (found)
            {
                high = total;
                result = record;
            }
            else
            {
                low = total;
            }
        }
        if (result != null)
            SetupDFrame(ref result, ref he, result.ChannelsCount + result.ChannelCount_TM + 1);
        return result;
    }

    private HotExchanger SearchForZero(ref HotExchanger he, double dT)
    {
        // The result copies he before DeltaP is set below, and is returned only if at least one
        // record was added.
        HotExchanger result = CreateHotExchanger(he);
        HotRecord found;
        HotRecord mixed;
        result.Name = he.Name;
        result.FrameType = he.FrameType;
        // DeltaP is written to the caller's exchanger through ref, from the big-size table when
        // the name is listed there, otherwise 0.0005.
        if (m_BigSize.IsBigSize(he.Name))
            he.DeltaP = m_BigSize.GetDeltaP(he.Name, m_nMaxPowerIndex);
        else
            he.DeltaP = 0.0005;

        // An exchanger with a single record is only searched as TL.
        if (he.Count == 1)
        {
            HotRecord rTL = he.GetRecord(Channel.TL);
            found = SimpleChooseTL(rTL, dT, ref he);
            if (found != null)
                result.AddHotRecord(found);
        }
        else
        {
            HotRecord rTK = he.GetRecord(Channel.TK);
            found = SimpleChoose(rTK, dT, ref he);
            if (found != null)
            {
                result.AddHotRecord(found);
            }
            else
            {
                HotRecord rTL = he.GetRecord(Channel.TL);
                HotRecord rTM = he.GetRecord(Channel.TM);
                int maxChannels = he.MaxChannels;
                int channelsTM = GetChannels(he, rTM);
                int channelsTK = GetChannels(he, rTK);
                // When GetChannels gives a negative value for TM and a positive one for TK, TK is
                // mixed with TM between channelsTK and the exchanger's MaxChannels.
                if (channelsTM < 0 && channelsTK > 0)
                {
                    found = ChooseTKTM(rTK, rTM, dT, ref he, channelsTK, maxChannels);
                    if (found != null)
                        result.AddHotRecord(found);
                }
                else
                {
                    // When TM alone succeeds, a TK/TM mix bounded by channelsTK and channelsTM is
                    // tried and, if found, preferred over the pure TM record.
                    found = SimpleChoose(rTM, dT, ref he);
                    if (found != null)
                    {
                        mixed = ChooseTKTM(rTK, rTM, dT, ref he, channelsTK, channelsTM);
                        if (mixed != null)
                            result.AddHotRecord(mixed);
                        else
                            result.AddHotRecord(found);
                    }
                    else
                    {
                        int channelsTL = GetChannels(he, rTL);
                        // A negative TL count allows a TM/TL mix only when the TM count is
                        // positive; with a usable TL count the pure TL record is the fallback for
                        // the mix.
                        if (channelsTL < 0)
                        {
                            if (channelsTM > 0)
                            {
                                found = ChooseTMTL(rTM, rTL, dT, ref he, channelsTM, maxChannels);
                                if (found != null)
                                    result.AddHotRecord(found);
                            }
                        }
                        else
                        {
                            found = SimpleChooseTL(rTL, dT, ref he);
                            if (found != null)
                            {
                                mixed = ChooseTMTL(rTM, rTL, dT, ref he, channelsTM, channelsTL);
                                if (mixed != null)
                                    result.AddHotRecord(mixed);
                                else
                                    result.AddHotRecord(found);
                            }
                        }
                    }
                }
            }
        }
        return result.Count > 0 ? result : null;
    }

    /// <summary>
    /// Runs the simple choice for each channel type and keeps the exchanger with the fewest
    /// channels, using 10000 to mark a type with no solution. Each successful TinkereSimpleChoose
    /// call writes he.TP.SolutionIndex, so afterwards it holds the index from the last of the three
    /// calls that succeeded.
    /// </summary>
    private HotExchanger SearchForOne(ref HotExchanger he, double dT)
    {
        HotExchanger result = null;
        if (he.Count == 1)
        {
            HotRecord rTL = he.GetRecord(Channel.TL);
            HotRecord chosen = TinkereSimpleChoose(rTL, dT, ref he);
            if (chosen != null)
            {
                result = CreateHotExchanger(he);
                result.AddHotRecord(chosen);
            }
        }
        else
        {
            HotRecord rTK = he.GetRecord(Channel.TK);
            HotRecord rTM = he.GetRecord(Channel.TM);
            HotRecord rTL = he.GetRecord(Channel.TL);
            HotExchanger heTK = null;
            HotExchanger heTM = null;
            HotExchanger heTL = null;

            HotRecord chosenTK = TinkereSimpleChoose(rTK, dT, ref he);
            if (chosenTK != null)
            {
                heTK = CreateHotExchanger(he);
                heTK.AddHotRecord(chosenTK);
            }
            HotRecord chosenTM = TinkereSimpleChoose(rTM, dT, ref he);
            if (chosenTM != null)
            {
                heTM = CreateHotExchanger(he);
                heTM.AddHotRecord(chosenTM);
            }
            HotRecord chosenTL = TinkereSimpleChoose(rTL, dT, ref he);
            if (chosenTL != null)
            {
                heTL = CreateHotExchanger(he);
                heTL.AddHotRecord(chosenTL);
            }

            int countTK = chosenTK == null ? 10000 : chosenTK.ChannelsCount;
            int countTM = chosenTM == null ? 10000 : chosenTM.ChannelsCount;
            int countTL = chosenTL == null ? 10000 : chosenTL.ChannelsCount;
            // Tie-break example: TK=31, TM=31, TL=47 fails the TK test (31 < 31 is false) and
            // picks TM; TM=TL falls through to TL, and when all three equal 10000 nothing is
            // picked and null is returned.
            if (countTK < countTM && countTK <= countTL)
            {
                if (countTK < 10000)
                    result = heTK;
            }
            else if (countTM < countTL)
            {
                if (countTM < 10000)
                    result = heTM;
            }
            else if (countTL < 10000)
            {
                result = heTL;
            }
        }
        return result;
    }

    /// <summary>
    /// Same as the overload above but only for the given channel type; any other value returns
    /// null.
    /// </summary>
    private HotExchanger SearchForOne(ref HotExchanger he, double dT, Channel channel)
    {
        HotExchanger result = null;
        if (channel == Channel.TK)
        {
            HotRecord rTK = he.GetRecord(Channel.TK);
            HotRecord chosenTK = TinkereSimpleChoose(rTK, dT, ref he);
            if (chosenTK != null)
            {
                result = CreateHotExchanger(he);
                result.AddHotRecord(chosenTK);
            }
        }
        if (channel == Channel.TM)
        {
            HotRecord rTM = he.GetRecord(Channel.TM);
            HotRecord chosenTM = TinkereSimpleChoose(rTM, dT, ref he);
            if (chosenTM != null)
            {
                result = CreateHotExchanger(he);
                result.AddHotRecord(chosenTM);
            }
        }
        if (channel == Channel.TL)
        {
            HotRecord rTL = he.GetRecord(Channel.TL);
            HotRecord chosenTL = TinkereSimpleChoose(rTL, dT, ref he);
            if (chosenTL != null)
            {
                result = CreateHotExchanger(he);
                result.AddHotRecord(chosenTL);
            }
        }
        return result;
    }

    private HotRecord TinkereSimpleChoose(HotRecord record, double dT, ref HotExchanger he)
    {
        // When m_T1 - m_T3 is at least m_Re no frame size is tried at all.
        if (m_T1 - m_T3 >= m_Re)
            return null;

        double delta = record.Delta;
        double deltaEqual = record.DeltaEqual;
        double s = record.S;
        double plateSquare = he.Sp;
        double wallThickness = 0.0004;
        HotRecord result = null;
        TinkeredProperty tp = he.TP;
        double dPpHot, dPpCold, wpHot, wpCold;
        ComputeDP(ref he, out dPpHot, out dPpCold, out wpHot, out wpCold);

        for (int index = 0; index < tp.Count; index++)
        {
            // Frame index i gives (i+1)*c_nMinChannel-1 channels, split with the extra channel on
            // the cold side: 9 channels give 5 cold and 4 hot.
            int channels = (index + 1) * c_nMinChannel - 1;
            int coldCount = (channels + 1) / 2;
            int hotCount = (channels - 1) / 2;
            // Flow velocity per side is mass flow over density times gap, width and channel count;
            // a candidate above 6 on either side is skipped.
            double wHot = m_G1 / (m_RoHot * delta * s * hotCount);
            if (wHot > 6d)
                continue;
            double wCold = m_G2 / (m_RoCold * delta * s * coldCount);
            if (wCold > 6d)
                continue;

            double reHot = wHot * deltaEqual / m_VfHot;
            double reCold = wCold * deltaEqual / m_VfCold;
            double dPcHot, dPcCold;
            ComputeDC(ref record, wHot, wCold, out dPcHot, out dPcCold);
            // Total pressure is the port part from ComputeDP plus this candidate's channel part;
            // exceeding either limit skips the candidate.
            if (dPpHot + dPcHot > m_deltaPHot || dPpCold + dPcCold > m_deltaPCold)
                continue;

            double prHot = m_CpHot * m_VfHot * m_RoHot / m_lambdaHot;
            double nu = ComputeNu(reHot, prHot, record, m_VfHot, m_VwHot);
            double alphaHot = nu * m_lambdaHot / record.DeltaEqual;
            double prCold = m_CpCold * m_VfCold * m_RoCold / m_lambdaCold;
            nu = ComputeNu(reCold, prCold, record, m_VfCold, m_VwCold);
            double alphaCold = nu * m_lambdaCold / record.DeltaEqual;
            // Clean coefficient from film resistances in series with a 0.4 mm wall; ki is the
            // coefficient the duty would need over this area, and q is the duty reached with the K
            // value.
            double kc = 1d / (1d / alphaHot + 1d / alphaCold + wallThickness / m_lambdaP);
            // Heat transfer area counts channels-1 plates.
            double square = plateSquare * (channels - 1);
            double ki = m_Q / (square * dT);
            double k = K(kc, alphaHot, alphaCold, wallThickness);
            double q = k * square * dT;
            // The first frame size reaching m_Q wins, so smaller channel counts are preferred.
            if (q >= m_Q)
            {
                result = new HotRecord();
                result.ChannelType = record.ChannelType;
                result.ChannelType1 = record.ChannelType1;
                result.Configure = record.Configure;
                result.Mixed = false;
                result.dT = dT;
                result.ChannelsCount = channels;
                result.Q = q;
                // Relative margin of kc over ki scaled by m_Re: kc=1100 and ki=1000 give 0.1*m_Re.
                result.OutDQ = (kc - ki) / ki * m_Re;
                result.Square = square;
                result.WCHot = wHot;
                result.WCCold = wCold;
                result.WPHot = wpHot;
                result.WPCold = wpCold;
                result.K = k;
                result.Ki = ki;
                result.Kc = kc;
                result.dPpHot = dPpHot;
                result.dPcHot = dPcHot;
                result.dPpCold = dPpCold;
                result.dPcCold = dPcCold;
                result.ReHot = reHot;
                result.ReCold = reCold;
                result.PrHot = prHot;
                result.PrCold = prCold;
                // FrameIndex is one-based while TP.SolutionIndex below is the zero-based loop
                // index.
                result.FrameIndex = index + 1;
                result.FrameType = he.FrameType;
                result.R = GetR(ki, kc);
                he.TP.SolutionIndex = index;
                break;
            }
        }
        return result;
    }

    /// <summary>
    /// Scans frame sizes in increasing channel count and returns the first exchanger AirCore builds
    /// for the given channel type.
    /// </summary>
    private HotExchanger TinkeredAirChoose(ref HotExchanger he, Channel channel)
    {
        if (m_T1 - m_T3 >= m_Re)
            return null;

        HotRecord record = he.GetRecord(channel);
        for (int index = 0; index < he.TP.Count; index++)
        {
            int channels = (index + 1) * c_nMinChannel - 1;
            HotExchanger result = AirCore(channels, ref he, ref record);
            if (result != null)
                return result;
        }
        return null;
    }

    /// <summary>
    /// For each frame size all channel types are tried in the order TK, TM, TL before the next
    /// size, so a smaller channel count takes precedence over type order.
    /// </summary>
    public HotExchanger TinkeredAirChoose(ref HotExchanger he)
    {
        if (m_T1 - m_T3 >= m_Re)
            return null;

        HotRecord[] records = null;
        HotRecord record = null;
        if (he.Count == 1)
        {
            records = new HotRecord[1];
            records[0] = he.GetRecord(Channel.TL);
        }
        else
        {
            records = new HotRecord[3];
            records[0] = he.GetRecord(Channel.TK);
            records[1] = he.GetRecord(Channel.TM);
            records[2] = he.GetRecord(Channel.TL);
        }
        for (int index = 0; index < he.TP.Count; index++)
        {
            int channels = (index + 1) * c_nMinChannel - 1;
            for (int i = 0; i < records.Length; i++)
            {
                record = records[i];
                HotExchanger result = AirCore(channels, ref he, ref record);
                if (result != null)
                    return result;
            }
        }
        return null;
    }

    /// <summary>
    /// Sets the pressure parameter on the density and both viscosity dependencies to deltaAirP
    /// divided by 98067, but only where they are WaterAirRo or WaterAirVf; other dependency types
    /// are left unchanged.
    /// </summary>
    private void SetupAirPropety(ref PhisicFeatures air, double deltaAirP)
    {
        IDependency ro = air.GetRo();
        IDependency vf = air.GetVf();
        IDependency vw = air.GetVw();
        WaterAirRo waterRo = ro as WaterAirRo;
        if (waterRo != null)
            waterRo.P = deltaAirP / 98067d;
        WaterAirVf waterVf = vf as WaterAirVf;
        if (waterVf != null)
            waterVf.P = deltaAirP / 98067d;
        // The Vw dependency is checked against WaterAirVf, the same type as Vf.
        WaterAirVf waterVw = vw as WaterAirVf;
        if (waterVw != null)
            waterVw.P = deltaAirP / 98067d;
    }
}
}
