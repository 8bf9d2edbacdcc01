/*
 * Builds a fixed catalogue of fourteen large exchanger definitions and appends them, in order, to
 * the solver's m_list. Every definition goes through the same steps: create the exchanger and add
 * hot records per channel. Then set the invariant values, limits and furniture weight and price
 * sets. Last, fill parallel band, weight, price and length tables for the 10 series and, for
 * twelve of the fourteen, the 16 series. A local counter starting at 19 gives each exchanger the
 * next InternalIndex, and the length tables travel on a HotFeatures object that is attached only
 * after all tables for that exchanger are filled.
 */
namespace GalsaVan
{
	// Hot exchanger Solution

	public partial class Solver : TalveNex.Solver_Base
	{



		// ------------------------------------------------------------------
		// Add big size heat exchangers
		// ------------------------------------------------------------------
		public void AddBigSize ()
		{
			// One name holder serves all fourteen exchangers; each SetInvariantValues call below
			// picks a different HH_ member from it as the key for that entry.
			Utility.BigSizeName sName = new Utility.BigSizeName ();

			// Exc is reassigned to a freshly created exchanger at the start of each catalogue
			// entry. Once m_list.Add has run, the previous object is reachable only through the
			// list, so no later block touches it.
			TalveNex.HotExchanger Exc;
			// These locals are reused for every exchanger. Each block asks GetFrames again before
			// filling them instead of overwriting the arrays already handed to the previous
			// exchanger. Index i means the same band in FrameLow, FrameHigh, the weight columns,
			// the prices and both length tables.
			int [] FrameLow10 = null,
			FrameLow16 = null,
			FrameHigh10 = null,
			FrameHigh16 = null,
			L10 = null,
			L16 = null,
			l10 = null,
			l16 = null;

			// Both weight tables are two-dimensional with one column per band. Only rows 0 and 1
			// are written, and in every block the two rows receive identical values, so
			// AllocateWeightMemory must supply at least two rows.
			int [,] Weight16 = null,
			Weight10 = null;

			TalveNex.HotFeatures features = null;

			// Each price array ends up holding one value repeated in every slot, so within one
			// series and one exchanger every band has the same frame price.
			double [] Prices10 = null,
			Prices16 = null;


			// Each exchanger copies the current value into InternalIndex and then increments it,
			// so the fourteen entries get 19 through 32. The counter is local, so a second call to
			// AddBigSize appends another fourteen entries that reuse 19 through 32.
			int nNumExc = 19; // Big sizes start number



			// Entry 1, keyed HH_110, gets InternalIndex 19. It has three channel records, default
			// delta for each channel, and eight bands in each series.
			Exc = CreateHotExchanger ();

			// The second to fifth numeric arguments (0.33, 0.00245, 0.446, 2.244) are the same in
			// all three records of this exchanger; only the leading and trailing coefficients
			// change per channel. This entry and HH_86 pass an extra trailing 0.0 that the other
			// entries leave out.
			Exc.AddHotRecord (TalveNex.Channel.TL, 0.7573, 0.33, 0.00245, 0.446, 2.244, 0.2496, 5.8, -0.071, 0.0);
			Exc.AddHotRecord (TalveNex.Channel.TM, 0.7389, 0.33, 0.00245, 0.446, 2.244, 0.179, 1.499,
												 -0.071, 0.0);

			Exc.AddHotRecord (TalveNex.Channel.TK, 0.7577, 0.33, 0.00245, 0.446, 2.244, 0.089, 1.01,
												-0.0985, 0.0);




			// SetDefaultDeltaEqual runs for TL, TM and TK only after all three records exist.
			// HH_110 and HH_86 are the only entries in this method that make these calls.
			Exc.SetDefaultDeltaEqual (TalveNex.Channel.TL);
			Exc.SetDefaultDeltaEqual (TalveNex.Channel.TM);


			Exc.SetDefaultDeltaEqual (TalveNex.Channel.TK);

			// The first number matches Dy1 set just below (0.15). In several later entries the two
			// differ slightly, for example 0.3 here against Dy1 0.305 for HH_81.
			Exc.SetInvariantValues (sName.HH_110, 0.15, 1.2);


			// The index is read before the increment, so this exchanger takes 19 and the next one
			// starts from 20.
			Exc.InternalIndex = nNumExc;

			nNumExc++;
			Exc.MaxChannels = 658;

			Exc.Dy1 = 0.15;
			// The expression is evaluated in double arithmetic: 19000 / 3.6 ≈ 5277.78, then / 50 ≈
			// 105.56. HH_86 uses the same expression, while most other entries store a precomputed
			// literal.
			Exc.Gmax = 19000.0 / 3.6 / 50.0;

			Exc.KSI = 1.1;
			// CreateFurniture takes five numbers. The same factory builds both the weight set
			// (FWeight) and the price set (FPrice), each from its own figures.
			Exc.FWeight = CreateFurniture (4.66, 4.66, 0.211, 0.216, 0.19);
			Exc.FPrice = CreateFurniture (118.95, 103.25, 19.59, 16.88, 80);
			// VITON_160 is overwritten by VITON_200 divided by 1.18, replacing whatever
			// CreateFurniture stored there. For example, a VITON_200 of 118.0 would give 100.0.
			// Every entry repeats this line right after its price set is created.
			Exc.FPrice.VITON_160 = Exc.FPrice.VITON_200 / 1.18;



			// A new HotFeatures object is created for each exchanger. A through G are fixed
			// integers, and the four length arrays are attached to it further down before it is
			// stored in Exc.Features.
			features = CreateHotFeatures ();

			features.A = 608;
			features.B = 2748;
			features.C = 296;
			features.D = 2094;
			features.E = 275;
			features.F = 508;
			features.G = 100;

			// All six 10-series arrays are requested with the same count of 8, so band, price,
			// weight-column and length indexes line up one for one.
			FrameLow10 = GetFrames (8);
			FrameHigh10 = GetFrames (8);
			Prices10 = GetPrices (8);

			Weight10 = AllocateWeightMemory (8);

			L10 = GetFrames (8);
			l10 = GetFrames (8);

			// Each band's low bound is one more than the previous high bound (40 then 41, 113 then
			// 114, and so on), so the eight bands run contiguously from 0 to 659 without gaps.
			FrameLow10 [0] = 0;
			FrameHigh10 [0] = 40;

			FrameLow10 [1] = 41;
			FrameHigh10 [1] = 113;

			FrameLow10 [2] = 114;
			FrameHigh10 [2] = 168;

			FrameLow10 [3] = 169;
			FrameHigh10 [3] = 204;

			FrameLow10 [4] = 205;
			FrameHigh10 [4] = 295;

			FrameLow10 [5] = 296;
			FrameHigh10 [5] = 386;

			FrameLow10 [6] = 387;
			FrameHigh10 [6] = 477;

			FrameLow10 [7] = 478;
			FrameHigh10 [7] = 659;



			// Column i holds the weight for band i. The values rise with the band, from 1391 for
			// the smallest band to 1877 for the largest.
			Weight10 [0, 0] = 1391;
			Weight10 [0, 1] = 1448;
			Weight10 [0, 2] = 1491;
			Weight10 [0, 3] = 1519;
			Weight10 [0, 4] = 1591;
			Weight10 [0, 5] = 1662;
			Weight10 [0, 6] = 1734;
			Weight10 [0, 7] = 1877;

			Weight10 [1, 0] = 1391;
			Weight10 [1, 1] = 1448;
			Weight10 [1, 2] = 1491;
			Weight10 [1, 3] = 1519;
			Weight10 [1, 4] = 1591;
			Weight10 [1, 5] = 1662;
			Weight10 [1, 6] = 1734;
			Weight10 [1, 7] = 1877;



			// The loop runs over Prices10.Length, not a fixed 8, so every slot GetPrices returned
			// is set to 4723.83.
			for (int i = 0; i < Prices10.Length; i++)
				Prices10 [i] = 4723.83;


			// The pad is added to each base length: L10[0] = 600 + 257 = 857 and L10[7] = 4000 +
			// 257 = 4257.
			int nFramePad = 257;

			L10 [0] = 600 + nFramePad;
			L10 [1] = 1000 + nFramePad;
			L10 [2] = 1300 + nFramePad;
			L10 [3] = 1500 + nFramePad;
			L10 [4] = 2000 + nFramePad;
			L10 [5] = 2500 + nFramePad;
			L10 [6] = 3000 + nFramePad;
			L10 [7] = 4000 + nFramePad;

			// For this entry l10 is written as literals instead of being derived from L10: l10[0]
			// is 660 while L10[0] is 857. Most later entries compute l as L − 70 instead.
			l10 [0] = 660;
			l10 [1] = 1060;
			l10 [2] = 1360;
			l10 [3] = 1560;
			l10 [4] = 2060;
			l10 [5] = 2560;
			l10 [6] = 3060;
			l10 [7] = 4060;

			// The 10-series band, weight and price tables go straight onto the exchanger. The two
			// length tables go onto features, which is attached only after the 16 series is
			// complete.
			Exc.FramePrice10 = Prices10;
			Exc.Weight10 = Weight10;

			Exc.LowFrame10 = FrameLow10;
			Exc.HighFrame10 = FrameHigh10;

			features.l10 = l10;
			features.L10 = L10;


			// The 16 series is built the same way as the 10 series, with fresh arrays of eight
			// entries each.
			FrameLow16 = GetFrames (8);
			FrameHigh16 = GetFrames (8);
			Prices16 = GetPrices (8);

			Weight16 = AllocateWeightMemory (8);

			L16 = GetFrames (8);
			l16 = GetFrames (8);

			// For this entry the 16-series bands repeat the 10-series limits exactly, from 0–40 up
			// to 478–659.
			FrameLow16 [0] = 0;
			FrameHigh16 [0] = 40;

			FrameLow16 [1] = 41;
			FrameHigh16 [1] = 113;

			FrameLow16 [2] = 114;
			FrameHigh16 [2] = 168;

			FrameLow16 [3] = 169;
			FrameHigh16 [3] = 204;

			FrameLow16 [4] = 205;
			FrameHigh16 [4] = 295;

			FrameLow16 [5] = 296;
			FrameHigh16 [5] = 386;

			FrameLow16 [6] = 387;
			FrameHigh16 [6] = 477;

			FrameLow16 [7] = 478;
			FrameHigh16 [7] = 659;



			// The 16-series weights here equal the 10-series weights, 1391 to 1877 in both rows.
			Weight16 [0, 0] = 1391;
			Weight16 [0, 1] = 1448;
			Weight16 [0, 2] = 1491;
			Weight16 [0, 3] = 1519;
			Weight16 [0, 4] = 1591;
			Weight16 [0, 5] = 1662;
			Weight16 [0, 6] = 1734;
			Weight16 [0, 7] = 1877;

			Weight16 [1, 0] = 1391;
			Weight16 [1, 1] = 1448;
			Weight16 [1, 2] = 1491;
			Weight16 [1, 3] = 1519;
			Weight16 [1, 4] = 1591;
			Weight16 [1, 5] = 1662;
			Weight16 [1, 6] = 1734;
			Weight16 [1, 7] = 1877;



			// Every 16-series band of this exchanger costs 5723.96, which is 1000.13 more than the
			// 10-series price.
			for (int i = 0; i < Prices16.Length; i++)
				Prices16 [i] = 5723.96;



			// A separate pad of 267 is used for the 16 series, so L16[0] = 867 and L16[7] = 4267,
			// ten more than the matching L10 entries.
			int nFramePad2 = 267;

			L16 [0] = 600 + nFramePad2;
			L16 [1] = 1000 + nFramePad2;
			L16 [2] = 1300 + nFramePad2;
			L16 [3] = 1500 + nFramePad2;
			L16 [4] = 2000 + nFramePad2;
			L16 [5] = 2500 + nFramePad2;
			L16 [6] = 3000 + nFramePad2;
			L16 [7] = 4000 + nFramePad2;

			// The l16 literals are the same values as the l10 literals for this exchanger, 660
			// through 4060.
			l16 [0] = 660;
			l16 [1] = 1060;
			l16 [2] = 1360;
			l16 [3] = 1560;
			l16 [4] = 2060;
			l16 [5] = 2560;
			l16 [6] = 3060;
			l16 [7] = 4060;


			Exc.FramePrice16 = Prices16;
			Exc.Weight16 = Weight16;


			Exc.LowFrame16 = FrameLow16;
			Exc.HighFrame16 = FrameHigh16;


			features.L16 = L16;
			features.l16 = l16;

			// Every entry in this method is given FrameType "TC". Here it is set after both series
			// are filled; the other entries set it before their tables.
			Exc.FrameType = "TC";



			// Features is assigned only once all four length arrays sit on the features object.
			Exc.Features = features;

			// This value is about 0.00245, the same as the third AddHotRecord argument of this
			// exchanger.
			Exc.ChannelVolume = 0.0024500000000000004;

			// The fully configured exchanger is appended, so m_list receives entries in the same
			// order they are written in this method.
			m_list.Add (Exc);



			// Entry 2, keyed HH_113, gets InternalIndex 20. Its hot records take eight numeric
			// arguments with no trailing 0.0, and no default-delta calls follow.
			Exc = CreateHotExchanger ();

			Exc.AddHotRecord (TalveNex.Channel.TL, 0.588, 0.33, 0.00275, 0.698, 1.777, 0.83,
												 24.02, -0.3414);

			Exc.AddHotRecord (TalveNex.Channel.TM, 0.612, 0.33, 0.00275, 0.698, 1.777, 0.52,
												 11.39, -0.3342);

			Exc.AddHotRecord (TalveNex.Channel.TK, 0.6321, 0.33, 0.00275, 0.698, 1.777, 0.28,
												 5.794, -0.3409);



			// The 0.25 passed here matches Dy1 below. The second number, 1.13, plays the role that
			// 1.2 played for HH_110.
			Exc.SetInvariantValues (sName.HH_113, 0.25, 1.13);
			Exc.InternalIndex = nNumExc;
			nNumExc++;
			Exc.MaxChannels = 649;

			Exc.Dy1 = 0.25;
			// This entry stores Gmax as a ready-computed literal instead of the division
			// expression used for HH_110.
			Exc.Gmax = 294.44444444444446;

			Exc.KSI = 1.1;

			// The weight and price furniture sets carry this exchanger's own figures, and
			// VITON_160 is then derived from VITON_200 exactly as before.
			Exc.FWeight = CreateFurniture (6.52, 5.43, 0.29, 0.3, 0.5);
			Exc.FPrice = CreateFurniture (140.54, 122.37, 21.13, 20.06, 80.00);
			Exc.FPrice.VITON_160 = Exc.FPrice.VITON_200 / 1.18;



			Exc.FrameType = "TC";

			features = CreateHotFeatures ();

			// A new features object is filled with this exchanger's seven fixed integers; none are
			// shared by reference with HH_110.
			features.A = 875;
			features.B = 2419;
			features.C = 448;
			features.D = 1527;
			features.E = 362;
			features.F = 725;
			features.G = 100;

			FrameLow10 = GetFrames (8);
			FrameHigh10 = GetFrames (8);
			Prices10 = GetPrices (8);

			Weight10 = AllocateWeightMemory (8);

			L10 = GetFrames (8);
			l10 = GetFrames (8);

			// The 10-series bands for this entry run from 0–36 up to 471–652, each low one more
			// than the previous high.
			FrameLow10 [0] = 0;
			FrameHigh10 [0] = 36;

			FrameLow10 [1] = 37;
			FrameHigh10 [1] = 107;

			FrameLow10 [2] = 108;
			FrameHigh10 [2] = 163;

			FrameLow10 [3] = 164;
			FrameHigh10 [3] = 198;

			FrameLow10 [4] = 199;
			FrameHigh10 [4] = 289;

			FrameLow10 [5] = 290;
			FrameHigh10 [5] = 380;

			FrameLow10 [6] = 381;
			FrameHigh10 [6] = 470;

			FrameLow10 [7] = 471;
			FrameHigh10 [7] = 652;



			// Weights rise from 2005 to 2551 across the eight bands, with rows 0 and 1 identical.
			Weight10 [0, 0] = 2005;
			Weight10 [0, 1] = 2069;
			Weight10 [0, 2] = 2118;
			Weight10 [0, 3] = 2150;
			Weight10 [0, 4] = 2230;
			Weight10 [0, 5] = 2310;
			Weight10 [0, 6] = 2391;
			Weight10 [0, 7] = 2551;

			Weight10 [1, 0] = 2005;
			Weight10 [1, 1] = 2069;
			Weight10 [1, 2] = 2118;
			Weight10 [1, 3] = 2150;
			Weight10 [1, 4] = 2230;
			Weight10 [1, 5] = 2310;
			Weight10 [1, 6] = 2391;
			Weight10 [1, 7] = 2551;



			// All 10-series slots get 7081.28.
			for (int i = 0; i < Prices10.Length; i++)
				Prices10 [i] = 7081.28;


			// With a pad of 230, L10[0] = 830 and L10[7] = 4230.
			int nFramePad3 = 230;

			L10 [0] = 600 + nFramePad3;
			L10 [1] = 1000 + nFramePad3;
			L10 [2] = 1300 + nFramePad3;
			L10 [3] = 1500 + nFramePad3;
			L10 [4] = 2000 + nFramePad3;
			L10 [5] = 2500 + nFramePad3;
			L10 [6] = 3000 + nFramePad3;
			L10 [7] = 4000 + nFramePad3;

			// Here l is derived as L − 70, so l10[0] = 830 − 70 = 760 and l10[7] = 4160.
			l10 [0] = L10 [0] - 70;
			l10 [1] = L10 [1] - 70;
			l10 [2] = L10 [2] - 70;
			l10 [3] = L10 [3] - 70;
			l10 [4] = L10 [4] - 70;
			l10 [5] = L10 [5] - 70;
			l10 [6] = L10 [6] - 70;
			l10 [7] = L10 [7] - 70;



			// The four 10-series tables are attached to the exchanger before the 16-series arrays
			// are requested.
			Exc.Weight10 = Weight10;
			Exc.LowFrame10 = FrameLow10;
			Exc.HighFrame10 = FrameHigh10;
			Exc.FramePrice10 = Prices10;

			features.L10 = L10;
			features.l10 = l10;



			FrameLow16 = GetFrames (8);
			FrameHigh16 = GetFrames (8);
			Prices16 = GetPrices (8);

			Weight16 = AllocateWeightMemory (8);

			L16 = GetFrames (8);
			l16 = GetFrames (8);

			// The 16-series bands of this entry end a little lower than the 10-series ones, from
			// 0–34 up to 470–650.
			FrameLow16 [0] = 0;
			FrameHigh16 [0] = 34;

			FrameLow16 [1] = 35;
			FrameHigh16 [1] = 105;

			FrameLow16 [2] = 106;
			FrameHigh16 [2] = 161;

			FrameLow16 [3] = 162;
			FrameHigh16 [3] = 196;

			FrameLow16 [4] = 197;
			FrameHigh16 [4] = 287;

			FrameLow16 [5] = 288;
			FrameHigh16 [5] = 378;

			FrameLow16 [6] = 379;
			FrameHigh16 [6] = 469;

			FrameLow16 [7] = 470;
			FrameHigh16 [7] = 650;



			// The 16-series weights, 2058 to 2604, sit slightly above the 10-series weights for
			// the same band.
			Weight16 [0, 0] = 2058;
			Weight16 [0, 1] = 2123;
			Weight16 [0, 2] = 2171;
			Weight16 [0, 3] = 2203;
			Weight16 [0, 4] = 2283;
			Weight16 [0, 5] = 2363;
			Weight16 [0, 6] = 2444;
			Weight16 [0, 7] = 2604;

			Weight16 [1, 0] = 2058;
			Weight16 [1, 1] = 2123;
			Weight16 [1, 2] = 2171;
			Weight16 [1, 3] = 2203;
			Weight16 [1, 4] = 2283;
			Weight16 [1, 5] = 2363;
			Weight16 [1, 6] = 2444;
			Weight16 [1, 7] = 2604;



			// All 16-series slots get 8885.09.
			for (int i = 0; i < Prices16.Length; i++)
				Prices16 [i] = 8885.09;


			// With a pad of 245, L16[0] = 845 and L16[7] = 4245.
			int nFramePad4 = 245;

			L16 [0] = 600 + nFramePad4;
			L16 [1] = 1000 + nFramePad4;
			L16 [2] = 1300 + nFramePad4;
			L16 [3] = 1500 + nFramePad4;
			L16 [4] = 2000 + nFramePad4;
			L16 [5] = 2500 + nFramePad4;
			L16 [6] = 3000 + nFramePad4;
			L16 [7] = 4000 + nFramePad4;

			l16 [0] = L10 [0] - 70;
			l16 [1] = L10 [1] - 70;
			l16 [2] = L10 [2] - 70;
			l16 [3] = L10 [3] - 70;
			l16 [4] = L10 [4] - 70;
			l16 [5] = L10 [5] - 70;
			l16 [6] = L10 [6] - 70;
			l16 [7] = L10 [7] - 70;



			// The 16-series tables are attached to the exchanger; the length arrays follow on
			// features.
			Exc.Weight16 = Weight16;
			Exc.LowFrame16 = FrameLow16;
			Exc.HighFrame16 = FrameHigh16;
			Exc.FramePrice16 = Prices16;

			features.L16 = L16;
			features.l16 = l16;



			Exc.Features = features;

			// ChannelVolume for this entry is about 0.00341.
			Exc.ChannelVolume = 0.0034100000000000003;


			m_list.Add (Exc);



			// Entry 3, keyed HH_81, gets InternalIndex 21. It is the first entry sized with
			// c_nMinChannel and filled with ten bands.
			Exc = CreateHotExchanger ();

			Exc.AddHotRecord (TalveNex.Channel.TL, 0.6632, 0.33, 0.00345, 0.78, 1.38, 0.39,
												 15.216, -0.3064);
			Exc.AddHotRecord (TalveNex.Channel.TM, 0.6784, 0.33, 0.00345, 0.78, 1.38, 0.262,
												 8.6, -0.3064);

			Exc.AddHotRecord (TalveNex.Channel.TK, 0.6842, 0.33, 0.00345, 0.78, 1.38, 0.158,
												3.21, -0.2831);



			// HH_81 uses 0.3 here while Dy1 below is 0.305. MaxChannels is set before
			// InternalIndex in this block.
			Exc.SetInvariantValues (sName.HH_81, 0.3, 0.84);
			Exc.MaxChannels = 930;
			Exc.InternalIndex = nNumExc;
			nNumExc++;
			Exc.Dy1 = 0.305;
			// Gmax 436.11… is reused unchanged by HH_121, HH_188 and HH_251.
			Exc.Gmax = 436.1111111111111;



			Exc.KSI = 1.1;
			Exc.FWeight = CreateFurniture (6.14, 5.12, 0.293, 0.3, 0.2);
			Exc.FPrice = CreateFurniture (126.03, 108.92, 20.77, 19.83, 198.75);
			Exc.FPrice.VITON_160 = Exc.FPrice.VITON_200 / 1.18;



			Exc.FrameType = "TC";

			features = CreateHotFeatures ();

			features.A = 970;
			features.B = 2200;
			features.C = 480;
			features.D = 1080;
			features.E = 363;
			features.F = 800;
			features.G = 160;

			// Indexes up to 9 are written below, so the arrays returned for c_nMinChannel need at
			// least ten elements or the assignments throw IndexOutOfRangeException.
			FrameLow10 = GetFrames (c_nMinChannel);
			FrameHigh10 = GetFrames (c_nMinChannel);
			Prices10 = GetPrices (c_nMinChannel);

			Weight10 = AllocateWeightMemory (c_nMinChannel);

			L10 = GetFrames (c_nMinChannel);
			l10 = GetFrames (c_nMinChannel);

			// The ten 10-series bands run from 0–33 up to 767–933, each low one more than the
			// previous high.
			FrameLow10 [0] = 0;
			FrameHigh10 [0] = 33;

			FrameLow10 [1] = 34;
			FrameHigh10 [1] = 100;

			FrameLow10 [2] = 101;
			FrameHigh10 [2] = 150;

			FrameLow10 [3] = 151;
			FrameHigh10 [3] = 183;

			FrameLow10 [4] = 184;
			FrameHigh10 [4] = 266;

			FrameLow10 [5] = 267;
			FrameHigh10 [5] = 350;

			FrameLow10 [6] = 351;
			FrameHigh10 [6] = 433;

			FrameLow10 [7] = 434;
			FrameHigh10 [7] = 600;

			FrameLow10 [8] = 601;
			FrameHigh10 [8] = 766;

			FrameLow10 [9] = 767;
			FrameHigh10 [9] = 933;




			// Weights step up gently through band 7 (2111) and then jump to 2400 and 2500 for the
			// two longest bands.
			Weight10 [0, 0] = 1744;
			Weight10 [0, 1] = 1787;
			Weight10 [0, 2] = 1820;
			Weight10 [0, 3] = 1841;
			Weight10 [0, 4] = 1895;
			Weight10 [0, 5] = 1949;
			Weight10 [0, 6] = 2003;
			Weight10 [0, 7] = 2111;
			Weight10 [0, 8] = 2400;
			Weight10 [0, 9] = 2500;

			Weight10 [1, 0] = 1744;
			Weight10 [1, 1] = 1787;
			Weight10 [1, 2] = 1820;
			Weight10 [1, 3] = 1841;
			Weight10 [1, 4] = 1895;
			Weight10 [1, 5] = 1949;
			Weight10 [1, 6] = 2003;
			Weight10 [1, 7] = 2111;
			Weight10 [1, 8] = 2400;
			Weight10 [1, 9] = 2500;



			// The loop fills every slot of the c_nMinChannel-sized array, including any beyond
			// index 9, with 5902.55.
			for (int i = 0; i < Prices10.Length; i++)
				Prices10 [i] = 5902.55;


			// With a pad of 300, L10 runs 900, 1300, … up to 6000 + 300 = 6300 for index 9.
			int nFramePad5 = 300;

			L10 [0] = 600 + nFramePad5;
			L10 [1] = 1000 + nFramePad5;
			L10 [2] = 1300 + nFramePad5;
			L10 [3] = 1500 + nFramePad5;
			L10 [4] = 2000 + nFramePad5;
			L10 [5] = 2500 + nFramePad5;
			L10 [6] = 3000 + nFramePad5;
			L10 [7] = 4000 + nFramePad5;
			L10 [8] = 5000 + nFramePad5;
			L10 [9] = 6000 + nFramePad5;

			// l10 is L10 − 70 for all ten entries, for example l10[9] = 6300 − 70 = 6230.
			l10 [0] = L10 [0] - 70;
			l10 [1] = L10 [1] - 70;
			l10 [2] = L10 [2] - 70;
			l10 [3] = L10 [3] - 70;
			l10 [4] = L10 [4] - 70;
			l10 [5] = L10 [5] - 70;
			l10 [6] = L10 [6] - 70;
			l10 [7] = L10 [7] - 70;
			l10 [8] = L10 [8] - 70;
			l10 [9] = L10 [9] - 70;



			Exc.Weight10 = Weight10;
			Exc.LowFrame10 = FrameLow10;
			Exc.HighFrame10 = FrameHigh10;
			Exc.FramePrice10 = Prices10;

			features.L10 = L10;
			features.l10 = l10;



			// The 16 series for this entry also has ten bands sized by c_nMinChannel.
			FrameLow16 = GetFrames (c_nMinChannel);
			FrameHigh16 = GetFrames (c_nMinChannel);
			Prices16 = GetPrices (c_nMinChannel);

			Weight16 = AllocateWeightMemory (c_nMinChannel);

			L16 = GetFrames (c_nMinChannel);
			l16 = GetFrames (c_nMinChannel);

			// The 16-series bands run from 0–33 up to 766–931; from band 1 onward they end a few
			// channels lower than the 10-series bands.
			FrameLow16 [0] = 0;
			FrameHigh16 [0] = 33;

			FrameLow16 [1] = 34;
			FrameHigh16 [1] = 98;

			FrameLow16 [2] = 99;
			FrameHigh16 [2] = 145;

			FrameLow16 [3] = 146;
			FrameHigh16 [3] = 181;

			FrameLow16 [4] = 182;
			FrameHigh16 [4] = 265;

			FrameLow16 [5] = 266;
			FrameHigh16 [5] = 348;

			FrameLow16 [6] = 349;
			FrameHigh16 [6] = 431;

			FrameLow16 [7] = 432;
			FrameHigh16 [7] = 598;

			FrameLow16 [8] = 599;
			FrameHigh16 [8] = 765;

			FrameLow16 [9] = 766;
			FrameHigh16 [9] = 931;



			Weight16 [0, 0] = 1744;
			Weight16 [0, 1] = 1787;
			Weight16 [0, 2] = 1820;
			Weight16 [0, 3] = 1841;
			Weight16 [0, 4] = 1895;
			Weight16 [0, 5] = 1949;
			Weight16 [0, 6] = 2003;
			Weight16 [0, 7] = 2111;
			Weight16 [0, 8] = 2400;
			Weight16 [0, 9] = 2500;

			Weight16 [1, 0] = 1744;
			Weight16 [1, 1] = 1787;
			Weight16 [1, 2] = 1820;
			Weight16 [1, 3] = 1841;
			Weight16 [1, 4] = 1895;
			Weight16 [1, 5] = 1949;
			Weight16 [1, 6] = 2003;
			Weight16 [1, 7] = 2111;
			Weight16 [1, 8] = 2400;
			Weight16 [1, 9] = 2500;



			// All 16-series slots get 7661.71.
			for (int i = 0; i < Prices16.Length; i++)
				Prices16 [i] = 7661.71;


			// With a pad of 320, L16[0] = 920 and l16[0] = 850.
			int nFramePad6 = 320;

			L16 [0] = 600 + nFramePad6;
			L16 [1] = 1000 + nFramePad6;
			L16 [2] = 1300 + nFramePad6;
			L16 [3] = 1500 + nFramePad6;
			L16 [4] = 2000 + nFramePad6;
			L16 [5] = 2500 + nFramePad6;
			L16 [6] = 3000 + nFramePad6;
			L16 [7] = 4000 + nFramePad6;
			L16 [8] = 5000 + nFramePad6;
			L16 [9] = 6000 + nFramePad6;

			l16 [0] = L16 [0] - 70;
			l16 [1] = L16 [1] - 70;
			l16 [2] = L16 [2] - 70;
			l16 [3] = L16 [3] - 70;
			l16 [4] = L16 [4] - 70;
			l16 [5] = L16 [5] - 70;
			l16 [6] = L16 [6] - 70;
			l16 [7] = L16 [7] - 70;
			l16 [8] = L16 [8] - 70;
			l16 [9] = L16 [9] - 70;


			Exc.Weight16 = Weight16;
			Exc.LowFrame16 = FrameLow16;
			Exc.HighFrame16 = FrameHigh16;
			Exc.FramePrice16 = Prices16;

			features.L16 = L16;
			features.l16 = l16;



			Exc.Features = features;
			// HH_81 and HH_121 both use a ChannelVolume of 0.00371.
			Exc.ChannelVolume = 0.00371;

			m_list.Add (Exc);



			// Entry 4, keyed HH_121, gets InternalIndex 22. It repeats the HH_81 layout with
			// different coefficients, a larger weight table and a MaxChannels of 929.
			Exc = CreateHotExchanger ();

			Exc.AddHotRecord (TalveNex.Channel.TL, 0.6529, 0.33, 0.00345, 0.78, 1.79, 0.457,
												24.89, -0.3243);

			Exc.AddHotRecord (TalveNex.Channel.TM, 0.6598, 0.33, 0.00345, 0.78, 1.79, 0.322,
												 12.1, -0.3195);

			Exc.AddHotRecord (TalveNex.Channel.TK, 0.6724, 0.33, 0.00345, 0.78, 1.79, 0.184,
												 6.222, -0.3279);



			// The second number, 1.26, and the later furniture figures are the main per-entry
			// differences from HH_81 in this setup block.
			Exc.SetInvariantValues (sName.HH_121, 0.3, 1.26);
			Exc.MaxChannels = 929;
			Exc.InternalIndex = nNumExc;
			nNumExc++;
			Exc.Dy1 = 0.305;
			Exc.Gmax = 436.1111111111111;


			Exc.KSI = 1.1;
			Exc.FWeight = CreateFurniture (7.86, 6.55, 0.29, 0.3, 0.4);
			Exc.FPrice = CreateFurniture (161.9, 139.83, 17.82, 21.72, 90);
			Exc.FPrice.VITON_160 = Exc.FPrice.VITON_200 / 1.18;



			Exc.FrameType = "TC";


			features = CreateHotFeatures ();

			features.A = 970;
			features.B = 2610;
			features.C = 480;
			features.D = 1490;
			features.E = 363;
			features.F = 800;
			features.G = 160;

			// As with HH_81, ten bands are filled, so c_nMinChannel must allow index 9.
			FrameLow10 = GetFrames (c_nMinChannel);
			FrameHigh10 = GetFrames (c_nMinChannel);
			Prices10 = GetPrices (c_nMinChannel);

			Weight10 = AllocateWeightMemory (c_nMinChannel);

			L10 = GetFrames (c_nMinChannel);
			l10 = GetFrames (c_nMinChannel);

			// The 10-series bands run from 0–31 up to 766–931.
			FrameLow10 [0] = 0;
			FrameHigh10 [0] = 31;

			FrameLow10 [1] = 32;
			FrameHigh10 [1] = 98;

			FrameLow10 [2] = 99;
			FrameHigh10 [2] = 148;

			FrameLow10 [3] = 149;
			FrameHigh10 [3] = 181;

			FrameLow10 [4] = 182;
			FrameHigh10 [4] = 265;

			FrameLow10 [5] = 266;
			FrameHigh10 [5] = 348;

			FrameLow10 [6] = 349;
			FrameHigh10 [6] = 431;

			FrameLow10 [7] = 432;
			FrameHigh10 [7] = 598;

			FrameLow10 [8] = 599;
			FrameHigh10 [8] = 765;

			FrameLow10 [9] = 766;
			FrameHigh10 [9] = 931;




			// Weights go from 2400 to 3450 and jump again after band 7 (2899 to 3300).
			Weight10 [0, 0] = 2400;
			Weight10 [0, 1] = 2458;
			Weight10 [0, 2] = 2502;
			Weight10 [0, 3] = 2532;
			Weight10 [0, 4] = 2605;
			Weight10 [0, 5] = 2678;
			Weight10 [0, 6] = 2752;
			Weight10 [0, 7] = 2899;
			Weight10 [0, 8] = 3300;
			Weight10 [0, 9] = 3450;

			Weight10 [1, 0] = 2400;
			Weight10 [1, 1] = 2458;
			Weight10 [1, 2] = 2502;
			Weight10 [1, 3] = 2532;
			Weight10 [1, 4] = 2605;
			Weight10 [1, 5] = 2678;
			Weight10 [1, 6] = 2752;
			Weight10 [1, 7] = 2899;
			Weight10 [1, 8] = 3300;
			Weight10 [1, 9] = 3450;



			// All 10-series slots get 10295.99.
			for (int i = 0; i < Prices10.Length; i++)
				Prices10 [i] = 10295.99;



			// With a pad of 310, L10[0] = 910 and L10[9] = 6310, which gives l10[0] = 840.
			int nFramePad7 = 310;

			L10 [0] = 600 + nFramePad7;
			L10 [1] = 1000 + nFramePad7;
			L10 [2] = 1300 + nFramePad7;
			L10 [3] = 1500 + nFramePad7;
			L10 [4] = 2000 + nFramePad7;
			L10 [5] = 2500 + nFramePad7;
			L10 [6] = 3000 + nFramePad7;
			L10 [7] = 4000 + nFramePad7;
			L10 [8] = 5000 + nFramePad7;
			L10 [9] = 6000 + nFramePad7;

			l10 [0] = L10 [0] - 70;
			l10 [1] = L10 [1] - 70;
			l10 [2] = L10 [2] - 70;
			l10 [3] = L10 [3] - 70;
			l10 [4] = L10 [4] - 70;
			l10 [5] = L10 [5] - 70;
			l10 [6] = L10 [6] - 70;
			l10 [7] = L10 [7] - 70;
			l10 [8] = L10 [8] - 70;
			l10 [9] = L10 [9] - 70;


			Exc.Weight10 = Weight10;
			Exc.LowFrame10 = FrameLow10;
			Exc.HighFrame10 = FrameHigh10;
			Exc.FramePrice10 = Prices10;

			features.L10 = L10;
			features.l10 = l10;




			FrameLow16 = GetFrames (c_nMinChannel);
			FrameHigh16 = GetFrames (c_nMinChannel);
			Prices16 = GetPrices (c_nMinChannel);

			Weight16 = AllocateWeightMemory (c_nMinChannel);

			L16 = GetFrames (c_nMinChannel);
			l16 = GetFrames (c_nMinChannel);

			// The 16-series bands for this entry run from 0–29 up to 753–930.
			FrameLow16 [0] = 0;
			FrameHigh16 [0] = 29;

			FrameLow16 [1] = 30;
			FrameHigh16 [1] = 95;

			FrameLow16 [2] = 96;
			FrameHigh16 [2] = 143;

			FrameLow16 [3] = 144;
			FrameHigh16 [3] = 178;

			FrameLow16 [4] = 179;
			FrameHigh16 [4] = 260;

			FrameLow16 [5] = 261;
			FrameHigh16 [5] = 342;

			FrameLow16 [6] = 343;
			FrameHigh16 [6] = 424;

			FrameLow16 [7] = 425;
			FrameHigh16 [7] = 588;

			FrameLow16 [8] = 589;
			FrameHigh16 [8] = 752;

			FrameLow16 [9] = 753;
			FrameHigh16 [9] = 930;



			Weight16 [0, 0] = 2400;
			Weight16 [0, 1] = 2458;
			Weight16 [0, 2] = 2502;
			Weight16 [0, 3] = 2532;
			Weight16 [0, 4] = 2605;
			Weight16 [0, 5] = 2678;
			Weight16 [0, 6] = 2752;
			Weight16 [0, 7] = 2899;
			Weight16 [0, 8] = 3300;
			Weight16 [0, 9] = 3450;

			Weight16 [1, 0] = 2400;
			Weight16 [1, 1] = 2458;
			Weight16 [1, 2] = 2502;
			Weight16 [1, 3] = 2532;
			Weight16 [1, 4] = 2605;
			Weight16 [1, 5] = 2678;
			Weight16 [1, 6] = 2752;
			Weight16 [1, 7] = 2899;
			Weight16 [1, 8] = 3300;
			Weight16 [1, 9] = 3450;



			// All 16-series slots get 12474.84.
			for (int i = 0; i < Prices16.Length; i++)
				Prices16 [i] = 12474.84;



			// With a pad of 330, L16[9] = 6330 and l16[9] = 6260.
			int nFramePad8 = 330;

			L16 [0] = 600 + nFramePad8;
			L16 [1] = 1000 + nFramePad8;
			L16 [2] = 1300 + nFramePad8;
			L16 [3] = 1500 + nFramePad8;
			L16 [4] = 2000 + nFramePad8;
			L16 [5] = 2500 + nFramePad8;
			L16 [6] = 3000 + nFramePad8;
			L16 [7] = 4000 + nFramePad8;
			L16 [8] = 5000 + nFramePad8;
			L16 [9] = 6000 + nFramePad8;

			l16 [0] = L16 [0] - 70;
			l16 [1] = L16 [1] - 70;
			l16 [2] = L16 [2] - 70;
			l16 [3] = L16 [3] - 70;
			l16 [4] = L16 [4] - 70;
			l16 [5] = L16 [5] - 70;
			l16 [6] = L16 [6] - 70;
			l16 [7] = L16 [7] - 70;
			l16 [8] = L16 [8] - 70;
			l16 [9] = L16 [9] - 70;



			Exc.Weight16 = Weight16;
			Exc.LowFrame16 = FrameLow16;
			Exc.HighFrame16 = FrameHigh16;
			Exc.FramePrice16 = Prices16;

			features.L16 = L16;
			features.l16 = l16;


			// Both series and both length pairs are in place before Features is stored and the
			// entry is added.
			Exc.Features = features;
			Exc.ChannelVolume = 0.00371;

			m_list.Add (Exc);




			// Entry 5, keyed HH_188, gets InternalIndex 23. It has three channel records sharing
			// 0.33, 0.00345, 0.78 and 2.42.
			Exc = CreateHotExchanger ();

			Exc.AddHotRecord (TalveNex.Channel.TL, 0.6313, 0.33, 0.00345, 0.78, 2.42, 0.621,
												 32.23, -0.3283);
			Exc.AddHotRecord (TalveNex.Channel.TM, 0.6441, 0.33, 0.00345, 0.78, 2.42, 0.418,
												16.07, -0.327);

			Exc.AddHotRecord (TalveNex.Channel.TK, 0.6688, 0.33, 0.00345, 0.78, 2.42, 0.209,
												 9.15, -0.3453);



			// Its second invariant value, 1.963, is the largest among the three-channel entries so
			// far.
			Exc.SetInvariantValues (sName.HH_188, 0.3, 1.963);
			Exc.MaxChannels = 929;
			Exc.InternalIndex = nNumExc;
			nNumExc++;
			Exc.Dy1 = 0.305;
			Exc.Gmax = 436.1111111111111;

			Exc.KSI = 1.1;
			Exc.FWeight = CreateFurniture (10.5, 8.75, 0.34, 0.35, 0.4);
			// The last furniture price here, 444.5, is the highest in that position among the
			// first five entries; VITON_160 is still derived from VITON_200.
			Exc.FPrice = CreateFurniture (213.35, 183.97, 32.34, 29.98, 444.5);
			Exc.FPrice.VITON_160 = Exc.FPrice.VITON_200 / 1.18;



			Exc.FrameType = "TC";

			features = CreateHotFeatures ();

			features.A = 970;
			features.B = 3340;
			features.C = 480;
			features.D = 2120;
			features.E = 363;
			features.F = 820;
			features.G = 160;

			// Again ten bands per series, so the c_nMinChannel arrays must hold at least ten
			// entries.
			FrameLow10 = GetFrames (c_nMinChannel);
			FrameHigh10 = GetFrames (c_nMinChannel);
			Prices10 = GetPrices (c_nMinChannel);

			Weight10 = AllocateWeightMemory (c_nMinChannel);

			L10 = GetFrames (c_nMinChannel);
			l10 = GetFrames (c_nMinChannel);

			// These 10-series bands are the same as those of HH_121, from 0–31 up to 766–931.
			FrameLow10 [0] = 0;
			FrameHigh10 [0] = 31;

			FrameLow10 [1] = 32;
			FrameHigh10 [1] = 98;

			FrameLow10 [2] = 99;
			FrameHigh10 [2] = 148;

			FrameLow10 [3] = 149;
			FrameHigh10 [3] = 181;

			FrameLow10 [4] = 182;
			FrameHigh10 [4] = 265;

			FrameLow10 [5] = 266;
			FrameHigh10 [5] = 348;

			FrameLow10 [6] = 349;
			FrameHigh10 [6] = 431;

			FrameLow10 [7] = 432;
			FrameHigh10 [7] = 598;

			FrameLow10 [8] = 599;
			FrameHigh10 [8] = 765;

			FrameLow10 [9] = 766;
			FrameHigh10 [9] = 931;




			// Weights run from 3095 to 4200, rows 0 and 1 identical.
			Weight10 [0, 0] = 3095;
			Weight10 [0, 1] = 3170;
			Weight10 [0, 2] = 3225;
			Weight10 [0, 3] = 3263;
			Weight10 [0, 4] = 3356;
			Weight10 [0, 5] = 3449;
			Weight10 [0, 6] = 3542;
			Weight10 [0, 7] = 3728;
			Weight10 [0, 8] = 4100;
			Weight10 [0, 9] = 4200;

			Weight10 [1, 0] = 3095;
			Weight10 [1, 1] = 3170;
			Weight10 [1, 2] = 3225;
			Weight10 [1, 3] = 3263;
			Weight10 [1, 4] = 3356;
			Weight10 [1, 5] = 3449;
			Weight10 [1, 6] = 3542;
			Weight10 [1, 7] = 3728;
			Weight10 [1, 8] = 4100;
			Weight10 [1, 9] = 4200;



			// All 10-series slots get 13010.63.
			for (int i = 0; i < Prices10.Length; i++)
				Prices10 [i] = 13010.63;



			// With a pad of 330, L10[0] = 930 and L10[9] = 6330.
			int nFramePad9 = 330;

			L10 [0] = 600 + nFramePad9;
			L10 [1] = 1000 + nFramePad9;
			L10 [2] = 1300 + nFramePad9;
			L10 [3] = 1500 + nFramePad9;
			L10 [4] = 2000 + nFramePad9;
			L10 [5] = 2500 + nFramePad9;
			L10 [6] = 3000 + nFramePad9;
			L10 [7] = 4000 + nFramePad9;
			L10 [8] = 5000 + nFramePad9;
			L10 [9] = 6000 + nFramePad9;

			l10 [0] = L10 [0] - 70;
			l10 [1] = L10 [1] - 70;
			l10 [2] = L10 [2] - 70;
			l10 [3] = L10 [3] - 70;
			l10 [4] = L10 [4] - 70;
			l10 [5] = L10 [5] - 70;
			l10 [6] = L10 [6] - 70;
			l10 [7] = L10 [7] - 70;
			l10 [8] = L10 [8] - 70;
			l10 [9] = L10 [9] - 70;



			Exc.Weight10 = Weight10;
			Exc.LowFrame10 = FrameLow10;
			Exc.HighFrame10 = FrameHigh10;
			Exc.FramePrice10 = Prices10;

			features.L10 = L10;
			features.l10 = l10;


			FrameLow16 = GetFrames (c_nMinChannel);
			FrameHigh16 = GetFrames (c_nMinChannel);
			Prices16 = GetPrices (c_nMinChannel);

			Weight16 = AllocateWeightMemory (c_nMinChannel);

			L16 = GetFrames (c_nMinChannel);
			l16 = GetFrames (c_nMinChannel);

			// The 16-series bands run from 0–29 up to 753–930, with limits that differ from
			// HH_121's in bands 1 through 4.
			FrameLow16 [0] = 0;
			FrameHigh16 [0] = 29;

			FrameLow16 [1] = 30;
			FrameHigh16 [1] = 96;

			FrameLow16 [2] = 97;
			FrameHigh16 [2] = 143;

			FrameLow16 [3] = 144;
			FrameHigh16 [3] = 180;

			FrameLow16 [4] = 181;
			FrameHigh16 [4] = 263;

			FrameLow16 [5] = 264;
			FrameHigh16 [5] = 346;

			FrameLow16 [6] = 347;
			FrameHigh16 [6] = 424;

			FrameLow16 [7] = 425;
			FrameHigh16 [7] = 588;

			FrameLow16 [8] = 589;
			FrameHigh16 [8] = 752;

			FrameLow16 [9] = 753;
			FrameHigh16 [9] = 930;



			Weight16 [0, 0] = 3095;
			Weight16 [0, 1] = 3170;
			Weight16 [0, 2] = 3225;
			Weight16 [0, 3] = 3263;
			Weight16 [0, 4] = 3356;
			Weight16 [0, 5] = 3449;
			Weight16 [0, 6] = 3542;
			Weight16 [0, 7] = 3728;
			Weight16 [0, 8] = 4100;
			Weight16 [0, 9] = 4200;

			Weight16 [1, 0] = 3095;
			Weight16 [1, 1] = 3170;
			Weight16 [1, 2] = 3225;
			Weight16 [1, 3] = 3263;
			Weight16 [1, 4] = 3356;
			Weight16 [1, 5] = 3449;
			Weight16 [1, 6] = 3542;
			Weight16 [1, 7] = 3728;
			Weight16 [1, 8] = 4100;
			Weight16 [1, 9] = 4200;



			// All 16-series slots get 15493.09.
			for (int i = 0; i < Prices16.Length; i++)
				Prices16 [i] = 15493.09;



			// The pad of 350 sets entries 0 to 7, for example L16[7] = 4350. Entries 8 and 9 are
			// literals, 5375 and 6375, instead of 5000 + 350 = 5350 and 6350.
			int nFramePad10 = 350;

			L16 [0] = 600 + nFramePad10;
			L16 [1] = 1000 + nFramePad10;
			L16 [2] = 1300 + nFramePad10;
			L16 [3] = 1500 + nFramePad10;
			L16 [4] = 2000 + nFramePad10;
			L16 [5] = 2500 + nFramePad10;
			L16 [6] = 3000 + nFramePad10;
			L16 [7] = 4000 + nFramePad10;
			L16 [8] = 5375;
			L16 [9] = 6375;

			// l16 is still L16 − 70 throughout, so l16[8] = 5375 − 70 = 5305.
			l16 [0] = L16 [0] - 70;
			l16 [1] = L16 [1] - 70;
			l16 [2] = L16 [2] - 70;
			l16 [3] = L16 [3] - 70;
			l16 [4] = L16 [4] - 70;
			l16 [5] = L16 [5] - 70;
			l16 [6] = L16 [6] - 70;
			l16 [7] = L16 [7] - 70;
			l16 [8] = L16 [8] - 70;
			l16 [9] = L16 [9] - 70;

			Exc.Weight16 = Weight16;
			Exc.LowFrame16 = FrameLow16;
			Exc.HighFrame16 = FrameHigh16;
			Exc.FramePrice16 = Prices16;

			features.L16 = L16;
			features.l16 = l16;


			Exc.Features = features;
			// HH_188 and HH_251 both use a ChannelVolume of 0.00651.
			Exc.ChannelVolume = 0.00651;


			m_list.Add (Exc);



			// Entry 6, keyed HH_251, gets InternalIndex 24.
			Exc = CreateHotExchanger ();

			// Only a TL record is added for this exchanger; no TM or TK records are created here.
			Exc.AddHotRecord (TalveNex.Channel.TL, 0.6397, 0.33, 0.00345, 0.78, 3.05, 0.629,
												 39.44, -0.3381);

			// HH_251 takes 0.3 and 2.625, continuing the same Dy1 (0.305) and Gmax as the
			// preceding three entries.
			Exc.SetInvariantValues (sName.HH_251, 0.3, 2.625);
			Exc.MaxChannels = 929;
			Exc.InternalIndex = nNumExc;
			nNumExc++;
			Exc.Dy1 = 0.305;
			Exc.Gmax = 436.1111111111111;

			Exc.KSI = 1.1;
			Exc.FWeight = CreateFurniture (13.18, 10.99, 0.35, 0.45, 0.50);
			// The two middle price figures are equal here (69.98), unlike the earlier entries.
			Exc.FPrice = CreateFurniture (290.40, 254.06, 69.98, 69.98, 280.00);
			Exc.FPrice.VITON_160 = Exc.FPrice.VITON_200 / 1.18;



			Exc.FrameType = "TC";


			features = CreateHotFeatures ();

			features.A = 970;
			features.B = 4070;
			features.C = 480;
			features.D = 2750;
			features.E = 363;
			features.F = 820;
			features.G = 160;

			FrameLow10 = GetFrames (c_nMinChannel);
			FrameHigh10 = GetFrames (c_nMinChannel);
			Prices10 = GetPrices (c_nMinChannel);

			Weight10 = AllocateWeightMemory (c_nMinChannel);

			L10 = GetFrames (c_nMinChannel);
			l10 = GetFrames (c_nMinChannel);

			// These ten 10-series bands match HH_81's limits exactly, from 0–33 up to 767–933.
			FrameLow10 [0] = 0;
			FrameHigh10 [0] = 33;

			FrameLow10 [1] = 34;
			FrameHigh10 [1] = 100;

			FrameLow10 [2] = 101;
			FrameHigh10 [2] = 150;

			FrameLow10 [3] = 151;
			FrameHigh10 [3] = 183;

			FrameLow10 [4] = 184;
			FrameHigh10 [4] = 266;

			FrameLow10 [5] = 267;
			FrameHigh10 [5] = 350;

			FrameLow10 [6] = 351;
			FrameHigh10 [6] = 433;

			FrameLow10 [7] = 434;
			FrameHigh10 [7] = 600;

			FrameLow10 [8] = 601;
			FrameHigh10 [8] = 766;

			FrameLow10 [9] = 767;
			FrameHigh10 [9] = 933;




			// Weights run from 3379 to 4058 and then to 4900 and 5000 for the two longest bands.
			Weight10 [0, 0] = 3379;
			Weight10 [0, 1] = 3458;
			Weight10 [0, 2] = 3518;
			Weight10 [0, 3] = 3558;
			Weight10 [0, 4] = 3658;
			Weight10 [0, 5] = 3758;
			Weight10 [0, 6] = 3858;
			Weight10 [0, 7] = 4058;
			Weight10 [0, 8] = 4900;
			Weight10 [0, 9] = 5000;

			Weight10 [1, 0] = 3379;
			Weight10 [1, 1] = 3458;
			Weight10 [1, 2] = 3518;
			Weight10 [1, 3] = 3558;
			Weight10 [1, 4] = 3658;
			Weight10 [1, 5] = 3758;
			Weight10 [1, 6] = 3858;
			Weight10 [1, 7] = 4058;
			Weight10 [1, 8] = 4900;
			Weight10 [1, 9] = 5000;



			// All 10-series slots get 16118.17.
			for (int i = 0; i < Prices10.Length; i++)
				Prices10 [i] = 16118.17;



			// With a pad of 330, entries 0 to 7 follow 600 + 330 = 930 up to 4330. Entries 8 and 9
			// are literals 5355 and 6335 instead of 5330 and 6330.
			int nFramePad11 = 330;

			L10 [0] = 600 + nFramePad11;
			L10 [1] = 1000 + nFramePad11;
			L10 [2] = 1300 + nFramePad11;
			L10 [3] = 1500 + nFramePad11;
			L10 [4] = 2000 + nFramePad11;
			L10 [5] = 2500 + nFramePad11;
			L10 [6] = 3000 + nFramePad11;
			L10 [7] = 4000 + nFramePad11;
			L10 [8] = 5355;
			L10 [9] = 6335;

			// l10[8] = 5355 − 70 = 5285 and l10[9] = 6265.
			l10 [0] = L10 [0] - 70;
			l10 [1] = L10 [1] - 70;
			l10 [2] = L10 [2] - 70;
			l10 [3] = L10 [3] - 70;
			l10 [4] = L10 [4] - 70;
			l10 [5] = L10 [5] - 70;
			l10 [6] = L10 [6] - 70;
			l10 [7] = L10 [7] - 70;
			l10 [8] = L10 [8] - 70;
			l10 [9] = L10 [9] - 70;



			Exc.Weight10 = Weight10;
			Exc.LowFrame10 = FrameLow10;
			Exc.HighFrame10 = FrameHigh10;
			Exc.FramePrice10 = Prices10;

			features.L10 = L10;
			features.l10 = l10;



			FrameLow16 = GetFrames (c_nMinChannel);
			FrameHigh16 = GetFrames (c_nMinChannel);
			Prices16 = GetPrices (c_nMinChannel);

			Weight16 = AllocateWeightMemory (c_nMinChannel);

			L16 = GetFrames (c_nMinChannel);
			l16 = GetFrames (c_nMinChannel);

			// The 16-series bands run from 0–29 up to 754–930; bands 5 to 8 are shifted by a few
			// channels compared with HH_188.
			FrameLow16 [0] = 0;
			FrameHigh16 [0] = 29;

			FrameLow16 [1] = 30;
			FrameHigh16 [1] = 96;

			FrameLow16 [2] = 97;
			FrameHigh16 [2] = 143;

			FrameLow16 [3] = 144;
			FrameHigh16 [3] = 180;

			FrameLow16 [4] = 181;
			FrameHigh16 [4] = 263;

			FrameLow16 [5] = 264;
			FrameHigh16 [5] = 343;

			FrameLow16 [6] = 344;
			FrameHigh16 [6] = 425;

			FrameLow16 [7] = 426;
			FrameHigh16 [7] = 589;

			FrameLow16 [8] = 590;
			FrameHigh16 [8] = 753;

			FrameLow16 [9] = 754;
			FrameHigh16 [9] = 930;



			Weight16 [0, 0] = 3379;
			Weight16 [0, 1] = 3458;
			Weight16 [0, 2] = 3518;
			Weight16 [0, 3] = 3558;
			Weight16 [0, 4] = 3658;
			Weight16 [0, 5] = 3758;
			Weight16 [0, 6] = 3858;
			Weight16 [0, 7] = 4058;
			Weight16 [0, 8] = 4900;
			Weight16 [0, 9] = 5000;

			Weight16 [1, 0] = 3379;
			Weight16 [1, 1] = 3458;
			Weight16 [1, 2] = 3518;
			Weight16 [1, 3] = 3558;
			Weight16 [1, 4] = 3658;
			Weight16 [1, 5] = 3758;
			Weight16 [1, 6] = 3858;
			Weight16 [1, 7] = 4058;
			Weight16 [1, 8] = 4900;
			Weight16 [1, 9] = 5000;



			// All 16-series slots get 19761.50.
			for (int i = 0; i < Prices16.Length; i++)
				Prices16 [i] = 19761.50;



			// The same 350 pad and the literal 5375 and 6375 tail as in HH_188 give identical L16
			// and l16 tables for the two entries.
			int nFramePad12 = 350;

			L16 [0] = 600 + nFramePad12;
			L16 [1] = 1000 + nFramePad12;
			L16 [2] = 1300 + nFramePad12;
			L16 [3] = 1500 + nFramePad12;
			L16 [4] = 2000 + nFramePad12;
			L16 [5] = 2500 + nFramePad12;
			L16 [6] = 3000 + nFramePad12;
			L16 [7] = 4000 + nFramePad12;
			L16 [8] = 5375;
			L16 [9] = 6375;

			l16 [0] = L16 [0] - 70;
			l16 [1] = L16 [1] - 70;
			l16 [2] = L16 [2] - 70;
			l16 [3] = L16 [3] - 70;
			l16 [4] = L16 [4] - 70;
			l16 [5] = L16 [5] - 70;
			l16 [6] = L16 [6] - 70;
			l16 [7] = L16 [7] - 70;
			l16 [8] = L16 [8] - 70;
			l16 [9] = L16 [9] - 70;

			Exc.Weight16 = Weight16;
			Exc.LowFrame16 = FrameLow16;
			Exc.HighFrame16 = FrameHigh16;
			Exc.FramePrice16 = Prices16;

			features.L16 = L16;
			features.l16 = l16;

			Exc.Features = features;
			Exc.ChannelVolume = 0.00651;


			m_list.Add (Exc);



			// Entry 7, keyed HH_145, gets InternalIndex 25. It returns to eight bands per series
			// but starts its base lengths at 1000 instead of 600.
			Exc = CreateHotExchanger ();

			Exc.AddHotRecord (TalveNex.Channel.TL, 0.6645, 0.33, 0.00345, 1.072, 1.81, 0.333,
												 19.56, -0.3308);
			Exc.AddHotRecord (TalveNex.Channel.TM, 0.6616, 0.33, 0.00345, 1.072, 1.81, 0.333,
												 8.91, -0.3193);

			Exc.AddHotRecord (TalveNex.Channel.TK, 0.6781, 0.33, 0.00345, 1.072, 1.81, 0.189,
												 6.09, -0.3573);



			// The 0.4 passed here is below the Dy1 of 0.425 set for this entry.
			Exc.SetInvariantValues (sName.HH_145, 0.4, 1.45);
			Exc.MaxChannels = 925;
			Exc.InternalIndex = nNumExc;
			nNumExc++;
			Exc.Dy1 = 0.425;
			// 300000 is an int, but dividing it by the double 3.6 makes the whole expression
			// double: 300000 / 3.6 ≈ 83333.33, then / 100 ≈ 833.33, with no integer truncation.
			Exc.Gmax = 300000 / 3.6 / 100.0;
			Exc.KSI = 1.1;
			Exc.FWeight = CreateFurniture (11.14, 9.28, 0.32, 0.33, 0.4);
			Exc.FPrice = CreateFurniture (244.60, 203.55, 49.56, 45.55, 471.65);
			Exc.FPrice.VITON_160 = Exc.FPrice.VITON_200 / 1.18;



			Exc.FrameType = "TC";


			features = CreateHotFeatures ();

			features.A = 1260;
			features.B = 2710;
			features.C = 660;
			features.D = 1410;
			features.E = 400;
			features.F = 1110;
			features.G = 160;

			// Eight bands again, with every array sized by the literal 8.
			FrameLow10 = GetFrames (8);
			FrameHigh10 = GetFrames (8);
			Prices10 = GetPrices (8);

			Weight10 = AllocateWeightMemory (8);

			L10 = GetFrames (8);
			l10 = GetFrames (8);

			// The 10-series bands are wider here, from 0–95 up to 763–929.
			FrameLow10 [0] = 0;
			FrameHigh10 [0] = 95;

			FrameLow10 [1] = 96;
			FrameHigh10 [1] = 179;

			FrameLow10 [2] = 180;
			FrameHigh10 [2] = 262;

			FrameLow10 [3] = 263;
			FrameHigh10 [3] = 345;

			FrameLow10 [4] = 346;
			FrameHigh10 [4] = 429;

			FrameLow10 [5] = 430;
			FrameHigh10 [5] = 595;

			FrameLow10 [6] = 596;
			FrameHigh10 [6] = 762;

			FrameLow10 [7] = 763;
			FrameHigh10 [7] = 929;




			// Weights go up by about 107 per band for the first five bands, then by about 214,
			// from 3990 to 5059.
			Weight10 [0, 0] = 3990;
			Weight10 [0, 1] = 4097;
			Weight10 [0, 2] = 4204;
			Weight10 [0, 3] = 4311;
			Weight10 [0, 4] = 4418;
			Weight10 [0, 5] = 4631;
			Weight10 [0, 6] = 4845;
			Weight10 [0, 7] = 5059;

			Weight10 [1, 0] = 3990;
			Weight10 [1, 1] = 4097;
			Weight10 [1, 2] = 4204;
			Weight10 [1, 3] = 4311;
			Weight10 [1, 4] = 4418;
			Weight10 [1, 5] = 4631;
			Weight10 [1, 6] = 4845;
			Weight10 [1, 7] = 5059;



			// All 10-series slots get 14528.67.
			for (int i = 0; i < Prices10.Length; i++)
				Prices10 [i] = 14528.67;



			// With a pad of 350, L10 runs 1350, 1850, 2350, 2850, 3350 and 4350, followed by the
			// literals 5375 and 6375.
			int nFramePad13 = 350;

			L10 [0] = 1000 + nFramePad13;
			L10 [1] = 1500 + nFramePad13;
			L10 [2] = 2000 + nFramePad13;
			L10 [3] = 2500 + nFramePad13;
			L10 [4] = 3000 + nFramePad13;
			L10 [5] = 4000 + nFramePad13;
			L10 [6] = 5375;
			L10 [7] = 6375;

			l10 [0] = L10 [0] - 70;
			l10 [1] = L10 [1] - 70;
			l10 [2] = L10 [2] - 70;
			l10 [3] = L10 [3] - 70;
			l10 [4] = L10 [4] - 70;
			l10 [5] = L10 [5] - 70;
			l10 [6] = L10 [6] - 70;
			l10 [7] = L10 [7] - 70;



			Exc.Weight10 = Weight10;
			Exc.LowFrame10 = FrameLow10;
			Exc.HighFrame10 = FrameHigh10;
			Exc.FramePrice10 = Prices10;

			features.L10 = L10;
			features.l10 = l10;


			// The 16-series bands run from 0–93 up to 747–926.
			FrameLow16 = GetFrames (8);
			FrameHigh16 = GetFrames (8);
			Prices16 = GetPrices (8);

			Weight16 = AllocateWeightMemory (8);

			L16 = GetFrames (8);
			l16 = GetFrames (8);

			FrameLow16 [0] = 0;
			FrameHigh16 [0] = 93;

			FrameLow16 [1] = 94;
			FrameHigh16 [1] = 176;

			FrameLow16 [2] = 177;
			FrameHigh16 [2] = 254;

			FrameLow16 [3] = 255;
			FrameHigh16 [3] = 336;

			FrameLow16 [4] = 337;
			FrameHigh16 [4] = 418;

			FrameLow16 [5] = 419;
			FrameHigh16 [5] = 582;

			FrameLow16 [6] = 583;
			FrameHigh16 [6] = 746;

			FrameLow16 [7] = 747;
			FrameHigh16 [7] = 926;



			// In this entry the 16-series weights (3111 to 4179) are lower than the 10-series
			// weights for the same band.
			Weight16 [0, 0] = 3111;
			Weight16 [0, 1] = 3218;
			Weight16 [0, 2] = 3325;
			Weight16 [0, 3] = 3432;
			Weight16 [0, 4] = 3538;
			Weight16 [0, 5] = 3752;
			Weight16 [0, 6] = 3966;
			Weight16 [0, 7] = 4179;

			Weight16 [1, 0] = 3111;
			Weight16 [1, 1] = 3218;
			Weight16 [1, 2] = 3325;
			Weight16 [1, 3] = 3432;
			Weight16 [1, 4] = 3538;
			Weight16 [1, 5] = 3752;
			Weight16 [1, 6] = 3966;
			Weight16 [1, 7] = 4179;



			// All 16-series slots get 17189.74.
			for (int i = 0; i < Prices16.Length; i++)
				Prices16 [i] = 17189.74;



			// With a pad of 370, L16[0] = 1370 and L16[5] = 4370. The last two entries are
			// literals 5395 and 6395, twenty above the 10-series tail.
			int nFramePad14 = 370;

			L16 [0] = 1000 + nFramePad14;
			L16 [1] = 1500 + nFramePad14;
			L16 [2] = 2000 + nFramePad14;
			L16 [3] = 2500 + nFramePad14;
			L16 [4] = 3000 + nFramePad14;
			L16 [5] = 4000 + nFramePad14;
			L16 [6] = 5395;
			L16 [7] = 6395;

			l16 [0] = L16 [0] - 70;
			l16 [1] = L16 [1] - 70;
			l16 [2] = L16 [2] - 70;
			l16 [3] = L16 [3] - 70;
			l16 [4] = L16 [4] - 70;
			l16 [5] = L16 [5] - 70;
			l16 [6] = L16 [6] - 70;
			l16 [7] = L16 [7] - 70;



			Exc.Weight16 = Weight16;
			Exc.LowFrame16 = FrameLow16;
			Exc.HighFrame16 = FrameHigh16;
			Exc.FramePrice16 = Prices16;

			features.L16 = L16;
			features.l16 = l16;

			Exc.Features = features;
			// ChannelVolume for HH_145 is about 0.00669.
			Exc.ChannelVolume = 0.006690000000000001;



			m_list.Add (Exc);



			// Entry 8, keyed HH_210, gets InternalIndex 26. Only 10-series tables are filled for
			// it, and its features object receives only L10 and l10.
			Exc = CreateHotExchanger ();

			Exc.AddHotRecord (TalveNex.Channel.TL, 0.652, 0.33, 0.00345, 1.072, 2.301, 0.437,
												 23.4, -0.3308);
			Exc.AddHotRecord (TalveNex.Channel.TM, 0.6638, 0.33, 0.00345, 1.072, 2.301, 0.288,
												 11.91, -0.3314);

			Exc.AddHotRecord (TalveNex.Channel.TK, 0.6762, 0.33, 0.00345, 1.072, 2.301, 0.171,
												 6.96, -0.3518);



			Exc.SetInvariantValues (sName.HH_210, 0.4, 2.205);
			Exc.MaxChannels = 928;
			Exc.InternalIndex = nNumExc;
			nNumExc++;
			Exc.Dy1 = 0.425;
			// It uses the same Gmax expression as HH_145, about 833.33.
			Exc.Gmax = 300000 / 3.6 / 100.0;

			Exc.KSI = 1.1;
			Exc.FWeight = CreateFurniture (11.46, 11.6, 0.48, 0.49, 0.6);
			// The first two price figures are equal (260.90), and VITON_160 is derived as usual.
			Exc.FPrice = CreateFurniture (260.90, 260.90, 49.56, 36.23, 499.97);
			Exc.FPrice.VITON_160 = Exc.FPrice.VITON_200 / 1.18;



			Exc.FrameType = "TC";


			features = CreateHotFeatures ();

			features.A = 1260;
			features.B = 3200;
			features.C = 660;
			features.D = 1901;
			features.E = 400;
			features.F = 1110;
			features.G = 160;

			FrameLow10 = GetFrames (8);
			FrameHigh10 = GetFrames (8);
			Prices10 = GetPrices (8);

			Weight10 = AllocateWeightMemory (8);

			L10 = GetFrames (8);
			l10 = GetFrames (8);

			// The 10-series bands are the same as HH_145's, from 0–95 up to 763–929.
			FrameLow10 [0] = 0;
			FrameHigh10 [0] = 95;

			FrameLow10 [1] = 96;
			FrameHigh10 [1] = 179;

			FrameLow10 [2] = 180;
			FrameHigh10 [2] = 262;

			FrameLow10 [3] = 263;
			FrameHigh10 [3] = 345;

			FrameLow10 [4] = 346;
			FrameHigh10 [4] = 429;

			FrameLow10 [5] = 430;
			FrameHigh10 [5] = 595;

			FrameLow10 [6] = 596;
			FrameHigh10 [6] = 762;

			FrameLow10 [7] = 763;
			FrameHigh10 [7] = 929;




			// Weights run from 4830 to 5898 in the same step pattern as HH_145.
			Weight10 [0, 0] = 4830;
			Weight10 [0, 1] = 4937;
			Weight10 [0, 2] = 5044;
			Weight10 [0, 3] = 5151;
			Weight10 [0, 4] = 5257;
			Weight10 [0, 5] = 5471;
			Weight10 [0, 6] = 5685;
			Weight10 [0, 7] = 5898;

			Weight10 [1, 0] = 4830;
			Weight10 [1, 1] = 4937;
			Weight10 [1, 2] = 5044;
			Weight10 [1, 3] = 5151;
			Weight10 [1, 4] = 5257;
			Weight10 [1, 5] = 5471;
			Weight10 [1, 6] = 5685;
			Weight10 [1, 7] = 5898;



			// All 10-series slots get 17930.91.
			for (int i = 0; i < Prices10.Length; i++)
				Prices10 [i] = 17930.91;



			// All eight lengths are literals here rather than base plus pad. They run from 1285 to
			// 6375, giving l10[0] = 1215.
			L10 [0] = 1285;
			L10 [1] = 1785;
			L10 [2] = 2285;
			L10 [3] = 2785;
			L10 [4] = 3350;
			L10 [5] = 4350;
			L10 [6] = 5375;
			L10 [7] = 6375;

			l10 [0] = L10 [0] - 70;
			l10 [1] = L10 [1] - 70;
			l10 [2] = L10 [2] - 70;
			l10 [3] = L10 [3] - 70;
			l10 [4] = L10 [4] - 70;
			l10 [5] = L10 [5] - 70;
			l10 [6] = L10 [6] - 70;
			l10 [7] = L10 [7] - 70;



			Exc.Weight10 = Weight10;
			Exc.LowFrame10 = FrameLow10;
			Exc.HighFrame10 = FrameHigh10;
			Exc.FramePrice10 = Prices10;

			features.L10 = L10;
			features.l10 = l10;
			// Features is attached directly after the 10-series length arrays, since no 16 series
			// is built for this entry.
			Exc.Features = features;

			// ChannelVolume for HH_210 is 0.00851.
			Exc.ChannelVolume = 0.00851;



			m_list.Add (Exc);



			// Entry 9, keyed HH_201, gets InternalIndex 27. Like HH_210, it has only 10-series
			// tables.
			Exc = CreateHotExchanger ();

			Exc.AddHotRecord (TalveNex.Channel.TL, 0.7536, 0.33, 0.00345, 1.172, 2.322, 0.194,
												 2.04, -0.04);
			Exc.AddHotRecord (TalveNex.Channel.TM, 0.7661, 0.33, 0.00345, 1.172, 2.322, 0.126,
												0.959, -0.0454);

			Exc.AddHotRecord (TalveNex.Channel.TK, 0.7728, 0.33, 0.00345, 1.172, 2.322, 0.0695,
												 0.558, -0.0821);



			// The 0.5 passed here is above the Dy1 of 0.482 set just below.
			Exc.SetInvariantValues (sName.HH_201, 0.5, 2.1);
			Exc.MaxChannels = 928;
			Exc.InternalIndex = nNumExc;
			nNumExc++;
			Exc.Dy1 = 0.482;
			// 500000 / 3.6 ≈ 138888.89, then / 125 ≈ 1111.11, computed in double arithmetic.
			Exc.Gmax = 500000 / 3.6 / 125.0;

			Exc.KSI = 1.1;
			Exc.FWeight = CreateFurniture (14.97, 14.97, 0.36, 0.37, 0.4);
			Exc.FPrice = CreateFurniture (328.40, 328.40, 29.50, 28.09, 303.47);
			Exc.FPrice.VITON_160 = Exc.FPrice.VITON_200 / 1.18;



			Exc.FrameType = "TC";


			features = CreateHotFeatures ();

			features.A = 1370;
			features.B = 3212;
			features.C = 672;
			features.D = 1822;
			features.E = 450;
			features.F = 1220;
			features.G = 160;

			FrameLow10 = GetFrames (8);
			FrameHigh10 = GetFrames (8);
			Prices10 = GetPrices (8);

			Weight10 = AllocateWeightMemory (8);

			L10 = GetFrames (8);
			l10 = GetFrames (8);

			// The bands run from 0–91 up to 748–921, each low one more than the previous high.
			FrameLow10 [0] = 0;
			FrameHigh10 [0] = 91;

			FrameLow10 [1] = 92;
			FrameHigh10 [1] = 173;

			FrameLow10 [2] = 174;
			FrameHigh10 [2] = 255;

			FrameLow10 [3] = 256;
			FrameHigh10 [3] = 337;

			FrameLow10 [4] = 338;
			FrameHigh10 [4] = 419;

			FrameLow10 [5] = 420;
			FrameHigh10 [5] = 583;

			FrameLow10 [6] = 584;
			FrameHigh10 [6] = 747;

			FrameLow10 [7] = 748;
			FrameHigh10 [7] = 921;




			// Weights run from 6073 to 7141, the heaviest table in this method.
			Weight10 [0, 0] = 6073;
			Weight10 [0, 1] = 6180;
			Weight10 [0, 2] = 6286;
			Weight10 [0, 3] = 6393;
			Weight10 [0, 4] = 6500;
			Weight10 [0, 5] = 6714;
			Weight10 [0, 6] = 6927;
			Weight10 [0, 7] = 7141;

			Weight10 [1, 0] = 6073;
			Weight10 [1, 1] = 6180;
			Weight10 [1, 2] = 6286;
			Weight10 [1, 3] = 6393;
			Weight10 [1, 4] = 6500;
			Weight10 [1, 5] = 6714;
			Weight10 [1, 6] = 6927;
			Weight10 [1, 7] = 7141;



			// All 10-series slots get 18948.89.
			for (int i = 0; i < Prices10.Length; i++)
				Prices10 [i] = 18948.89;



			// The lengths are literals from 1295 to 6385; for example l10[3] = 2860 − 70 = 2790.
			L10 [0] = 1295;
			L10 [1] = 1795;
			L10 [2] = 2295;
			L10 [3] = 2860;
			L10 [4] = 3360;
			L10 [5] = 4360;
			L10 [6] = 5385;
			L10 [7] = 6385;

			l10 [0] = L10 [0] - 70;
			l10 [1] = L10 [1] - 70;
			l10 [2] = L10 [2] - 70;
			l10 [3] = L10 [3] - 70;
			l10 [4] = L10 [4] - 70;
			l10 [5] = L10 [5] - 70;
			l10 [6] = L10 [6] - 70;
			l10 [7] = L10 [7] - 70;



			Exc.Weight10 = Weight10;
			Exc.LowFrame10 = FrameLow10;
			Exc.HighFrame10 = FrameHigh10;
			Exc.FramePrice10 = Prices10;

			features.L10 = L10;
			features.l10 = l10;

			Exc.Features = features;

			// ChannelVolume for HH_201 is 0.00939.
			Exc.ChannelVolume = 0.00939;



			m_list.Add (Exc);



			// Entry 10, keyed HH_86, gets InternalIndex 28. It reuses the geometry arguments of
			// HH_110 (0.33, 0.00245, 0.446) with 1.844 in place of 2.244, and it also passes the
			// trailing 0.0.
			Exc = CreateHotExchanger ();

			Exc.AddHotRecord (TalveNex.Channel.TL, 0.752, 0.33, 0.00245, 0.446, 1.844, 0.24,
												 5.97, -0.0778, 0.0);
			Exc.AddHotRecord (TalveNex.Channel.TM, 0.7469, 0.33, 0.00245, 0.446, 1.844, 0.1515,
												 1.394, -0.0371, 0.0);

			Exc.AddHotRecord (TalveNex.Channel.TK, 0.761, 0.33, 0.00245, 0.446, 1.844, 0.0808,
												 0.883, -0.0851, 0.0);




			// As for HH_110, default delta is set for all three channels after their records are
			// added.
			Exc.SetDefaultDeltaEqual (TalveNex.Channel.TL);
			Exc.SetDefaultDeltaEqual (TalveNex.Channel.TM);


			Exc.SetDefaultDeltaEqual (TalveNex.Channel.TK);

			// HH_86 keeps the HH_110 values for Dy1, MaxChannels and the Gmax expression; only the
			// name key and the second value (0.9) change.
			Exc.SetInvariantValues (sName.HH_86, 0.15, 0.9);


			Exc.MaxChannels = 658;
			Exc.InternalIndex = nNumExc;
			nNumExc++;
			Exc.Dy1 = 0.15;
			Exc.Gmax = 19000.0 / 3.6 / 50.0;

			Exc.KSI = 1.1;
			Exc.FWeight = CreateFurniture (3.86, 3.86, 0.19, 0.20, 0.3);
			Exc.FPrice = CreateFurniture (96.65, 83.67, 11.45, 15.70, 220.95);
			Exc.FPrice.VITON_160 = Exc.FPrice.VITON_200 / 1.18;



			features = CreateHotFeatures ();

			// The features match HH_110 except B and D, which are each 400 smaller.
			features.A = 608;
			features.B = 2348;
			features.C = 296;
			features.D = 1694;
			features.E = 275;
			features.F = 508;
			features.G = 100;

			FrameLow10 = GetFrames (8);
			FrameHigh10 = GetFrames (8);
			Prices10 = GetPrices (8);

			Weight10 = AllocateWeightMemory (8);

			L10 = GetFrames (8);
			l10 = GetFrames (8);

			// The band limits repeat HH_110 exactly, from 0–40 up to 478–659.
			FrameLow10 [0] = 0;
			FrameHigh10 [0] = 40;

			FrameLow10 [1] = 41;
			FrameHigh10 [1] = 113;

			FrameLow10 [2] = 114;
			FrameHigh10 [2] = 168;

			FrameLow10 [3] = 169;
			FrameHigh10 [3] = 204;

			FrameLow10 [4] = 205;
			FrameHigh10 [4] = 295;

			FrameLow10 [5] = 296;
			FrameHigh10 [5] = 386;

			FrameLow10 [6] = 387;
			FrameHigh10 [6] = 477;

			FrameLow10 [7] = 478;
			FrameHigh10 [7] = 659;



			// Weights are lighter than HH_110's, from 1169 to 1522.
			Weight10 [0, 0] = 1169;
			Weight10 [0, 1] = 1211;
			Weight10 [0, 2] = 1242;
			Weight10 [0, 3] = 1263;
			Weight10 [0, 4] = 1315;
			Weight10 [0, 5] = 1367;
			Weight10 [0, 6] = 1419;
			Weight10 [0, 7] = 1522;

			Weight10 [1, 0] = 1169;
			Weight10 [1, 1] = 1211;
			Weight10 [1, 2] = 1242;
			Weight10 [1, 3] = 1263;
			Weight10 [1, 4] = 1315;
			Weight10 [1, 5] = 1367;
			Weight10 [1, 6] = 1419;
			Weight10 [1, 7] = 1522;



			// All 10-series slots get 4045.17.
			for (int i = 0; i < Prices10.Length; i++)
				Prices10 [i] = 4045.17;



			// The variable declared for the first entry is reassigned to the same 257, so L10[0] =
			// 857. This time l10 is derived, giving 787 instead of HH_110's literal 660.
			nFramePad = 257;

			L10 [0] = 600 + nFramePad;
			L10 [1] = 1000 + nFramePad;
			L10 [2] = 1300 + nFramePad;
			L10 [3] = 1500 + nFramePad;
			L10 [4] = 2000 + nFramePad;
			L10 [5] = 2500 + nFramePad;
			L10 [6] = 3000 + nFramePad;
			L10 [7] = 4000 + nFramePad;

			l10 [0] = L10 [0] - 70;
			l10 [1] = L10 [1] - 70;
			l10 [2] = L10 [2] - 70;
			l10 [3] = L10 [3] - 70;
			l10 [4] = L10 [4] - 70;
			l10 [5] = L10 [5] - 70;
			l10 [6] = L10 [6] - 70;
			l10 [7] = L10 [7] - 70;



			Exc.Weight10 = Weight10;
			Exc.LowFrame10 = FrameLow10;
			Exc.HighFrame10 = FrameHigh10;
			Exc.FramePrice10 = Prices10;

			features.L10 = L10;
			features.l10 = l10;

			FrameLow16 = GetFrames (8);
			FrameHigh16 = GetFrames (8);
			Prices16 = GetPrices (8);

			Weight16 = AllocateWeightMemory (8);

			L16 = GetFrames (8);
			l16 = GetFrames (8);

			// The 16-series bands are again the HH_110 limits.
			FrameLow16 [0] = 0;
			FrameHigh16 [0] = 40;

			FrameLow16 [1] = 41;
			FrameHigh16 [1] = 113;

			FrameLow16 [2] = 114;
			FrameHigh16 [2] = 168;

			FrameLow16 [3] = 169;
			FrameHigh16 [3] = 204;

			FrameLow16 [4] = 205;
			FrameHigh16 [4] = 295;

			FrameLow16 [5] = 296;
			FrameHigh16 [5] = 386;

			FrameLow16 [6] = 387;
			FrameHigh16 [6] = 477;

			FrameLow16 [7] = 478;
			FrameHigh16 [7] = 659;



			Weight16 [0, 0] = 1169;
			Weight16 [0, 1] = 1211;
			Weight16 [0, 2] = 1242;
			Weight16 [0, 3] = 1263;
			Weight16 [0, 4] = 1315;
			Weight16 [0, 5] = 1367;
			Weight16 [0, 6] = 1419;
			Weight16 [0, 7] = 1522;

			Weight16 [1, 0] = 1169;
			Weight16 [1, 1] = 1211;
			Weight16 [1, 2] = 1242;
			Weight16 [1, 3] = 1263;
			Weight16 [1, 4] = 1315;
			Weight16 [1, 5] = 1367;
			Weight16 [1, 6] = 1419;
			Weight16 [1, 7] = 1522;



			// All 16-series slots get 4670.26.
			for (int i = 0; i < Prices16.Length; i++)
				Prices16 [i] = 4670.26;



			// With a pad of 267, L16[0] = 867 and l16[0] = 797.
			nFramePad2 = 267;

			L16 [0] = 600 + nFramePad2;
			L16 [1] = 1000 + nFramePad2;
			L16 [2] = 1300 + nFramePad2;
			L16 [3] = 1500 + nFramePad2;
			L16 [4] = 2000 + nFramePad2;
			L16 [5] = 2500 + nFramePad2;
			L16 [6] = 3000 + nFramePad2;
			L16 [7] = 4000 + nFramePad2;

			l16 [0] = L16 [0] - 70;
			l16 [1] = L16 [1] - 70;
			l16 [2] = L16 [2] - 70;
			l16 [3] = L16 [3] - 70;
			l16 [4] = L16 [4] - 70;
			l16 [5] = L16 [5] - 70;
			l16 [6] = L16 [6] - 70;
			l16 [7] = L16 [7] - 70;


			Exc.FramePrice16 = Prices16;
			Exc.Weight16 = Weight16;

			Exc.LowFrame16 = FrameLow16;
			Exc.HighFrame16 = FrameHigh16;


			features.L16 = L16;
			features.l16 = l16;
			// FrameType and Features are set together here, after both series are attached.
			Exc.FrameType = "TC";
			Exc.Features = features;
			// ChannelVolume for HH_86 is about 0.00201.
			Exc.ChannelVolume = 0.0020099999999999996;


			m_list.Add (Exc);



			// Entry 11, keyed HH_130, gets InternalIndex 29. It starts a group of four entries
			// with MaxChannels near 683 and a shared Gmax literal.
			Exc = CreateHotExchanger ();

			// The three records share 0.33, 0.0025, 0.595 and 2.091; the leading coefficient falls
			// from TL to TK here (0.684, 0.674, 0.645).
			Exc.AddHotRecord (TalveNex.Channel.TL, 0.684, 0.33, 0.0025, 0.595, 2.091, 0.392,
												 3.4, -0.0575);
			Exc.AddHotRecord (TalveNex.Channel.TM, 0.674, 0.33, 0.0025, 0.595, 2.091, 0.288,
												 2.55, -0.13);

			Exc.AddHotRecord (TalveNex.Channel.TK, 0.645, 0.33, 0.0025, 0.595, 2.091, 0.252,
												 1.27, -0.1463);

			Exc.SetInvariantValues (sName.HH_130, 0.2, 1.33);
			Exc.MaxChannels = 683;
			Exc.InternalIndex = nNumExc;
			nNumExc++;
			// Dy1 0.212 and Gmax 211.11… are reused by HH_100, HH_152 and HH_220.
			Exc.Dy1 = 0.212;
			Exc.Gmax = 211.11111111111111;

			Exc.KSI = 1.1;
			Exc.FWeight = CreateFurniture (6.84, 5.70, 0.210, 0.215, 0.33);
			Exc.FPrice = CreateFurniture (141.49, 122.25, 14.87, 22.42, 241.2);
			Exc.FPrice.VITON_160 = Exc.FPrice.VITON_200 / 1.18;



			Exc.FrameType = "TC";


			features = CreateHotFeatures ();

			features.A = 770;
			features.B = 2800;
			features.C = 395;
			features.D = 1891;
			features.E = 315;
			features.F = 620;
			features.G = 160;

			FrameLow10 = GetFrames (8);
			FrameHigh10 = GetFrames (8);
			Prices10 = GetPrices (8);

			Weight10 = AllocateWeightMemory (8);

			L10 = GetFrames (8);
			l10 = GetFrames (8);

			// The 10-series bands run from 0–66 up to 503–684.
			FrameLow10 [0] = 0;
			FrameHigh10 [0] = 66;

			FrameLow10 [1] = 67;
			FrameHigh10 [1] = 139;

			FrameLow10 [2] = 140;
			FrameHigh10 [2] = 193;

			FrameLow10 [3] = 194;
			FrameHigh10 [3] = 230;

			FrameLow10 [4] = 231;
			FrameHigh10 [4] = 320;

			FrameLow10 [5] = 321;
			FrameHigh10 [5] = 411;

			FrameLow10 [6] = 412;
			FrameHigh10 [6] = 502;

			FrameLow10 [7] = 503;
			FrameHigh10 [7] = 684;



			// Weights run from 1846 to 2439, rows 0 and 1 identical.
			Weight10 [0, 0] = 1846;
			Weight10 [0, 1] = 1915;
			Weight10 [0, 2] = 1968;
			Weight10 [0, 3] = 2003;
			Weight10 [0, 4] = 2090;
			Weight10 [0, 5] = 2177;
			Weight10 [0, 6] = 2264;
			Weight10 [0, 7] = 2439;

			Weight10 [1, 0] = 1846;
			Weight10 [1, 1] = 1915;
			Weight10 [1, 2] = 1968;
			Weight10 [1, 3] = 2003;
			Weight10 [1, 4] = 2090;
			Weight10 [1, 5] = 2177;
			Weight10 [1, 6] = 2264;
			Weight10 [1, 7] = 2439;



			// All 10-series slots get 6384.76.
			for (int i = 0; i < Prices10.Length; i++)
				Prices10 [i] = 6384.76;


			// With a pad of 290, L10[0] = 890 and l10[0] = 820.
			nFramePad3 = 290;

			L10 [0] = 600 + nFramePad3;
			L10 [1] = 1000 + nFramePad3;
			L10 [2] = 1300 + nFramePad3;
			L10 [3] = 1500 + nFramePad3;
			L10 [4] = 2000 + nFramePad3;
			L10 [5] = 2500 + nFramePad3;
			L10 [6] = 3000 + nFramePad3;
			L10 [7] = 4000 + nFramePad3;

			l10 [0] = L10 [0] - 70;
			l10 [1] = L10 [1] - 70;
			l10 [2] = L10 [2] - 70;
			l10 [3] = L10 [3] - 70;
			l10 [4] = L10 [4] - 70;
			l10 [5] = L10 [5] - 70;
			l10 [6] = L10 [6] - 70;
			l10 [7] = L10 [7] - 70;

			Exc.Weight10 = Weight10;
			Exc.LowFrame10 = FrameLow10;
			Exc.HighFrame10 = FrameHigh10;
			Exc.FramePrice10 = Prices10;


			features.L10 = L10;
			features.l10 = l10;

			FrameLow16 = GetFrames (8);
			FrameHigh16 = GetFrames (8);
			Prices16 = GetPrices (8);

			Weight16 = AllocateWeightMemory (8);

			L16 = GetFrames (8);
			l16 = GetFrames (8);

			// The 16-series bands run from 0–64 up to 489–667.
			FrameLow16 [0] = 0;
			FrameHigh16 [0] = 64;

			FrameLow16 [1] = 65;
			FrameHigh16 [1] = 131;

			FrameLow16 [2] = 132;
			FrameHigh16 [2] = 184;

			FrameLow16 [3] = 185;
			FrameHigh16 [3] = 220;

			FrameLow16 [4] = 221;
			FrameHigh16 [4] = 309;

			FrameLow16 [5] = 310;
			FrameHigh16 [5] = 398;

			FrameLow16 [6] = 399;
			FrameHigh16 [6] = 488;

			FrameLow16 [7] = 489;
			FrameHigh16 [7] = 667;



			Weight16 [0, 0] = 1846;
			Weight16 [0, 1] = 1915;
			Weight16 [0, 2] = 1968;
			Weight16 [0, 3] = 2003;
			Weight16 [0, 4] = 2090;
			Weight16 [0, 5] = 2177;
			Weight16 [0, 6] = 2264;
			Weight16 [0, 7] = 2439;

			Weight16 [1, 0] = 1846;
			Weight16 [1, 1] = 1915;
			Weight16 [1, 2] = 1968;
			Weight16 [1, 3] = 2003;
			Weight16 [1, 4] = 2090;
			Weight16 [1, 5] = 2177;
			Weight16 [1, 6] = 2264;
			Weight16 [1, 7] = 2439;



			// All 16-series slots get 7715.29.
			for (int i = 0; i < Prices16.Length; i++)
				Prices16 [i] = 7715.29;



			// With a pad of 300, L16[0] = 900 and l16[7] = 4230.
			nFramePad4 = 300;

			L16 [0] = 600 + nFramePad4;
			L16 [1] = 1000 + nFramePad4;
			L16 [2] = 1300 + nFramePad4;
			L16 [3] = 1500 + nFramePad4;
			L16 [4] = 2000 + nFramePad4;
			L16 [5] = 2500 + nFramePad4;
			L16 [6] = 3000 + nFramePad4;
			L16 [7] = 4000 + nFramePad4;

			l16 [0] = L16 [0] - 70;
			l16 [1] = L16 [1] - 70;
			l16 [2] = L16 [2] - 70;
			l16 [3] = L16 [3] - 70;
			l16 [4] = L16 [4] - 70;
			l16 [5] = L16 [5] - 70;
			l16 [6] = L16 [6] - 70;
			l16 [7] = L16 [7] - 70;


			Exc.FramePrice16 = Prices16;
			Exc.Weight16 = Weight16;


			Exc.LowFrame16 = FrameLow16;
			Exc.HighFrame16 = FrameHigh16;

			features.L16 = L16;
			features.l16 = l16;

			Exc.Features = features;
			// ChannelVolume for HH_130 is 0.00311.
			Exc.ChannelVolume = 0.00311;


			m_list.Add (Exc);



			// Entry 12, keyed HH_100, gets InternalIndex 30. It has the same channel geometry as
			// HH_130 but a shorter fifth argument (1.689).
			Exc = CreateHotExchanger ();

			Exc.AddHotRecord (TalveNex.Channel.TL, 0.663, 0.33, 0.0025, 0.595, 1.689, 0.42,
												 2.55, -0.0362);
			Exc.AddHotRecord (TalveNex.Channel.TM, 0.677, 0.33, 0.0025, 0.595, 1.689, 0.256,
												 2.989, -0.1631);

			Exc.AddHotRecord (TalveNex.Channel.TK, 0.69, 0.33, 0.0025, 0.595, 1.689, 0.166, 1.522,
												 -0.1798);

			// HH_100 passes 1.0 as the second invariant value.
			Exc.SetInvariantValues (sName.HH_100, 0.2, 1.0);
			Exc.MaxChannels = 683;
			Exc.InternalIndex = nNumExc;
			nNumExc++;
			Exc.Dy1 = 0.212;
			Exc.Gmax = 211.11111111111111;

			Exc.KSI = 1.1;
			Exc.FWeight = CreateFurniture (5.57, 4.64, 0.2, 0.21, 0.30);
			Exc.FPrice = CreateFurniture (115.64, 100.70, 20.54, 17.47, 228.58);
			Exc.FPrice.VITON_160 = Exc.FPrice.VITON_200 / 1.18;



			Exc.FrameType = "TC";



			features = CreateHotFeatures ();

			features.A = 770;
			features.B = 2300;
			features.C = 395;
			features.D = 1489;
			features.E = 314;
			features.F = 620;
			// G is 150 here, where the neighbouring entries use 160.
			features.G = 150;

			FrameLow10 = GetFrames (8);
			FrameHigh10 = GetFrames (8);
			Prices10 = GetPrices (8);

			Weight10 = AllocateWeightMemory (8);

			L10 = GetFrames (8);
			l10 = GetFrames (8);

			// The 10-series bands run from 0–68 up to 505–686.
			FrameLow10 [0] = 0;
			FrameHigh10 [0] = 68;

			FrameLow10 [1] = 69;
			FrameHigh10 [1] = 140;

			FrameLow10 [2] = 141;
			FrameHigh10 [2] = 195;

			FrameLow10 [3] = 196;
			FrameHigh10 [3] = 231;

			FrameLow10 [4] = 232;
			FrameHigh10 [4] = 322;

			FrameLow10 [5] = 323;
			FrameHigh10 [5] = 413;

			FrameLow10 [6] = 414;
			FrameHigh10 [6] = 504;

			FrameLow10 [7] = 505;
			FrameHigh10 [7] = 686;



			// Weights run from 1504 to 1917.
			Weight10 [0, 0] = 1504;
			Weight10 [0, 1] = 1552;
			Weight10 [0, 2] = 1589;
			Weight10 [0, 3] = 1613;
			Weight10 [0, 4] = 1674;
			Weight10 [0, 5] = 1735;
			Weight10 [0, 6] = 1796;
			Weight10 [0, 7] = 1917;

			Weight10 [1, 0] = 1504;
			Weight10 [1, 1] = 1552;
			Weight10 [1, 2] = 1589;
			Weight10 [1, 3] = 1613;
			Weight10 [1, 4] = 1674;
			Weight10 [1, 5] = 1735;
			Weight10 [1, 6] = 1796;
			Weight10 [1, 7] = 1917;



			// All 10-series slots get 5832.12.
			for (int i = 0; i < Prices10.Length; i++)
				Prices10 [i] = 5832.12;



			// The pad of 290 repeats HH_130's, so the L10 and l10 tables are identical to that
			// entry's.
			nFramePad5 = 290;

			L10 [0] = 600 + nFramePad5;
			L10 [1] = 1000 + nFramePad5;
			L10 [2] = 1300 + nFramePad5;
			L10 [3] = 1500 + nFramePad5;
			L10 [4] = 2000 + nFramePad5;
			L10 [5] = 2500 + nFramePad5;
			L10 [6] = 3000 + nFramePad5;
			L10 [7] = 4000 + nFramePad5;

			l10 [0] = L10 [0] - 70;
			l10 [1] = L10 [1] - 70;
			l10 [2] = L10 [2] - 70;
			l10 [3] = L10 [3] - 70;
			l10 [4] = L10 [4] - 70;
			l10 [5] = L10 [5] - 70;
			l10 [6] = L10 [6] - 70;
			l10 [7] = L10 [7] - 70;

			Exc.Weight10 = Weight10;
			Exc.LowFrame10 = FrameLow10;
			Exc.HighFrame10 = FrameHigh10;
			Exc.FramePrice10 = Prices10;


			features.L10 = L10;
			features.l10 = l10;


			FrameLow16 = GetFrames (8);
			FrameHigh16 = GetFrames (8);
			Prices16 = GetPrices (8);

			Weight16 = AllocateWeightMemory (8);

			L16 = GetFrames (8);
			l16 = GetFrames (8);

			// The 16-series bands run from 0–66 up to 491–668.
			FrameLow16 [0] = 0;
			FrameHigh16 [0] = 66;

			FrameLow16 [1] = 67;
			FrameHigh16 [1] = 132;

			FrameLow16 [2] = 133;
			FrameHigh16 [2] = 185;

			FrameLow16 [3] = 186;
			FrameHigh16 [3] = 221;

			FrameLow16 [4] = 222;
			FrameHigh16 [4] = 310;

			FrameLow16 [5] = 311;
			FrameHigh16 [5] = 400;

			FrameLow16 [6] = 401;
			FrameHigh16 [6] = 490;

			FrameLow16 [7] = 491;
			FrameHigh16 [7] = 668;



			Weight16 [0, 0] = 1504;
			Weight16 [0, 1] = 1552;
			Weight16 [0, 2] = 1589;
			Weight16 [0, 3] = 1613;
			Weight16 [0, 4] = 1674;
			Weight16 [0, 5] = 1735;
			Weight16 [0, 6] = 1796;
			Weight16 [0, 7] = 1917;

			Weight16 [1, 0] = 1504;
			Weight16 [1, 1] = 1552;
			Weight16 [1, 2] = 1589;
			Weight16 [1, 3] = 1613;
			Weight16 [1, 4] = 1674;
			Weight16 [1, 5] = 1735;
			Weight16 [1, 6] = 1796;
			Weight16 [1, 7] = 1917;



			// All 16-series slots get 6840.18.
			for (int i = 0; i < Prices16.Length; i++)
				Prices16 [i] = 6840.18;



			// The pad of 300 gives L16[0] = 900 and L16[7] = 4300.
			nFramePad6 = 300;

			L16 [0] = 600 + nFramePad6;
			L16 [1] = 1000 + nFramePad6;
			L16 [2] = 1300 + nFramePad6;
			L16 [3] = 1500 + nFramePad6;
			L16 [4] = 2000 + nFramePad6;
			L16 [5] = 2500 + nFramePad6;
			L16 [6] = 3000 + nFramePad6;
			L16 [7] = 4000 + nFramePad6;

			l16 [0] = L16 [0] - 70;
			l16 [1] = L16 [1] - 70;
			l16 [2] = L16 [2] - 70;
			l16 [3] = L16 [3] - 70;
			l16 [4] = L16 [4] - 70;
			l16 [5] = L16 [5] - 70;
			l16 [6] = L16 [6] - 70;
			l16 [7] = L16 [7] - 70;


			Exc.FramePrice16 = Prices16;
			Exc.Weight16 = Weight16;


			Exc.LowFrame16 = FrameLow16;
			Exc.HighFrame16 = FrameHigh16;

			features.L16 = L16;
			features.l16 = l16;

			Exc.Features = features;

			// ChannelVolume for HH_100 is about 0.00251.
			Exc.ChannelVolume = 0.0025099999999999996;


			m_list.Add (Exc);



			// Entry 13, keyed HH_152, gets InternalIndex 31. Only a TL record is added.
			Exc = CreateHotExchanger ();

			Exc.AddHotRecord (TalveNex.Channel.TL, 0.644, 0.33, 0.0025, 0.595, 2.391, 0.55,
												3.36, -0.0477);

			// It takes 0.2 and 1.52 with the same Dy1 and Gmax as HH_130.
			Exc.SetInvariantValues (sName.HH_152, 0.2, 1.52);
			Exc.MaxChannels = 683;
			Exc.InternalIndex = nNumExc;
			nNumExc++;
			Exc.Dy1 = 0.212;
			Exc.Gmax = 211.11111111111111;

			Exc.KSI = 1.1;
			Exc.FWeight = CreateFurniture (7.79, 6.49, 0.21, 0.22, 0.3);
			Exc.FPrice = CreateFurniture (164.14, 142.31, 21.95, 22.78, 337.87);
			Exc.FPrice.VITON_160 = Exc.FPrice.VITON_200 / 1.18;



			Exc.FrameType = "TC";


			features = CreateHotFeatures ();

			// B and D here are each 200 larger than in HH_130; A, C, F and G match.
			features.A = 770;
			features.B = 3000;
			features.C = 395;
			features.D = 2191;
			features.E = 315;
			features.F = 620;
			features.G = 160;

			FrameLow10 = GetFrames (8);
			FrameHigh10 = GetFrames (8);
			Prices10 = GetPrices (8);

			Weight10 = AllocateWeightMemory (8);

			L10 = GetFrames (8);
			l10 = GetFrames (8);

			// Eight 10-series bands are set, from 0–66 up to 503–684.
			FrameLow10 [0] = 0;
			FrameHigh10 [0] = 66;

			FrameLow10 [1] = 67;
			FrameHigh10 [1] = 139;

			FrameLow10 [2] = 139;
			FrameHigh10 [2] = 193;

			FrameLow10 [3] = 194;
			FrameHigh10 [3] = 230;

			FrameLow10 [4] = 230;
			FrameHigh10 [4] = 320;

			FrameLow10 [5] = 321;
			FrameHigh10 [5] = 411;

			FrameLow10 [6] = 412;
			FrameHigh10 [6] = 502;

			FrameLow10 [7] = 503;
			FrameHigh10 [7] = 684;



			// Weights run from 2066 to 2706.
			Weight10 [0, 0] = 2066;
			Weight10 [0, 1] = 2141;
			Weight10 [0, 2] = 2198;
			Weight10 [0, 3] = 2235;
			Weight10 [0, 4] = 2330;
			Weight10 [0, 5] = 2424;
			Weight10 [0, 6] = 2518;
			Weight10 [0, 7] = 2706;

			Weight10 [1, 0] = 2066;
			Weight10 [1, 1] = 2141;
			Weight10 [1, 2] = 2198;
			Weight10 [1, 3] = 2235;
			Weight10 [1, 4] = 2330;
			Weight10 [1, 5] = 2424;
			Weight10 [1, 6] = 2518;
			Weight10 [1, 7] = 2706;



			// All 10-series slots get 8304.66.
			for (int i = 0; i < Prices10.Length; i++)
				Prices10 [i] = 8304.66;



			// With a pad of 225, L10[0] = 825 and L10[7] = 4225, giving l10[0] = 755.
			nFramePad7 = 225;

			L10 [0] = 600 + nFramePad7;
			L10 [1] = 1000 + nFramePad7;
			L10 [2] = 1300 + nFramePad7;
			L10 [3] = 1500 + nFramePad7;
			L10 [4] = 2000 + nFramePad7;
			L10 [5] = 2500 + nFramePad7;
			L10 [6] = 3000 + nFramePad7;
			L10 [7] = 4000 + nFramePad7;

			l10 [0] = L10 [0] - 70;
			l10 [1] = L10 [1] - 70;
			l10 [2] = L10 [2] - 70;
			l10 [3] = L10 [3] - 70;
			l10 [4] = L10 [4] - 70;
			l10 [5] = L10 [5] - 70;
			l10 [6] = L10 [6] - 70;
			l10 [7] = L10 [7] - 70;

			Exc.Weight10 = Weight10;
			Exc.LowFrame10 = FrameLow10;
			Exc.HighFrame10 = FrameHigh10;
			Exc.FramePrice10 = Prices10;


			features.L10 = L10;
			features.l10 = l10;

			FrameLow16 = GetFrames (8);
			FrameHigh16 = GetFrames (8);
			Prices16 = GetPrices (8);

			Weight16 = AllocateWeightMemory (8);

			L16 = GetFrames (8);
			l16 = GetFrames (8);

			// The 16-series bands run from 0–64 up to 492–670.
			FrameLow16 [0] = 0;
			FrameHigh16 [0] = 64;

			FrameLow16 [1] = 65;
			FrameHigh16 [1] = 134;

			FrameLow16 [2] = 135;
			FrameHigh16 [2] = 188;

			FrameLow16 [3] = 189;
			FrameHigh16 [3] = 224;

			FrameLow16 [4] = 225;
			FrameHigh16 [4] = 313;

			FrameLow16 [5] = 314;
			FrameHigh16 [5] = 402;

			FrameLow16 [6] = 403;
			FrameHigh16 [6] = 491;

			FrameLow16 [7] = 492;
			FrameHigh16 [7] = 670;



			Weight16 [0, 0] = 2066;
			Weight16 [0, 1] = 2141;
			Weight16 [0, 2] = 2198;
			Weight16 [0, 3] = 2235;
			Weight16 [0, 4] = 2330;
			Weight16 [0, 5] = 2424;
			Weight16 [0, 6] = 2518;
			Weight16 [0, 7] = 2706;

			Weight16 [1, 0] = 2066;
			Weight16 [1, 1] = 2141;
			Weight16 [1, 2] = 2198;
			Weight16 [1, 3] = 2235;
			Weight16 [1, 4] = 2330;
			Weight16 [1, 5] = 2424;
			Weight16 [1, 6] = 2518;
			Weight16 [1, 7] = 2706;



			// All 16-series slots get 9929.87.
			for (int i = 0; i < Prices16.Length; i++)
				Prices16 [i] = 9929.87;



			// With a pad of 245, L16[0] = 845 and l16[7] = 4245 − 70 = 4175.
			nFramePad8 = 245;

			L16 [0] = 600 + nFramePad8;
			L16 [1] = 1000 + nFramePad8;
			L16 [2] = 1300 + nFramePad8;
			L16 [3] = 1500 + nFramePad8;
			L16 [4] = 2000 + nFramePad8;
			L16 [5] = 2500 + nFramePad8;
			L16 [6] = 3000 + nFramePad8;
			L16 [7] = 4000 + nFramePad8;

			l16 [0] = L16 [0] - 70;
			l16 [1] = L16 [1] - 70;
			l16 [2] = L16 [2] - 70;
			l16 [3] = L16 [3] - 70;
			l16 [4] = L16 [4] - 70;
			l16 [5] = L16 [5] - 70;
			l16 [6] = L16 [6] - 70;
			l16 [7] = L16 [7] - 70;


			Exc.FramePrice16 = Prices16;
			Exc.Weight16 = Weight16;


			Exc.LowFrame16 = FrameLow16;
			Exc.HighFrame16 = FrameHigh16;

			features.L16 = L16;
			features.l16 = l16;

			Exc.Features = features;

			// ChannelVolume for HH_152 is about 0.00356.
			Exc.ChannelVolume = 0.0035600000000000002;


			m_list.Add (Exc);



			// Entry 14, keyed HH_220, gets InternalIndex 32 and is the last entry. Only a TL
			// record is added.
			Exc = CreateHotExchanger ();

			Exc.AddHotRecord (TalveNex.Channel.TL, 0.699, 0.33, 0.0025, 0.595, 3.291, 0.316,
												 4, -0.0599);

			Exc.SetInvariantValues (sName.HH_220, 0.2, 2.20);
			// MaxChannels here is 682, one below the preceding three entries.
			Exc.MaxChannels = 682;
			Exc.InternalIndex = nNumExc;
			nNumExc++;
			Exc.Dy1 = 0.212;
			Exc.Gmax = 211.11111111111111;

			Exc.KSI = 1.1;
			Exc.FWeight = CreateFurniture (10.65, 8.87, 0.2884, 0.3, 0.4);
			Exc.FPrice = CreateFurniture (237.18, 207.33, 80.01, 87.09, 290);
			Exc.FPrice.VITON_160 = Exc.FPrice.VITON_200 / 1.18;



			Exc.FrameType = "TC";

			features = CreateHotFeatures ();

			// B and D are the largest in this group, 4100 and 3091.
			features.A = 770;
			features.B = 4100;
			features.C = 395;
			features.D = 3091;
			features.E = 315;
			features.F = 620;
			features.G = 160;

			FrameLow10 = GetFrames (8);
			FrameHigh10 = GetFrames (8);
			Prices10 = GetPrices (8);

			Weight10 = AllocateWeightMemory (8);

			L10 = GetFrames (8);
			l10 = GetFrames (8);

			// The 10-series bands run from 0–46 up to 483–664.
			FrameLow10 [0] = 0;
			FrameHigh10 [0] = 46;

			FrameLow10 [1] = 47;
			FrameHigh10 [1] = 119;

			FrameLow10 [2] = 120;
			FrameHigh10 [2] = 173;

			FrameLow10 [3] = 174;
			FrameHigh10 [3] = 210;

			FrameLow10 [4] = 211;
			FrameHigh10 [4] = 300;

			FrameLow10 [5] = 301;
			FrameHigh10 [5] = 391;

			FrameLow10 [6] = 392;
			FrameHigh10 [6] = 482;

			FrameLow10 [7] = 483;
			FrameHigh10 [7] = 664;



			// Weights run from 2692 to 3426.
			Weight10 [0, 0] = 2692;
			Weight10 [0, 1] = 2779;
			Weight10 [0, 2] = 2843;
			Weight10 [0, 3] = 2887;
			Weight10 [0, 4] = 2994;
			Weight10 [0, 5] = 3102;
			Weight10 [0, 6] = 3210;
			Weight10 [0, 7] = 3426;

			Weight10 [1, 0] = 2692;
			Weight10 [1, 1] = 2779;
			Weight10 [1, 2] = 2843;
			Weight10 [1, 3] = 2887;
			Weight10 [1, 4] = 2994;
			Weight10 [1, 5] = 3102;
			Weight10 [1, 6] = 3210;
			Weight10 [1, 7] = 3426;



			// All 10-series slots get 10581.74.
			for (int i = 0; i < Prices10.Length; i++)
				Prices10 [i] = 10581.74;



			// The 10-series lengths are literals, 845 up to 4335, so l10[0] = 775 and l10[7] =
			// 4265.
			L10 [0] = 845;
			L10 [1] = 1245;
			L10 [2] = 1545;
			L10 [3] = 1745;
			L10 [4] = 2245;
			L10 [5] = 2835;
			L10 [6] = 3335;
			L10 [7] = 4335;

			l10 [0] = L10 [0] - 70;
			l10 [1] = L10 [1] - 70;
			l10 [2] = L10 [2] - 70;
			l10 [3] = L10 [3] - 70;
			l10 [4] = L10 [4] - 70;
			l10 [5] = L10 [5] - 70;
			l10 [6] = L10 [6] - 70;
			l10 [7] = L10 [7] - 70;

			Exc.Weight10 = Weight10;
			Exc.LowFrame10 = FrameLow10;
			Exc.HighFrame10 = FrameHigh10;
			Exc.FramePrice10 = Prices10;


			features.L10 = L10;
			features.l10 = l10;

			FrameLow16 = GetFrames (8);
			FrameHigh16 = GetFrames (8);
			Prices16 = GetPrices (8);

			Weight16 = AllocateWeightMemory (8);

			L16 = GetFrames (8);
			l16 = GetFrames (8);

			// The 16-series bands run from 0–43 up to 473–650.
			FrameLow16 [0] = 0;
			FrameHigh16 [0] = 43;

			FrameLow16 [1] = 44;
			FrameHigh16 [1] = 115;

			FrameLow16 [2] = 116;
			FrameHigh16 [2] = 168;

			FrameLow16 [3] = 169;
			FrameHigh16 [3] = 204;

			FrameLow16 [4] = 205;
			FrameHigh16 [4] = 293;

			FrameLow16 [5] = 294;
			FrameHigh16 [5] = 383;

			FrameLow16 [6] = 384;
			FrameHigh16 [6] = 472;

			FrameLow16 [7] = 473;
			FrameHigh16 [7] = 650;



			Weight16 [0, 0] = 2692;
			Weight16 [0, 1] = 2779;
			Weight16 [0, 2] = 2843;
			Weight16 [0, 3] = 2887;
			Weight16 [0, 4] = 2994;
			Weight16 [0, 5] = 3102;
			Weight16 [0, 6] = 3210;
			Weight16 [0, 7] = 3426;

			Weight16 [1, 0] = 2692;
			Weight16 [1, 1] = 2779;
			Weight16 [1, 2] = 2843;
			Weight16 [1, 3] = 2887;
			Weight16 [1, 4] = 2994;
			Weight16 [1, 5] = 3102;
			Weight16 [1, 6] = 3210;
			Weight16 [1, 7] = 3426;



			// All 16-series slots get 12590.92.
			for (int i = 0; i < Prices16.Length; i++)
				Prices16 [i] = 12590.92;



			// The variable last used as the HH_188 pad is reassigned to 355, so L16[0] = 955 and
			// L16[7] = 4355.
			nFramePad9 = 355;

			L16 [0] = 600 + nFramePad9;
			L16 [1] = 1000 + nFramePad9;
			L16 [2] = 1300 + nFramePad9;
			L16 [3] = 1500 + nFramePad9;
			L16 [4] = 2000 + nFramePad9;
			L16 [5] = 2500 + nFramePad9;
			L16 [6] = 3000 + nFramePad9;
			L16 [7] = 4000 + nFramePad9;

			l16 [0] = L16 [0] - 70;
			l16 [1] = L16 [1] - 70;
			l16 [2] = L16 [2] - 70;
			l16 [3] = L16 [3] - 70;
			l16 [4] = L16 [4] - 70;
			l16 [5] = L16 [5] - 70;
			l16 [6] = L16 [6] - 70;
			l16 [7] = L16 [7] - 70;



			Exc.Weight16 = Weight16;
			Exc.LowFrame16 = FrameLow16;
			Exc.HighFrame16 = FrameHigh16;
			Exc.FramePrice16 = Prices16;

			features.L16 = L16;
			features.l16 = l16;

			Exc.Features = features;
			// ChannelVolume for HH_220 is about 0.0049.
			Exc.ChannelVolume = 0.004900000000000001;


			// After this final add, m_list holds the fourteen new entries, indices 19 to 32, after
			// whatever it held before the call.
			m_list.Add (Exc);
		}// Add BigSize
	}
}
