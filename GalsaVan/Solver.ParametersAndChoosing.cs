/*
 * Part of Solver that sizes plate heat exchangers. It holds the settings used in the calculation,
 * checks that they are valid and filters the catalogue in m_list. For each exchanger it works out
 * port and channel velocities, pressure drops, Reynolds and Prandtl numbers, film coefficients and
 * the overall coefficient K, all from the m_ fields set through the properties below. HeatChoose
 * builds the candidates for one catalogue entry and stores them in m_solution. It calls
 * SetupMuliplayer first, because K, L and the ComputeParameters methods scale their results by
 * m_KM and m_KP.
 */
using System;
using System.Collections;

using TalveNex;
using PhisicsDependency;

using MathCore;
using Utility;

namespace GalsaVan
{
	public partial class Solver : Solver_Base
	{
		/// <summary>
		/// Uses a fixed tolerance of 0.01 rather than exact equality, so a Ts of 70.005 against a
		/// T1 of 70 counts as equal.
		/// </summary>
		public bool IsXin()
		{
			return Math.Abs(m_Ts-m_T1)<0.01;
		}
		
		/// <summary>
		/// Same tolerance test as IsXin, but compared against T2.
		/// </summary>
		public bool IsXout()
		{
			return Math.Abs(m_Ts-m_T2)<0.01;
		}
		
		/// <summary>
		/// Mixes the liquid and air densities of the feature at m_ShellHotIndex, weighted by x: x=0
		/// gives the liquid density and x=1 gives the air density. With 1000 and 1 at x=0.5 the
		/// result is 1000/(0.5*999+1), about 2.0.
		/// </summary>
		private double AirRo(double t, double x)
		{
			CombineFeature cf = m_manager.GetCombineFeature(m_ShellHotIndex);
			PhisicFeatures liquid = cf.Liquid;
			PhisicFeatures air = cf.Air;
			IDependency ro1 =liquid.GetRo();
			IDependency ro2 = air.GetRo();			

			// The air dependency's P must be set before Value is called below, because Value reads
			// the pressure. P is m_deltaAirP divided by 98067.
			if(ro2 is WaterAirRo)
			{
				((WaterAirRo)ro2).P = m_deltaAirP/98067.0;
			}

			double ro1v = ro1.Value(t);
			double ro2v = ro2.Value(t);

			double rez = ro1v*ro2v/(x*(ro1v-ro2v)+ro2v);

			return rez;
		}

		private TinkeredProperty CreateTinkeredProperty(int Count)
		{
			return new TinkeredProperty(Count);
		}
		private HotExchanger CreateHotExchanger()
		{
			return new HotExchanger();
		}
		private int [] GetFrames(int nCount)
		{
			return new int[nCount];
		}
		
		private int [,] AllocateWeightMemory(int Count)
		{
			return new int[2,Count];
		}
		
		private HotFeatures CreateHotFeatures()
		{
			return new HotFeatures();
		}
		
		private string [] CreateString(int nCount)
		{
			return new string[nCount];
		}
		
		private Furniture CreateFurniture(double AISI_16, double AISI_10, double EPDM_150, double NITRIL_135, double VITON_200)
		{
			return new Furniture(AISI_16, AISI_10, EPDM_150, NITRIL_135, VITON_200);
		}
		
		private double [] GetPrices(int nCount)
		{
			return new double[nCount];
		}

		/// <summary>
		/// Besides building a stop-flagged record for area F, this method also zeroes m_Ts and
		/// m_Xout, so any earlier values of those fields are lost.
		/// </summary>
		private HotRecord GetEmptySolution(double F)
		{
			HotRecord rThis = new HotRecord();

			rThis.Log = KitConstant.PR_Stop;
			rThis.Square = F;
			m_Ts = 0;
			m_Xout = 0;

			return rThis;
		}

		/// <summary>
		/// Nu = Ct·Re^RePower·Pr^PrPower·(Vf/Vw)^0.25, with the exponents taken from the record.
		/// When Vf equals Vw the last factor is 1. The result is never below KitConstant.MinNu.
		/// </summary>
		private double ComputeNu(double Re, double Pr, HotRecord record, double Vf, double Vw)
		{
			double Nu = record.Ct*Math.Pow(Re, record.RePower)*Math.Pow(Pr, record.PrPower)*Math.Pow(Vf/Vw, 0.25);

			if(Nu<KitConstant.MinNu)
				Nu = KitConstant.MinNu;

			return Nu;
		}

		/// <summary>
		/// Finds the Re where the turbulent law A1·Re^B1 meets the laminar 64/Re: solving A·Re^B =
		/// 64/Re gives Re^(B+1) = 64/A. For A=0.316 and B=-0.25 this is about 1190.
		/// </summary>
		double ReCritical(HotRecord re)
		{
			double A = re.A1;
			double B = re.B1;

			return Math.Pow(64.0/A, 1.0/(B+1.0));
		}
		
