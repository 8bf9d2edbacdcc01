/*
 * Models one unit as a list of per-channel HotRecord entries plus frame-range, weight and price
 * tables. It prices and weighs the unit for a count N by finding the frame range that holds N and
 * adding a furniture value. The "10" or "16" table family is chosen through BigSizeName from the
 * unit name and a power index. GetDataRow and SetDataRow copy the whole state to and from a
 * DataRow, with the two-dimensional weight tables flattened to one array per row. PTOType switches
 * several members between the table fields and a TinkeredProperty object. The frame arrays and
 * furniture objects must be set before GetPrice, GetWeight or GetFrameIndex10/16 are called.
 */
using System;
using System.Data;
using System.Collections;
using Utility;

namespace TalveNex
{
	/// <summary>
	/// Each table family comes as a set sharing one index i: LowFrame[i]..HighFrame[i] is an
	/// inclusive range of N, FramePrice[i] its price, and Weight[row, i] its weight.
	/// </summary>
	public class HotExchanger
	{
		/// <summary>
		/// Holds HotRecord objects only, since every lookup casts items to HotRecord; channel
		/// lookups return the first record with a matching ChannelType.
		/// </summary>
		private ArrayList   m_array         = new ArrayList();
		private string      m_Name          = "Default";
		private double  	m_Sp            = 0;
		private double      m_Dy            = 0;
		private double      m_DeltaP        = 0.0005;
		private int         m_nMaxChannels  = 0;
		private int         m_nIndex        = 0;
		private string      m_sFrame        = "UN";
		/// <summary>
		/// Low and high frame arrays of one family must have equal length and at least one entry,
		/// because range searches index both with the same i and read element 0 when clamping.
		/// </summary>
		private int[]       m_LowFrame10    = null;
		private int[]       m_HighFrame10   = null;
		private int[]       m_LowFrame16    = null;
		private int[]       m_HighFrame16   = null;
		/// <summary>
		/// Rows are chosen by the integer Speciality argument of GetWeight and GetFrameWeight, and
		/// columns by the frame index found from N.
		/// </summary>
		private int[,]      m_Weight10      = null;
		private int[,]      m_Weight16      = null;
		private double      m_GMax          = 0;
        private double      m_KSI           = 1.3;
		private double      m_ChannelVolume = 0;
		private HotFeatures m_HotFeatures   = null;
		private Furniture   m_FurnitureWeight   = null;
		private Furniture   m_FurniturePrice    = null;
		private double[]    m_FramePrice10  = null;
		private double[]    m_FramePrice16  = null;
		private double      m_Dy1		    = 0;
        /// <summary>
        /// When 0, the table fields are used; otherwise MaxChannels, ChannelVolume and
        /// GetFrameIndex16 read m_tp instead, so m_tp must then be set.
        /// </summary>
        private int	        m_PTOType	    = 0;
		private TinkeredProperty m_tp	    = null;
		/// <summary>
		/// This text property is separate from the integer Speciality parameter that selects weight
		/// rows.
		/// </summary>
		private string m_Speciality="";

		public string Speciality
		{
			get { return m_Speciality; }
			set { m_Speciality = value; }
		}

		//-------------------------------------------------------------------------------------------

		public double[] FramePrice10
		{
			get { return m_FramePrice10; }
			set { m_FramePrice10 = value; }
		}

		//-------------------------------------------------------------------------------------------

		public double[] FramePrice16
		{
			get { return m_FramePrice16; }
			set { m_FramePrice16 = value; }
		}

		//-------------------------------------------------------------------------------------------
		
