/*
 * Provides name lookups, candidate filters and per-configuration heat calculations for the solver,
 * all working on the exchanger list m_list. Name lookups walk m_list linearly and return a default
 * (null, 0 or -1) when nothing matches. The Process methods take an exchanger by list position and
 * set the shared limit m_DeltaP. They then solve outlet temperatures through a SolveCheck variant,
 * refresh the shared hot and cold property fields, and build a new HotRecord from
 * ComputeParameters outputs. The private Cutting methods each take a list and return a narrowed
 * one, so they can be chained. GetChannels and AirGetChannels bisect for the smallest channel
 * count that meets velocity and pressure limits.
 */
using System.Collections;
using MathCore;
using TalveNex;
using PhisicsDependency;
using Utility;

namespace GalsaVan
{
	//тестовый класс для выбора нескольких наилучших вариантов для заданной Reynalso		
	public partial class Solver:TalveNex.Solver_Base
	{
		//public methods
		public double CpHot{		
			get{ return m_CpHot; }
			set{ m_CpHot = value; }
		}
		public double CpCold{
			get{ return m_CpCold; }
			set{ m_CpCold = value; }
		}
		public double DeltaPHot{
			get{ return m_deltaPHot; }
			set{ m_deltaPHot = value; }
		}
		
		public double DeltaPCold{
			get{ return m_deltaPCold; }
			set{ m_deltaPCold= value; }
		}
		//параметр, на основании котророго определяется перченнь возможных габаритов кожуха теплообменника и максимальное сопротивление. Выбирается в форме
		//номер габаритов из Bigsize
		public int MaxPowerIndex{
			// Feeds the BigSizeName lookups GetDeltaP and GetL; when it equals 1, CuttingQ also
			// skips the HH_201 and HH_210 entries of m_BigSize.
			get{ return m_nMaxPowerIndex; }
			set{ m_nMaxPowerIndex = value; }
		}

		public double Rolt{
			get{return m_Rotl;}
			set{m_Rotl = value;}
		}
		public double Wmin{
			// Lower velocity bound in CuttingDy: an exchanger whose wHot or wCold from ComputeDP
			// falls below it is dropped.
			get{ return m_Wmin; }
			set{ m_Wmin = value; }
		}
		public double Wmax{
			// Read-only here; CuttingDy keeps only exchangers whose two velocities are both
			// strictly below it.
			get{ return m_Wmax;}
		}
		public double A{
			// Limit for the ratio of a ComputeDP pressure loss to the allowed DeltaPHot or
			// DeltaPCold in CuttingDy; e.g. deltaP 0.03 against DeltaPHot 0.05 gives 0.6, which is
			// kept only when A exceeds 0.6.
			get{ return m_A; }
			set{ m_A = value; }
		}
		public string ShellHotName{
			get{ return m_ShellHotName; }
			set{ m_ShellHotName = value; }
		}
		public string ShellColdName{
			get{ return m_ShellColdName; }
			set{ m_ShellColdName = value; }
		}
		
		//Для доп. холодильника
		public int DFrame{
			// Used by GetMaxPlanes to raise the plane count by nPlanes*DFrame/m_Re before the
			// frame range lookup.
			get{ return m_dFrame; }
			set{ m_dFrame = value; }
		}
		
		//Список обменников
		public ArrayList HotExchangerList{
			// The setter replaces the whole list reference; every lookup below walks whichever
			// ArrayList is current and casts its items to HotExchanger.
			get{ return m_list; }
			set{ m_list = value; }
		}
		public HotFeatures GetHotFeaturesByName(string Name)
		{
			// Returns the Features of the first exchanger whose Name matches exactly, or null when
			// none does.
			IEnumerator enumerator = m_list.GetEnumerator();
			HotFeatures features = null;
			while (enumerator.MoveNext())
			{
				HotExchanger exchanger = (HotExchanger) enumerator.Current;
				if (exchanger.Name == Name)
				{
					features = exchanger.Features;
					break;
				}
			}
			return features;
		}

		public int GetMaxChannelsByName(string Name)
		{
			// Unlike GetMaxChannels, the loop does not stop at a match, so with duplicate names
			// the MaxChannels of the last matching entry is returned; 0 if there is no match.
			IEnumerator enumerator = m_list.GetEnumerator();
			int nChannels = 0;
			while (enumerator.MoveNext())
			{
				HotExchanger exchanger = (HotExchanger) enumerator.Current;
				if (exchanger.Name == Name)
				{
					nChannels = exchanger.MaxChannels;
				}
			}
			return nChannels;
		}

		public double GetChannelVolume(string HeName)
		{
			// The first match wins; 0 is returned when the name is absent.
			IEnumerator enumerator = m_list.GetEnumerator();
			double volume = 0;
			while (enumerator.MoveNext())
			{
				HotExchanger exchanger = (HotExchanger) enumerator.Current;
				if (exchanger.Name == HeName)
				{
					volume = exchanger.ChannelVolume;
					break;
				}
			}
			return volume;
		}
		public double GetDy(string Name)
		{
			IEnumerator enumerator = m_list.GetEnumerator();
			double dy = 0;
			while (enumerator.MoveNext())
			{
				HotExchanger exchanger = (HotExchanger) enumerator.Current;
				if (exchanger.Name == Name)
				{
					dy = exchanger.Dy;
					break;
				}
			}
			return dy;
		}
		public int GetMaxChannels(string Name)
		{
			IEnumerator enumerator = m_list.GetEnumerator();
			int value = 0;
			while (enumerator.MoveNext())
			{
				HotExchanger exchanger = (HotExchanger) enumerator.Current;
				if (exchanger.Name == Name)
				{
					value = exchanger.MaxChannels;
					break;
				}
			}
			return value;
		}