		/// <summary>
		/// Friction factor: 64/Re up to the critical Re and the record's power law above it, then
		/// multiplied by m_KP. SetupMuliplayerDP must already have run for the current exchanger.
		/// </summary>
		private double L(HotRecord re, double W, double Vf)
		{
			double Re = W*re.DeltaEqual/Vf;
			double l = (Re>ReCritical(re)) ? re.A1*Math.Pow(Re,re.B1) : 64.0/Re;
			l*=m_KP;
			
			return l;
		}

		/// <summary>
		/// With m_ZFactor 0 this ignores a1, a2 and DeltaP and only derates kc by 1+m_dQ/m_Re. For
		/// example, kc=5000, dQ=10 and Re=100 give 5000/1.1, about 4545. Otherwise it sums the
		/// series resistances plus m_Rotl. Both results are scaled by m_KM.
		/// </summary>
		private double K(double kc, double a1, double a2, double DeltaP)
		{
			double Kp;
			double k;
			if(m_ZFactor==0)
			{
				double Rekp = 1+m_dQ/m_Re;
				Kp = kc/Rekp;
			}
			else
			{
				Kp = 1/(1/a1+1/a2+DeltaP/m_lambdaP+m_Rotl);
			}
			k = Kp;
			k*=m_KM;
			
			return k;
		}

		/// <summary>
		/// Difference of reciprocal coefficients, scaled by m_KM. For example, ki=4000 and kc=5000
		/// give 0.00025-0.0002 = 0.00005 before scaling.
		/// </summary>
		double GetR(double ki, double kc)
		{
			double dR = 1/ki-1/kc;
			dR*=m_KM;

			return dR;
		}

		/// <summary>
		/// PTOType 0 takes both multipliers from KitConstant, and every other type uses 1. This
		/// also sets m_KP, so one call prepares both K and L.
		/// </summary>
		private void SetupMuliplayer(ref HotExchanger he)
		{
			if(he.PTOType==0)
			{
				m_KM = KitConstant.KM;
			}
			else
				m_KM = 1;
			SetupMuliplayerDP(ref he);
		}

		private void SetupMuliplayerDP(ref HotExchanger he)
		{
			if(he.PTOType==0)
			{
				m_KP = KitConstant.KP;
			}
			else
				m_KP = 1;
		}

		/// <summary>
		/// Same steps as ComputeParameters, except that the hot port loss uses a fixed coefficient
		/// of 0.65 instead of he.KSI.
		/// </summary>
		private void AirComputeParameters(ref HotExchanger he, ref HotRecord re, out double WPhot, out double WPcold,	out double dPpHot, out double dPpCold, out double WChot, out double WCcold, out double dPkHot, out double dPkCold, out double ReHot, out double ReCold, out double PrHot, out double PrCold, out double a1, out double a2, out double K)
		{
			double Delta = re.Delta;
			double S = re.S;
			double Ct = re.Ct;

			int ImHot;
			int ImCold;
			int Count = re.ChannelsCount;
			// An odd channel count gives the extra channel to the cold side: 7 channels become 4
			// cold and 3 hot.
			if(Count%2==0)
			{
				ImHot=ImCold = Count/2;
			}
			else
			{
				ImCold = (Count+1)/2;
				ImHot = (Count-1)/2;
			}

			double dDy1 = he.Dy1;
			// Port velocity is volume flow over the port area. For Dy1=0.1 the area is 0.007854,
			// so G1=10 with RoHot=1000 gives 0.01/0.007854, about 1.27.
			double sq = Math.PI*dDy1*dDy1/4.0;
			double WT_hot = m_G1/m_RoHot;
			double WT_cold = m_G2/m_RoCold;

			WPhot = WT_hot/sq;
			WPcold = WT_cold/sq;

			dPpHot = 0.65*m_RoHot*WPhot*WPhot/2;
			dPpCold = he.KSI*m_RoCold*WPcold*WPcold/2;

			// Channel velocity divides the mass flow by density times gap times width times the
			// number of channels on that side.
			WChot = m_G1/(m_RoHot*Delta*S*ImHot);
			WCcold = m_G2/(m_RoCold*Delta*S*ImCold);

			ReHot = WChot*re.DeltaEqual/m_VfHot;
			ReCold = WCcold*re.DeltaEqual/m_VfCold;

			ComputeDC(ref re, WChot, WCcold, out dPkHot, out dPkCold);

			// Pr = cp·ν·ρ/λ, and the film coefficient is Nu·λ divided by the equivalent diameter.
			PrHot = m_CpHot*m_VfHot*m_RoHot/m_lambdaHot;
			double Nu = ComputeNu(ReHot, PrHot, re, m_VfHot, m_VwHot);
			a1 = Nu*m_lambdaHot/re.DeltaEqual;

			PrCold = m_CpCold*m_VfCold*m_RoCold/m_lambdaCold;
			Nu = ComputeNu(ReCold, PrCold, re, m_VfCold, m_VwCold);
			a2 = Nu*m_lambdaCold/re.DeltaEqual;

			// Overall coefficient from the series resistances of both films and the plate wall. A
			// nonzero m_ZFactor adds m_Rotl.
			if(m_ZFactor==0)
			{
				K = 1/(1/a1+1/a2+m_DeltaP/m_lambdaP);
			}
			else
			{
				K = 1/(1/a1+1/a2+m_DeltaP/m_lambdaP+m_Rotl);
			}
			K*=m_KM;
		}