		public float GetPrice(int N, string sPlane, string sWrapper, int PowerIndex)
		{
			// Chooses the 10-tables only for a big-size name whose GetL result is 0, and otherwise
			// the 16-tables. It takes the first range that contains N. If none matches, N below
			// the first low bound clamps to index 0 and any other N to the last index. Example
			// with low {1,11,21} and high {10,20,30}: N=15 gives 1, N=0 gives 0, N=40 gives 2.
			// With low {1,21} and high {10,30}, N=15 falls in the gap and also maps to the last
			// index, 1.
			float f;

			f = 0;
            int[]       pLowFrame;
            int[]       pHighFrame;
            double[]    pFramePrice;

            Utility.BigSizeName bsn = new Utility.BigSizeName();

            if (bsn.IsBigSize(m_Name))
            {
                if (bsn.GetL(m_Name, PowerIndex) == 0)
                {
                    pLowFrame = m_LowFrame10;
                    pHighFrame = m_HighFrame10;
                    pFramePrice = m_FramePrice10;
                }
                else
                {
                    pLowFrame = m_LowFrame16;
                    pHighFrame = m_HighFrame16;
                    pFramePrice = m_FramePrice16;
                }
            }
            else
            {
                pLowFrame = m_LowFrame16;
                pHighFrame = m_HighFrame16;
                pFramePrice = m_FramePrice16;
            }
            int index=-1;
            for (int i=0;i<pLowFrame.Length;i++)
            {
                if (pLowFrame[i]<=N&&N<=pHighFrame[i])
                {
                    index=i;
                    break;
                }
            }
            if (index==-1)
            {
                if (N<pLowFrame[0])
                    index=0;
                else
                    index=pLowFrame.Length-1;
            }
            f += (float)pFramePrice[index];
            // m_FurniturePrice must be set, because its value for N, plane and wrapper is always
            // added.
            f += (float)m_FurniturePrice.GetValue(N, sPlane, sWrapper);
			
            if (bsn.IsBigSize(m_Name))
            {
                // The extra amount is added only for big-size names other than the HH_43 and HH_65
                // names of BigSizeName.
                if (!(bsn.HH_43 == m_Name) && !(bsn.HH_65 == Name))
                {
                        // Picks the entry nearest to m_Dy*1000, with each difference truncated to
                        // int. Strict < keeps the earlier entry on a tie: m_Dy=0.09 gives 90,
                        // which is 10 from both 80 and 100, so index 3 (80) wins.
                        int[] siz = { 40, 50, 65, 80, 100, 125, 150, 200, 250, 300, 350, 400, 500 };
                        int maxSize = (int)Math.Abs(m_Dy * 1000 - siz[0]);
                        index = 0;
                        for (int i = 1; i < siz.Length; i++)
                        {
                            int ttt = (int)Math.Abs(m_Dy * 1000 - siz[i]);
                            if (ttt < maxSize)
                            {
                                    maxSize = ttt;
                                    index = i;
                            }
                        }

                        // Uses the same GetL test as the table choice above to pick between the
                        // two amount lists.
                        if (bsn.GetL(m_Name, PowerIndex) == 0)
                        {
                            float[] w = { 6.08f, 6.98f, 9.9f,  
										  11.26f, 14.41f, 23.26f, 
										  27.39f, 40.52f, 52.52f, 
										  71.28f, 109.99f, 138.52f, 190.47f
							};
							// Each amount is scaled by 1.18 and then added four times; for index 0
							// that is 4*6.08*1.18 ≈ 28.70.
							for (int i=0;i<w.Length;i++)
							{
								   w[i]*=1.18f;
							}						
							
                            f += 4 * w[index];
                        }
                        else
                        {
                            float[] w = { 6.53f, 8.25f, 11.26f, 
										  12.76f, 17.69f, 25.51f, 
										  33.77f, 67.10f, 71.28f, 
										  93.79f, 148.91f, 152.38f, 317.15f
							};
							for (int i=0;i<w.Length;i++)
							{
								w[i]*=1.18f;
							}			
							
                            f += 4 * w[index];
                        }
                }
            }
			// The double frame and furniture values are narrowed to float as they are added.
			return f;
		}

		//-------------------------------------------------------------------------------------------