		public int GetIndexByName(string HeName)
		{
			IEnumerator enumerator = m_list.GetEnumerator();
			// Returns the exchanger's own InternalIndex, not its position in m_list; -1 signals no
			// match.
			int index = -1;
			while (enumerator.MoveNext())
			{
				HotExchanger exchanger = (HotExchanger) enumerator.Current;
				if (exchanger.Name == HeName)
				{
					index = exchanger.InternalIndex;
					break;
				}
			}
			return index;
		}

		public HotExchanger GetPTOByName(string Name)
		{
			IEnumerator enumerator = m_list.GetEnumerator();
			HotExchanger exchanger = null;
			while (enumerator.MoveNext())
			{
				HotExchanger current = (HotExchanger) enumerator.Current;
				if (current.Name == Name)
				{
					exchanger = current;
					break;
				}
			}
			return exchanger;
		}

		public int GetMaxPlanes(string HeName, int nPlanes, int nMaxPowerIndex)
		{
			// Returns 0 if the name is not found; otherwise the result depends on PTOType as
			// traced below.
			IEnumerator enumerator = m_list.GetEnumerator();
			int nMax = 0;
			while (enumerator.MoveNext())
			{
				HotExchanger exchanger = (HotExchanger) enumerator.Current;
				if (exchanger.Name == HeName)
				{
					// For PTOType 0 the frame range tables are chosen: big-size names whose GetL
					// is 0 use the 10 tables, and every other name uses the 16 tables.
					if (exchanger.PTOType == 0)
					{
						int[] Low,High;
						BigSizeName HeName2 = new BigSizeName();
						if (HeName2.IsBigSize(HeName))
						{
							if (HeName2.GetL(HeName,nMaxPowerIndex) == 0)
							{
								Low = exchanger.LowFrame10;
								High = exchanger.HighFrame10;
							}
							else
							{
								Low = exchanger.LowFrame16;
								High = exchanger.HighFrame16;
							}
						}
						else
						{
							Low = exchanger.LowFrame16;
							High = exchanger.HighFrame16;
						}
						// Example: nPlanes 40, m_dFrame 5 and m_Re 100 give 40 + 200/100 = 42; the
						// cast truncates any fraction.
						int N = (int)(nPlanes + (double)nPlanes * m_dFrame / m_Re);

						// Low and High act as paired inclusive ranges; the last range that
						// contains N sets nMax to its upper bound.
						for (int k=0;k<Low.Length;k++)
							if (Low[k] <= N && N <= High[k])
								nMax = High[k];

						// If no range contains N, the final High entry is used as the fallback.
						if (nMax == 0)
							nMax = High[High.Length - 1];
					}
					else
					{ 
						// Other types derive the limit from TP: with no solution chosen
						// (SolutionIndex below 0), TP.Count steps of c_nMinChannel; otherwise
						// SolutionIndex+1 steps, so SolutionIndex 2 gives 3 * c_nMinChannel.
						if (exchanger.TP.SolutionIndex < 0)
							nMax = exchanger.TP.Count * c_nMinChannel;
						else
							nMax = (exchanger.TP.SolutionIndex + 1) * c_nMinChannel;
					}	
					break;
				}
			}
			return nMax;
		}

		public int GetMaxPlanes(HotExchanger HeatExchanger,int nPlanes, int nMaxPowerIndex)
		{
			// Applies the same rules as the name-based overload but to a given exchanger, so there
			// is no list scan and no 0 result for a missing name; a null argument fails at the
			// PTOType read.
			int nMax = 0;
			
			HotExchanger exchanger = HeatExchanger;
			if (exchanger.PTOType == 0)
			{
				int[] Low,High;
				BigSizeName HeName2 = new BigSizeName();
				if (HeName2.IsBigSize(exchanger.Name))
				{
					if (HeName2.GetL(exchanger.Name,nMaxPowerIndex) == 0)
					{
						Low = exchanger.LowFrame10;
						High = exchanger.HighFrame10;
					}
					else
					{
						Low = exchanger.LowFrame16;
						High = exchanger.HighFrame16;
					}
				}
				else
				{
					Low = exchanger.LowFrame16;
					High = exchanger.HighFrame16;
				}
				int N = (int)(nPlanes + (double)nPlanes * m_dFrame / m_Re);

				for (int k=0; k<Low.Length; k++)
					if (Low[k] <= N && N <= High[k])
						nMax = High[k];

				if (nMax == 0)
					nMax = High[High.Length-1];
			}
			else
			{ 
				if (exchanger.TP.SolutionIndex < 0){
					nMax = exchanger.TP.Count * c_nMinChannel;
				}
				else{
					nMax = (exchanger.TP.SolutionIndex + 1) * c_nMinChannel;
				}
			}	
			
			return nMax;
		}
		