		/// <summary>
		/// Single plate type version: both ports use he.KSI, and the channels split between the
		/// sides as in AirComputeParameters.
		/// </summary>
		private void ComputeParameters(ref HotExchanger he, ref HotRecord re, out double WPhot, out double WPcold, out double dPpHot, out double dPpCold, out double WChot, out double WCcold, out double dPkHot, out double dPkCold, out double ReHot, out double ReCold, out double PrHot, out double PrCold, out double a1, out double a2, out double K)
		{
			double			Delta	=	re.Delta;
			double			S		=	re.S;
			double			Ct		=	re.Ct;

			int ImHot;
			int ImCold;
			int Count = re.ChannelsCount;
			if(Count%2==0)
			{
				ImHot=ImCold = Count/2;
			}
			else
			{
				ImCold = (Count+1)/2;
				ImHot = (Count-1)/2;
			}

			double dDy1 = he.Dy1;
			double sq = Math.PI*dDy1*dDy1/4.0;
			double WT_hot = m_G1/m_RoHot;
			double WT_cold = m_G2/m_RoCold;

			WPhot = WT_hot/sq;
			WPcold = WT_cold/sq;

			dPpHot = he.KSI*m_RoHot*WPhot*WPhot/2;
			dPpCold = he.KSI*m_RoCold*WPcold*WPcold/2;

			WChot = m_G1/(m_RoHot*Delta*S*ImHot);
			WCcold = m_G2/(m_RoCold*Delta*S*ImCold);

			ReHot = WChot*re.DeltaEqual/m_VfHot;
			ReCold = WCcold*re.DeltaEqual/m_VfCold;

			ComputeDC(ref re, WChot, WCcold, out dPkHot, out dPkCold);

			PrHot = m_CpHot*m_VfHot*m_RoHot/m_lambdaHot;
			double Nu = ComputeNu(ReHot, PrHot, re, m_VfHot, m_VwHot);
			a1 = Nu*m_lambdaHot/re.DeltaEqual;

			PrCold = m_CpCold*m_VfCold*m_RoCold/m_lambdaCold;
			Nu = ComputeNu(ReCold, PrCold, re, m_VfCold, m_VwCold);
			a2 = Nu*m_lambdaCold/re.DeltaEqual;
			
			
			if(m_ZFactor==0)
			{
				K = 1/(1/a1+1/a2+m_DeltaP/m_lambdaP);
			}
			else
			{
				K = 1/(1/a1+1/a2+m_DeltaP/m_lambdaP+m_Rotl);
			}
			K*=m_KM;
		}