		public float GetFramePrice(int N, int PowerIndex)
		{

            // Repeats GetPrice's table choice and range clamping but returns only the frame price,
            // without furniture or the size-based extra amount.
            int[]       pLowFrame;
            int[]       pHighFrame;
            double[]    pFramePrice;

            Utility.BigSizeName bsn = new Utility.BigSizeName();

            if (bsn.IsBigSize(m_Name))
            {
                if (bsn.GetL(m_Name, PowerIndex) == 0)
                {
                    pLowFrame = m_LowFrame10;
                    pHighFrame = m_HighFrame10;
                    pFramePrice = m_FramePrice10;
                }
                else
                {
                    pLowFrame = m_LowFrame16;
                    pHighFrame = m_HighFrame16;
                    pFramePrice = m_FramePrice16;
                }
            }
            else
            {
                pLowFrame = m_LowFrame16;
                pHighFrame = m_HighFrame16;
                pFramePrice = m_FramePrice16;
            }

            int index=-1;
            for (int i=0;i<pLowFrame.Length;i++)
            {
                if (pLowFrame[i]<=N&&N<=pHighFrame[i])
                {
                    index=i;
                    break;
                }
            }
            if (index==-1)
            {
                if (N<pLowFrame[0])
                    index=0;
                else
                    index=pLowFrame.Length-1;
            }

            return (float)pFramePrice[index];
		}

		//-------------------------------------------------------------------------------------------
		
		public Furniture FWeight
		{
			get  { return m_FurnitureWeight; }
			set  { m_FurnitureWeight = value; }
		}

		//-------------------------------------------------------------------------------------------
		
		public Furniture FPrice
		{
			get  {return m_FurniturePrice; }
			set  { m_FurniturePrice = value; }
		}

		//-------------------------------------------------------------------------------------------
		
		public double GetWeight(int N, string sPlane, string sWrapper, int PowerIndex, int Speciality)
		{
			// Uses the same table choice and clamping as GetPrice, then adds pWeight[Speciality,
			// index] to the furniture weight for N. Speciality must be a valid row of the chosen
			// weight table, and m_FurnitureWeight must be set.
			double f;
			
			f = 0;
            int[] pLowFrame;
            int[] pHighFrame;
            int[,] pWeight;

            Utility.BigSizeName bsn = new Utility.BigSizeName();

            if (bsn.IsBigSize(m_Name))
            {
                if (bsn.GetL(m_Name, PowerIndex) == 0)
                {
                    pLowFrame = m_LowFrame10;
                    pHighFrame = m_HighFrame10;
                    pWeight = m_Weight10;
                }
                else
                {
                    pLowFrame = m_LowFrame16;
                    pHighFrame = m_HighFrame16;
                    pWeight = m_Weight16;
                }
            }
            else
            {
                pLowFrame = m_LowFrame16;
                pHighFrame = m_HighFrame16;
                pWeight = m_Weight16;
            }
            int index=-1;
            for (int i=0;i<pLowFrame.Length;i++)
            {
                if (pLowFrame[i]<=N&&N<=pHighFrame[i])
                {
                    index=i;
                    break;
                }
            }
            if (index==-1)
            {
                if (N<pLowFrame[0])
                    index=0;
                else
                    index=pLowFrame.Length-1;
            }
            f += pWeight[Speciality,index];
            f += m_FurnitureWeight.GetValue(N, sPlane, sWrapper);
			return f; 
		}
		
		//-------------------------------------------------------------------------------------------

		public double GetFrameWeight(int N, int PowerIndex, int Speciality)
		{
			// Unlike the other lookups, this one does not use BigSizeName. It takes the 10-tables
			// only when PowerIndex is 0 and the name is literally "HH-43" or "HH-65", and the
			// 16-tables in every other case. No furniture weight is added.
			double f; 
			f=0;

            int[] pLowFrame;
            int[] pHighFrame;
            int[,] pWeight;

            if (PowerIndex == 0 && (m_Name == "HH-43" || m_Name == "HH-65"))
            {
                pLowFrame = m_LowFrame10;
                pHighFrame = m_HighFrame10;
                pWeight = m_Weight10;
            }
            else
            {
                pLowFrame = m_LowFrame16;
                pHighFrame = m_HighFrame16;
                pWeight = m_Weight16;
            }

            int index=-1;
            for (int i=0;i<pLowFrame.Length;i++)
            {
                if (pLowFrame[i]<=N&&N<=pHighFrame[i])
                {
                    index=i;
                    break;
                }
            }
            if (index==-1)
            {
                if (N<pLowFrame[0])
                    index=0;
                else
                    index=pLowFrame.Length-1;
            }
            f+=pWeight[Speciality,index];
			return f; 
		}
		
		//-------------------------------------------------------------------------------------------
		