		public int GetFrameIndex(string HeName, int nPlanes, int nMaxPowerIndex)
		{
			IEnumerator enumerator = m_list.GetEnumerator();
			// Returns the 1-based index of the last Low/High range holding nPlanes as given, with
			// no DFrame correction, or 0 when no range matches or the name is absent. The scan
			// continues past a match, so a later duplicate name overwrites the result.
			int nIndex = 0;
			while (enumerator.MoveNext())
			{
				HotExchanger exchanger = (HotExchanger) enumerator.Current;
				if (exchanger.Name == HeName)
				{
					int[] Low,High;
					BigSizeName HeName2 = new BigSizeName();
					if (HeName2.IsBigSize(HeName))
					{
						if (HeName2.GetL(HeName,nMaxPowerIndex) == 0)
						{
							Low = exchanger.LowFrame10;
							High = exchanger.HighFrame10;
						}
						else
						{
							Low = exchanger.LowFrame16;
							High = exchanger.HighFrame16;
						}
					}
					else
					{
						Low = exchanger.LowFrame16;
						High = exchanger.HighFrame16;
					}

					for (int k=0; k<Low.Length; k++)
						if (Low[k] <= nPlanes && nPlanes <= High[k])
							nIndex = k + 1;
				}
			}
			return nIndex;
		}
		
		public int ShellHotIndex{
			get{return m_ShellHotIndex;}
			set{m_ShellHotIndex = value;}
		}

		public int ShellColdIndex{
			get{return m_ShellColdIndex;}
			set{m_ShellColdIndex = value;}
		}
		public int ShellHotProc{
			get{return m_ShellHotProc;}
			set{m_ShellHotProc = value;}
		}

		public int ShellColdProc{
			get{return m_ShellColdProc;}
			set{m_ShellColdProc = value;}
		}
		public void WriteXML(string PathShema, string PathContent)
		{
			// Serialises the current m_list through HeXmlManager using the given schema and
			// content paths.
			HeXmlManager manager = new HeXmlManager();
			manager.WriteXML(PathShema,PathContent,m_list);
		}