		/// <summary>
		/// Mixed pack of nTK plates of rTK and nTM plates of rTM. Every output is zeroed first, so
		/// a false return, when either SolveSystem call fails, leaves all of them at 0.
		/// </summary>
		private bool ComputeParameters_TKTM(ref HotExchanger he,
			ref HotRecord rTK, ref HotRecord rTM, ref int nTK, ref int nTM,
			out double WPhot, out double WPcold, out double dPpHot, out double dPpCold,
			out double wHot_TK, out double wHot_TM, out double wCold_TK, out double wCold_TM,
			out double ReHot_TK, out double ReHot_TM, out double ReCold_TK, out double ReCold_TM,
			out double dPkHot_TK, out double dPkHot_TM, out double dPkCold_TK, out double dPkCold_TM,
			out double PrHot, out double PrCold,
			out double a_TK, out double a_TM, out double aHot, out double aCold,
			out double K)
		{
			WPhot = WPcold = dPpHot = dPpCold = 0;
			wHot_TK = wHot_TM = wCold_TK = wCold_TM = 0;
			ReHot_TK = ReHot_TM = ReCold_TK = ReCold_TM = 0;
			dPkHot_TK = dPkHot_TM = dPkCold_TK = dPkCold_TM = 0;
			PrHot = PrCold = 0;
			a_TK = a_TM = aHot = aCold = 0;
			K = 0;

			int ImMin = nTM;
			int ImMax = nTK;

			int K1Hot;
			int K1Cold;

			// In both SolveSystem calls the first count is the TK share and the second the TM
			// share. For the hot flow each odd count is rounded down (7 gives 3); the cold call
			// below rounds up (7 gives 4).
			if(ImMax%2==0)
			{
				K1Hot = ImMax/2;
			}
			else
			{
				K1Hot = (ImMax-1)/2;
			}
			if(ImMin%2==0)
			{
				K1Cold = ImMin/2;
			}
			else
			{
				K1Cold = (ImMin-1)/2;
			}
			if(!SolveSystem(K1Hot, K1Cold, rTK, rTM, m_RoHot, m_VfHot, m_G1))
				return false;
			// SolveSystem's answer is read from m_SystemSolution, so it has to be copied out
			// before the next SolveSystem call overwrites it.
			wHot_TK = m_SystemSolution.A1;
			wHot_TM = m_SystemSolution.A2;

			if(ImMax%2==0)
			{
				K1Hot = ImMax/2;
			}
			else
			{
				K1Hot = (ImMax+1)/2;
			}
			if(ImMin%2==0)
			{
				K1Cold = ImMin/2;
			}
			else
			{
				K1Cold = (ImMin+1)/2;
			}
			if(!SolveSystem(K1Hot, K1Cold, rTK, rTM, m_RoCold, m_VfCold, m_G2))
				return false;
			wCold_TK = m_SystemSolution.A1;
			wCold_TM = m_SystemSolution.A2;

			double dDy1 = he.Dy1;
			double sq = Math.PI*dDy1*dDy1/4.0;
			double WT_hot = m_G1/m_RoHot;
			double WT_cold = m_G2/m_RoCold;

			WPhot = WT_hot/sq;
			WPcold = WT_cold/sq;

			dPpHot = he.KSI*m_RoHot*WPhot*WPhot/2;
			dPpCold = he.KSI*m_RoCold*WPcold*WPcold/2;

			ReHot_TK = wHot_TK*rTK.DeltaEqual/m_VfHot;
			ReHot_TM = wHot_TM*rTM.DeltaEqual/m_VfHot;

			// Darcy-form drop, λ·L/d·ρw²/2, computed from the TK channel only; both channel kinds
			// then report this same value.
			dPkHot_TK = L(rTK, wHot_TK, m_VfHot)*rTK.L/rTK.DeltaEqual*m_RoHot*wHot_TK*wHot_TK/2.0;
			dPkHot_TM = dPkHot_TK;

			ReCold_TK = wCold_TK*rTK.DeltaEqual/m_VfCold;
			ReCold_TM = wCold_TM*rTM.DeltaEqual/m_VfCold;

			dPkCold_TK = L(rTK, wCold_TK, m_VfCold)*rTK.L/rTK.DeltaEqual*m_RoCold*wCold_TK*wCold_TK/2.0;
			dPkCold_TM = dPkCold_TK;

			PrHot = m_CpHot*m_VfHot*m_RoHot/m_lambdaHot;
			double Nu = ComputeNu(ReHot_TK, PrHot, rTK, m_VfHot, m_VwHot);
			a_TK = Nu*m_lambdaHot/rTK.DeltaEqual;
			Nu = ComputeNu(ReHot_TM, PrHot, rTM, m_VfHot, m_VwHot);
			a_TM = Nu*m_lambdaHot/rTM.DeltaEqual;
			// Plate-count weighted mean of the two film coefficients. For example, a_TK=4000 over
			// 6 plates and a_TM=3000 over 4 give (24000+12000)/10 = 3600.
			aHot = (a_TK*ImMax+a_TM*ImMin)/(ImMax+ImMin);

			PrCold = m_CpCold*m_VfCold*m_RoCold/m_lambdaCold;
			Nu = ComputeNu(ReCold_TK, PrCold, rTK, m_VfCold, m_VwCold);
			// a_TK and a_TM are reused here, so the values the caller receives in them are the
			// cold-side coefficients, not the hot ones.
			a_TK = Nu*m_lambdaCold/rTK.DeltaEqual;
			Nu = ComputeNu(ReCold_TM, PrCold, rTM, m_VfCold, m_VwCold);
			a_TM = Nu*m_lambdaCold/rTM.DeltaEqual;
			aCold = (a_TK*ImMax+a_TM*ImMin)/(ImMax+ImMin);

			if(m_ZFactor==0)
			{
				K = 1/(1/aHot+1/aCold+m_DeltaP/m_lambdaP);
			}
			else
			{
				K = 1/(1/aHot+1/aCold+m_DeltaP/m_lambdaP+m_Rotl);
			}
			K*=m_KM;

			return true;
		}