		public void GetDataRow(ref DataRow dr)
		{
			// dr must already have every column written below. With exactly one record, TK and TM
			// are filled with new empty HotRecord objects and only the TL record is looked up.
			// With more than one record, all three channels are looked up.
			if (m_array.Count==1)
			{
				dr["TK"]=new HotRecord();
				dr["TM"]=new HotRecord();
				dr["TL"]=GetRecord(Channel.TL);
			} else 
			{
				dr["TK"]=GetRecord(Channel.TK);
				dr["TM"]=GetRecord(Channel.TM);
				dr["TL"]=GetRecord(Channel.TL);
			}
            // The stored record count tells SetDataRow whether to restore the TM and TK records or
            // only TL.
            dr["m_RealRecordCount"] = m_array.Count;
			dr["m_Name"]=m_Name;
			dr["m_Sp"]=m_Sp;
			dr["m_Dy"]=m_Dy;
			dr["m_DeltaP"]=m_DeltaP;
			dr["m_nMaxChannels"]=m_nMaxChannels;
			dr["m_nIndex"]=m_nIndex;
			dr["m_sFrame"]=m_sFrame;
			dr["m_LowFrame10"]=m_LowFrame10;
			dr["m_HighFrame10"]=m_HighFrame10;
			dr["m_LowFrame16"]=m_LowFrame16;
			dr["m_HighFrame16"]=m_HighFrame16;
			// Weight tables go through ToRows so the row holds jagged arrays instead of int[,].
			dr["m_Weight10"]=ToRows(m_Weight10);
			dr["m_Weight16"]=ToRows(m_Weight16);
			dr["m_GMax"]=m_GMax;
			dr["m_ChannelVolume"]=m_ChannelVolume;
			dr["m_HotFeatures"]=m_HotFeatures;
			dr["m_FurnitureWeight"]=m_FurnitureWeight;
			dr["m_FurniturePrice"]=m_FurniturePrice;
			dr["m_Dy1"]=m_Dy1;
			dr["m_FramePrice10"]=m_FramePrice10;
			dr["m_FramePrice16"]=m_FramePrice16;
			dr["m_PTOType"]=m_PTOType;
			// TinkeredProperty fields are written only when PTOType is 1, so m_tp must be non-null
			// in that case.
			if (m_PTOType==1)
			{
				dr["m_Count"]=m_tp.Count;
				dr["m_SinglePriceTL"]=m_tp.SinglePriceTL;
				dr["m_SinglePriceTM"]=m_tp.SinglePriceTM;
				dr["m_SinglePriceTK"]=m_tp.SinglePriceTK;
				dr["TPChannelVolume"]=m_tp.ChannelVolume;
			}
			// KSI is written through its property, which returns m_KSI unchanged.
			dr["KSI"]=KSI;
		}
		
		//-------------------------------------------------------------------------------------------
		
		// The XML writer of a DataTable cannot serialize int[,], so the weight tables are stored
		// as one int[] per row.
		private static int[][] ToRows(int[,] table)
		{
			// A missing table stays null instead of becoming an empty array.
			if (table==null)
				return null;
			// A table of GetLength(0) rows by GetLength(1) columns becomes that many arrays of
			// equal length; a 2x3 table gives two arrays of three.
			int[][] rows=new int[table.GetLength(0)][];
			for (int i=0;i<rows.Length;i++)
			{
				rows[i]=new int[table.GetLength(1)];
				for (int j=0;j<rows[i].Length;j++)
					rows[i][j]=table[i,j];
			}
			return rows;
		}

		private static int[,] FromRows(int[][] rows)
		{
			// The width is taken from rows[0], so no row may be longer than the first. An empty
			// input gives a 0x0 table.
			int[,] table=new int[rows.Length,rows.Length==0 ? 0 : rows[0].Length];
			for (int i=0;i<rows.Length;i++)
				for (int j=0;j<rows[i].Length;j++)
					table[i,j]=rows[i][j];
			return table;
		}

		//-------------------------------------------------------------------------------------------
		