		public void ReadXML(string PathShema, string PathContent)
		{
			// Empties the old list object first, so any reference obtained earlier from
			// HotExchangerList is left empty; m_list then points to the list read from file.
			m_list.Clear();
			HeXmlManager manager = new HeXmlManager();
			m_list = manager.ReadXML(PathShema,PathContent);
		}
		/// <summary>
		/// Метод Итераций k,dT1,dT2
		/// </summary>
		/// <param name="nHeIndex">передаваемый НТО</param>
		/// <param name="nConfigIndex">конфигурация нто</param>
		/// <param name="nCount">кол-во каналов</param>
		/// <param name="HotIndex">Физиические свойства горячего теплоносителя</param>
		/// <param name="ColdIndex">Физиические свойства холодного теплоносителя</param>
		/// <returns>Рекорд, определяющий НТО</returns>
		public HotRecord ProcessSimple(int nHeIndex, int nConfigIndex, int nCount, int HotIndex, int ColdIndex)
		{	
			// Only configuration indexes 0 to 3 are accepted; anything else yields null before the
			// list is touched. An nHeIndex outside m_list makes the ArrayList indexer throw.
			if (nConfigIndex < 0 || nConfigIndex > 3)
				return null;
			HotExchanger exchanger = (HotExchanger) m_list[nHeIndex];
			SetupMuliplayer(ref exchanger);
			
			//проверяем тип НТО 
			if (exchanger.PTOType == 0)//в случае с кожухом
			{
				// Sets the shared m_DeltaP for the later solve: shell types take the BigSize table
				// value for the current MaxPowerIndex or 0.0005, and other types take 0.0004.
				if (m_BigSize.IsBigSize(exchanger.Name))
				{
					m_DeltaP = m_BigSize.GetDeltaP(exchanger.Name, m_nMaxPowerIndex);
				}
				else
				{
					m_DeltaP = 0.0005;
				}
			}
			else //делаем предельное сопротивление на входе в каналы НТО 0.0004 м.в.ст.
			{
				m_DeltaP = 0.0004;
			}

			
			HotRecord record;
			//Выбираем если он один, при этом он является взвешенным обязательно
			//записи определяют МНТО, (для МНТО могут быть до трех конфигураций)
			if (exchanger.Count == 1)
			{
				// An exchanger with one record uses it whatever nConfigIndex says; otherwise 0
				// selects TK, 1 selects TM, and both 2 and 3 select TL.
				record = (HotRecord) exchanger.GetRecord(0);
			}
			else
			{//выбираем вариант конфигурации, ноль и единица являются взвешенными
				if (nConfigIndex == 0)
					record = (HotRecord) exchanger.GetRecord(Channel.TK);
				else
					if (nConfigIndex == 1)
					record = (HotRecord) exchanger.GetRecord(Channel.TM);
				else
					record = (HotRecord) exchanger.GetRecord(Channel.TL);
			}
			// Writes nCount into the record held by the exchanger itself, so the value stays there
			// for later calls that fetch the same record.
			record.ChannelsCount = nCount;			

			HotRecord records = null;
			
			int Nsection = record.ChannelsCount;
			//при определении к.т. Ki определяем значение на входе в каналы
			double S = exchanger.Sp * (Nsection - 1);
			double ZFactor;
			// When m_ZFactor is 0 the factor is 1 + m_outDQ/m_Re, e.g. m_outDQ 10 and m_Re 100
			// give 1.1. Its reciprocal goes to the solver and K is divided by it afterwards; any
			// non-zero m_ZFactor makes it 1.
			if (m_ZFactor == 0)
			{
				ZFactor =1.0 + m_outDQ / m_Re;
			
			}
			else
				ZFactor = 1;
			
			// The starting guess sets both outlet temperatures to the mean of the two inlets; e.g.
			// T1 90 and T3 10 give 50 for each.
			Temperature T = new Temperature(m_T1, (m_T1 + m_T3) / 2.0, m_T3, (m_T1 + m_T3) / 2.0);
			PhisicFeatures features1 = m_manager.GetPhisicFeatures(HotIndex);
			PhisicFeatures features2 = m_manager.GetPhisicFeatures(ColdIndex);
			// On failure records stays null and is returned; on success m_SystemSolution.A1 and A2
			// hold the solved outlets that the other Process methods store as T2 and T4.
			if (SolveCheck(T, record,features1, features2,1/ZFactor, S))
			//при входных данных происходит пересчет выходных значений
			{
				double dT = Temperature.GetDeltaT(m_T1, m_SystemSolution.A1, m_T3, m_SystemSolution.A2,m_bForwardFlow);
				PhisicFeatures features3 = m_manager.GetPhisicFeatures(HotIndex);
				// Each stream's properties are taken at its own mean temperature, with second
				// argument 0 for hot and 1 for cold, while Vw uses the mean of all four
				// temperatures. These shared fields are refreshed before ComputeParameters runs;
				// this method leaves m_T2 and m_T4 unchanged.
				double t = (m_T1 + m_SystemSolution.A1) / 2.0;
				m_RoHot = features3.Ro(t, 0); m_lambdaHot = features3.Lambda(t, 0); m_VfHot = features3.Vf(t, 0); 
				m_VwHot = features3.Vw((m_T1 + m_SystemSolution.A1 + m_T3 + m_SystemSolution.A2) / 4.0, 0); 
				m_CpHot = features3.Cp(t, 0);
				PhisicFeatures features4 = m_manager.GetPhisicFeatures(ColdIndex);
				t = (m_T3 + m_SystemSolution.A2) / 2.0;
				m_RoCold = features4.Ro(t, 1); m_lambdaCold = features4.Lambda(t, 1); m_VfCold = features4.Vf(t, 1); 
				m_VwCold = features4.Vw((m_T1 + m_SystemSolution.A1 + m_T3 + m_SystemSolution.A2) / 4.0, 1); 
				m_CpCold = features4.Cp(t, 1);
				
				double K;
				double WPHot,WPCold,dPCHot,dPPHot,dPCCold,dPPCold,ReHot,ReCold;
				double PrHot,PrCold,AlfaHot,AlfaCold, WCHot,WCCold;
				
				ComputeParameters(ref exchanger, 
					ref record, out WPHot,out WPCold,out dPPHot,out dPPCold,
					out WCHot,out WCCold,out dPCHot,out dPCCold,out ReHot,
					out ReCold,out PrHot,out PrCold,out AlfaHot,out AlfaCold,out K);
				//создаем запись
				records = new HotRecord();
				records.ChannelType = record.ChannelType;
				K /= ZFactor; 
				// Heat load is K*S*dT using the divided K; e.g. K 1000, S 10 and dT 30 give
				// 300000.
				records.Q = K * S * dT;
				records.dT = dT;
				records.WCHot = WCHot;
				records.WCCold = WCCold;
				records.WPHot = WPHot;
				records.WPCold = WPCold;
				records.K = K;
				records.Square = S;
				records.AlfaHot = AlfaHot;
				records.AlfaCold = AlfaCold;
				records.dPpHot = dPPHot;
				records.dPcHot = dPCHot;
				records.dPpCold = dPPCold;
				records.dPcCold = dPCCold;
				records.ReHot = ReHot;
				records.ReCold = ReCold;
				records.PrHot = PrHot;
				records.PrCold = PrCold;
				records.T2 = m_SystemSolution.A1;
				records.T4 = m_SystemSolution.A2;
			}
			return records;
		}
		