		/// <summary>
		/// Same scheme as ComputeParameters_TKTM, with TL taking the place of TK. The TL count
		/// comes first in each SolveSystem call, so A1 is the TL velocity and A2 the TM velocity.
		/// </summary>
		private bool ComputeParameters_TMTL(ref HotExchanger he,
			ref HotRecord rTL, ref HotRecord rTM, ref int nTL, ref int nTM,
			out double WPhot, out double WPcold, out double dPpHot, out double dPpCold,
			out double wHot_TL, out double wHot_TM, out double wCold_TL, out double wCold_TM,
			out double ReHot_TL, out double ReHot_TM, out double ReCold_TL, out double ReCold_TM,
			out double dPkHot_TL, out double dPkHot_TM, out double dPkCold_TL, out double dPkCold_TM,
			out double PrHot, out double PrCold,
			out double a_TL, out double a_TM, out double aHot, out double aCold,
			out double K)
		{
			WPhot = WPcold = dPpHot = dPpCold = 0;
			wHot_TL = wHot_TM = wCold_TL = wCold_TM = 0;
			ReHot_TL = ReHot_TM = ReCold_TL = ReCold_TM = 0;
			dPkHot_TL = dPkHot_TM = dPkCold_TL = dPkCold_TM = 0;
			PrHot = PrCold = 0;
			a_TL = a_TM = aHot = aCold = 0;
			K = 0;

			double a;
			int ImMin = nTL;
			int ImMax = nTM;

			int K1Hot;
			int K1Cold;

			if(ImMin%2==0)
			{
				K1Hot = ImMin/2;
			}
			else
			{
				K1Hot = (ImMin-1)/2;
			}
			if(ImMax%2==0)
			{
				K1Cold = ImMax/2;
			}
			else
			{
				K1Cold = (ImMax-1)/2;
			}
			if(!SolveSystem(K1Hot, K1Cold, rTL, rTM, m_RoHot, m_VfHot, m_G1))
				return false;
			wHot_TL = m_SystemSolution.A1;
			wHot_TM = m_SystemSolution.A2;

			if(ImMin%2==0)
			{
				K1Hot = ImMin/2;
			}
			else
			{
				K1Hot = (ImMin+1)/2;
			}
			if(ImMax%2==0)
			{
				K1Cold = ImMax/2;
			}
			else
			{
				K1Cold = (ImMax+1)/2;
			}
			if(!SolveSystem(K1Hot, K1Cold, rTL, rTM, m_RoCold, m_VfCold, m_G2))
				return false;
			wCold_TL = m_SystemSolution.A1;
			wCold_TM = m_SystemSolution.A2;

			double dDy1 = he.Dy1;
			double sq = Math.PI*dDy1*dDy1/4.0;
			double WT_hot = m_G1/m_RoHot;
			double WT_cold = m_G2/m_RoCold;

			WPhot = WT_hot/sq;
			WPcold = WT_cold/sq;

			dPpHot = he.KSI*m_RoHot*WPhot*WPhot/2;
			dPpCold = he.KSI*m_RoCold*WPcold*WPcold/2;

			ReHot_TL = wHot_TL*rTL.DeltaEqual/m_VfHot;
			ReHot_TM = wHot_TM*rTM.DeltaEqual/m_VfHot;

			// The drop is computed from the TL channel, and the TM value is copied from it.
			dPkHot_TL = L(rTL, wHot_TL, m_VfHot)*rTL.L/rTL.DeltaEqual*m_RoHot*wHot_TL*wHot_TL/2.0;
			dPkHot_TM = dPkHot_TL;

			ReCold_TL = wCold_TL*rTL.DeltaEqual/m_VfCold;
			ReCold_TM = wCold_TM*rTM.DeltaEqual/m_VfCold;

			dPkCold_TL = L(rTL, wCold_TL, m_VfCold)*rTL.L/rTL.DeltaEqual*m_RoCold*wCold_TL*wCold_TL/2.0;
			dPkCold_TM = dPkCold_TL;

			PrHot = m_CpHot*m_VfHot*m_RoHot/m_lambdaHot;
			a = ComputeNu(ReHot_TL, PrHot, rTL, m_VfHot, m_VwHot);
			a_TL = a*m_lambdaHot/rTL.DeltaEqual;
			a = ComputeNu(ReHot_TM, PrHot, rTM, m_VfHot, m_VwHot);
			a_TM = a*m_lambdaHot/rTM.DeltaEqual;
			aHot = (a_TL*ImMin+a_TM*ImMax)/(ImMin+ImMax);

			PrCold = m_CpCold*m_VfCold*m_RoCold/m_lambdaCold;
			// As in the TKTM case, a_TL and a_TM end up holding the cold-side values.
			a = ComputeNu(ReCold_TL, PrCold, rTL, m_VfCold, m_VwCold);
			a_TL = a*m_lambdaCold/rTL.DeltaEqual;
			a = ComputeNu(ReCold_TM, PrCold, rTM, m_VfCold, m_VwCold);
			a_TM = a*m_lambdaCold/rTM.DeltaEqual;
			aCold = (a_TL*ImMin+a_TM*ImMax)/(ImMin+ImMax);

			if(m_ZFactor==0)
			{
				K = 1/(1/aHot+1/aCold+m_DeltaP/m_lambdaP);
			}
			else
			{
				K = 1/(1/aHot+1/aCold+m_DeltaP/m_lambdaP+m_Rotl);
			}
			K*=m_KM;

			return true;
		}

		/// <summary>
		/// Every listed input must be strictly greater than zero. A NaN fails too, because any
		/// comparison with NaN is false.
		/// </summary>
		bool IsValidInputParms()
		{
			bool rez = true;
			
			rez = rez && m_Q>0;
			rez = rez && m_G1>0;
			rez = rez && m_G2>0;

			rez = rez && m_lambdaP>0;

			if(rez)
			{
				rez = rez && m_lambdaCold>0;
				rez = rez && m_RoCold>0;
				rez = rez && m_VfCold>0;
				rez = rez && m_VwCold>0;
				rez = rez && m_CpCold>0;
			}
			if(rez)
			{
				rez = rez && m_lambdaHot>0;
				rez = rez && m_RoHot>0;
				rez = rez && m_VfHot>0;
				rez = rez && m_VwHot>0;
				rez = rez && m_CpHot>0;
			}

			return rez;
		}