		public void SetDataRow(DataRow dr)
		{
			
			// Reverses GetDataRow and replaces the record list. TL is added first, then TM and TK
			// only when the stored count exceeds 1. After this call, index 0 of the list, which
			// GetTinkeredSolution reads, is the TL record.
			m_Name=(string)dr["m_Name"];
			m_array.Clear();
			m_PTOType=(int)dr["m_PTOType"];

            HotRecord recordTL = (HotRecord)dr["TL"];

            m_array.Add(recordTL);

            if ((int)dr["m_RealRecordCount"] > 1)
            {
                HotRecord recordTM = (HotRecord)dr["TM"];
                HotRecord recordTK = (HotRecord)dr["TK"];
                                
                m_array.Add(recordTM);
                m_array.Add(recordTK);
            }


			m_Sp=(double)dr["m_Sp"];
			m_Dy=(double)dr["m_Dy"];
			m_DeltaP=(double)dr["m_DeltaP"];
			m_nMaxChannels=(int)dr["m_nMaxChannels"];
			m_nIndex=(int)dr["m_nIndex"];
			m_sFrame=(string)dr["m_sFrame"];
			// A DBNull cell maps back to a null field; each array column is checked separately.
			if (dr["m_LowFrame10"]!=System.DBNull.Value)
			{
				m_LowFrame10=(int[])dr["m_LowFrame10"];
			} else 
			{
				m_LowFrame10=null;
			}
			if (dr["m_HighFrame10"]!=System.DBNull.Value)
			{
				m_HighFrame10=(int[])dr["m_HighFrame10"];
			} else 
			{
				m_HighFrame10=null;
			}
			if (dr["m_LowFrame16"]!=System.DBNull.Value)
			{
				m_LowFrame16=(int[])dr["m_LowFrame16"];
			} else 
			{
				m_LowFrame16=null;
			}
			if (dr["m_HighFrame16"]!=System.DBNull.Value)
			{
				m_HighFrame16=(int[])dr["m_HighFrame16"];
			} else 
			{
				m_HighFrame16=null;
			}
			if (dr["m_Weight10"]!=System.DBNull.Value)
			{
				m_Weight10=FromRows((int[][])dr["m_Weight10"]);
			} else 
			{
				m_Weight10=null;
			}
			if (dr["m_Weight16"]!=System.DBNull.Value)
			{
				m_Weight16=FromRows((int[][])dr["m_Weight16"]);
			} else 
			{
				m_Weight16=null;
			}
			m_GMax=(double)dr["m_GMax"];
			m_ChannelVolume=(double)dr["m_ChannelVolume"];
			m_HotFeatures=(HotFeatures)dr["m_HotFeatures"];
			m_Dy1 = (double)dr["m_Dy1"];
			// With PTOType 0, the furniture objects and frame prices are loaded. Otherwise a new
			// TinkeredProperty is built from the stored arrays, and the furniture and price fields
			// keep whatever they held before.
			if (m_PTOType==0)
			{
				m_FurnitureWeight=(Furniture)dr["m_FurnitureWeight"];
				m_FurniturePrice=(Furniture)dr["m_FurniturePrice"];
				if (dr["m_FramePrice10"]!=System.DBNull.Value)
				{
					m_FramePrice10=(double[])dr["m_FramePrice10"];
				} else 
				{
					m_FramePrice10=null;
				}
				if (dr["m_FramePrice16"]!=System.DBNull.Value)
				{
					m_FramePrice16=(double[])dr["m_FramePrice16"];
				} else 
				{
					m_FramePrice16=null;
				}
			} else 
			{
				
				int		Count=(int)dr["m_Count"];
				float[] SPriceTL=(float[])dr["m_SinglePriceTL"];
				float[] SPriceTM=(float[])dr["m_SinglePriceTM"];
				float[] SPriceTK=(float[])dr["m_SinglePriceTK"];
				double[] ChannelVolume=(double[])dr["TPChannelVolume"];
				TinkeredProperty tp=new TinkeredProperty();
				tp.Count=Count;
				tp.SinglePriceTL=SPriceTL;
				tp.SinglePriceTM=SPriceTM;
				tp.SinglePriceTK=SPriceTK;
				tp.ChannelVolume=ChannelVolume;
				m_tp=tp;
			}
			// KSI is read last and is required in every case.
			m_KSI=(double)dr["KSI"];
		}