		public HotRecord ProcessTKTM(int nHeIndex, int nTK, int nTM, int HotIndex, int ColdIndex)
		{	
			HotExchanger exchanger = (HotExchanger) m_list[nHeIndex];
			SetupMuliplayer(ref exchanger);
			
			// Here m_DeltaP ignores PTOType: non-big-size names get 0.0005 even for types that
			// ProcessSimple would give 0.0004.
			if (m_BigSize.IsBigSize(exchanger.Name))
			{
				m_DeltaP = m_BigSize.GetDeltaP(exchanger.Name, m_nMaxPowerIndex);
			}
			else
			{
				m_DeltaP = 0.0005;
			}
			HotRecord record1 = (HotRecord) exchanger.GetRecord(Channel.TK);
			HotRecord record2 = (HotRecord) exchanger.GetRecord(Channel.TM);
			// These copies keep the caller's counts because nTK and nTM are later passed by ref to
			// ComputeParameters_TKTM, which may change them; S and the record use the copies.
			int nTMs = nTM;
			int nTKs = nTK;
			HotRecord records = null;
			// Both channel kinds share one plate stack, so the area is Sp*(nTK+nTM-1); e.g. 8 TK
			// and 12 TM with Sp 0.5 give 9.5.
			double S = exchanger.Sp * (nTMs + nTKs - 1);
			double ZFactor;
			if (m_ZFactor == 0)
			{
				ZFactor =1.0 + m_outDQ / m_Re;
			
			}
			else
				ZFactor = 1;
			
			Temperature T = new Temperature(m_T1, (m_T1 + m_T3) / 2.0, m_T3, (m_T1 + m_T3) / 2.0);
			PhisicFeatures features1 = m_manager.GetPhisicFeatures(HotIndex);
			PhisicFeatures features2 = m_manager.GetPhisicFeatures(ColdIndex);
			if (SolveCheck_TKTM(T, record1, record2,nTK, nTM, features1, features2,1/ZFactor, S))
			{
				// Unlike ProcessSimple, the solved outlets are stored in m_T2 and m_T4, which
				// CuttingQ later reads through Temperature.GetDeltaT.
				m_T2 = m_SystemSolution.A1;
				m_T4 = m_SystemSolution.A2;
				double dT = Temperature.GetDeltaT(m_T1, m_T2, m_T3, m_T4, m_bForwardFlow);
				PhisicFeatures features3 = m_manager.GetPhisicFeatures(HotIndex);
				double T12 = (m_T1 + m_T2) / 2.0;
				m_RoHot = features3.Ro(T12, 0); m_lambdaHot = features3.Lambda(T12, 0); m_VfHot = features3.Vf(T12, 0); 
				m_VwHot = features3.Vw((m_T1 + m_T2 + m_T3 + m_T4) / 4.0, 0); 
				m_CpHot = features3.Cp(T12, 0);
				PhisicFeatures features4 = m_manager.GetPhisicFeatures(ColdIndex);
				T12 = (m_T3 + m_T4) / 2.0;
				m_RoCold = features4.Ro(T12, 1); m_lambdaCold = features4.Lambda(T12, 1); m_VfCold = features4.Vf(T12, 1); 
				m_VwCold = features4.Vw((m_T1 + m_T2 + m_T3 + m_T4) / 4.0, 1); 
				m_CpCold = features4.Cp(T12, 1);

				//случай для пластинчатых
				double K;
				double WPHot,WPCold,dPCHot,dPCCold,dPPHot,dPPCold,ReHot,ReCold;
				double PrHot,PrCold,AlfaHot,AlfaCold, WCHot,WCCold;
				double ReHot_TM,ReCold_TM;
				double dPCHot_TM,dPCCold_TM, WCHot_TM,WCCold_TM;
				double unusedHot,unusedCold;
				
				bool bComputeFlag = 
					ComputeParameters_TKTM(
					ref exchanger, 
					ref record1, 
					ref record2,
					ref nTK,
					ref nTM, 
					out WPHot,
					out WPCold,
					out dPPHot,
					out dPPCold,
					out WCHot,
					out WCHot_TM,
					out WCCold,
					out WCCold_TM,
					out ReHot,
					out ReHot_TM,
					out ReCold,
					out ReCold_TM,
					out dPCHot,
					out dPCHot_TM,
					out dPCCold,
					out dPCCold_TM,
					out PrHot,
					out PrCold,
					out unusedHot,
					out unusedCold,
					out AlfaHot,
					out AlfaCold,
					out K);
				
				// A false result discards the whole solve and returns null.
				if (!bComputeFlag)
				{
					return null;
				}
				//создаем запись
				records = new HotRecord();
				K /= ZFactor; 
				records.Q = K * S * dT;
				records.dT = dT;
				records.K = K;
				records.Square = S;
				// A mixed record keeps the TK count in ChannelsCount and the TM count in
				// ChannelCount_TM, with ChannelType1 naming the first kind.
				records.Mixed = true;
				records.ChannelsCount = nTKs;
				records.ChannelCount_TM = nTMs;
				records.ChannelType1 = Channel.TK;
				records.WPHot = WPHot;
				records.WPCold = WPCold;
				records.dPpHot = dPPHot;
				records.dPpCold= dPPCold;
				records.PrHot = PrHot;
				records.PrCold = PrCold;
				records.AlfaHot = AlfaHot;
				records.AlfaCold = AlfaCold;
				records.WCHot = WCHot;
				records.WCCold = WCCold;
				records.dPcHot = dPCHot;
				records.dPcCold = dPCCold;
				records.ReHot = ReHot;
				records.ReCold = ReCold;
				records.WCHot_TM = WCHot_TM;
				records.WCCold_TM = WCCold_TM;
				records.dPcHot_TM = dPCHot_TM;
				records.dPcCold_TM = dPCCold_TM;
				records.ReHot_TM = ReHot_TM;
				records.ReCold_TM = ReCold_TM;
				records.T2 = m_T2;
				records.T4 = m_T4;
			}
			return records;
		}
		