		public int SolutionCounter
		{
			get{return m_SolutionCounter;}
		}

		public double Xin
		{
			get{return m_Xin;}
			set{m_Xin = value;}
		}
		
		public double Xout
		{
			get{return m_Xout;}
			set{m_Xout = value;}
		}

		public void BeginIC()	//удаляем все не ICшные ОА
		{
			DeleteTinkered();
			DeleteBigSize();
		}

		public void EndIC()		//добавляем все нужные ICшные ОА
		{
			AddTinkeredHE();
			AddBigSize();
		}
		
		/// <summary>
		/// After each removal the scan restarts from index 0, so the entry that shifts into the
		/// freed slot is not skipped. The loop ends after a full pass that removes nothing.
		/// </summary>
		public void DeleteTinkered()
		{
			TinkeredName tn = new TinkeredName();
			bool fl=false;
			
			for(;!fl;)
			{
				fl=true;
				for(int i=0; i<m_list.Count; i++)
				{
					HotExchanger he = (HotExchanger)m_list[i];
					
					if(tn.IsTinkered(he.Name))
					{
						fl=false;
						m_list.RemoveAt(i);
						break;
					}
				}
			}
		}

		/// <summary>
		/// HH_43 and HH_65 stay in the list even when IsBigSize matches them; every other big-size
		/// entry is removed.
		/// </summary>
		public void DeleteBigSize()
		{
			BigSizeName bn = new BigSizeName();
			bool fl=false;
			
			for(;!fl;)
			{
				fl=true;
				for(int i=0; i<m_list.Count; i++)
				{
					HotExchanger he = (HotExchanger)m_list[i];
					if(he.Name==bn.HH_43 || he.Name==bn.HH_65)
					{
						continue;
					}
					
					if(bn.IsBigSize(he.Name))
					{
						fl=false;
						m_list.RemoveAt(i);
						break;
					}
				}
			}
		}

		public int ZFactor
		{
			get {return m_ZFactor;}
			set {m_ZFactor = value;}
		}

		public int SearchProperty
		{
			get {return m_SearchProperty;}
			set {m_SearchProperty = value;}
		}

		public double Kmax
		{
			get{return m_Kmax;}
			set{m_Kmax = value;}
		}

		/// <summary>
		/// A copy with the same inputs and results; the catalogue and the lists it holds are shared.
		/// </summary>
		public Solver Copy()
		{
			return (Solver)MemberwiseClone();
		}

		/// <summary>
		/// Copies the catalogue data but no hot records; callers add exactly one record to each
		/// copy. TP gets its own copy only for PTOType 1, and is null for every other type.
		/// </summary>
		public HotExchanger CreateHotExchanger(HotExchanger he)
		{
			HotExchanger he1 = new HotExchanger();

			he1.SetInvariantValues(he.Name, he.Dy, he.Sp);
			he1.MaxChannels = he.MaxChannels;
			he1.InternalIndex = he.InternalIndex;
			he1.Dy1		= he.Dy1;				// ДУ 1 корпуса
			he1.Gmax		= he.Gmax;			//расчетный расход
			he1.FWeight	= he.FWeight;			//вес каркаса
			he1.FPrice	= he.FPrice;			//стоимость каркаса
			he1.Weight16	= he.Weight16;		//вес одной пластины из с/с
			he1.Weight10	= he.Weight10;		//вес одной пластины из хладноката-ной с/ст
			he1.LowFrame16	= he.LowFrame16;	//размер тонкой рамы 16с
			he1.HighFrame16	= he.HighFrame16;		//размер толстой рамы 16с
			he1.FramePrice16 = he.FramePrice16;	//стоимость рамы из 16с
			he1.LowFrame10	= he.LowFrame10;		//размер тонкой рамы 10с
			he1.HighFrame10	= he.HighFrame10;		//размер толстой рамы 10с
			he1.FramePrice10 = he.FramePrice10;	//стоимость рамы из 10ст
			he1.FrameType	= he.FrameType;		//тип средней подлиннной рамы
			he1.Features		= he.Features;		//количество равнораспределенных стяжек
			he1.ChannelVolume	= he.ChannelVolume;		//количество равнораспределенных каналов
			he1.PTOType	= he.PTOType;			//функциональная принадлежность ОА
			he1.TP		= he.PTOType==1 ? new TinkeredProperty(he.TP) : null;	//Дополнительные свойства для ИЧАИ-ов
			he1.KSI = he.KSI;

			return he1;
		}

		public double DeltaAirP
		{
			get{return m_deltaAirP;}
			set{m_deltaAirP = value;}
		}

		public string [] ExcludeList
		{
			get{return m_ExcludeList;}
			set{m_ExcludeList = value;}
		}