		//-------------------------------------------------------------------------------------------
		
		public string GetTinkeredSolution(string ShortName)
		{
			// Joins name, ShortName, (SolutionIndex+1)*10 and the first record's channel type with
			// dashes. With SolutionIndex 2, name "X" and ShortName "Y", it gives "X-Y-30-"
			// followed by the channel. It needs m_tp set and at least one record.
			HotRecord recordT= (HotRecord)m_array[0];
		
			string result;
			result = m_Name;
			result+="-";
			result+=ShortName;
			result+="-";
			result+=((m_tp.SolutionIndex+1)*10).ToString();
			result+="-";
			result+=recordT.ChannelType.ToString();
			return result;
		}
		
		//-------------------------------------------------------------------------------------------
		
		public int PTOType
		{
			get { return m_PTOType; }
			set	{  m_PTOType=value; }
		}
		
		//-------------------------------------------------------------------------------------------
		
		public TinkeredProperty TP
		{
			get { return m_tp; }
			set	{  m_tp=value; }

		}
		
		//-------------------------------------------------------------------------------------------
		
		public double KSI
		{
			get { return m_KSI;}
			set { m_KSI = value;}
		}
		
		//-------------------------------------------------------------------------------------------
		
		public double Gmax
		{
			get { return m_GMax;}
			set { m_GMax = value;}
		}

		//-------------------------------------------------------------------------------------------
		
		public double Dy1
		{
			get { return m_Dy1;}
			set { m_Dy1 = value;}
		}
		
		//-------------------------------------------------------------------------------------------
		
		public int Count
		{
			// The number of HotRecord entries, not any channel or frame count.
			get { return m_array.Count; }
		}
		
		//-------------------------------------------------------------------------------------------
		
		public double Sp
		{
			get { return m_Sp;}
			set { m_Sp = value;}
		}
		
		//-------------------------------------------------------------------------------------------
		
		public double Dy
		{
			get { return m_Dy;}
			set { m_Dy = value;}
		}
		
		//-------------------------------------------------------------------------------------------
		
		public string Name
		{
			get { return m_Name;}
			set { m_Name = value;}
		}

		//-------------------------------------------------------------------------------------------
		
		public double DeltaP
		{
			get { return m_DeltaP;}
			set { m_DeltaP = value;}
		}

		//-------------------------------------------------------------------------------------------
		
		public int MaxChannels
		{
			get {
				// In table mode the stored value is returned. Otherwise the value is derived as
				// Count*10-1, so a TinkeredProperty Count of 3 gives 29. The setter always writes
				// the stored field, even when the getter ignores it.
				if (m_PTOType==0)
				{
					return m_nMaxChannels; 
				} else 
				{
					return m_tp.Count*10-1;
				}
			}
			set { m_nMaxChannels = value;}
		}

		//-------------------------------------------------------------------------------------------
		
		public int InternalIndex
		{
			get { return m_nIndex; }
			set { m_nIndex = value; }
		}
		
		//-------------------------------------------------------------------------------------------
		
		public string FrameType
		{
			get { return m_sFrame; }
			set { m_sFrame = value; }
		}

		//-------------------------------------------------------------------------------------------
		
		public int FrameCount10
		{
			// Returns 0 when no 10-table is loaded, so callers can test availability without
			// touching the array.
			get { return m_LowFrame10 == null ? 0 : m_LowFrame10.Length; }
		}

		//-------------------------------------------------------------------------------------------
		
		public int FrameCount16
		{
			get { return m_LowFrame16 == null ? 0 : m_LowFrame16.Length; }
		}

		//-------------------------------------------------------------------------------------------
		
		public int[] LowFrame10
		{
			get { return m_LowFrame10; }
			set { m_LowFrame10 = value;}
		}
		
		//-------------------------------------------------------------------------------------------
		
		public int[] HighFrame10
		{
			get { return m_HighFrame10; }
			set { m_HighFrame10 = value;}
		}

		//-------------------------------------------------------------------------------------------
		
		public int[] LowFrame16
		{
			get { return m_LowFrame16; }
			set { m_LowFrame16 = value;}
		}
		
		//-------------------------------------------------------------------------------------------
		