		//кто тут случай с кожухом а он внаших условиях случай с кожухом или биметалл с жидкостью в качестве холодного
		public HotRecord ProcessTMTL(int nHeIndex, int nTL, int nTM, int HotIndex, int ColdIndex)
		{	
			HotExchanger exchanger = (HotExchanger) m_list[nHeIndex];
			SetupMuliplayer(ref exchanger);
			
			if (m_BigSize.IsBigSize(exchanger.Name))
			{
				m_DeltaP = m_BigSize.GetDeltaP(exchanger.Name, m_nMaxPowerIndex);
			}
			else
			{
				m_DeltaP = 0.0005;
			}
			// record1 is the TL record and record2 the TM record; SolveCheck_TMTL receives them TM
			// first, while ComputeParameters_TMTL receives them TL first, each with its counts in
			// matching order.
			HotRecord record1 = (HotRecord) exchanger.GetRecord(Channel.TL);
			HotRecord record2 = (HotRecord) exchanger.GetRecord(Channel.TM);
			int nTLs = nTL;
			int nTMs = nTM;
			HotRecord records = null;
			double S = exchanger.Sp * (nTLs + nTMs - 1);
			double ZFactor;
			if (m_ZFactor == 0)
			{
				ZFactor =1.0 + m_outDQ / m_Re;
			
			}
			else
				ZFactor = 1;
			
			Temperature T = new Temperature(m_T1, (m_T1 + m_T3) / 2.0, m_T3, (m_T1 + m_T3) / 2.0);
			PhisicFeatures features1 = m_manager.GetPhisicFeatures(HotIndex);
			PhisicFeatures features2 = m_manager.GetPhisicFeatures(ColdIndex);
			if (SolveCheck_TMTL(T, record2, record1, nTM, nTL, features1, features2,1/ZFactor, S))
			{
				m_T2 = m_SystemSolution.A1;
				m_T4 = m_SystemSolution.A2;
				double dT = Temperature.GetDeltaT(m_T1, m_T2, m_T3, m_T4,m_bForwardFlow);
				// The record is created before the compute step, but a failed
				// ComputeParameters_TMTL still returns null and drops it.
				records = new HotRecord();
				PhisicFeatures features3 = m_manager.GetPhisicFeatures(HotIndex);
				double T12 = (m_T1 + m_T2) / 2.0;
				m_RoHot = features3.Ro(T12, 0); m_lambdaHot = features3.Lambda(T12, 0); m_VfHot = features3.Vf(T12, 0); 
				m_VwHot = features3.Vw((m_T1 + m_T2 + m_T3 + m_T4) / 4.0, 0); 
				m_CpHot = features3.Cp(T12, 0);
				PhisicFeatures features4 = m_manager.GetPhisicFeatures(ColdIndex);
				T12 = (m_T3 + m_T4) / 2.0;
				m_RoCold = features4.Ro(T12, 1); m_lambdaCold = features4.Lambda(T12, 1); m_VfCold = features4.Vf(T12, 1); 
				m_VwCold = features4.Vw((m_T1 + m_T2 + m_T3 + m_T4) / 4.0, 1); 
				m_CpCold = features4.Cp(T12, 1);

				//случай для пластинчатых
				double K;
				double WPHot,WPCold,dPCHot,dPCCold,dPPHot,dPPCold,ReHot,ReCold;
				double PrHot,PrCold,AlfaHot,AlfaCold, WCHot,WCCold;
				double ReHot_TM,ReCold_TM;
				double dPCHot_TM,dPCCold_TM, WCHot_TM,WCCold_TM;
				double unusedHot,unusedCold;
				
				bool bComputeFlag = 
					ComputeParameters_TMTL(
					ref exchanger, 
					ref record1, 
					ref record2,
					ref nTL,
					ref nTM, 
					out WPHot,
					out WPCold,
					out dPPHot,
					out dPPCold,
					out WCHot,
					out WCHot_TM,
					out WCCold,
					out WCCold_TM,
					out ReHot,
					out ReHot_TM,
					out ReCold,
					out ReCold_TM,
					out dPCHot,
					out dPCHot_TM,
					out dPCCold,
					out dPCCold_TM,
					out PrHot,
					out PrCold,
					out unusedHot,
					out unusedCold,
					out AlfaHot,
					out AlfaCold,
					out K);
				
				if (!bComputeFlag)
				{
					return null;
				}
				//создаем запись
				K /= ZFactor; 
				records.Q = K * S * dT;
				records.dT = dT;
				records.K = K;
				records.Square = S;
				records.AlfaHot = AlfaHot;
				records.AlfaCold = AlfaCold;
				records.Mixed = true;
				// Uses the same layout as ProcessTKTM, with TL in place of TK.
				records.ChannelsCount = nTLs;
				records.ChannelCount_TM = nTMs;
				records.ChannelType1 =Channel.TL;
				records.WPHot = WPHot;
				records.WPCold = WPCold;
				records.dPpHot = dPPHot;
				records.dPpCold= dPPCold;
				records.PrHot = PrHot;
				records.PrCold = PrCold;
				records.WCHot = WCHot;
				records.WCCold = WCCold;
				records.dPcHot = dPCHot;
				records.dPcCold = dPCCold;
				records.ReHot = ReHot;
				records.ReCold = ReCold;
				records.WCHot_TM = WCHot_TM;
				records.WCCold_TM = WCCold_TM;
				records.dPcHot_TM = dPCHot_TM;
				records.dPcCold_TM = dPCCold_TM;
				records.ReHot_TM = ReHot_TM;
				records.ReCold_TM = ReCold_TM;
				records.T2 = m_T2;
				records.T4 = m_T4;
			}
			return records;
		}
		
		private ArrayList CuttingG(ArrayList CurrentList)
		{
			ArrayList list2 = new ArrayList();
			IEnumerator enumerator = CurrentList.GetEnumerator();
			while (enumerator.MoveNext())
			{
				HotExchanger exchanger = (HotExchanger) enumerator.Current;
				// Keeps only exchangers whose Gmax covers both m_G1 and m_G2, the equal case
				// included.
				if ((exchanger.Gmax >= m_G1) && (exchanger.Gmax >= m_G2))
				{
					list2.Add(exchanger);
				}
			}
			return list2;
		}
		
