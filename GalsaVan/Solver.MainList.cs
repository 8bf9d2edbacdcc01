/*
 * Builds the fixed catalogue of hot exchanger entries that the Solver keeps in m_list. AddMainList
 * makes each entry with CreateHotExchanger and adds either one TL record or a TL, TM and TK set of
 * records. It then sets invariant values, limits and index, and rescales each record's A1.
 * Furniture weights and prices, frame ranges with matching weight and price tables, and a
 * HotFeatures block come next, before the entry is appended. The same locals are reused for every
 * entry, so each array is taken from a fresh GetFrames, GetPrices or AllocateWeightMemory call
 * before it is filled. Thirteen entries are appended per call, always in the same order.
 */
namespace GalsaVan
{
	using System;
	using TalveNex;

	public partial class Solver : Solver_Base
	{
		/// <summary>
		/// Each entry follows the same sequence: add records, set DeltaEqual defaults, invariant
		/// values and limits, rescale A1, set furniture, frame ranges, weights and prices, features
		/// and ChannelVolume, then Add. A second call appends a second full set, because nothing
		/// here looks at what m_list already holds.
		/// </summary>
		public void AddMainList()
		{
			// Holds the entry being built. It is replaced by a new CreateHotExchanger result only
			// after the previous entry has gone to m_list.Add, so every entry is its own object.
			HotExchanger hex = null;
			// lowframe and highframe hold the lower and upper bounds of each range, index by
			// index. In every table below, each lower bound after the first is one more than the
			// previous upper bound, so the ranges meet with no gap or overlap.
			Int32[] lowframe = null;
			Int32[] highframe = null;
			// frames is filled twice per entry, first for L16 and then for l16, each time from a
			// new GetFrames call.
			Int32[] frames = null;
			// l10frames and l16frames are used only by the last two entries, which carry both a 10
			// and a 16 set of lengths.
			Int32[] l10frames = null;
			Int32[] l16frames = null;
			Int32[] frames10 = null;
			// Each weight table has two rows, and one column per frame range. weight10 is filled
			// only for entries that also have a 10 set.
			Int32[,] weight = null;
			Int32[,] weight10 = null;
			HotFeatures hfe = null;
			// Each price array holds one value per frame range. The loops below give every element
			// of an array the same value.
			Double[] price = null;
			Double[] price10 = null;
			// First entry, tagged HH-04, has a single TL record.
			hex = CreateHotExchanger();
			
			// Create Record For Channel Height 0,021 Rev.2	'HH-04'
      hex.AddHotRecord (TalveNex.Channel.TL, 
				0.7190,	//A
				0.4300,	
				3.9000, 
				1.0000,	
				2000.0,
				0.25000,	
				0.0023000, 
				0.11350,	
				0.3630,	
				0.1920,	
				537.0300,	// X
				-0.0600); // N
			//
			// Set framework for record
			//
			hex.SetDefaultDeltaEqual (TalveNex.Channel.TL);
			// The tag string and the two values commented Dy2 and Dy1 go to SetInvariantValues.
			// The Dy1 property assigned a few lines below is a separate assignment with its own
			// value.
			hex.SetInvariantValues ("HH-04", 
				0.032,	// Dy2
				0.0420); // Dy1
			// MaxChannels and InternalIndex are set per entry. InternalIndex runs from 0 to 9 in
			// list order, then takes c_nMinChannel, 11 and 12 for the last three entries.
			hex.MaxChannels = 89;
			hex.InternalIndex = 0;
			hex.Dy1 = 0.032;
			// The two entries with this Gmax share MaxChannels 89. Later groups of entries share
			// 17.5, 47.22…, 105.55… and 211.11….
			hex.Gmax = 4.722222222222222; // Gmax
			// This read comes after SetDefaultDeltaEqual for TL, so the DeltaEqual used in the
			// next line is the one that call set up.
			TalveNex.HotRecord hotrecord = hex.GetRecord (TalveNex.Channel.TL);// To Fix A1
			// Ratio of the record's L to its DeltaEqual. For example, L 2.0 and DeltaEqual 0.004
			// give 500. A DeltaEqual of 0 gives infinity, and Double division throws no exception
			// here.
			Double leng = hotrecord.L / hotrecord.DeltaEqual;
			// Dividing by L / DeltaEqual is the same as multiplying A1 by DeltaEqual / L. With
			// leng 500, an A1 of 0.5 becomes 0.001. Running this step again would divide A1 a
			// second time.
			hotrecord.A1 /= leng;
			//
			// Furn
			//
			hex.FWeight = CreateFurniture (
				0.2250,
				0.2250,
				0.0400,
				0.0400,
				0.0650);
			// FPrice takes five values in the same argument order as FWeight. VITON_160 is then
			// derived from it.
			hex.FPrice = CreateFurniture (
				12.21,
				0.0,
				5.27,
				5.27,
				33.98);
			// VITON_160 is derived from VITON_200 in the FPrice just assigned, so this line must
			// stay after that assignment. For example, 118.0 / 1.18 gives 100.0.
			hex.FPrice.VITON_160 = hex.FPrice.VITON_200 / 1.18;
      // Frames
      lowframe = GetFrames (3);
      // Both bound arrays are sized 3, matching the three ranges written below. Index 3 would be
      // outside them.
      highframe = GetFrames (3);
      // Both rows of this table get a value for columns 0, 1 and 2, one column per range.
      weight = AllocateWeightMemory (3);
      // The ranges are 0 to 34, 35 to 52 and 53 to 90. For example, a value of 40 falls in the
      // second range.
      lowframe [0] = 0;
      highframe [0] = 34;
      lowframe [1] = 35;
      highframe [1] = 52;
      lowframe [2] = 53;
      highframe [2] = 90;
      // A chained assignment evaluates from the right, so rows 0 and 1 both get 43 for the first
      // range.
      weight [0, 0] = weight [1, 0] = 43;
      weight [0, 1] = weight [1, 1] = 45;
      weight [0, 2] = weight [1, 2] = 47;
      price = GetPrices (3);
      // The loop runs to price.Length, so every element GetPrices returned gets 358.19, whatever
      // its length.
      for (Int32 i = 0; i < price.Length; i++)
      {
        price [i] = 358.19;
      }
      // These four arrays form the 16 set. This entry assigns no 10 set.
      hex.Weight16 = weight;
      hex.FramePrice16 = price;
      hex.LowFrame16 = lowframe;
      hex.HighFrame16 = highframe;
      // The first five entries use FrameType "TO", and the remaining eight use "TC".
      hex.FrameType = "TO";
			// Features
			hfe = CreateHotFeatures();
			// A through H are single integer values for this entry. H is assigned only in the
			// first two entries; the others leave it at whatever CreateHotFeatures gives.
			hfe.A = 200;
			hfe.B = 570;
			hfe.C = 70;
			hfe.D = 381;
			hfe.E = 124;
			hfe.F = 150;
			hfe.G = 100;
			hfe.H = 44;
      // Three L16 values, one per range: 359, 439 and 609.
      frames = GetFrames (3);
      frames [0] = 359;
      frames [1] = 439;
      frames [2] = 609;
			hfe.L16 = frames;
      // A new GetFrames call comes before these writes. Writing through the reference already
      // given to L16 could change those values too.
      frames = GetFrames (3);
      frames [0] = 30;
      frames [1] = 30;
      frames [2] = 30;
			hfe.l16 = frames;
			hex.Features = hfe;
			// ChannelVolume is the last property set before the entry is appended.
			hex.ChannelVolume = 0.00017; // It has old method...
			//
			m_list.Add (hex);
			
			// Create Record For Channel Height 0,021 Rev.4	'HH-08'
			hex = CreateHotExchanger();
      // Second entry, HH-08, is again a single TL record with the same layout as HH-04.
      hex.AddHotRecord (TalveNex.Channel.TL, 
				0.6740,	//A
				0.4300,	
				3.9000, 
				1.0000,	
				2000.0,
				0.25000,	
				0.0023000, 
				0.11350,	
				0.6210,	
				0.3050,	
				1995.2600,	// X
				-0.1540); // N
			//
			// Set framework for record
			//
			hex.SetInvariantValues ("HH-08", 
				0.0320,	// Dy2
				0.0840); // Dy1
			// Here SetInvariantValues comes before SetDefaultDeltaEqual, the reverse of the first
			// entry. The A1 rescale still follows both.
			hex.SetDefaultDeltaEqual (TalveNex.Channel.TL);
			hex.MaxChannels = 89;
			// Second entry in the list, so InternalIndex is 1.
			hex.InternalIndex = 1;
			hex.Dy1 = 0.032;
			hex.Gmax = 4.722222222222222; // Gmax
			// Same A1 rescale as before, using this entry's TL record.
			hotrecord = hex.GetRecord (TalveNex.Channel.TL);// To Fix A1
			leng = hotrecord.L / hotrecord.DeltaEqual;
			hotrecord.A1 /= leng;
			//
			// Furn
			//
			hex.FWeight = CreateFurniture (
				0.3850,
				0.3850,
				0.0550,
				0.0550,
				0.0850);
			// This entry's prices; VITON_160 is derived from them next.
			hex.FPrice = CreateFurniture (
				17.11,
				0.0,
				7.33,
				7.33,
				34.81);
			// Still placed after FPrice, since it reads VITON_200 from it.
			hex.FPrice.VITON_160 = hex.FPrice.VITON_200 / 1.18;
      // Frames
      lowframe = GetFrames (3);
      // Same three ranges as HH-04: 0 to 34, 35 to 52 and 53 to 90.
      highframe = GetFrames (3);
      lowframe [0] = 0;
      highframe [0] = 34;
      lowframe [1] = 35;
      highframe [1] = 52;
      lowframe [2] = 53;
      highframe [2] = 90;
      // The weight table is allocated after the bounds here. Each array goes to its own property,
      // so the order among these steps does not matter.
      weight = AllocateWeightMemory (3);
      // Both rows are again equal: 64, 67 and 69.
      weight [0, 0] = weight [1, 0] = 64;
      weight [0, 1] = weight [1, 1] = 67;
      weight [0, 2] = weight [1, 2] = 69;
      hex.Weight16 = weight;
      hex.LowFrame16 = lowframe;
      hex.HighFrame16 = highframe;
      // One price per range, all set to 463.75 by the loop.
      price = GetPrices (3);
      for (Int32 i = 0; i < price.Length; i++)
      {
        price [i] = 463.75;
      }
      // The array is assigned only after the loop has filled it.
      hex.FramePrice16 = price;
      hex.FrameType = "TO";
			// Features
			hfe = CreateHotFeatures();
			hfe.A = 200;
			// Only B and D differ from HH-04's features; A, C and E through H are the same.
			hfe.B = 850;
			hfe.C = 70;
			hfe.D = 656;
			hfe.E = 129;
			hfe.F = 150;
			hfe.G = 100;
			hfe.H = 44;
      // L16 lengths are the same as HH-04's.
      frames = GetFrames (3);
      frames [0] = 359;
      frames [1] = 439;
      frames [2] = 609;
			hfe.L16 = frames;
      // A fresh array again, so the L16 values just assigned stay separate from l16.
      frames = GetFrames (3);
      frames [0] = 30;
      frames [1] = 30;
      frames [2] = 30;
			hfe.l16 = frames;
			hex.Features = hfe;
			// Set last, before the entry is appended.
			hex.ChannelVolume = 0.00021; // It has old method...
			//
			m_list.Add (hex);

			// Create Record For Channel Height 0,049 'HH-07'
			hex = CreateHotExchanger();
      // HH-07 has three records, one each for TL, TM and TK. Each is later fetched by the same
      // channel through GetRecord.
      hex.AddHotRecord (TalveNex.Channel.TL, 
				0.630,		//A
				0.430,	
				2.2000, 
				1.0000,	
				2000.000,
				0.2500,	
				0.0024500, 
				0.201000,	
				0.364000,	
				0.3500,	
				687.070,	// X
				-0.1720); // N
      // The TM record has its own coefficients; the value marked A is 0.682 here.
      hex.AddHotRecord (TalveNex.Channel.TM, 
				0.682,		//A
				0.430,	
				1.5000, 
				1.3000,	
				4000.0,
				0.350000,	
				0.0024500, 
				0.201000,	
				0.364000,	
				0.158000,	
				660.700,	// X
				-0.2320); // N
      // The TK record completes the set of three channels.
      hex.AddHotRecord (TalveNex.Channel.TK, 
				0.6550,		//A
				0.4300,	
				0.4000, 
				1.5000,	
				6000.00,
				0.50,	
				0.0024500, 
				0.2010000,	
				0.3640,	
				0.1550,	
				278.61,		// X
				-0.2060); // N
			//
			// Set frame set
			//
			hex.SetDefaultDeltaEqual (TalveNex.Channel.TL);
			// A default DeltaEqual is set for each of the three channels before any of their A1
			// values is rescaled.
			hex.SetDefaultDeltaEqual (TalveNex.Channel.TM);
			hex.SetDefaultDeltaEqual (TalveNex.Channel.TK);
			hex.SetInvariantValues ("HH-07", 
				0.050,	// Dy2
				0.0730); // Dy1
			// This entry and the next two share MaxChannels 110, Dy1 0.061 and Gmax 17.5.
			hex.MaxChannels = 110;
			hex.InternalIndex = 2;
			hex.Dy1 = 0.061;
			hex.Gmax = 17.5; // Gmax
			// Three rescales follow, one per channel. Each uses its own record's L and DeltaEqual,
			// so the three A1 values are scaled independently.
			hotrecord = hex.GetRecord (TalveNex.Channel.TL);// To Fix A1
			leng = hotrecord.L / hotrecord.DeltaEqual;
			hotrecord.A1 /= leng;
			// The TM record's A1 is divided by its own L / DeltaEqual.
			hotrecord = hex.GetRecord (TalveNex.Channel.TM);// To Fix A1
			leng = hotrecord.L / hotrecord.DeltaEqual;
			hotrecord.A1 /= leng;
			// The TK record's A1 is divided by its own L / DeltaEqual.
			hotrecord = hex.GetRecord (TalveNex.Channel.TK);// To Fix A1
			leng = hotrecord.L / hotrecord.DeltaEqual;
			hotrecord.A1 /= leng;
			//
			// Furn
			//
			hex.FWeight = CreateFurniture (
				0.4100,
				0.4100,
				0.0630,
				0.0650,
				0.0980);
			// This entry's furniture prices; VITON_160 is derived from them below.
			hex.FPrice = CreateFurniture (
				20.96,
				0.0,
				7.38,
				7.38,
				34.46);
			// Reads VITON_200 from the FPrice assigned just above.
			hex.FPrice.VITON_160 = hex.FPrice.VITON_200 / 1.18;
      // Frames
      lowframe = GetFrames (3);
      highframe = GetFrames (3);
      // The price array is allocated here and filled by the loop further down.
      price = GetPrices (3);
      // The ranges are 0 to 39, 40 to 75 and 76 to 111.
      lowframe [0] = 0;
      highframe [0] = 39;
      lowframe [1] = 40;
      highframe [1] = 75;
      lowframe [2] = 76;
      highframe [2] = 111;
      weight = AllocateWeightMemory (3);
      // Both rows are equal: 96, 102 and 108.
      weight [0, 0] = weight [1, 0] = 96;
      weight [0, 1] = weight [1, 1] = 102;
      weight [0, 2] = weight [1, 2] = 108;
      hex.Weight16 = weight;
      hex.LowFrame16 = lowframe;
      hex.HighFrame16 = highframe;
      // All three ranges get 585.56.
      for (Int32 i = 0; i < price.Length; i++)
      {
        price [i] = 585.56;
      }
      hex.FramePrice16 = price;
      hex.FrameType = "TO";
			// Features
			hfe = CreateHotFeatures();
			// H is not assigned from this entry on.
			hfe.A = 300;
			hfe.B = 650;
			hfe.C = 126;
			hfe.D = 394;
			hfe.E = 162;
			hfe.F = 250;
			hfe.G = 100;
      // L16 values rise by 200 per range: 515, 715 and 915.
      frames = GetFrames (3);
      frames [0] = 515;
      frames [1] = 715;
      frames [2] = 915;
			hfe.L16 = frames;
      // Each l16 value is 37 less than the L16 value at the same index.
      frames = GetFrames (3);
      frames [0] = 478;
      frames [1] = 678;
      frames [2] = 878;
      hfe.l16 = frames;
			hex.Features = hfe;
			// Set last before the entry is appended.
			hex.ChannelVolume = 0.0002; // It has old method...
				//
			m_list.Add (hex);

			// Create Record For Channel Height 0,049 'HH-14'
			hex = CreateHotExchanger();
      // HH-14 has three channel records, with the same shape as HH-07.
      hex.AddHotRecord (TalveNex.Channel.TL, 
				0.6600,		//A
				0.4300,	
				3.7000, 
				1.0000,	
				2000.000,
				0.2500,	
				0.00245, 
				0.2010000,	
				0.653000,	
				0.3200,	
				770.00000,	// X
				-0.0380);	// N
      hex.AddHotRecord (TalveNex.Channel.TM, 
				0.7250,		//A
				0.430,	
				1.1000, 
				1.3000,	
				4000.0,
				0.3500,	
				0.00245, 
				0.2010000,	
				0.653000,	
				0.1250,	
				1000.00000,	// X
				-0.2080);		// N
      hex.AddHotRecord (TalveNex.Channel.TK, 
				0.6660,		//A
				0.4300,	
				0.3600, 
				1.5000,	
				6000.00,
				0.5000,	
				0.00245, 
				0.2010000,	
				0.653000,	
				0.1560,	
				630.96000,	// X
				-0.2550);		// N
			//
			// Set frame set
			//
			hex.SetDefaultDeltaEqual (TalveNex.Channel.TL);
			// Default DeltaEqual for TM and TK, following TL above.
			hex.SetDefaultDeltaEqual (TalveNex.Channel.TM);
			hex.SetDefaultDeltaEqual (TalveNex.Channel.TK);
			hex.SetInvariantValues ("HH-14", 
				0.050,	// Dy2
				0.1500); // Dy1
			hex.MaxChannels = 110;
			// Fourth entry, so InternalIndex is 3.
			hex.InternalIndex = 3;
			hex.Dy1 = 0.061;
			hex.Gmax = 17.5; // Gmax
			// Per-channel A1 rescale, done once for each record.
			hotrecord = hex.GetRecord (TalveNex.Channel.TL);// To Fix A1
			leng = hotrecord.L / hotrecord.DeltaEqual;
			hotrecord.A1 /= leng;
			hotrecord = hex.GetRecord (TalveNex.Channel.TM);// To Fix A1
			leng = hotrecord.L / hotrecord.DeltaEqual;
			hotrecord.A1 /= leng;
			hotrecord = hex.GetRecord (TalveNex.Channel.TK);// To Fix A1
			leng = hotrecord.L / hotrecord.DeltaEqual;
			hotrecord.A1 /= leng;
			//
			// Furn
			//
			hex.FWeight = CreateFurniture (
				0.685,
				0.685,
				0.070,
				0.085,
				0.118);
			// Prices for HH-14; VITON_160 is derived just below.
			hex.FPrice = CreateFurniture (
				27.18,
				0.0,
				10.51,
				10.51,
				44.49);
			// Must stay after the FPrice assignment above.
			hex.FPrice.VITON_160 = hex.FPrice.VITON_200 / 1.18;
      // Same steps as before without the Frames marker comment: bounds, weights, then prices.
      lowframe = GetFrames (3);
      highframe = GetFrames (3);
      price = GetPrices (3);
      lowframe [0] = 0;
      highframe [0] = 39;
      lowframe [1] = 40;
      highframe [1] = 75;
      lowframe [2] = 76;
      highframe [2] = 111;
      // The bounds are assigned before the weight table is built, which is fine since they are
      // separate arrays.
      hex.LowFrame16 = lowframe;
      hex.HighFrame16 = highframe;
      weight = AllocateWeightMemory (3);
      // Both rows are equal: 137, 144 and 152.
      weight [0, 0] = weight [1, 0] = 137;
      weight [0, 1] = weight [1, 1] = 144;
      weight [0, 2] = weight [1, 2] = 152;
      hex.Weight16 = weight;
      // All three ranges get 775.93.
      for (Int32 i = 0; i < price.Length; i++)
      {
        price [i] = 775.93;
      }
      hex.FramePrice16 = price;
      hex.FrameType = "TO";
			// Features
			hfe = CreateHotFeatures();
			// Same as HH-07 except B and D.
			hfe.A = 300;
			hfe.B = 950;
			hfe.C = 126;
			hfe.D = 694;
			hfe.E = 162;
			hfe.F = 250;
			hfe.G = 100;
      // The L16 and l16 values match HH-07's.
      frames = GetFrames (3);
      frames [0] = 515;
      frames [1] = 715;
      frames [2] = 915;
			hfe.L16 = frames;
      frames = GetFrames (3);
      frames [0] = 478;
      frames [1] = 678;
      frames [2] = 878;
      hfe.l16 = frames;
			hex.Features = hfe;
			// ChannelVolume for HH-14.
			hex.ChannelVolume = 0.00035; // It has old method...
			//
			m_list.Add (hex);

			// Create Record For Channel Height 0,073 'HH-20'
			hex = CreateHotExchanger();
      // HH-20 has a single TL record again.
      hex.AddHotRecord (TalveNex.Channel.TL, 
				0.7250,		//A
				0.4300,	
				4.0000, 
				1.0000,	
				2000.0,
				0.25000,	
				0.0024500, 
				0.201000,	
				0.86550,	
				0.1900,	
				1995.260,	// X
				-0.1340);		// N
			//
			// Set frame set
			//
			hex.SetInvariantValues ("HH-20", 
				0.050,	// Dy2
				0.2100); // Dy1
			// Only the TL channel exists here, so one DeltaEqual default is set.
			hex.SetDefaultDeltaEqual (TalveNex.Channel.TL);
			hex.MaxChannels = 110;
			hex.InternalIndex = 4;
			hex.Dy1 = 0.061;
			// Gmax and MaxChannels match HH-07 and HH-14.
			hex.Gmax = 17.5; // Gmax
			// A single rescale, for the TL record.
			hotrecord = hex.GetRecord (TalveNex.Channel.TL);// To Fix A1
			leng = hotrecord.L / hotrecord.DeltaEqual;
			hotrecord.A1 /= leng;
			//
			// Furn
			//
			hex.FWeight = CreateFurniture (
				0.850,
				0.850,
				0.068,
				0.070,
				0.100);
			// Prices for HH-20; VITON_160 is derived next.
			hex.FPrice = CreateFurniture (
				33.170,
				0.0,
				12.91,
				12.91,
				66.32);
			// Placed after FPrice because it reads VITON_200.
			hex.FPrice.VITON_160 = hex.FPrice.VITON_200 / 1.18;
      lowframe = GetFrames (3);
      highframe = GetFrames (3);
      price = GetPrices (3);
      lowframe [0] = 0;
      highframe [0] = 39;
      lowframe [1] = 40;
      highframe [1] = 75;
      lowframe [2] = 76;
      highframe [2] = 111;
      hex.LowFrame16 = lowframe;
      hex.HighFrame16 = highframe;
      // From here on the two rows differ, so each cell is written on its own line: row 0 is 164,
      // 171, 179 and row 1 is 176, 184, 191.
      weight = AllocateWeightMemory (3);
      weight [0, 0] = 164;
      weight [0, 1] = 171;
      weight [0, 2] = 179;
      weight [1, 0] = 176;
      weight [1, 1] = 184;
      weight [1, 2] = 191;
      hex.Weight16 = weight;
      // All three ranges get 880.59.
      for (Int32 i = 0; i < price.Length; i++)
      {
        price [i] = 880.59;
      }
      hex.FramePrice16 = price;
      hex.FrameType = "TO";
			// Features
			hfe = CreateHotFeatures();
			// Same as HH-07 except B and D.
			hfe.A = 300;
			hfe.B = 1150;
			hfe.C = 126;
			hfe.D = 894;
			hfe.E = 162;
			hfe.F = 250;
			hfe.G = 100;
      // L16 is 520, 720 and 920, each 5 more than HH-07's.
      frames = GetFrames (3);
      frames [0] = 520;
      frames [1] = 720;
      frames [2] = 920;
			hfe.L16 = frames;
      frames = GetFrames (3);
      frames [0] = 478;
      frames [1] = 678;
      frames [2] = 878;
      hfe.l16 = frames;
			hex.Features = hfe;
			// ChannelVolume for HH-20.
			hex.ChannelVolume = 0.00044; // It has old method...
			//
			m_list.Add (hex);

			// Create Record For Channel Height 0,013 'HH-21'
			hex = CreateHotExchanger();
      // HH-21 has three channel records.
      hex.AddHotRecord (TalveNex.Channel.TL, 
				0.6750,		//A
				0.4300,	
				3.3000, 
				1.0000,	
				2000.0,
				0.25000,	
				0.0024500, 
				0.34550,	
				0.7060,	
				0.2800,	
				1584.8900,	// X
				-0.1360);		// N
      hex.AddHotRecord (TalveNex.Channel.TM, 
				0.7060,		//A
				0.4300,	
				0.9500, 
				1.3000,	
				4000.0,
				0.3500,	
				0.0024500, 
				0.34550,	
				0.7060,	
				0.1450,	
				602.560000,		// X
				-0.1470);		// N
      hex.AddHotRecord (TalveNex.Channel.TK, 
				0.7140,		//A
				0.4300,	
				0.2800, 
				1.5000,	
				6000.00,
				0.50,	
				0.0024500, 
				0.34550,	
				0.7060,	
				0.0840,	
				724.4400,	// X
				-0.2480);	// N
			//
			// Set frame set
			//
			hex.SetDefaultDeltaEqual (TalveNex.Channel.TL);
			hex.SetDefaultDeltaEqual (TalveNex.Channel.TM);
			hex.SetDefaultDeltaEqual (TalveNex.Channel.TK);
			hex.SetInvariantValues ("HH-21", 
				0.100,	// Dy2
				0.240); // Dy1
			// The first entry with four frame ranges and MaxChannels 235.
			hex.MaxChannels = 235;
			hex.InternalIndex = 5;
			hex.Dy1 = 0.1;
			// Gmax 47.22… and Dy1 0.1 are shared with the next two entries.
			hex.Gmax = 47.22222222222222; // Gmax
			// Per-channel A1 rescale.
			hotrecord = hex.GetRecord (TalveNex.Channel.TL);// To Fix A1
			leng = hotrecord.L / hotrecord.DeltaEqual;
			hotrecord.A1 /= leng;
			hotrecord = hex.GetRecord (TalveNex.Channel.TM);// To Fix A1
			leng = hotrecord.L / hotrecord.DeltaEqual;
			hotrecord.A1 /= leng;
			hotrecord = hex.GetRecord (TalveNex.Channel.TK);// To Fix A1
			leng = hotrecord.L / hotrecord.DeltaEqual;
			hotrecord.A1 /= leng;
			//
			// Furn
			//
			hex.FWeight = CreateFurniture (
				1.156,
				1.156,
				0.095,
				0.112,
				0.165);
			// The existing comments label the five price arguments, in the same order as the
			// FWeight values above.
			hex.FPrice = CreateFurniture (
				44.62,		// Index
				0.0,			// Compress
				12.76,		// Frame
				12.76,		// Bolt
				74.46);		// NonCompress
			// Reads VITON_200 from the FPrice just assigned.
			hex.FPrice.VITON_160 = hex.FPrice.VITON_200 / 1.18;
      // Four ranges, so the bounds and prices are all sized 4.
      lowframe = GetFrames (4);
      highframe = GetFrames (4);
      price = GetPrices (4);
      // The ranges are 0 to 55, 56 to 109, 110 to 182 and 183 to 236.
      lowframe [0] = 0;
      highframe [0] = 55;
      lowframe [1] = 56;
      highframe [1] = 109;
      lowframe [2] = 110;
      highframe [2] = 182;
      lowframe [3] = 183;
      highframe [3] = 236;
      hex.LowFrame16 = lowframe;
      hex.HighFrame16 = highframe;
      // Two rows by four columns, both rows 290, 304, 323 and 338.
      weight = AllocateWeightMemory (4);
      weight [0, 0] = 290;
      weight [0, 1] = 304;
      weight [0, 2] = 323;
      weight [0, 3] = 338;
      weight [1, 0] = 290;
      weight [1, 1] = 304;
      weight [1, 2] = 323;
      weight [1, 3] = 338;
			hex.Weight16 = weight;
      // All four ranges get 1551.85.
      for (Int32 i = 0; i < price.Length; i++)
      {
        price [i] = 1551.85;
      }
      hex.FramePrice16 = price;
      // From this entry on, FrameType is "TC".
      hex.FrameType = "TC";
			// Features
			hfe = CreateHotFeatures();
			// These features are reused unchanged by HH-22.
			hfe.A = 450;
			hfe.B = 1060;
			hfe.C = 225;
			hfe.D = 719;
			hfe.E = 196;
			hfe.F = 390;
			hfe.G = 140;
      // L16 steps are 300, 400 and 300: 692, 992, 1392 and 1692.
      frames = GetFrames (4);
      frames [0] = 692;
      frames [1] = 992;
      frames [2] = 1392;
      frames [3] = 1692;
			hfe.L16 = frames;
      // Each l16 value is 65 less than the L16 value at the same index.
      frames = GetFrames (4);
      frames [0] = 627;
      frames [1] = 927;
      frames [2] = 1327;
      frames [3] = 1627;
      hfe.l16 = frames;
			hex.Features = hfe;
			// ChannelVolume for HH-21.
			hex.ChannelVolume = 0.0006; // It has old method...
			//
			m_list.Add (hex);

			// Create Record For Channel Height 0,035 'HH-22'
			hex = CreateHotExchanger();
      // HH-22 has three channel records.
      hex.AddHotRecord (TalveNex.Channel.TL, 
				0.7190,		//A
				0.4300,	
				3.6000, 
				1.0000,	
				2000.0,
				0.2500000,	
				0.00385, 
				0.33600,	
				0.685,	
				0.2000000,	
				1122.020000,	// X
				-0.1410);	// N
      hex.AddHotRecord (TalveNex.Channel.TM, 
				0.7090,		//A
				0.4300,	
				1.1500, 
				1.3000,	
				4000.0,
				0.35,	
				0.00385, 
				0.336000,	
				0.685,	
				0.180000,	
				295.120000,	// X
				-0.097);	// N
      hex.AddHotRecord (TalveNex.Channel.TK, 
				0.718000,	//A
				0.4300,	
				0.5200, 
				1.5000,	
				6000.00,
				0.50,	
				0.00385, 
				0.336000,	
				0.685,	
				0.095000,	
				794.33,		// X
				-0.275);	// N
			//
			// Set frame set
			//
			hex.SetDefaultDeltaEqual (TalveNex.Channel.TL);
			hex.SetDefaultDeltaEqual (TalveNex.Channel.TM);
			hex.SetDefaultDeltaEqual (TalveNex.Channel.TK);
			hex.SetInvariantValues ("HH-22", 
				0.100,	// Dy2
				0.260); // Dy1
			// MaxChannels is 184 here, while the other values match HH-21.
			hex.MaxChannels = 184;
			// Seventh entry, so InternalIndex is 6.
			hex.InternalIndex = 6;
			hex.Dy1 = 0.1;
			hex.Gmax = 47.22222222222222; // Gmax
			// Per-channel A1 rescale.
			hotrecord = hex.GetRecord (TalveNex.Channel.TL);// To Fix A1
			leng = hotrecord.L / hotrecord.DeltaEqual;
			hotrecord.A1 /= leng;
			hotrecord = hex.GetRecord (TalveNex.Channel.TM);// To Fix A1
			leng = hotrecord.L / hotrecord.DeltaEqual;
			hotrecord.A1 /= leng;
			hotrecord = hex.GetRecord (TalveNex.Channel.TK);// To Fix A1
			leng = hotrecord.L / hotrecord.DeltaEqual;
			hotrecord.A1 /= leng;
			//
			// Furn
			//
			hex.FWeight = CreateFurniture (
				1.225,
				1.225,
				0.185,
				0.190,
				0.290);
			// Prices for HH-22; VITON_160 is derived next.
			hex.FPrice = CreateFurniture (
				47.22,		// Index
				0.0,			// Compress
				20.47,		// Frame
				20.47,		// Bolt
				184.23);		// NonCompress
			// Reads VITON_200 from the FPrice above.
			hex.FPrice.VITON_160 = hex.FPrice.VITON_200 / 1.18;
      // Four ranges, so all three arrays are sized 4.
      lowframe = GetFrames (4);
      highframe = GetFrames (4);
      price = GetPrices (4);
      // The ranges are 0 to 45, 46 to 83, 84 to 131 and 132 to 185.
      lowframe [0] = 0;
      highframe [0] = 45;
      lowframe [1] = 46;
      highframe [1] = 83;
      lowframe [2] = 84;
      highframe [2] = 131;
      lowframe [3] = 132;
      highframe [3] = 185;
      hex.LowFrame16 = lowframe;
      hex.HighFrame16 = highframe;
      // The weights are the same as HH-21's.
      weight = AllocateWeightMemory (4);
      weight [0, 0] = 290;
      weight [0, 1] = 304;
      weight [0, 2] = 323;
      weight [0, 3] = 338;
      weight [1, 0] = 290;
      weight [1, 1] = 304;
      weight [1, 2] = 323;
      weight [1, 3] = 338;
			hex.Weight16 = weight;
      // All four ranges get 1551.85, the same as HH-21.
      for (Int32 i = 0; i < price.Length; i++)
      {
        price [i] = 1551.85;
      }
      hex.FramePrice16 = price;
      // Same FrameType as HH-21.
      hex.FrameType = "TC";
			// Features
			hfe = CreateHotFeatures();
			// Features are identical to HH-21's.
			hfe.A = 450;
			hfe.B = 1060;
			hfe.C = 225;
			hfe.D = 719;
			hfe.E = 196;
			hfe.F = 390;
			hfe.G = 140;
      frames = GetFrames (4);
      frames [0] = 692;
      frames [1] = 992;
      frames [2] = 1392;
      frames [3] = 1692;
			hfe.L16 = frames;
      frames = GetFrames (4);
      frames [0] = 627;
      frames [1] = 927;
      frames [2] = 1327;
      frames [3] = 1627;
			hfe.l16 = frames;
			hex.Features = hfe;
			// ChannelVolume for HH-22.
			hex.ChannelVolume = 0.00075; // It has old method...
			//
			m_list.Add (hex);

			// Create Record For Channel Height 0,035 'HH-47'
			hex = CreateHotExchanger();
      // HH-47 has three channel records.
      hex.AddHotRecord (TalveNex.Channel.TL, 
				0.7520,		//A
				0.4300,	
				3.4000, 
				1.0000,	
				2000.0,
				0.25000,	
				0.0024500, 
				0.34550,	
				1.2830,	
				0.1600,	
				3630.780000,	// X
				-0.1600);	// N
      hex.AddHotRecord (TalveNex.Channel.TM, 
				0.7430,		//A
				0.4300,	
				1.10, 
				1.3000,	
				4000,
				0.3500,	
				0.0024500, 
				0.34550,	
				1.2830,	
				0.12,	
				1445.4400,	// X
				-0.16);		// N
      hex.AddHotRecord (TalveNex.Channel.TK, 
				0.7100,		// A
				0.4300,	
				0.2200, 
				1.5000,	
				6000.00,
				0.50,	
				0.0024500, 
				0.34550,	
				1.2830,	
				0.0840,	
				489.78000,	// X
				-0.2030);	// N
			//
			// Set frame set
			//
			hex.SetDefaultDeltaEqual (TalveNex.Channel.TL);
			hex.SetDefaultDeltaEqual (TalveNex.Channel.TM);
			hex.SetDefaultDeltaEqual (TalveNex.Channel.TK);
			// The values commented Dy2 and Dy1 here are 0.1 and 0.5.
			hex.SetInvariantValues ("HH-47", 
				0.1,		// Dy2
				0.5000);	// Dy1
			// MaxChannels 235, the same as HH-21.
			hex.MaxChannels = 235;
			hex.InternalIndex = 7;
			hex.Dy1 = 0.1;
			hex.Gmax = 47.22222222222222; // Gmax
			// Per-channel A1 rescale.
			hotrecord = hex.GetRecord (TalveNex.Channel.TL);// To Fix A1
			leng = hotrecord.L / hotrecord.DeltaEqual;
			hotrecord.A1 /= leng;
			hotrecord = hex.GetRecord (TalveNex.Channel.TM);// To Fix A1
			leng = hotrecord.L / hotrecord.DeltaEqual;
			hotrecord.A1 /= leng;
			hotrecord = hex.GetRecord (TalveNex.Channel.TK);// To Fix A1
			leng = hotrecord.L / hotrecord.DeltaEqual;
			hotrecord.A1 /= leng;
			//
			// Furn
			//
			hex.FWeight = CreateFurniture (
				2.11,
				2.11,
				0.13,
				0.135,
				0.200);
			// Prices for HH-47; VITON_160 is derived next.
			hex.FPrice = CreateFurniture (
				58.40,		// Index
				0.0,			// Compress
				12.06,		// Frame
				12.06,		// Bolt
				159.50);		// NonCompress
			// Reads VITON_200 from the FPrice above.
			hex.FPrice.VITON_160 = hex.FPrice.VITON_200 / 1.18;
      lowframe = GetFrames (4);
      highframe = GetFrames (4);
      price = GetPrices (4);
      // The same four ranges as HH-21.
      lowframe [0] = 0;
      highframe [0] = 55;
      lowframe [1] = 56;
      highframe [1] = 109;
      lowframe [2] = 110;
      highframe [2] = 182;
      lowframe [3] = 183;
      highframe [3] = 236;
      hex.LowFrame16 = lowframe;
      hex.HighFrame16 = highframe;
      weight = AllocateWeightMemory (4);
      // Row 0 is 469, 492, 522 and 546; row 1, written below, is 34 higher in each column.
      weight [0, 0] = 469;
      weight [0, 1] = 492;
      weight [0, 2] = 522;
      weight [0, 3] = 546;
      weight [1, 0] = 503;
      weight [1, 1] = 526;
      weight [1, 2] = 556;
      weight [1, 3] = 580;
			hex.Weight16 = weight;
      // All four ranges get 1783.61.
      for (Int32 i = 0; i < price.Length; i++)
      {
        price [i] = 1783.61;
      }
      hex.FramePrice16 = price;
      hex.FrameType = "TC";
			// Features
			hfe = CreateHotFeatures();
			hfe.A = 450;
			// B, D and E differ from HH-21's features.
			hfe.B = 1705;
			hfe.C = 225;
			hfe.D = 1365;
			hfe.E = 195;
			hfe.F = 390;
			hfe.G = 140;
      // The lengths are the same as HH-21's.
      frames = GetFrames (4);
      frames [0] = 692;
      frames [1] = 992;
      frames [2] = 1392;
      frames [3] = 1692;
			hfe.L16 = frames;
      frames = GetFrames (4);
      frames [0] = 627;
      frames [1] = 927;
      frames [2] = 1327;
      frames [3] = 1627;
			hfe.l16 = frames;
			hex.Features = hfe;
			// ChannelVolume for HH-47.
			hex.ChannelVolume = 0.00115; // It has old method...
			//
			m_list.Add (hex);

			// Create Record For Channel Height 0,042 'HH-41'
			hex = CreateHotExchanger();
      // HH-41 has three channel records.
      hex.AddHotRecord (TalveNex.Channel.TL, 
				0.722000,		//A
				0.4300,	
				3.10000, 
				1.0000,	
				2000.0,
				0.2500,	
				0.0024500, 
				0.45700,	
				0.91700,	
				0.19000,	
				1737.800000,	// X
				-0.15500);		// N
      hex.AddHotRecord (TalveNex.Channel.TM, 
				0.719000,		//A
				0.4300,	
				0.980000, 
				1.3000,	
				4000.0,
				0.350000,	
				0.0024500, 
				0.45700,	
				0.91700,	
				0.1250,	
				1122.00,		// X
				-0.184);		// N
      hex.AddHotRecord (TalveNex.Channel.TK, 
				0.7120000,	//A
				0.4300,	
				0.33000, 
				1.5000,	
				6000.00,
				0.500000,	
				0.0024500, 
				0.45700,	
				0.91700,	
				0.069000,	
				446.68000,	// X
				-0.2030);	// N
			//
			// Set frame set
			//
			hex.SetDefaultDeltaEqual (TalveNex.Channel.TL);
			hex.SetDefaultDeltaEqual (TalveNex.Channel.TM);
			hex.SetDefaultDeltaEqual (TalveNex.Channel.TK);
			hex.SetInvariantValues ("HH-41", 
				0.15,		// Dy2
				0.45);	// Dy1
			// The first entry with six ranges and MaxChannels 484.
			hex.MaxChannels = 484;
			hex.InternalIndex = 8;
			hex.Dy1 = 0.150;
			// Gmax 105.55… and Dy1 0.15 are shared with the next two entries.
			hex.Gmax = 105.55555555555556; // Gmax
			// Per-channel A1 rescale.
			hotrecord = hex.GetRecord (TalveNex.Channel.TL);// To Fix A1
			leng = hotrecord.L / hotrecord.DeltaEqual;
			hotrecord.A1 /= leng;
			hotrecord = hex.GetRecord (TalveNex.Channel.TM);// To Fix A1
			leng = hotrecord.L / hotrecord.DeltaEqual;
			hotrecord.A1 /= leng;
			hotrecord = hex.GetRecord (TalveNex.Channel.TK);// To Fix A1
			leng = hotrecord.L / hotrecord.DeltaEqual;
			hotrecord.A1 /= leng;
			//
			// Furn
			//
			hex.FWeight = CreateFurniture (
				1.9300,
				1.9300,
				0.1550,
				0.1590,
				0.2410);
			// Prices for HH-41; VITON_160 is derived next.
			hex.FPrice = CreateFurniture (
				55.7800,		// Index
				0.000,		// Compress
				10.9400,		// Frame
				10.9400,		// Bolt
				179.9500);		// NonCompress
			// Reads VITON_200 from the FPrice above.
			hex.FPrice.VITON_160 = hex.FPrice.VITON_200 / 1.18;
      // Six ranges, so all three arrays are sized 6.
      lowframe = GetFrames (6);
      highframe = GetFrames (6);
      price = GetPrices (6);
      // The ranges are 0 to 51, 52 to 115, 116 to 207, 208 to 300, 301 to 392 and 393 to 485.
      lowframe [0] = 0;
      highframe [0] = 51;
      lowframe [1] = 52;
      highframe [1] = 115;
      lowframe [2] = 116;
      highframe [2] = 207;
      lowframe [3] = 208;
      highframe [3] = 300;
      lowframe [4] = 301;
      highframe [4] = 392;
      lowframe [5] = 393;
      highframe [5] = 485;
      hex.LowFrame16 = lowframe;
      hex.HighFrame16 = highframe;
      // A 2 by 6 table whose two rows differ, written cell by cell.
      weight = AllocateWeightMemory (6);
      weight [0, 0] = 624;
      weight [0, 1] = 644;
      weight [0, 2] = 681;
      weight [0, 3] = 715;
      weight [0, 4] = 756;
      weight [0, 5] = 796;
      weight [1, 0] = 708;
      weight [1, 1] = 728;
      weight [1, 2] = 768;
      weight [1, 3] = 799;
      weight [1, 4] = 840;
      weight [1, 5] = 880;
			hex.Weight16 = weight;
      // All six ranges get 2559.15.
      for (Int32 i = 0; i < price.Length; i++)
      {
        price [i] = 2559.15;
      }
      hex.FramePrice16 = price;
      hex.FrameType = "TC";
			// Features
			hfe = CreateHotFeatures();
			// These features are reused unchanged by HH-42.
			hfe.A = 608;
			hfe.B = 1547;
			hfe.C = 296;
			hfe.D = 890;
			hfe.E = 275;
			hfe.F = 508;
			hfe.G = 220;
      // L16 rises by 500 per range, from 757 to 3257.
      frames = GetFrames (6);
      frames [0] = 757;
      frames [1] = 1257;
      frames [2] = 1757;
      frames [3] = 2257;
      frames [4] = 2757;
      frames [5] = 3257;
			hfe.L16 = frames;
      // Each l16 value is 52 less than the L16 value at the same index.
      frames = GetFrames (6);
      frames [0] = 705;
      frames [1] = 1205;
      frames [2] = 1705;
      frames [3] = 2205;
      frames [4] = 2705;
      frames [5] = 3205;
      hfe.l16 = frames;
			hex.Features = hfe;
			// ChannelVolume for HH-41.
			hex.ChannelVolume = 0.00125; // It has old method...
			//
			m_list.Add (hex);

			// Create Record For Channel Height 0,051 'HH-42'
			hex = CreateHotExchanger();
      // HH-42 has three channel records.
      hex.AddHotRecord (TalveNex.Channel.TL, 
				0.7520,		//A
				0.4300,	
				3.5000, 
				1.0000,	
				2000.0,
				0.2500,	
				0.00375, 
				0.45200,	
				0.9240,	
				0.1300,	
				1202.260000,	// X
				-0.1110);	// N
      hex.AddHotRecord (TalveNex.Channel.TM, 
				0.6850,		//A
				0.4300,	
				1.0700, 
				1.3000,	
				4000.0,
				0.3500,	
				0.00375, 
				0.452000,	
				0.9240,	
				0.1380,	
				426.580000,	// X
				-0.1090);	// N
      hex.AddHotRecord (TalveNex.Channel.TK, 
				0.6880000,	//A
				0.4300,	
				0.41000, 
				1.5000,	
				6000.00,
				0.5000,	
				0.00375, 
				0.452000,	
				0.9240,	
				0.0880,	
				190.55000,	// X
				-0.1510);		// N
			//
			// Set frame set
			//
			hex.SetDefaultDeltaEqual (TalveNex.Channel.TL);
			hex.SetDefaultDeltaEqual (TalveNex.Channel.TM);
			hex.SetDefaultDeltaEqual (TalveNex.Channel.TK);
			hex.SetInvariantValues ("HH-42", 
				0.150,	// Dy2
				0.460); // Dy1
			// MaxChannels is 384 here, with the last range ending at 385.
			hex.MaxChannels = 384;
			hex.InternalIndex = 9;
			hex.Dy1 = 0.15;
			hex.Gmax = 105.55555555555556; // Gmax
			// Per-channel A1 rescale.
			hotrecord = hex.GetRecord (TalveNex.Channel.TL);// To Fix A1
			leng = hotrecord.L / hotrecord.DeltaEqual;
			hotrecord.A1 /= leng;
			hotrecord = hex.GetRecord (TalveNex.Channel.TM);// To Fix A1
			leng = hotrecord.L / hotrecord.DeltaEqual;
			hotrecord.A1 /= leng;
			hotrecord = hex.GetRecord (TalveNex.Channel.TK);// To Fix A1
			leng = hotrecord.L / hotrecord.DeltaEqual;
			hotrecord.A1 /= leng;
			//
			// Furn
			//
			hex.FWeight = CreateFurniture (
				1.9200,
				1.9200,
				0.2650,
				0.2720,
				0.4000);
			// Prices for HH-42; VITON_160 is derived next.
			hex.FPrice = CreateFurniture (
				56.7000,
				0.00,
				15.5400,
				15.5400,
				146.1500);
			// Reads VITON_200 from the FPrice above.
			hex.FPrice.VITON_160 = hex.FPrice.VITON_200 / 1.18;
      lowframe = GetFrames (6);
      highframe = GetFrames (6);
      price = GetPrices (6);
      // The ranges are 0 to 41, 42 to 93, 94 to 165, 166 to 240, 241 to 312 and 313 to 385.
      lowframe [0] = 0;
      highframe [0] = 41;
      lowframe [1] = 42;
      highframe [1] = 93;
      lowframe [2] = 94;
      highframe [2] = 165;
      lowframe [3] = 166;
      highframe [3] = 240;
      lowframe [4] = 241;
      highframe [4] = 312;
      lowframe [5] = 313;
      highframe [5] = 385;
      hex.LowFrame16 = lowframe;
      hex.HighFrame16 = highframe;
      weight = AllocateWeightMemory (6);
      // The weights match HH-41's except row 1, column 2, which is 765 here.
      weight [0, 0] = 624;
      weight [0, 1] = 644;
      weight [0, 2] = 681;
      weight [0, 3] = 715;
      weight [0, 4] = 756;
      weight [0, 5] = 796;
      weight [1, 0] = 708;
      weight [1, 1] = 728;
      weight [1, 2] = 765;
      weight [1, 3] = 799;
      weight [1, 4] = 840;
      weight [1, 5] = 880;
			hex.Weight16 = weight;
      // All six ranges get 2559.15.
      for (Int32 i = 0; i < price.Length; i++)
      {
        price [i] = 2559.15;
      }
      hex.FramePrice16 = price;
      hex.FrameType = "TC";
			// Features
			hfe = CreateHotFeatures();
			// Features are identical to HH-41's.
			hfe.A = 608;
			hfe.B = 1547;
			hfe.C = 296;
			hfe.D = 890;
			hfe.E = 275;
			hfe.F = 508;
			hfe.G = 220;
      frames = GetFrames (6);
      frames [0] = 757;
      frames [1] = 1257;
      frames [2] = 1757;
      frames [3] = 2257;
      frames [4] = 2757;
      frames [5] = 3257;
			hfe.L16 = frames;
      frames = GetFrames (6);
      frames [0] = 705;
      frames [1] = 1205;
      frames [2] = 1705;
      frames [3] = 2205;
      frames [4] = 2705;
      frames [5] = 3205;
      hfe.l16 = frames;
			hex.Features = hfe;
			// ChannelVolume for HH-42.
			hex.ChannelVolume = 0.0016; // It has old method...
			//
			m_list.Add (hex);

			// Create Record For Channel Height 0,056 'HH-62'
			hex = CreateHotExchanger();
      // HH-62 has three channel records.
      hex.AddHotRecord (TalveNex.Channel.TL, 
				0.6880,		//A
				0.4300,	
				3.6000, 
				1.0000,	
				2000.0,
				0.2500,	
				0.0024500, 
				0.457000,	
				1.316,	
				0.2600,	
				3162.28000,	// X
				-0.151);		// N
      hex.AddHotRecord (TalveNex.Channel.TM, 
				0.759,		//A
				0.43,	
				1.00, 
				1.30,	
				4000.0,
				0.35,	
				0.00245, 
				0.4570,	
				1.3160,	
				0.10,	
				1348.9600,	// X
				-0.162);		// N
      hex.AddHotRecord (TalveNex.Channel.TK, 
				0.7340000,	//A
				0.4300,	
				0.2700, 
				1.5000,	
				6000.00,
				0.500,	
				0.0024500, 
				0.457000,	
				1.3160,	
				0.0700,	
				1258.9300,	// X
				-0.28);	// N
			//
			// Set frame set
			//
			hex.SetDefaultDeltaEqual (TalveNex.Channel.TL);
			hex.SetDefaultDeltaEqual (TalveNex.Channel.TM);
			hex.SetDefaultDeltaEqual (TalveNex.Channel.TK);
			hex.SetInvariantValues ("HH-62", 
				0.150,	// Dy2
				0.680); // Dy1
			hex.MaxChannels = 484;
			// InternalIndex comes from the constant c_nMinChannel, not a literal as in the other
			// entries.
			hex.InternalIndex = c_nMinChannel;
			hex.Dy1 = 0.15;
			hex.Gmax = 105.55555555555556; // Gmax
			// Per-channel A1 rescale.
			hotrecord = hex.GetRecord (TalveNex.Channel.TL);// To Fix A1
			leng = hotrecord.L / hotrecord.DeltaEqual;
			hotrecord.A1 /= leng;
			hotrecord = hex.GetRecord (TalveNex.Channel.TM);// To Fix A1
			leng = hotrecord.L / hotrecord.DeltaEqual;
			hotrecord.A1 /= leng;
			hotrecord = hex.GetRecord (TalveNex.Channel.TK);// To Fix A1
			leng = hotrecord.L / hotrecord.DeltaEqual;
			hotrecord.A1 /= leng;
			//
			// Furn
			//
			hex.FWeight = CreateFurniture (
				2.6700,
				2.6700,
				0.1680,
				0.1730,
				0.2640);
			// Prices for HH-62; VITON_160 is derived next.
			hex.FPrice = CreateFurniture (
				74.1500,		// Index
				0.00,		// Compress
				13.3700,		// Frame
				13.3700,		// Bolt
				206.7700);		// NonCompress
			// Reads VITON_200 from the FPrice above.
			hex.FPrice.VITON_160 = hex.FPrice.VITON_200 / 1.18;
      lowframe = GetFrames (6);
      highframe = GetFrames (6);
      price = GetPrices (6);
      // The same six ranges as HH-41.
      lowframe [0] = 0;
      highframe [0] = 51;
      lowframe [1] = 52;
      highframe [1] = 115;
      lowframe [2] = 116;
      highframe [2] = 207;
      lowframe [3] = 208;
      highframe [3] = 300;
      lowframe [4] = 301;
      highframe [4] = 392;
      lowframe [5] = 393;
      highframe [5] = 485;
      hex.LowFrame16 = lowframe;
      hex.HighFrame16 = highframe;
      weight = AllocateWeightMemory (6);
      // Row 0 runs from 815 to 987; row 1 runs from 886 to 1058.
      weight [0, 0] = 815;
      weight [0, 1] = 835;
      weight [0, 2] = 872;
      weight [0, 3] = 906;
      weight [0, 4] = 947;
      weight [0, 5] = 987;
      weight [1, 0] = 886;
      weight [1, 1] = 906;
      weight [1, 2] = 943;
      weight [1, 3] = 977;
      weight [1, 4] = 1018;
      weight [1, 5] = 1058;
			hex.Weight16 = weight;
      // All six ranges get 3043.33.
      for (Int32 i = 0; i < price.Length; i++)
      {
        price [i] = 3043.33;
      }
      hex.FramePrice16 = price;
      hex.FrameType = "TC";
			// Features
			hfe = CreateHotFeatures();
			// B and D differ from HH-41's features.
			hfe.A = 608;
			hfe.B = 1949;
			hfe.C = 296;
			hfe.D = 1292;
			hfe.E = 275;
			hfe.F = 508;
			hfe.G = 220;
      // L16 is 5 more than HH-41's at each index.
      frames = GetFrames (6);
      frames [0] = 762;
      frames [1] = 1262;
      frames [2] = 1762;
      frames [3] = 2262;
      frames [4] = 2762;
      frames [5] = 3262;
			hfe.L16 = frames;
      frames = GetFrames (6);
      frames [0] = 705;
      frames [1] = 1205;
      frames [2] = 1705;
      frames [3] = 2205;
      frames [4] = 2705;
      frames [5] = 3205;
      hfe.l16 = frames;
			hex.Features = hfe;
			// ChannelVolume for HH-62.
			hex.ChannelVolume = 0.0021000000000000003; // It has old method...
			//
			m_list.Add (hex);

			// Create Record For Channel Height 0,061 'HH-43'
			hex = CreateHotExchanger();
      // HH-43 has three channel records and is the first entry with both a 10 and a 16 frame set.
      hex.AddHotRecord (TalveNex.Channel.TL, 
				0.6950,		//A
				0.43,	
				2.2, 
				1.0,	
				2000.0,
				0.25,	
				0.0025, 
				0.622, 
				0.8720,	
				0.27,	
				707.95,		// X
				-0.06);		// N
      hex.AddHotRecord (TalveNex.Channel.TM, 
				0.6920,		//A
				0.4300,	
				0.7000, 
				1.3000,	
				4000.0,
				0.3500,	
				0.0025, 
				0.6220,	
				0.8720,	
				0.1800,	
				741.31,		// X
				-0.182);		// N
      hex.AddHotRecord (TalveNex.Channel.TK, 
				0.7200000,	//A
				0.4300,	
				0.320, 
				1.5000,	
				6000.00,
				0.5000,	
				0.0025, 
				0.6220,	
				0.8720,	
				0.095,	
				416.90000,	// X
				-0.1800);		// N
			//
			// Set frame set
			//
			hex.SetDefaultDeltaEqual (TalveNex.Channel.TL);
			hex.SetDefaultDeltaEqual (TalveNex.Channel.TM);
			hex.SetDefaultDeltaEqual (TalveNex.Channel.TK);
			hex.SetInvariantValues ("HH-43", 
				0.2000,	// Dy2
				0.46); // Dy1
			hex.MaxChannels = 685;
			hex.InternalIndex = 11; // Custom number
			// Dy1 0.212 and Gmax 211.11… are shared with the last entry.
			hex.Dy1 = 0.212;
			hex.Gmax = 211.11111111111111; // Gmax
			// Per-channel A1 rescale.
			hotrecord = hex.GetRecord (TalveNex.Channel.TL);// To Fix A1
			leng = hotrecord.L / hotrecord.DeltaEqual;
			hotrecord.A1 /= leng;
			hotrecord = hex.GetRecord (TalveNex.Channel.TM);// To Fix A1
			leng = hotrecord.L / hotrecord.DeltaEqual;
			hotrecord.A1 /= leng;
			hotrecord = hex.GetRecord (TalveNex.Channel.TK);// To Fix A1
			leng = hotrecord.L / hotrecord.DeltaEqual;
			hotrecord.A1 /= leng;
			//
			// Furn
			//
			hex.FWeight = CreateFurniture (
				2.61,
				2.17,
				0.15,
				0.165,
				0.235);
			// The Compress price is 69.57 here, while earlier entries pass 0.0. The first two
			// weight values above also differ.
			hex.FPrice = CreateFurniture (
				79.92, // Index
				69.57,	// Compress
				18.74,	// Frame
				18.74, // Bolt
				213.04); // NonCompress
			// Reads VITON_200 from the FPrice above.
			hex.FPrice.VITON_160 = hex.FPrice.VITON_200 / 1.18;
			// The first bound pair built here is the 10 set, with seven ranges.
			lowframe = GetFrames (7); // Low
			highframe = GetFrames (7); // High
			// Separate price arrays for the 10 and 16 sets, each sized 7.
			price10 = GetPrices (7);
			price = GetPrices (7);
			// The 10 set ranges run from 0 to 686 in seven steps.
			lowframe [0] = 0; // 2.11
			highframe [0] = 50;
			lowframe [1] = 51; // 1.87
			highframe [1] = 140;
			lowframe [2] = 141; // 1.62
			highframe [2] = 231;
			lowframe [3] = 232; // 1.48
			highframe [3] = 322;
			lowframe [4] = 323; // 1.20
			highframe [4] = 413;
			lowframe [5] = 414; // 1.0
			highframe [5] = 504;
			lowframe [6] = 505; // 3.14
			highframe [6] = 686;
			// The 10 set bounds are stored before lowframe and highframe are pointed at new
			// arrays.
			hex.LowFrame10 = lowframe;
			hex.HighFrame10 = highframe;
			// Fresh arrays for the 16 set, so writing them cannot reach the arrays just given to
			// LowFrame10 and HighFrame10.
			lowframe = GetFrames (7); // Low
			highframe = GetFrames (7); // High
			// The 16 set ranges run from 0 to 673, each upper bound a little lower than in the 10
			// set.
			lowframe [0] = 0; // 2.11
			highframe [0] = 48;
			lowframe [1] = 49; // 1.87
			highframe [1] = 137;
			lowframe [2] = 138; // 1.62
			highframe [2] = 226;
			lowframe [3] = 227; // 1.48
			highframe [3] = 316;
			lowframe [4] = 317; // 1.20
			highframe [4] = 405;
			lowframe [5] = 406; // 1.0
			highframe [5] = 494;
			lowframe [6] = 495; // 3.14
			highframe [6] = 673;
			// The second pair of arrays goes to the 16 set.
			hex.LowFrame16 = lowframe;
			hex.HighFrame16 = highframe;
			// The 10 set weight table is 2 by 7, and its rows differ by 35 in each column.
			weight10 = AllocateWeightMemory (7);
			weight10 [0, 0] = 724;
			weight10 [0, 1] = 749;
			weight10 [0, 2] = 795;
			weight10 [0, 3] = 845;
			weight10 [0, 4] = 894;
			weight10 [0, 5] = 943;
			weight10 [0, 6] = 1020;
			weight10 [1, 0] = 759;
			weight10 [1, 1] = 784;
			weight10 [1, 2] = 830;
			weight10 [1, 3] = 880;
			weight10 [1, 4] = 929;
			weight10 [1, 5] = 978;
			weight10 [1, 6] = 1055;
			// weight10 is stored before weight is allocated for the 16 set.
			hex.Weight10 = weight10;
			// The 16 set weight table is 2 by 7, and its rows differ cell by cell.
			weight = AllocateWeightMemory (7);
			weight [0, 0] = 833;
			weight [0, 1] = 859;
			weight [0, 2] = 905;
			weight [0, 3] = 954;
			weight [0, 4] = 1003;
			weight [0, 5] = 1052;
			weight [0, 6] = 1130;
			weight [1, 0] = 940;
			weight [1, 1] = 966;
			weight [1, 2] = 1012;
			weight [1, 3] = 1061;
			weight [1, 4] = 1113;
			weight [1, 5] = 1159;
			weight [1, 6] = 1237;
			// Weight16 gets the second table.
			hex.Weight16 = weight;
      // Two loops fill the two price arrays with different values: 2984.48 for the 10 set and
      // 3357.37 for the 16 set.
      for (Int32 i = 0; i < price10.Length; i++)
      {
        price10 [i] = 2984.48;
      }
      for (Int32 i = 0; i < price.Length; i++)
      {
        price [i] = 3357.37;
      }
      // Both price arrays are stored after they have been filled.
      hex.FramePrice10 = price10;
      hex.FramePrice16 = price;
      hex.FrameType = "TC";
			// Features
			hfe = CreateHotFeatures();
			// Features for HH-43; H is not assigned.
			hfe.A = 770;
			hfe.B = 1500;
			hfe.C = 395;
			hfe.D = 791;
			hfe.E = 314;
			hfe.F = 620;
			hfe.G = 385;
			// L10 rises by 500 per range and by 1000 at the last: 683 up to 3183, then 4183.
			l10frames = GetFrames (7);
			l10frames [0] = 683;
			l10frames [1] = 1183;
			l10frames [2] = 1683;
			l10frames [3] = 2183;
			l10frames [4] = 2683;
			l10frames [5] = 3183;
			l10frames [6] = 4183;
			hfe.L10 = l10frames;
			// Each L16 value is 10 more than the L10 value at the same index.
			l16frames = GetFrames (7);
			l16frames [0] = 693;
			l16frames [1] = 1193;
			l16frames [2] = 1693;
			l16frames [3] = 2193;
			l16frames [4] = 2693;
			l16frames [5] = 3193;
			l16frames [6] = 4193;
			hfe.L16 = l16frames;
			// Each l10 value is 63 less than the L10 value at the same index.
			l10frames = GetFrames (7);
			l10frames [0] = 620;
			l10frames [1] = 1120;
			l10frames [2] = 1620;
			l10frames [3] = 2120;
			l10frames [4] = 2620;
			l10frames [5] = 3120;
			l10frames [6] = 4120;
			hfe.l10 = l10frames;
			// Each l16 value is 10 more than the l10 value at the same index.
			l16frames = GetFrames (7);
			l16frames [0] = 630;
			l16frames [1] = 1130;
			l16frames [2] = 1630;
			l16frames [3] = 2130;
			l16frames [4] = 2630;
			l16frames [5] = 3130;
			l16frames [6] = 4130;
			// All four length arrays are attached before Features is set.
			hfe.l16 = l16frames;
			hex.Features = hfe;
			// ChannelVolume for HH-43.
			hex.ChannelVolume = 0.0013000000000000002; // It has old method...
			//
			m_list.Add (hex);

			// Create Record For Channel Height 0,068 'HH-65'
			hex = CreateHotExchanger();
      // HH-65 has three channel records and, like HH-43, both a 10 and a 16 frame set.
      hex.AddHotRecord (TalveNex.Channel.TL, 
				0.7530,		//A
				0.43,	
				2.80, 
				1.0,	
				2000.0,
				0.25,	
				0.0025, 
				0.696, 
				1.1420,	
				0.16,	
				1990.67,	// X
				-0.126);		// N
      hex.AddHotRecord (TalveNex.Channel.TM, 
				0.7140,		//A
				0.4300,	
				0.95, 
				1.3000,	
				4000.0,
				0.350,	
				0.0025, 
				0.6960,	
				1.1420,	
				0.15,	
				794.33,		// X
				-0.126);		// N
      hex.AddHotRecord (TalveNex.Channel.TK, 
				0.7250000,	//A
				0.4300,	
				0.33, 
				1.5000,	
				6000.00,
				0.500,	
				0.0025, 
				0.6960,	
				1.1420,	
				0.095,	
				501.20000,	// X
				-0.187);		// N
			//
			// Set frame set
			//
			hex.SetDefaultDeltaEqual (TalveNex.Channel.TL);
			hex.SetDefaultDeltaEqual (TalveNex.Channel.TM);
			hex.SetDefaultDeltaEqual (TalveNex.Channel.TK);
			hex.SetInvariantValues ("HH-65", 
				0.2000,	// Dy2
				0.68); // Dy1
			hex.MaxChannels = 693;
			// InternalIndex 12 follows HH-43's 11.
			hex.InternalIndex = 12; // Custom number
			hex.Dy1 = 0.212;
			hex.Gmax = 211.11111111111111; // Gmax
			// Per-channel A1 rescale.
			hotrecord = hex.GetRecord (TalveNex.Channel.TL);// To Fix A1
			leng = hotrecord.L / hotrecord.DeltaEqual;
			hotrecord.A1 /= leng;
			hotrecord = hex.GetRecord (TalveNex.Channel.TM);// To Fix A1
			leng = hotrecord.L / hotrecord.DeltaEqual;
			hotrecord.A1 /= leng;
			hotrecord = hex.GetRecord (TalveNex.Channel.TK);// To Fix A1
			leng = hotrecord.L / hotrecord.DeltaEqual;
			hotrecord.A1 /= leng;
			//
			// Furn
			//
			hex.FWeight = CreateFurniture (
				3.6000,
				3.0300,
				0.2100,
				0.2130,
				0.3280);
			// Compress is nonzero here too, at 85.79.
			hex.FPrice = CreateFurniture (
				99.060, // Index
				85.790,	// Compress
				17.220,	// Frame
				17.220, // Bolt
				155.88); // NonCompress
			// Reads VITON_200 from the FPrice above.
			hex.FPrice.VITON_160 = hex.FPrice.VITON_200 / 1.18;
			// The 10 set comes first again, with seven ranges.
			lowframe = GetFrames (7); // Low
			highframe = GetFrames (7); // High
			price10 = GetPrices (7);
			price = GetPrices (7);
			// The 10 set ranges run from 0 to 697.
			lowframe [0] = 0; // 3.01
			highframe [0] = 68;
			lowframe [1] = 69; // 2.67
			highframe [1] = 143;
			lowframe [2] = 144; // 2.21
			highframe [2] = 235;
			lowframe [3] = 236; // 2.08
			highframe [3] = 328;
			lowframe [4] = 329; // 1.68
			highframe [4] = 420;
			lowframe [5] = 421; // 1.41
			highframe [5] = 512;
			lowframe [6] = 513; // 4.36
			highframe [6] = 697;
			// Stored before the locals are pointed at new arrays.
			hex.LowFrame10 = lowframe;
			hex.HighFrame10 = highframe;
			// Fresh arrays for the 16 set.
			lowframe = GetFrames (7); // Low
			highframe = GetFrames (7); // High
			// Unlike every other table, the 16 set's first range starts at 5 rather than 0. The
			// ranges then continue without gaps up to 694.
			lowframe [0] = 5; // 3.03
			highframe [0] = 67;
			lowframe [1] = 68; // 2.67
			highframe [1] = 141;
			lowframe [2] = 142; // 2.24
			highframe [2] = 233;
			lowframe [3] = 234; // 2.07
			highframe [3] = 326;
			lowframe [4] = 327; // 1.69
			highframe [4] = 418;
			lowframe [5] = 419; // 1.42
			highframe [5] = 509;
			lowframe [6] = 510; // 4.37
			highframe [6] = 694;
			// The second pair of arrays goes to the 16 set.
			hex.LowFrame16 = lowframe;
			hex.HighFrame16 = highframe;
			// The 10 set rows differ by 79 in each column.
			weight10 = AllocateWeightMemory (7);
			weight10 [0, 0] = 903;
			weight10 [0, 1] = 928;
			weight10 [0, 2] = 974;
			weight10 [0, 3] = 1024;
			weight10 [0, 4] = 1073;
			weight10 [0, 5] = 1122;
			weight10 [0, 6] = 1199;
			weight10 [1, 0] = 982;
			weight10 [1, 1] = 1007;
			weight10 [1, 2] = 1053;
			weight10 [1, 3] = 1103;
			weight10 [1, 4] = 1152;
			weight10 [1, 5] = 1201;
			weight10 [1, 6] = 1278;
			hex.Weight10 = weight10;
			// The 16 set rows differ by 132 in each column.
			weight = AllocateWeightMemory (7);
			weight [0, 0] = 1081;
			weight [0, 1] = 1107;
			weight [0, 2] = 1153;
			weight [0, 3] = 1202;
			weight [0, 4] = 1251;
			weight [0, 5] = 1300;
			weight [0, 6] = 1378;
			weight [1, 0] = 1213;
			weight [1, 1] = 1239;
			weight [1, 2] = 1285;
			weight [1, 3] = 1334;
			weight [1, 4] = 1383;
			weight [1, 5] = 1432;
			weight [1, 6] = 1510;
			hex.Weight16 = weight;
      // The 10 set price is 3487.81, and the 16 set price below is 3839.43.
      for (Int32 i = 0; i < price10.Length; i++)
      {
        price10 [i] = 3487.81;
      }
      for (Int32 i = 0; i < price.Length; i++)
      {
        price [i] = 3839.43;
      }
      // Both price arrays are stored after they have been filled.
      hex.FramePrice10 = price10;
      hex.FramePrice16 = price;
      hex.FrameType = "TC";
			// Features
			hfe = CreateHotFeatures();
			// Differs from HH-43 in B, D and F.
			hfe.A = 770;
			hfe.B = 1800;
			hfe.C = 395;
			hfe.D = 1091;
			hfe.E = 314;
			hfe.F = 600;
			hfe.G = 385;
			// L10 follows HH-43's pattern, shifted up by 5.
			l10frames = GetFrames (7);
			l10frames [0] = 688;
			l10frames [1] = 1188;
			l10frames [2] = 1688;
			l10frames [3] = 2188;
			l10frames [4] = 2688;
			l10frames [5] = 3188;
			l10frames [6] = 4188;
			hfe.L10 = l10frames;
			// Each L16 value is 10 more than the L10 value at the same index.
			l16frames = GetFrames (7);
			l16frames [0] = 698;
			l16frames [1] = 1198;
			l16frames [2] = 1698;
			l16frames [3] = 2198;
			l16frames [4] = 2698;
			l16frames [5] = 3198;
			l16frames [6] = 4198;
			hfe.L16 = l16frames;
			// Each l10 value is 58 less than the L10 value at the same index.
			l10frames = GetFrames (7);
			l10frames [0] = 630;
			l10frames [1] = 1130;
			l10frames [2] = 1630;
			l10frames [3] = 2130;
			l10frames [4] = 2630;
			l10frames [5] = 3130;
			l10frames [6] = 4130;
			hfe.l10 = l10frames;
			// Each l16 value is 20 more than the l10 value at the same index.
			l16frames = GetFrames (7);
			l16frames [0] = 650;
			l16frames [1] = 1150;
			l16frames [2] = 1650;
			l16frames [3] = 2150;
			l16frames [4] = 2650;
			l16frames [5] = 3150;
			l16frames [6] = 4150;
			hfe.l16 = l16frames;
			hex.Features = hfe;
			// Last entry; once it is appended, the method returns with thirteen new items in
			// m_list.
			hex.ChannelVolume = 0.0017; // It has old method...
			//
			m_list.Add (hex);

		}
	}
}