		public int[] HighFrame16
		{
			get { return m_HighFrame16; }
			set { m_HighFrame16 = value;}
		}
		
		//-------------------------------------------------------------------------------------------
		
		public int[,] Weight10
		{
			get { return m_Weight10; }
			set { m_Weight10 = value;}
		}
		
		//-------------------------------------------------------------------------------------------
		
		public int[,] Weight16
		{
			get { return m_Weight16; }
			set { m_Weight16 = value;}
		}
		
		//-------------------------------------------------------------------------------------------
		
		public double ChannelVolume
		{
			get 
			{	if (m_PTOType==0) 
				{ 
					return m_ChannelVolume; 
				} else 
				{
					return m_tp.ChannelVolume[TP.SolutionIndex];
				}
			}
			set { m_ChannelVolume = value;}
		}

		//-------------------------------------------------------------------------------------------
		
		public void AddHotRecord(HotRecord record)
		{
			// Appends without checking for an existing record of the same channel; channel lookups
			// then see only the first one.
			m_array.Add(record);
		}

		//-------------------------------------------------------------------------------------------
		
		public void AddHotRecord(Channel channel, double RePower, double PrPower, double A, double B, double C, double D, 
								 double Delta, double S, double L, double Ct, double A1, double B1)
		{
			// This overload alone passes the A, B, C and D values to SetRecord; the shorter
			// overloads pass zeros for them.
			HotRecord r = new HotRecord();
			r.SetRecord(channel, A, B, C, D, Delta, S, L, Ct);
			r.RePower=RePower;
			r.PrPower=PrPower;
			r.A1=A1;
			r.B1=B1;
			m_array.Add(r);
		}
		//-------------------------------------------------------------------------------------------
		
		public void AddHotRecord(Channel channel, double RePower, double PrPower,
								 double Delta, double S, double L, double Ct, double A1, double B1,double DeltaEqual)
		{
			// Passes zeros for A through D and stores the caller's DeltaEqual.
			HotRecord r = new HotRecord();
			r.SetRecord(channel, 0, 0, 0, 0, Delta, S, L, Ct);
			r.RePower=RePower;
			r.PrPower=PrPower;
			r.A1=A1;
			r.B1=B1;
			r.DeltaEqual=DeltaEqual;
			m_array.Add(r);
		}

		//-------------------------------------------------------------------------------------------
		
		public void AddHotRecord(Channel channel, double RePower, double PrPower,
			double Delta, double S, double L, double Ct, double A1, double B1 = 0)
		{
			// Like the overload above but lets the record compute its default DeltaEqual after the
			// other fields are set. B1 is optional and defaults to 0.
			HotRecord r = new HotRecord();
			r.SetRecord(channel, 0, 0, 0, 0, Delta, S, L, Ct);
			r.RePower=RePower;
			r.PrPower=PrPower;
			r.A1=A1;
			r.B1=B1;
			r.SetDefaultDeltaEqual();
			m_array.Add(r);
		}


		//-------------------------------------------------------------------------------------------
		
		public void SetRecord(HotRecord record)
		{
			// Replaces the first record whose channel matches. If no record matches, nothing is
			// added.
			for (int i=0;i<m_array.Count;i++)
			{
				HotRecord r = (HotRecord)m_array[i];
				if (r.ChannelType==record.ChannelType)
				{
					m_array[i]=record;
					return;
				}
			}
		}

		//-------------------------------------------------------------------------------------------
		
		public void RemoveRecord(int index)
		{
			// Out-of-range indexes are ignored, which makes RemoveRecord(Channel) a no-op when it
			// passes -1 for a missing channel.
			if ((index>=0)&&(index<m_array.Count))
			{
				m_array.RemoveAt(index);
			}
		}
		//-------------------------------------------------------------------------------------------
		
		public void RemoveRecord(Channel channel)
		{
			// Only the first record of the given channel is removed.
			int index=-1;
			for (int i=0;i<m_array.Count;i++)
			{
				HotRecord r = (HotRecord)m_array[i];
				if (r.ChannelType==channel)
				{
					index=i;
					break;
				}
			}
			RemoveRecord(index);
		}

		//-------------------------------------------------------------------------------------------
		