		private ArrayList CuttingName(ArrayList CurrentList)
		{
			ArrayList list2 = null;
			// With no exclusion list the input list itself is returned, not a copy.
			if (ExcludeList == null)
			{
				list2 = CurrentList;
			}
			else
			{
				IEnumerator enumerator = CurrentList.GetEnumerator();
				list2 = new ArrayList();
				while (enumerator.MoveNext())
				{
					bool flag = true;
					HotExchanger exchanger = (HotExchanger) enumerator.Current;
					// Names are compared by exact string equality; the first hit drops the
					// exchanger.
					for (int i = 0; i < m_ExcludeList.Length; i++)
					{
						if (m_ExcludeList[i] == exchanger.Name)
						{
							flag = false;
							break;
						}
					}
					if (flag)
					{
						list2.Add(exchanger);
					}
				}
				return list2;
			}
			return list2;
		}
		
		private ArrayList CuttingDy(ArrayList CurrentList)
		{
			ArrayList list = new ArrayList();
			double deltaP;
			double deltaP2;
			double wHot;
			double wCold;
			double fDpHot;
			double fDpCold;
			
			IEnumerator enumerator = CurrentList.GetEnumerator();
			while (enumerator.MoveNext())
			{
				HotExchanger he = (HotExchanger) enumerator.Current;
				//определяем предельно допустимые параметры в каналах и скорости, при этом исходя из сопротивлений мы можем получить диаметр теплообменника
				ComputeDP(ref he,out deltaP,out deltaP2,out wHot,out wCold);
				
				fDpHot = deltaP / m_deltaPHot;
				fDpCold = deltaP2 / m_deltaPCold;
				
				//записи записываем в новую переменную (тем самым оставляем только те, которые подходят)
				if ((wHot < m_Wmin) || (wCold < m_Wmin))
					continue;

				// Order of tests: a velocity below Wmin on either side drops the exchanger first;
				// then both velocities must be strictly below Wmax and both pressure ratios
				// strictly below A.
				if ((wHot < m_Wmax) && (wCold < m_Wmax))
					if ((fDpHot < m_A) && (fDpCold < m_A))
						list.Add(he);
			}
			return list;
		}
		
		private ArrayList CuttingPTOType(ArrayList CurrentList)
		{
			ArrayList list = new ArrayList();
			IEnumerator enumerator = CurrentList.GetEnumerator();
			while (enumerator.MoveNext())
			{
				HotExchanger exchanger = (HotExchanger) enumerator.Current;
				// m_SearchProperty 0 keeps every type, 1 keeps only PTOType 0, and any other value
				// keeps only PTOType 1.
				if (m_SearchProperty == 0)
				{
					list.Add(exchanger);
				}
				else if (m_SearchProperty == 1)
				{
					if (exchanger.PTOType == 0)
					{
						list.Add(exchanger);
					}
				}
				else if (exchanger.PTOType == 1)
				{	//добавление теплообменника в список
					list.Add(exchanger);
				}
			}
			return list;
		}
		
		/// <summary>
		/// Отбор НТО просто по тепловой нагрузке
		/// </summary>
		/// <param name="CurrentList">текущий список переданный из предыдущих отборов</param>
		/// <returns>отобранный CurrentList.</returns>
		private ArrayList CuttingQ(ArrayList CurrentList)
		{
			ArrayList ArrayL = new ArrayList();
			//пеменная определяет, разность температур
			double dT = Temperature.GetDeltaT(m_T1, m_T2, m_T3, m_T4,m_bForwardFlow);
			IEnumerator enumerator1 = CurrentList.GetEnumerator();
			int Num = 0;
			while (enumerator1.MoveNext())
			{
				HotExchanger he = (HotExchanger) enumerator1.Current;
				//расчет числа пар каналов и предельного чиcла каналов
				SetupMuliplayer(ref he);
				if (m_nMaxPowerIndex == 1)
				{
					if (he.Name == m_BigSize.HH_201 || he.Name == m_BigSize.HH_210)
						continue;
				}
				// Num counts accepted PTOType 0 results; once it exceeds 7, further PTOType 0
				// exchangers are skipped, so at most 8 of them reach the result, while other types
				// are not limited.
				if ((he.PTOType == 0) && (Num > 7)) 
					continue;
				
				// The search result, not the input exchanger, is added; a null result is skipped
				// and does not advance Num.
				HotExchanger newRecord = he.PTOType == 0 ? SearchForZero(ref he, dT) : SearchForOne(ref he, dT);
				
				if (newRecord != null)
				{
					if (he.PTOType == 0)
					{
						Num++;
					}
					ArrayL.Add(newRecord);
				}
			}
			return ArrayL;
		}