		/// <summary>
		/// Comes from the constant c_nMinChannel, so it cannot be set.
		/// </summary>
		public int MinChannels
		{
			get{return c_nMinChannel;}
		}
		
		/// <summary>
		/// This is the same m_Re that K divides by when ZFactor is 0.
		/// </summary>
		public double MinRe
		{
			get{return m_Re;}
		}
		
		/// <summary>
		/// AirRo reads its combined features from the manager stored here, so this must be called
		/// before AirRo.
		/// </summary>
		public void SetManager(ref PhisicFeatureManager manager)
		{
			m_manager = manager;
		}

		public bool HeatChoose(int index)	//для вспомогательных
		{
			HotExchanger he = (HotExchanger)m_list[index];

			// Names are matched exactly; a null list excludes nothing.
			if(m_ExcludeList!=null)
			{
				for(int i=0; i<m_ExcludeList.Length; i++)
				{
					if(he.Name == m_ExcludeList[i])
						return false;
				}
			}

			if(m_nMaxPowerIndex==1)
			{
				BigSizeName n = new BigSizeName();

				if(he.Name==n.HH_201 || he.Name==n.HH_210)
					return false;
			}

			// Entries whose Gmax is below either flow are rejected.
			if(he.Gmax<m_G1 || he.Gmax<m_G2)
				return false;

			SetupMuliplayer(ref he);

			ArrayList lst = new ArrayList();
			double DeltaT = TalveNex.Temperature.GetDeltaT(m_T1, m_T2, m_T3, m_T4, m_bForwardFlow);
			
			double dDy1 = he.Dy1;
			double sq = Math.PI*dDy1*dDy1/4.0;
			double WT_hot = m_G1/m_RoHot;
			double WT_cold = m_G2/m_RoCold;

			double WPhot = WT_hot/sq;
			double WPcold = WT_cold/sq;

			// Rejects the entry when either port velocity exceeds 6. For example, Dy1=0.05 has an
			// area of 0.0019635, so G1=15 with RoHot=1000 gives about 7.6.
			if(WPhot>6 || WPcold>6)
				return false;

			// For type 0, DeltaP comes from the big-size table or is 0.0005; other types use
			// 0.0004.
			if(he.PTOType==0)
			{
				HotRecord rTL=null;
				if(m_BigSize.IsBigSize(he.Name))
				{
					he.DeltaP = m_BigSize.GetDeltaP(he.Name, m_nMaxPowerIndex);
				}
				else
				{
					he.DeltaP = 0.0005;
				}

				// An entry with one record can only try the TL choice.
				if(he.Count==1)
				{
					HotRecord pr = he.GetRecord(TalveNex.Channel.TL);
					rTL = SimpleChooseTL(pr, DeltaT, ref he);
					if(rTL!=null)
					{
						HotExchanger he1 = CreateHotExchanger(he);
						he1.Name = he.Name;
						he1.AddHotRecord(rTL);
						lst.Add(he1);
					}
				}
				else
				{
					// Each of the TK, TM and TL plate types is tried on its own, then the TK–TM
					// and TM–TL mixes are tried.
					HotRecord r1, r2, rM;
					int ImMax, ImMin, ImMiddle, ImMaxLim;
					r1 = he.GetRecord(TalveNex.Channel.TK);
					rTL = SimpleChooseTL(r1, DeltaT, ref he);
					if(rTL!=null)
					{
						HotExchanger he1 = CreateHotExchanger(he);
						he1.Name = he.Name;
						he1.AddHotRecord(rTL);
						lst.Add(he1);
					}
					r2 = he.GetRecord(TalveNex.Channel.TM);
					rTL = SimpleChooseTL(r2, DeltaT, ref he);
					if(rTL!=null)
					{
						HotExchanger he1 = CreateHotExchanger(he);
						he1.Name = he.Name;
						he1.AddHotRecord(rTL);
						lst.Add(he1);
					}

					rM = he.GetRecord(TalveNex.Channel.TL);
					rTL = SimpleChooseTL(rM, DeltaT, ref he);
					if(rTL!=null)
					{
						HotExchanger he1 = CreateHotExchanger(he);
						he1.Name = he.Name;
						he1.AddHotRecord(rTL);
						lst.Add(he1);
					}

					ImMaxLim = he.MaxChannels;
					ImMax = GetChannels(he, r1);
					ImMiddle = GetChannels(he, r2);
					ImMin = GetChannels(he, rM);

					// When TM has a negative count and TK a positive one, he.MaxChannels serves as
					// the upper bound. When TM's count is zero, no TK–TM mix is tried.
					if(ImMiddle<0 && ImMax>0)
					{
						rTL = ChooseTKTM(r1, r2, DeltaT, ref he, ImMax, ImMaxLim);
						if(rTL!=null)
						{
							HotExchanger he1 = CreateHotExchanger(he);
							he1.Name = he.Name;
							he1.AddHotRecord(rTL);
							lst.Add(he1);
						}
					}
					else
					{
						if(ImMax>0 && ImMiddle>0)
						{
							rTL = ChooseTKTM(r1, r2, DeltaT, ref he, ImMax, ImMiddle);
							if(rTL!=null)
							{
								HotExchanger he1 = CreateHotExchanger(he);
								he1.Name = he.Name;
								he1.AddHotRecord(rTL);
								lst.Add(he1);
							}
						}
					}

					// TM–TL mixing needs a positive TM count. A negative TL count switches the
					// bound to he.MaxChannels; a zero TL count is passed on as it is.
					if(ImMiddle>0)
					{
						if(ImMin<0)
						{
							rTL = ChooseTMTL(r2, rM, DeltaT, ref he, ImMiddle, ImMaxLim);
							if(rTL!=null)
							{
								HotExchanger he1 = CreateHotExchanger(he);
								he1.Name = he.Name;
								he1.AddHotRecord(rTL);
								lst.Add(he1);
							}
						}
						else
						{
							rTL = ChooseTMTL(r2, rM, DeltaT, ref he, ImMiddle, ImMin);
							if(rTL!=null)
							{
								HotExchanger he1 = CreateHotExchanger(he);
								he1.Name = he.Name;
								he1.AddHotRecord(rTL);
								lst.Add(he1);
							}
						}
					}
				}
			}
			else
			{
				he.DeltaP = 0.0004;

				// Other types search each channel kind through SearchForOne instead of the Choose
				// methods.
				if(he.Count==1)
				{
					HotExchanger he1 = SearchForOne(ref he, DeltaT);
					if(he1!=null)
						lst.Add(he1);
				}
				else
				{
					HotExchanger he1;
					
					he1 = SearchForOne(ref he, DeltaT, TalveNex.Channel.TK);
					if(he1!=null)
						lst.Add(he1);
					
					he1 = SearchForOne(ref he, DeltaT, TalveNex.Channel.TM);
					if(he1!=null)
						lst.Add(he1);
					
					he1 = SearchForOne(ref he, DeltaT, TalveNex.Channel.TL);
					if(he1!=null)
						lst.Add(he1);
				}
			}

			m_solution = lst;

			return lst.Count>0;
		}

