/*
 * Fills the solver's m_list with six fixed HotExchanger entries, one per region, each built from
 * literal data in the same order of steps. For every entry, a HotExchanger from CreateHotExchanger
 * gets its hot records per channel. It then gets a TinkeredProperty table of prices and channel
 * volumes sized to the entry's frame count, then scalar settings, then a HotFeatures block with
 * two per-frame arrays, then a two-row weight table, and only then is added to m_list. The locals
 * he, tp, features, nL16, nl16 and nWeight16 are shared by all regions and rebound at each step,
 * and one TinkeredName instance serves all six. The first three entries have one TL record and
 * MaxChannels 0, while the last three have TL, TM and TK records and derive MaxChannels from the
 * table size.
 */
using TalveNex;
using Utility;

namespace GalsaVan
{
    public partial class Solver : Solver_Base
    {
        /// <summary>
        /// Takes no input and returns nothing; its only effect is the six m_list.Add calls, made
        /// with InternalIndex 13 through 18 in that order. In every entry the frame arrays and
        /// weight table are sized from tp.Count, so the literal indexes written below must stay
        /// under that count.
        /// </summary>
        public void AddTinkeredHE()
        {
            // Only the SL_ members of this one instance are read, each passed first to
            // SetInvariantValues; the instance is not changed here.
            TinkeredName names = new TinkeredName();
            // TinkeredHE

            #region 6, 00-001

            HotExchanger he = CreateHotExchanger();

            // B1 and DeltaEqual are named, so the eight positional values keep their order and
            // only these two are overridden; SetDefaultDeltaEqual for TL is still called later,
            // after SetInvariantValues.
            he.AddHotRecord(Channel.TL, 0.663, 0.33, 0.0017, 0.062, 0.278, 0.34, 7.2, B1: -0.0735, DeltaEqual: 0);

            // The table is sized 4 here, so indexes 0 to 3 used by SetPrice, SetChannelVolume, the
            // frame arrays and the weight columns stay within it.
            TinkeredProperty tp = CreateTinkeredProperty(4);
            // Prices rise by a near-constant step of about 46.96 per index (188.79999 - 141.83598
            // = 46.96401); this one-channel entry uses the SetPrice overload without a Channel.
            tp.SetPrice(0, 141.83598f);
            tp.SetPrice(1, 188.79999f);
            tp.SetPrice(2, 235.76399f);
            tp.SetPrice(3, 282.728f);

            // Raw volumes grow by 0.0003 per index; the loop below rescales them in place, so
            // these are not the values the exchanger ends up with.
            tp.SetChannelVolume(0, 0.0003);
            tp.SetChannelVolume(1, 0.0006);
            tp.SetChannelVolume(2, 0.0009);
            tp.SetChannelVolume(3, 0.0012);

            // Divides each volume in place by (i + 1) * c_nMinChannel; for i = 3 the 0.0012 above
            // becomes 0.0012 / (4 * c_nMinChannel). It must run after every SetChannelVolume call
            // and exactly once per table, since a value written afterwards stays undivided and a
            // second pass would divide again.
            for (int i = 0; i < tp.Count; i++)
                tp.ChannelVolume[i] = tp.ChannelVolume[i] / ((i + 1) * c_nMinChannel);

            // The finished table is attached before the scalar settings; rebinding tp in the next
            // region does not change the reference already stored here.
            he.TP = tp;
            // 24.0 / 1000 is evaluated in double arithmetic as 0.024; written as 24 / 1000 it
            // would be integer division and pass 0.
            he.SetInvariantValues(names.SL_23, 0.020, 24.0 / 1000);
            he.SetDefaultDeltaEqual(Channel.TL);
            // Zero for this one-channel entry, whereas the three-channel entries set tp.Count *
            // c_nMinChannel - 1.
            he.MaxChannels = 0;

            // InternalIndex runs 13, 14, 15, 16, 17, 18 over the six entries in the order they are
            // added.
            he.InternalIndex = 13;
            he.Dy1 = 0.022;
            he.Gmax = 1.9444444444444444;
            he.PTOType = 1;
            // PTOType 1, DeltaP 0.0004 and FrameType "BR" are the same in all six entries, while
            // Dy1 and Gmax vary between entries.
            he.DeltaP = 0.0004;
            he.FrameType = "BR";

            HotFeatures features = CreateHotFeatures();

            // A through D are integer literals; E through H are not written in the one-channel
            // entries and keep whatever CreateHotFeatures gives them.
            features.A = 76;
            features.B = 312;
            features.C = 40;
            features.D = 278;

            int[] nL16;
            // The array length comes from tp.Count, so frame index i lines up with price and
            // volume index i.
            nL16 = GetFrames(tp.Count); // pitch is 21 mm (21, 42,..84)
            nL16[0] = 21; nL16[1] = 42; nL16[2] = 63; nL16[3] = 84;

            features.L16 = nL16;

            // A second GetFrames call gives l16 its own array; assigning nL16 to both fields would
            // let the all-ones writes below overwrite the frame lengths.
            int[] nl16;
            nl16 = GetFrames(tp.Count);

            // l16 holds 1 at every frame index in each of the six entries.
            nl16[0] = 1; nl16[1] = 1; nl16[2] = 1; nl16[3] = 1;
            features.l16 = nl16;

            he.Features = features;

            int[,] nWeight16;
            // The table is indexed [row, frame]; only rows 0 and 1 are written, and in every entry
            // both rows get identical values, here by chained assignment, where nWeight16[0, 0] =
            // nWeight16[1, 0] = 2 sets both to 2.
            nWeight16 = AllocateWeightMemory(tp.Count);
            nWeight16[0, 0] = nWeight16[1, 0] = 2;
            nWeight16[0, 1] = nWeight16[1, 1] = 3;
            nWeight16[0, 2] = nWeight16[1, 2] = 4;
            nWeight16[0, 3] = nWeight16[1, 3] = 5;
            // The weight table is stored on the exchanger only after both rows are filled.
            he.Weight16 = nWeight16;

            // Adding to m_list is the last step of each region; every setting above is made on he
            // before this call.
            m_list.Add(he);

            #endregion

            #region 32, 00-007

            // From here on he, tp, features and the arrays are reassigned before use; rebinding a
            // local does not alter the entry already in m_list.
            he = CreateHotExchanger();

            // Positional arguments only, so B1 and DeltaEqual take their parameter defaults here,
            // unlike the first entry.
            he.AddHotRecord(Channel.TL, 0.663, 0.33, 0.0017, 0.065, 0.25, 0.295, 1.8);

            // Sized by c_nMinChannel rather than a literal, and the ten indexes 0 to 9 below are
            // written into it; the same constant is also the volume divisor's factor and, in the
            // three-channel entries, part of MaxChannels.
            tp = CreateTinkeredProperty(c_nMinChannel);

            // Price step is about 55.70 per index (231.51599 - 175.81999 = 55.696).
            tp.SetPrice(0, 175.81999f);
            tp.SetPrice(1, 231.51599f);
            tp.SetPrice(2, 287.21198f);
            tp.SetPrice(3, 342.908f);
            tp.SetPrice(4, 398.60397f);
            tp.SetPrice(5, 454.30f);
            tp.SetPrice(6, 509.996f);
            tp.SetPrice(7, 565.69196f);
            tp.SetPrice(8, 621.38794f);
            tp.SetPrice(9, 677.084f);

            // Raw volumes for indexes 0 to 9, from 0.0003 up to 0.0031, before the per-index
            // division below.
            tp.SetChannelVolume(0, 0.0003);
            tp.SetChannelVolume(1, 0.0006);
            tp.SetChannelVolume(2, 0.0009);
            tp.SetChannelVolume(3, 0.0012);
            tp.SetChannelVolume(4, 0.0015);
            tp.SetChannelVolume(5, 0.0018);
            tp.SetChannelVolume(6, 0.0022);
            tp.SetChannelVolume(7, 0.0025);
            tp.SetChannelVolume(8, 0.0028);
            tp.SetChannelVolume(9, 0.0031);

            // Same in-place division as in the first entry; for i = 9 the 0.0031 above becomes
            // 0.0031 / (10 * c_nMinChannel).
            for (int i = 0; i < tp.Count; i++)
                tp.ChannelVolume[i] = tp.ChannelVolume[i] / ((i + 1) * c_nMinChannel);

            he.TP = tp;
            // 33.0 / 1000 gives 0.033, the same value as Dy1 below for this entry.
            he.SetInvariantValues(names.SL_32, 0.025,
                33.0 / 1000);
            // As in the first entry, SetDefaultDeltaEqual for TL runs after SetInvariantValues.
            he.SetDefaultDeltaEqual(Channel.TL);
            he.MaxChannels = 0;

            he.InternalIndex = 14;
            he.Dy1 = 0.033;
            he.Gmax = 4.722222222222222;
            he.PTOType = 1;
            he.DeltaP = 0.0004;
            he.FrameType = "BR";

            features = CreateHotFeatures();

            features.A = 106;
            features.B = 306;
            features.C = 50;
            features.D = 250;

            nL16 = GetFrames(tp.Count); // pitch is 21 mm (21, 42,..210)
            nL16[0] = 21; nL16[1] = 42; nL16[2] = 63; nL16[3] = 84;
            nL16[4] = 105; nL16[5] = 126; nL16[6] = 147; nL16[7] = 168;
            nL16[8] = 189; nL16[9] = 210;

            features.L16 = nL16;

            nl16 = GetFrames(tp.Count);

            nl16[0] = 1; nl16[1] = 1; nl16[2] = 1; nl16[3] = 1;
            nl16[4] = 1; nl16[5] = 1; nl16[6] = 1; nl16[7] = 1;
            nl16[8] = 1; nl16[9] = 1;

            features.l16 = nl16;

            he.Features = features;

            // Weights rise from 2 to 14 over indexes 0 to 9, jumping by 3 between indexes 3 and 4
            // and by 2 between 7 and 8.
            nWeight16 = AllocateWeightMemory(tp.Count);
            nWeight16[0, 0] = 2;
            nWeight16[0, 1] = 3;
            nWeight16[0, 2] = 4;
            nWeight16[0, 3] = 5;
            nWeight16[0, 4] = 8;
            nWeight16[0, 5] = 9;
            nWeight16[0, 6] = 10;
            nWeight16[0, 7] = 11;
            nWeight16[0, 8] = 13;
            nWeight16[0, 9] = 14;

            // Row 1 is a literal copy of row 0, so a change to one row has to be repeated in the
            // other to keep them equal.
            nWeight16[1, 0] = 2;
            nWeight16[1, 1] = 3;
            nWeight16[1, 2] = 4;
            nWeight16[1, 3] = 5;
            nWeight16[1, 4] = 8;
            nWeight16[1, 5] = 9;
            nWeight16[1, 6] = 10;
            nWeight16[1, 7] = 11;
            nWeight16[1, 8] = 13;
            nWeight16[1, 9] = 14;

            he.Weight16 = nWeight16;

            m_list.Add(he);

            #endregion

            #region 34, 00-008

            // Reuses the second entry's prices and volumes unchanged; it differs in its TL record,
            // SL_34 with 36.0 / 1000, the features block, InternalIndex 15 and the weights at
            // indexes 1 to 3.
            he = CreateHotExchanger();

            he.AddHotRecord(Channel.TL, 0.663, 0.33, 0.0017, 0.068, 0.242, 0.21, 0.954);

            // Sized by c_nMinChannel like the second entry, with indexes 0 to 9 written below.
            tp = CreateTinkeredProperty(c_nMinChannel);

            // These ten prices match the second entry's list value for value.
            tp.SetPrice(0, 175.81999f);
            tp.SetPrice(1, 231.51599f);
            tp.SetPrice(2, 287.21198f);
            tp.SetPrice(3, 342.908f);
            tp.SetPrice(4, 398.60397f);
            tp.SetPrice(5, 454.30f);
            tp.SetPrice(6, 509.996f);
            tp.SetPrice(7, 565.69196f);
            tp.SetPrice(8, 621.38794f);
            tp.SetPrice(9, 677.084f);

            tp.SetChannelVolume(0, 0.0003);
            tp.SetChannelVolume(1, 0.0006);
            tp.SetChannelVolume(2, 0.0009);
            tp.SetChannelVolume(3, 0.0012);
            tp.SetChannelVolume(4, 0.0015);
            tp.SetChannelVolume(5, 0.0018);
            tp.SetChannelVolume(6, 0.0022);
            tp.SetChannelVolume(7, 0.0025);
            tp.SetChannelVolume(8, 0.0028);
            tp.SetChannelVolume(9, 0.0031);

            // Divides each raw volume by (i + 1) * c_nMinChannel, exactly once, after all ten
            // SetChannelVolume calls.
            for (int i = 0; i < tp.Count; i++)
                tp.ChannelVolume[i] = tp.ChannelVolume[i] / ((i + 1) * c_nMinChannel);

            he.TP = tp;
            // 36.0 / 1000 evaluates to 0.036.
            he.SetInvariantValues(names.SL_34, 0.025,
                36.0 / 1000);
            he.SetDefaultDeltaEqual(Channel.TL);
            he.MaxChannels = 0;

            he.InternalIndex = 15;
            he.Dy1 = 0.033;
            he.Gmax = 4.722222222222222;
            he.PTOType = 1;
            he.DeltaP = 0.0004;
            he.FrameType = "BR";

            features = CreateHotFeatures();

            features.A = 115;
            features.B = 292;
            features.C = 65;
            features.D = 242;

            nL16 = GetFrames(tp.Count); // pitch is 21 mm (21, 42,..210)
            nL16[0] = 21; nL16[1] = 42; nL16[2] = 63; nL16[3] = 84;
            nL16[4] = 105; nL16[5] = 126; nL16[6] = 147; nL16[7] = 168;
            nL16[8] = 189; nL16[9] = 210;

            features.L16 = nL16;

            nl16 = GetFrames(tp.Count);

            nl16[0] = 1; nl16[1] = 1; nl16[2] = 1; nl16[3] = 1;
            nl16[4] = 1; nl16[5] = 1; nl16[6] = 1; nl16[7] = 1;
            nl16[8] = 1; nl16[9] = 1;

            features.l16 = nl16;

            he.Features = features;

            nWeight16 = AllocateWeightMemory(tp.Count);
            // Weights 2, 4, 5, 6 at indexes 0 to 3 differ from the second entry's 2, 3, 4, 5; from
            // index 4 on the two lists agree.
            nWeight16[0, 0] = 2;
            nWeight16[0, 1] = 4;
            nWeight16[0, 2] = 5;
            nWeight16[0, 3] = 6;
            nWeight16[0, 4] = 8;
            nWeight16[0, 5] = 9;
            nWeight16[0, 6] = 10;
            nWeight16[0, 7] = 11;
            nWeight16[0, 8] = 13;
            nWeight16[0, 9] = 14;

            nWeight16[1, 0] = 2;
            nWeight16[1, 1] = 4;
            nWeight16[1, 2] = 5;
            nWeight16[1, 3] = 6;
            nWeight16[1, 4] = 8;
            nWeight16[1, 5] = 9;
            nWeight16[1, 6] = 10;
            nWeight16[1, 7] = 11;
            nWeight16[1, 8] = 13;
            nWeight16[1, 9] = 14;

            he.Weight16 = nWeight16;

            m_list.Add(he);

            #endregion

            #region 53, 00-043

            // The first entry with three channel types: TL, TM and TK each get a record, and the
            // price table below is filled per channel.
            he = CreateHotExchanger();

            // All three records share the first two values and 0.446 in fifth place; TM and TK
            // also share 0.0024 and 0.065 and differ only in the last two values.
            he.AddHotRecord(Channel.TL, 0.663, 0.33, 0.0018, 0.085, 0.446, 0.31, 2.94);
            he.AddHotRecord(Channel.TM, 0.663, 0.33, 0.0024, 0.065, 0.446, 0.165, 0.5);
            he.AddHotRecord(Channel.TK, 0.663, 0.33, 0.0024, 0.065, 0.446, 0.1, 0.105);

            // SetDefaultDeltaEqual is called once for each channel that has a record, here before
            // the table is created rather than after SetInvariantValues as in the one-channel
            // entries.
            he.SetDefaultDeltaEqual(Channel.TL);
            he.SetDefaultDeltaEqual(Channel.TM);
            he.SetDefaultDeltaEqual(Channel.TK);

            // Fifteen entries; prices are written separately for TK, TL and TM at indexes 0 to 14,
            // while the volumes below are written once per index without a channel.
            tp = CreateTinkeredProperty(15);

            // TK prices step by about 103 per index (405.448 - 302.43396 = 103.01404).
            tp.SetPrice(0, Channel.TK, 302.43396f);
            tp.SetPrice(1, Channel.TK, 405.448f);
            tp.SetPrice(2, Channel.TK, 508.34396f);
            tp.SetPrice(3, Channel.TK, 611.24f);
            tp.SetPrice(4, Channel.TK, 714.25397f);
            tp.SetPrice(5, Channel.TK, 817.14996f);
            tp.SetPrice(6, Channel.TK, 920.04596f);
            tp.SetPrice(7, Channel.TK, 1023.05994f);
            tp.SetPrice(8, Channel.TK, 1125.9559f);
            tp.SetPrice(9, Channel.TK, 1228.8519f);
            tp.SetPrice(10, Channel.TK, 1331.8658f);
            tp.SetPrice(11, Channel.TK, 1434.762f);
            tp.SetPrice(12, Channel.TK, 1537.658f);
            tp.SetPrice(13, Channel.TK, 1640.554f);
            tp.SetPrice(14, Channel.TK, 1743.5679f);

            // At index 0, TL starts below TK and TM (271.636 against 302.43396 and 297.36).
            tp.SetPrice(0, Channel.TL, 271.636f);
            tp.SetPrice(1, Channel.TL, 372.76196f);
            tp.SetPrice(2, Channel.TL, 473.77f);
            tp.SetPrice(3, Channel.TL, 574.77795f);
            tp.SetPrice(4, Channel.TL, 699.032f);
            tp.SetPrice(5, Channel.TL, 800.04f);
            tp.SetPrice(6, Channel.TL, 901.16595f);
            tp.SetPrice(7, Channel.TL, 1002.17395f);
            tp.SetPrice(8, Channel.TL, 1103.182f);
            tp.SetPrice(9, Channel.TL, 1204.19f);
            tp.SetPrice(10, Channel.TL, 1305.3159f);
            tp.SetPrice(11, Channel.TL, 1406.324f);
            tp.SetPrice(12, Channel.TL, 1507.6859f);
            tp.SetPrice(13, Channel.TL, 1608.34f);
            tp.SetPrice(14, Channel.TL, 1709.4658f);

            tp.SetPrice(0, Channel.TM, 297.36f);
            tp.SetPrice(1, Channel.TM, 400.37396f);
            tp.SetPrice(2, Channel.TM, 503.27f);
            tp.SetPrice(3, Channel.TM, 606.166f);
            tp.SetPrice(4, Channel.TM, 709.18f);
            tp.SetPrice(5, Channel.TM, 812.076f);
            tp.SetPrice(6, Channel.TM, 914.972f);
            tp.SetPrice(7, Channel.TM, 1017.98596f);
            tp.SetPrice(8, Channel.TM, 1120.882f);
            tp.SetPrice(9, Channel.TM, 1223.778f);
            tp.SetPrice(10, Channel.TM, 1326.792f);
            tp.SetPrice(11, Channel.TM, 1429.6879f);
            tp.SetPrice(12, Channel.TM, 1532.584f);
            tp.SetPrice(13, Channel.TM, 1635.5979f);
            tp.SetPrice(14, Channel.TM, 1738.494f);

            // Raw volumes from 0.0007 to 0.0111 for the 15 indexes, divided in place by the loop
            // that follows.
            tp.SetChannelVolume(0, 0.0007);
            tp.SetChannelVolume(1, 0.0014);
            tp.SetChannelVolume(2, 0.0022);
            tp.SetChannelVolume(3, 0.0029);
            tp.SetChannelVolume(4, 0.0037);
            tp.SetChannelVolume(5, 0.0044);
            tp.SetChannelVolume(6, 0.0052);
            tp.SetChannelVolume(7, 0.0059);
            tp.SetChannelVolume(8, 0.0067);
            tp.SetChannelVolume(9, 0.0074);
            tp.SetChannelVolume(10, 0.0081);
            tp.SetChannelVolume(11, 0.0089);
            tp.SetChannelVolume(12, 0.0096);
            tp.SetChannelVolume(13, 0.0104);
            tp.SetChannelVolume(14, 0.0111);

            // The loop bound is tp.Count, 15 here; for i = 14 the 0.0111 above becomes 0.0111 /
            // (15 * c_nMinChannel).
            for (int i = 0; i < tp.Count; i++)
                tp.ChannelVolume[i] = tp.ChannelVolume[i] / ((i + 1) * c_nMinChannel);

            he.TP = tp;
            // 73.0 / 1000 evaluates to 0.073.
            he.SetInvariantValues(names.SL_70, 0.040, 73.0 / 1000);
            // Reads tp.Count, 15 here, giving 15 * c_nMinChannel - 1; the line has to stay after
            // tp is rebound for this entry, or it would use the previous entry's count.
            he.MaxChannels = tp.Count * c_nMinChannel - 1;

            he.InternalIndex = 16;
            he.Dy1 = 0.033;
            he.Gmax = 4.722222222222222;

            he.PTOType = 1;
            he.DeltaP = 0.0004;
            he.FrameType = "BR";

            features = CreateHotFeatures();

            features.A = 115;
            features.B = 496;
            features.C = 65;
            features.D = 446;

            // E through H are written as 0 explicitly in the three-channel entries.
            features.E = 0;
            features.F = 0;
            features.G = 0;
            features.H = 0;

            nL16 = GetFrames(tp.Count); // pitch is 28 mm (28, 56,..420)
            nL16[0] = 28; nL16[1] = 56; nL16[2] = 84; nL16[3] = 112;
            nL16[4] = 140; nL16[5] = 168; nL16[6] = 196; nL16[7] = 224;
            nL16[8] = 251; nL16[9] = 280; nL16[10] = 308; nL16[11] = 336;
            nL16[12] = 364; nL16[13] = 392; nL16[14] = 420;

            features.L16 = nL16;

            nl16 = GetFrames(tp.Count);

            nl16[0] = 1; nl16[1] = 1; nl16[2] = 1; nl16[3] = 1;
            nl16[4] = 1; nl16[5] = 1; nl16[6] = 1; nl16[7] = 1;
            nl16[8] = 1; nl16[9] = 1; nl16[10] = 1; nl16[11] = 1;
            nl16[12] = 1; nl16[13] = 1; nl16[14] = 1;

            features.l16 = nl16;

            he.Features = features;

            // Weights rise by 2 per index from 4 to 18 at index 7, by 3 to 21 at index 8, then by
            // 2 again to 33 at index 14; row 1 repeats row 0.
            nWeight16 = AllocateWeightMemory(tp.Count);
            nWeight16[0, 0] = 4;
            nWeight16[0, 1] = 6;
            nWeight16[0, 2] = 8;
            nWeight16[0, 3] = 10;
            nWeight16[0, 4] = 12;
            nWeight16[0, 5] = 14;
            nWeight16[0, 6] = 16;
            nWeight16[0, 7] = 18;
            nWeight16[0, 8] = 21;
            nWeight16[0, 9] = 23;
            nWeight16[0, 10] = 25;
            nWeight16[0, 11] = 27;
            nWeight16[0, 12] = 29;
            nWeight16[0, 13] = 31;
            nWeight16[0, 14] = 33;

            nWeight16[1, 0] = 4;
            nWeight16[1, 1] = 6;
            nWeight16[1, 2] = 8;
            nWeight16[1, 3] = 10;
            nWeight16[1, 4] = 12;
            nWeight16[1, 5] = 14;
            nWeight16[1, 6] = 16;
            nWeight16[1, 7] = 18;
            nWeight16[1, 8] = 21;
            nWeight16[1, 9] = 23;
            nWeight16[1, 10] = 25;
            nWeight16[1, 11] = 27;
            nWeight16[1, 12] = 29;
            nWeight16[1, 13] = 31;
            nWeight16[1, 14] = 33;

            he.Weight16 = nWeight16;

            m_list.Add(he);

            #endregion

            #region 73-00-093

            // Fifth entry, again with three channels but a 20-entry table.
            he = CreateHotExchanger();

            // Only B1 is passed by name; DeltaEqual is left to its default.
            he.AddHotRecord(Channel.TL, 0.663, 0.33, 0.0024, 0.085, 0.446, 0.285, 1.8, B1: -0.0436);
            // TM gets no B1, so it takes the parameter default, while TL and TK get -0.0436 and
            // -0.024.
            he.AddHotRecord(Channel.TM, 0.663, 0.33, 0.0024, 0.085, 0.446, 0.178, 0.282);
            he.AddHotRecord(Channel.TK, 0.663, 0.33, 0.0024, 0.085, 0.446, 0.13, 0.14, B1: -0.024);

            he.SetDefaultDeltaEqual(Channel.TL);
            he.SetDefaultDeltaEqual(Channel.TM);
            he.SetDefaultDeltaEqual(Channel.TK);

            // Twenty entries; every price, volume, frame and weight index below runs from 0 to 19.
            tp = CreateTinkeredProperty(20);

            // The TK and TM price lists in this entry are identical value for value; only TL
            // differs.
            tp.SetPrice(0, Channel.TK, 944.70795f);
            tp.SetPrice(1, Channel.TK, 1202.302f);
            tp.SetPrice(2, Channel.TK, 1460.014f);
            tp.SetPrice(3, Channel.TK, 1717.6079f);
            tp.SetPrice(4, Channel.TK, 1975.2019f);
            tp.SetPrice(5, Channel.TK, 2232.796f);
            tp.SetPrice(6, Channel.TK, 2490.508f);
            tp.SetPrice(7, Channel.TK, 2748.1018f);
            tp.SetPrice(8, Channel.TK, 3005.6958f);
            tp.SetPrice(9, Channel.TK, 3263.2898f);
            tp.SetPrice(10, Channel.TK, 3521.0017f);
            tp.SetPrice(11, Channel.TK, 3778.5957f);
            tp.SetPrice(12, Channel.TK, 4036.19f);
            tp.SetPrice(13, Channel.TK, 4293.7837f);
            tp.SetPrice(14, Channel.TK, 4551.4956f);
            tp.SetPrice(15, Channel.TK, 4809.09f);
            tp.SetPrice(16, Channel.TK, 5066.6836f);
            tp.SetPrice(17, Channel.TK, 5324.278f);
            tp.SetPrice(18, Channel.TK, 5581.9897f);
            tp.SetPrice(19, Channel.TK, 5839.5835f);

            // TL starts at 954.266, about 9.56 above TK and TM at index 0.
            tp.SetPrice(0, Channel.TL, 954.266f);
            tp.SetPrice(1, Channel.TL, 1211.9779f);
            tp.SetPrice(2, Channel.TL, 1469.572f);
            tp.SetPrice(3, Channel.TL, 1727.1659f);
            tp.SetPrice(4, Channel.TL, 1984.7599f);
            tp.SetPrice(5, Channel.TL, 2242.472f);
            tp.SetPrice(6, Channel.TL, 2500.066f);
            tp.SetPrice(7, Channel.TL, 2757.66f);
            tp.SetPrice(8, Channel.TL, 3015.254f);
            tp.SetPrice(9, Channel.TL, 3272.9658f);
            tp.SetPrice(10, Channel.TL, 3530.5598f);
            tp.SetPrice(11, Channel.TL, 3788.1538f);
            tp.SetPrice(12, Channel.TL, 4045.748f);
            tp.SetPrice(13, Channel.TL, 4303.46f);
            tp.SetPrice(14, Channel.TL, 4561.0537f);
            tp.SetPrice(15, Channel.TL, 4818.648f);
            tp.SetPrice(16, Channel.TL, 5076.2417f);
            tp.SetPrice(17, Channel.TL, 5333.9536f);
            tp.SetPrice(18, Channel.TL, 5591.548f);
            tp.SetPrice(19, Channel.TL, 5849.1416f);

            tp.SetPrice(0, Channel.TM, 944.70795f);
            tp.SetPrice(1, Channel.TM, 1202.302f);
            tp.SetPrice(2, Channel.TM, 1460.014f);
            tp.SetPrice(3, Channel.TM, 1717.6079f);
            tp.SetPrice(4, Channel.TM, 1975.2019f);
            tp.SetPrice(5, Channel.TM, 2232.796f);
            tp.SetPrice(6, Channel.TM, 2490.508f);
            tp.SetPrice(7, Channel.TM, 2748.1018f);
            tp.SetPrice(8, Channel.TM, 3005.6958f);
            tp.SetPrice(9, Channel.TM, 3263.2898f);
            tp.SetPrice(10, Channel.TM, 3521.0017f);
            tp.SetPrice(11, Channel.TM, 3778.5957f);
            tp.SetPrice(12, Channel.TM, 4036.19f);
            tp.SetPrice(13, Channel.TM, 4293.7837f);
            tp.SetPrice(14, Channel.TM, 4551.4956f);
            tp.SetPrice(15, Channel.TM, 4809.09f);
            tp.SetPrice(16, Channel.TM, 5066.6836f);
            tp.SetPrice(17, Channel.TM, 5324.278f);
            tp.SetPrice(18, Channel.TM, 5581.9897f);
            tp.SetPrice(19, Channel.TM, 5839.5835f);

            // Raw volumes from 0.0009 to 0.0194, divided in place below.
            tp.SetChannelVolume(0, 0.0009);
            tp.SetChannelVolume(1, 0.0019);
            tp.SetChannelVolume(2, 0.0028);
            tp.SetChannelVolume(3, 0.0038);
            tp.SetChannelVolume(4, 0.0048);
            tp.SetChannelVolume(5, 0.0058);
            tp.SetChannelVolume(6, 0.0067);
            tp.SetChannelVolume(7, 0.0077);
            tp.SetChannelVolume(8, 0.0087);
            tp.SetChannelVolume(9, 0.0097);
            tp.SetChannelVolume(10, 0.0107);
            tp.SetChannelVolume(11, 0.0116);
            tp.SetChannelVolume(12, 0.0126);
            tp.SetChannelVolume(13, 0.0136);
            tp.SetChannelVolume(14, 0.0146);
            tp.SetChannelVolume(15, 0.0155);
            tp.SetChannelVolume(16, 0.0165);
            tp.SetChannelVolume(17, 0.0175);
            tp.SetChannelVolume(18, 0.0185);
            tp.SetChannelVolume(19, 0.0194);

            // For i = 19 the 0.0194 above becomes 0.0194 / (20 * c_nMinChannel).
            for (int i = 0; i < tp.Count; i++)
                tp.ChannelVolume[i] = tp.ChannelVolume[i] / ((i + 1) * c_nMinChannel);

            he.TP = tp;
            // 147.0 / 1000 evaluates to 0.147.
            he.SetInvariantValues(names.SL_140, 0.065, 147.0 / 1000);
            // With tp.Count 20 this is 20 * c_nMinChannel - 1.
            he.MaxChannels = tp.Count * c_nMinChannel - 1;

            he.InternalIndex = 17;
            he.Dy1 = 0.068;
            he.Gmax = 20.833333333333332;

            he.PTOType = 1;
            he.DeltaP = 0.0004;
            he.FrameType = "BR";

            features = CreateHotFeatures();

            features.A = 237;
            features.B = 607;
            features.C = 150;
            features.D = 520;

            features.E = 0;
            features.F = 0;
            features.G = 0;
            features.H = 0;

            nL16 = GetFrames(tp.Count); // pitch is 28 mm (28, 56,..560)
            nL16[0] = 28; nL16[1] = 56; nL16[2] = 84; nL16[3] = 112;
            nL16[4] = 140; nL16[5] = 168; nL16[6] = 196; nL16[7] = 224;
            nL16[8] = 251; nL16[9] = 280; nL16[10] = 308; nL16[11] = 336;
            nL16[12] = 364; nL16[13] = 392; nL16[14] = 420; nL16[15] = 448;
            nL16[16] = 475; nL16[17] = 503; nL16[18] = 532; nL16[19] = 560;

            features.L16 = nL16;

            // l16 is again a separate array of ones, one per frame index 0 to 19.
            nl16 = GetFrames(tp.Count);

            nl16[0] = 1; nl16[1] = 1; nl16[2] = 1; nl16[3] = 1;
            nl16[4] = 1; nl16[5] = 1; nl16[6] = 1; nl16[7] = 1;
            nl16[8] = 1; nl16[9] = 1; nl16[10] = 1; nl16[11] = 1;
            nl16[12] = 1; nl16[13] = 1; nl16[14] = 1; nl16[15] = 1;
            nl16[16] = 1; nl16[17] = 1; nl16[18] = 1; nl16[19] = 1;

            features.l16 = nl16;

            he.Features = features;

            // Weights step by 5 from 7 to 42 at index 7, by 6 to 48 at index 8, then by 5 again up
            // to 103 at index 19; both rows are equal.
            nWeight16 = AllocateWeightMemory(tp.Count);
            nWeight16[0, 0] = 7;
            nWeight16[0, 1] = 12;
            nWeight16[0, 2] = 17;
            nWeight16[0, 3] = 22;
            nWeight16[0, 4] = 27;
            nWeight16[0, 5] = 32;
            nWeight16[0, 6] = 37;
            nWeight16[0, 7] = 42;
            nWeight16[0, 8] = 48;
            nWeight16[0, 9] = 53;
            nWeight16[0, 10] = 58;
            nWeight16[0, 11] = 63;
            nWeight16[0, 12] = 68;
            nWeight16[0, 13] = 73;
            nWeight16[0, 14] = 78;
            nWeight16[0, 15] = 83;
            nWeight16[0, 16] = 88;
            nWeight16[0, 17] = 93;
            nWeight16[0, 18] = 98;
            nWeight16[0, 19] = 103;

            nWeight16[1, 0] = 7;
            nWeight16[1, 1] = 12;
            nWeight16[1, 2] = 17;
            nWeight16[1, 3] = 22;
            nWeight16[1, 4] = 27;
            nWeight16[1, 5] = 32;
            nWeight16[1, 6] = 37;
            nWeight16[1, 7] = 42;
            nWeight16[1, 8] = 48;
            nWeight16[1, 9] = 53;
            nWeight16[1, 10] = 58;
            nWeight16[1, 11] = 63;
            nWeight16[1, 12] = 68;
            nWeight16[1, 13] = 73;
            nWeight16[1, 14] = 78;
            nWeight16[1, 15] = 83;
            nWeight16[1, 16] = 88;
            nWeight16[1, 17] = 93;
            nWeight16[1, 18] = 98;
            nWeight16[1, 19] = 103;

            he.Weight16 = nWeight16;

            m_list.Add(he);

            #endregion

            #region 94-00-120

            // Sixth and last entry, with three channels, 20 table entries and the largest prices,
            // volumes and weights in the method.
            he = CreateHotExchanger();

            // Each channel type has its own B1 here, so changing one record does not change
            // the others.
            he.AddHotRecord(Channel.TL, 0.663, 0.33, 0.002, 0.24, 0.862, 0.32, 1.67, B1: -0.0516);
            he.AddHotRecord(Channel.TM, 0.663, 0.33, 0.002, 0.24, 0.862, 0.23, 1.40, B1: -0.1322);
            he.AddHotRecord(Channel.TK, 0.663, 0.33, 0.002, 0.24, 0.862, 0.157, 0.85, B1: -0.168);

            he.SetDefaultDeltaEqual(Channel.TL);
            he.SetDefaultDeltaEqual(Channel.TM);
            he.SetDefaultDeltaEqual(Channel.TK);

            // Twenty entries again; here TK, TL and TM all receive the same price list.
            tp = CreateTinkeredProperty(20);

            // Step is about 595.07 per index (3771.1616 - 3176.088 = 595.0736).
            tp.SetPrice(0, Channel.TK, 3176.088f);
            tp.SetPrice(1, Channel.TK, 3771.1616f);
            tp.SetPrice(2, Channel.TK, 4366.354f);
            tp.SetPrice(3, Channel.TK, 4961.4277f);
            tp.SetPrice(4, Channel.TK, 5556.6196f);
            tp.SetPrice(5, Channel.TK, 6151.8115f);
            tp.SetPrice(6, Channel.TK, 6746.8857f);
            tp.SetPrice(7, Channel.TK, 7342.0776f);
            tp.SetPrice(8, Channel.TK, 7937.2695f);
            tp.SetPrice(9, Channel.TK, 8532.344f);
            tp.SetPrice(10, Channel.TK, 9127.536f);
            tp.SetPrice(11, Channel.TK, 9722.609f);
            tp.SetPrice(12, Channel.TK, 10317.802f);
            tp.SetPrice(13, Channel.TK, 10912.993f);
            tp.SetPrice(14, Channel.TK, 11508.067f);
            tp.SetPrice(15, Channel.TK, 12103.26f);
            tp.SetPrice(16, Channel.TK, 12698.333f);
            tp.SetPrice(17, Channel.TK, 13293.525f);
            tp.SetPrice(18, Channel.TK, 13888.717f);
            tp.SetPrice(19, Channel.TK, 14483.792f);

            tp.SetPrice(0, Channel.TL, 3176.088f);
            tp.SetPrice(1, Channel.TL, 3771.1616f);
            tp.SetPrice(2, Channel.TL, 4366.354f);
            tp.SetPrice(3, Channel.TL, 4961.4277f);
            tp.SetPrice(4, Channel.TL, 5556.6196f);
            tp.SetPrice(5, Channel.TL, 6151.8115f);
            tp.SetPrice(6, Channel.TL, 6746.8857f);
            tp.SetPrice(7, Channel.TL, 7342.0776f);
            tp.SetPrice(8, Channel.TL, 7937.2695f);
            tp.SetPrice(9, Channel.TL, 8532.344f);
            tp.SetPrice(10, Channel.TL, 9127.536f);
            tp.SetPrice(11, Channel.TL, 9722.609f);
            tp.SetPrice(12, Channel.TL, 10317.802f);
            tp.SetPrice(13, Channel.TL, 10912.993f);
            tp.SetPrice(14, Channel.TL, 11508.067f);
            tp.SetPrice(15, Channel.TL, 12103.26f);
            tp.SetPrice(16, Channel.TL, 12698.333f);
            tp.SetPrice(17, Channel.TL, 13293.525f);
            tp.SetPrice(18, Channel.TL, 13888.717f);
            tp.SetPrice(19, Channel.TL, 14483.792f);

            tp.SetPrice(0, Channel.TM, 3176.088f);
            tp.SetPrice(1, Channel.TM, 3771.1616f);
            tp.SetPrice(2, Channel.TM, 4366.354f);
            tp.SetPrice(3, Channel.TM, 4961.4277f);
            tp.SetPrice(4, Channel.TM, 5556.6196f);
            tp.SetPrice(5, Channel.TM, 6151.8115f);
            tp.SetPrice(6, Channel.TM, 6746.8857f);
            tp.SetPrice(7, Channel.TM, 7342.0776f);
            tp.SetPrice(8, Channel.TM, 7937.2695f);
            tp.SetPrice(9, Channel.TM, 8532.344f);
            tp.SetPrice(10, Channel.TM, 9127.536f);
            tp.SetPrice(11, Channel.TM, 9722.609f);
            tp.SetPrice(12, Channel.TM, 10317.802f);
            tp.SetPrice(13, Channel.TM, 10912.993f);
            tp.SetPrice(14, Channel.TM, 11508.067f);
            tp.SetPrice(15, Channel.TM, 12103.26f);
            tp.SetPrice(16, Channel.TM, 12698.333f);
            tp.SetPrice(17, Channel.TM, 13293.525f);
            tp.SetPrice(18, Channel.TM, 13888.717f);
            tp.SetPrice(19, Channel.TM, 14483.792f);

            // Raw volumes grow by about 0.0046 per index, from 0.0042 to 0.0919, before the
            // division below.
            tp.SetChannelVolume(0, 0.0042);
            tp.SetChannelVolume(1, 0.0088);
            tp.SetChannelVolume(2, 0.0134);
            tp.SetChannelVolume(3, 0.0180);
            tp.SetChannelVolume(4, 0.0226);
            tp.SetChannelVolume(5, 0.0272);
            tp.SetChannelVolume(6, 0.0319);
            tp.SetChannelVolume(7, 0.0365);
            tp.SetChannelVolume(8, 0.0411);
            tp.SetChannelVolume(9, 0.0457);
            tp.SetChannelVolume(10, 0.0503);
            tp.SetChannelVolume(11, 0.0549);
            tp.SetChannelVolume(12, 0.0596);
            tp.SetChannelVolume(13, 0.0642);
            tp.SetChannelVolume(14, 0.0688);
            tp.SetChannelVolume(15, 0.0734);
            tp.SetChannelVolume(16, 0.0780);
            tp.SetChannelVolume(17, 0.0827);
            tp.SetChannelVolume(18, 0.0873);
            tp.SetChannelVolume(19, 0.0919);

            // For i = 0 the divisor is 1 * c_nMinChannel, so the 0.0042 above becomes 0.0042 /
            // c_nMinChannel.
            for (int i = 0; i < tp.Count; i++)
                tp.ChannelVolume[i] = tp.ChannelVolume[i] / ((i + 1) * c_nMinChannel);

            he.TP = tp;
            // 347.0 / 1000 evaluates to 0.347.
            he.SetInvariantValues(names.SL_333, 0.100, 347.0 / 1000);
            // The same formula as the two previous three-channel entries, with tp.Count 20.
            he.MaxChannels = tp.Count * c_nMinChannel - 1;

            he.InternalIndex = 18;
            he.Dy1 = 0.12;
            he.Gmax = 66.66666666666667;

            he.PTOType = 1;
            he.DeltaP = 0.0004;
            he.FrameType = "BR";

            features = CreateHotFeatures();

            features.A = 474;
            features.B = 1180;
            features.C = 239;
            features.D = 862;

            features.E = 0;
            features.F = 0;
            features.G = 0;
            features.H = 0;

            nL16 = GetFrames(tp.Count); // pitch is 28 mm (28, 56,..560)
            nL16[0] = 28; nL16[1] = 56; nL16[2] = 84; nL16[3] = 112;
            nL16[4] = 140; nL16[5] = 168; nL16[6] = 196; nL16[7] = 224;
            nL16[8] = 252; nL16[9] = 280; nL16[10] = 308; nL16[11] = 336;
            nL16[12] = 364; nL16[13] = 392; nL16[14] = 420; nL16[15] = 448;
            nL16[16] = 476; nL16[17] = 504; nL16[18] = 532; nL16[19] = 560;

            features.L16 = nL16;

            nl16 = GetFrames(tp.Count);

            nl16[0] = 1; nl16[1] = 1; nl16[2] = 1; nl16[3] = 1;
            nl16[4] = 1; nl16[5] = 1; nl16[6] = 1; nl16[7] = 1;
            nl16[8] = 1; nl16[9] = 1; nl16[10] = 1; nl16[11] = 1;
            nl16[12] = 1; nl16[13] = 1; nl16[14] = 1; nl16[15] = 1;
            nl16[16] = 1; nl16[17] = 1; nl16[18] = 1; nl16[19] = 1;

            features.l16 = nl16;

            he.Features = features;

            // Weights step by 12 or 13 per index from 63 to 307; row 1 repeats row 0.
            nWeight16 = AllocateWeightMemory(tp.Count);
            nWeight16[0, 0] = 63;
            nWeight16[0, 1] = 76;
            nWeight16[0, 2] = 89;
            nWeight16[0, 3] = 101;
            nWeight16[0, 4] = 114;
            nWeight16[0, 5] = 127;
            nWeight16[0, 6] = 140;
            nWeight16[0, 7] = 153;
            nWeight16[0, 8] = 166;
            nWeight16[0, 9] = 178;
            nWeight16[0, 10] = 191;
            nWeight16[0, 11] = 204;
            nWeight16[0, 12] = 217;
            nWeight16[0, 13] = 230;
            nWeight16[0, 14] = 242;
            nWeight16[0, 15] = 255;
            nWeight16[0, 16] = 268;
            nWeight16[0, 17] = 281;
            nWeight16[0, 18] = 294;
            nWeight16[0, 19] = 307;

            nWeight16[1, 0] = 63;
            nWeight16[1, 1] = 76;
            nWeight16[1, 2] = 89;
            nWeight16[1, 3] = 101;
            nWeight16[1, 4] = 114;
            nWeight16[1, 5] = 127;
            nWeight16[1, 6] = 140;
            nWeight16[1, 7] = 153;
            nWeight16[1, 8] = 166;
            nWeight16[1, 9] = 178;
            nWeight16[1, 10] = 191;
            nWeight16[1, 11] = 204;
            nWeight16[1, 12] = 217;
            nWeight16[1, 13] = 230;
            nWeight16[1, 14] = 242;
            nWeight16[1, 15] = 255;
            nWeight16[1, 16] = 268;
            nWeight16[1, 17] = 281;
            nWeight16[1, 18] = 294;
            nWeight16[1, 19] = 307;

            he.Weight16 = nWeight16;

            // The last of the six m_list.Add calls in this method.
            m_list.Add(he);

            #endregion
        }
    }
}