		private bool AirCheckChannels(int N, HotExchanger he, HotRecord re, double dpPCold, double WPcold)
		{
			double delta;
			double S;
			int nCold,nHot;

			delta = re.Delta;
			S = re.S;

			// An odd total gives the extra channel to the cold side; e.g. N 7 gives 3 hot and 4
			// cold.
			if (N % 2 == 0)
				nCold = nHot = N / 2;
			else
			{
				nHot = (N - 1) / 2;
				nCold = (N + 1) / 2;
			}

			double wHot;
			// Velocity is mass flow divided by density, Delta, S and channel count; the cold side
			// is rejected above 6 before the hot velocity is computed.
			double wCold = m_G2 / (m_RoCold * delta * S * nCold);
			if (wCold > 6)
				return false;

			wHot = m_G1 / (m_RoHot * delta * S * nHot) ;

			double dpFHot;
			double dpFCold;
			ComputeDC(ref re, wHot, wCold, out dpFHot, out dpFCold);

			// Only the cold side is checked, as the ComputeDP loss plus the ComputeDC loss against
			// DeltaPCold; wHot only feeds ComputeDC.
			if (dpPCold + dpFCold > m_deltaPCold)
				return false;

			return true;
		}
		//определение количества каналов ОДНОГО теплообменника 
		private int AirGetChannels(HotExchanger he, HotRecord re)
		{
			// ComputeDP runs once here, and its cold loss is reused for every probe in the search.
			double dpPHot;
			double dpPCold;
			double WPHot;
			double WPCold;
			//определяем предельное сопротивление в каналах по доп. холодильнику
			ComputeDP(ref he,out dpPHot,out dpPCold,out WPHot,out WPCold);

			//проверяем выполнение условия скорости и сопротивления с началом минимально возможного числа каналов прязмов
			if (AirCheckChannels(c_nMinChannel, he, re, dpPCold, WPCold))
				return c_nMinChannel;

			//проверяем выполнение условия скорости и сопротивления с максимально возможным числом каналов прязмов
			if (!AirCheckChannels(he.MaxChannels, he, re, dpPCold, WPCold))
				return -1;

			// The bisection assumes that a count which passes also passes at every larger count.
			// It keeps N1 failing and N2 passing until they are adjacent, then returns N2, the
			// smallest passing count; e.g. bounds 10 and 20 probe 15, and if it passes they become
			// 10 and 15, then 12 is probed.
			int N1 = c_nMinChannel;
			int N2 = he.MaxChannels;

			int PriorityChannels = (N1 + N2) / 2;
			int nDout = N2 - N1;
			//пока не получим максимальное число каналов 
			while (nDout > 1)
			{
				if (AirCheckChannels(PriorityChannels,he,re,dpPCold,WPCold))
				{
					N2 = PriorityChannels;

				}
				else
				{
					N1 = PriorityChannels;
				}
				PriorityChannels = (N1 + N2) / 2;
				nDout = N2 - N1;
			}//конец поиска максимального числа каналов 
			//возвращем полученное значение каналов
			return N2;
		}
		
		//метод проверки каналов и скорости движения охлаждающей жидкости
		private bool CheckChannels(int Nchannels, HotExchanger he, HotRecord re)
		//тк, тм максимальная скорость в каналах
		{	
			double delta = re.Delta;
			double S = re.S;
			
			double dpFHot;
			double dpFCold;
			double dpPHot;
			double dpPCold;
			double WPHot;
			double WPCold;
			int nTL;
			int nTM;
			bool flag;

			// An odd total gives the extra channel to nTM, which carries the cold flow, while nTL
			// carries the hot flow.
			if (Nchannels % 2 == 0)
				nTL = nTM = Nchannels / 2;
			else
			{
				nTM = (Nchannels + 1) / 2;
				nTL = (Nchannels - 1) / 2;
			}
			//определяем скорости
			double WCHot = m_G1 / (m_RoHot * delta * S * nTL) ;
			double WCCold = m_G2 / (m_RoCold * delta * S * nTM);
			//определяем отвлечения
			ComputeDC(ref re,WCHot,WCCold,out dpFHot,out dpFCold);
			// ComputeDP is called again on every probe, even though its inputs do not depend on
			// Nchannels.
			ComputeDP(ref he,out dpPHot,out dpPCold,out WPHot,out WPCold);

			// Fails when either velocity exceeds 6, or when either side's ComputeDP loss plus
			// ComputeDC loss exceeds its allowed DeltaP.
			if ((((WCHot > 6) || (WCCold > 6)) || (dpPHot + dpFHot > m_deltaPHot))
				|| (dpPCold + dpFCold > m_deltaPCold))
			{
				flag = false;
			}
			else
			{
				flag = true;
			}
			return flag;
		}

		//определения максимального количества каналов
		private int GetChannels(HotExchanger he, HotRecord re)
		{
			//если скорости и сопротивления упадут в коридор,менее одного канала + по 2 проточки не рассматриваем
			if (CheckChannels(c_nMinChannel, he, re))
				return c_nMinChannel;
			
			//если более когда скорости выходят за коридор, то тоже не рассматриваем число каналов по этому теплообменнику
			if (!CheckChannels(he.MaxChannels, he, re))
				return -1;
			//метод деления интервала, когда делим исходя на основе того, попадают ли число каналов в коридор
			int nMin = c_nMinChannel;
			int nMax = he.MaxChannels;
			int Num = (nMin + nMax) / 2;
			int Dout = nMax - nMin;
			// Uses the same bisection as AirGetChannels but with CheckChannels testing both
			// streams: -1 when even MaxChannels fails, c_nMinChannel when the minimum already
			// passes, and otherwise the smallest passing count between them.
			while (Dout > 1)
			{
				if (CheckChannels(Num, he, re))
					nMax = Num;
				else
					nMin = Num;
				//перераспределение среднего интервала
				Num = (nMin + nMax) / 2;
				Dout = nMax - nMin;
			}
			return nMax;
		}
	}
}