		public void SetInvariantValues(string name, double Dy, double Sp)
		{
			// Sets name, Dy and Sp together. The name drives table selection in every price and
			// weight lookup, and Dy drives the extra amount in GetPrice.
			m_Name = name;
			m_Dy = Dy;
			m_Sp = Sp;
		}

		//-------------------------------------------------------------------------------------------
		
		public HotRecord GetRecord(int index)
		{
			// No bounds check here: ArrayList throws for an index outside the list.
			return (HotRecord)m_array[index];
		}
		
		//-------------------------------------------------------------------------------------------
		
		public HotRecord GetRecord(Channel channel)
		{
			// Returns null when no record has the channel; callers such as SetDeltaEqual test for
			// that.
			HotRecord record=null;
			HotRecord r;

			IEnumerator myEnumerator = m_array.GetEnumerator();

			while ( myEnumerator.MoveNext() )
			{
				r = (HotRecord)myEnumerator.Current;
				if (r.ChannelType==channel)
				{
					record=r;
					break;
				}
			}

			return record;
		}
		
		//-------------------------------------------------------------------------------------------
		
		public void SetDeltaEqual(Channel channel, double DeltaEqual)
		{
			// A missing channel is silently ignored.
			HotRecord r=GetRecord(channel);
			if (r!=null)
			{
				r.DeltaEqual=DeltaEqual;
			}
		}

		//-------------------------------------------------------------------------------------------
		
		public void SetDefaultDeltaEqual(Channel channel)
		{
			// A missing channel is silently ignored, as in SetDeltaEqual.
			HotRecord r=GetRecord(channel);
			if (r!=null)
			{
				r.SetDefaultDeltaEqual();
			}
		}

		//-------------------------------------------------------------------------------------------
		
		public int GetFrameIndex10(int dFrame, int nFrame)
		{
			// Scales nFrame up by dFrame percent and truncates it, then returns a 1-based range
			// number from the 10-tables regardless of PTOType. nFrame=200 and dFrame=10 give
			// V=220; with low {1,101,201} and high {100,200,300} the result is 3. V below the
			// first range gives 1 and V above the last gives the count. A V inside the span but in
			// a gap between ranges leaves 0.
			int f=0;
			int V=(int)(nFrame+(nFrame/100.0)*dFrame);
			int iMaxIndex=m_LowFrame10.Length;
			if (V<m_LowFrame10[0])
			{
				f=1;
			} else if (V>m_HighFrame10[iMaxIndex-1])
			{
				f=iMaxIndex;
			} else 
			{
				// искомое значение входит в один ив диапазонов
				for (int i=0;i<iMaxIndex;i++)
				{
					if (m_LowFrame10[i]<=V&&V<=m_HighFrame10[i])
					{
						// i - искомый индекс
						f=i+1;
						break;
					}
				}

			}
			return f;
		}

		//-------------------------------------------------------------------------------------------
		
		public int GetFrameIndex16(int dFrame, int nFrame)
		{
			int f=0;
			// Uses the same percent scaling and 1-based search as GetFrameIndex10 on the
			// 16-tables, but only when PTOType is 0.
			int V=(int)(nFrame+(nFrame/100.0)*dFrame);
			if (m_PTOType==0)
			{
				int iMaxIndex=m_LowFrame16.Length;
				if (V<m_LowFrame16[0])
				{
					f=1;
				} else if (V>m_HighFrame16[iMaxIndex-1])
				{
					f=iMaxIndex;
				} else 
				{
					// искомое значение входит в один ив диапазонов
					for (int i=0;i<iMaxIndex;i++)
					{
						if (m_LowFrame16[i]<=V&&V<=m_HighFrame16[i])
						{
							// i - искомый индекс
							f=i+1;
							break;
						}
					}

				}
			} else 
			{
				// Outside table mode the result is SolutionIndex+1, which keeps the 1-based
				// convention of the range search.
				f=TP.SolutionIndex+1;
			}
			return f;
		}

		//-------------------------------------------------------------------------------------------
		
		public HotFeatures Features
		{
			// Stored and restored through the DataRow as a single object under m_HotFeatures.
			get  { return m_HotFeatures; }
			set  { m_HotFeatures = value; }
		}
	}
}