		/// <summary>
		/// Returns false only for invalid inputs, leaving m_solution unchanged. Otherwise the
		/// filters run in this fixed order, each one taking the previous one's output, and the
		/// method returns true even if nothing remains.
		/// </summary>
		public bool PerformChoosing()
		{
			if(!IsValidInputParms())
				return false;

			ArrayList lst1 = m_list;
			lst1 = CuttingPTOType(lst1);
			lst1 = CuttingG(lst1);
			lst1 = CuttingName(lst1);
			lst1 = CuttingDy(lst1);

			m_solution = CuttingQ(lst1);
			return true;
		}

		public ArrayList Solution
		{
			get{return m_solution;}
			set{m_solution = value;}
		}
		//входные
		public double Q
		{
			get{return m_Q;}
			set{m_Q=value;}
		}

		public double OutDQ
		{
			get{return m_outDQ;}
			set{m_outDQ=value;}
		}

		/// <summary>
		/// Used by K when ZFactor is 0.
		/// </summary>
		public double dQ
		{
			get{return m_dQ;}
			set{m_dQ=value;}
		}

		public double T1
		{
			get{return m_T1;}
			set{m_T1=value;}
		}
		public double T2
		{
			get{return m_T2;}
			set{m_T2=value;}
		}
		public double T3
		{
			get{return m_T3;}
			set{m_T3=value;}
		}
		public double T4
		{
			get{return m_T4;}
			set{m_T4=value;}
		}
		/// <summary>
		/// IsXin and IsXout compare against this value, and GetEmptySolution resets it to 0.
		/// </summary>
		public double Ts
		{
			get{return m_Ts;}
			set{m_Ts=value;}
		}
		/// <summary>
		/// HeatChoose rejects entries whose Gmax is below this flow or G2.
		/// </summary>
		public double G1
		{
			get{return m_G1;}
			set{m_G1=value;}
		}
		public double G2
		{
			get{return m_G2;}
			set{m_G2=value;}
		}

		public double LambdaP
		{
			get{return m_lambdaP;}
			set{m_lambdaP=value;}
		}

		public double LambdaHot
		{
			get{return m_lambdaHot;}
			set{m_lambdaHot=value;}
		}
		public double LambdaCold
		{
			get{return m_lambdaCold;}
			set{m_lambdaCold=value;}
		}

		public double RoHot
		{
			get{return m_RoHot;}
			set{m_RoHot=value;}
		}
		public double RoCold
		{
			get{return m_RoCold;}
			set{m_RoCold=value;}
		}
		public double VfHot
		{
			get{return m_VfHot;}
			set{m_VfHot=value;}
		}
		public double VfCold
		{
			get{return m_VfCold;}
			set{m_VfCold=value;}
		}
		public double VwHot
		{
			get{return m_VwHot;}
			set{m_VwHot=value;}
		}
		public double VwCold
		{
			get{return m_VwCold;}
			set{m_VwCold=value;}
		}
	}
}
