/*
 * Selects heat exchanger sizes for an air duty by stepping through channel counts for each
 * candidate and running a three-zone heat and pressure calculation for each count. AirChoosing and
 * AirHeatChoose are the entry points. They validate the inputs, filter candidates and call
 * AirChoose or TinkeredAirChoose, which raise the channel count N until AirCore returns a non-null
 * exchanger. AirCore overwrites the shared fields m_deltaAirP, m_Ts and m_T2 with corrected values
 * while it runs, and puts back the entry values in a finally block. It then refines a margin with
 * cloned solvers built by CreateFrom and run through AirProcess. SolveSystem is a separate
 * bisection whose converged point is stored in m_SystemSolution.
 */
using System;
using System.Collections.Generic;
using PhisicsDependency;
using TalveNex;
using MathCore;
using Utility;

namespace GalsaVan {
	public partial class Solver : Solver_Base {
		/// <summary>
		/// Evaluates one candidate with N channels and returns a new exchanger carrying one result
		/// record, or null as soon as a velocity, length, pressure or convergence check fails. The
		/// hot side is split into three zones by length: before Ts, a middle stepped zone at Ts,
		/// and after Ts.
		/// </summary>
		HotExchanger AirCore(int N, ref HotExchanger he, ref HotRecord re) {
			// When Xin is true the first zone is skipped and the middle zone starts at m_Xin
			// instead of 1. When Xout is true the last zone is skipped and the middle zone ends at
			// m_Xout instead of 0.
			bool Xin = IsXin();
			bool Xout = IsXout();
			PhisicFeatureManager pm = m_manager;
			CombineFeature pc = pm.GetCombineFeature(m_ShellHotIndex);
			PhisicFeatures pb = pc.Air;
			PhisicFeatures pw = pc.Liquid;

			// These dependencies are read from pb before pb is passed by ref to SetupAirPropety,
			// and the finally block uses these same instances to reset the hot-side properties.
			IDependency fRo = pb.GetRo();
			IDependency fCp = pb.GetCp();
			IDependency fLambda = pb.GetLambda();
			IDependency fVf = pb.GetVf();
			IDependency fVw = pb.GetVw();
			SetupAirPropety(ref pb, m_deltaAirP);
			double maxW = Xin ? KitConstant.AirMaxChannelWa : KitConstant.AirMaxChannelSu;
			double maxPortWPa = Xin ? KitConstant.AirMaxPortWa : KitConstant.AirMaxPortSu;

			// Port cross-section from diameter Dy1 as pi/4·D². For example, Dy1 = 0.1 gives about
			// 0.00785.
			double S1 = Math.PI / 4 * he.Dy1 * he.Dy1;

			// Cold port velocity is volumetric flow over S1 and has a fixed limit of 6. The hot
			// port below uses the density at m_T1 and the limit chosen by Xin.
			double W2_Cold = m_G2 / m_RoCold;
			double WP_Cold = W2_Cold / S1;
			if (WP_Cold > 6)
				return null;

			// Port pressure loss is ξ·ρ·w²/2. The cold side uses he.KSI, while the hot side uses a
			// fixed coefficient of 0.65.
			double dPpCold = he.KSI * m_RoCold * WP_Cold * WP_Cold / 2;

			double W1_Hot = m_G1 / AirRo(m_T1, m_Xin);
			double WP_Hot = W1_Hot / S1;
			if (WP_Hot > maxPortWPa)
				return null;

			double dPpHot = 0.65 * AirRo(m_T1, m_Xin) * WP_Hot * WP_Hot / 2;

			if (he.PTOType == 0) {
				if (m_BigSize.IsBigSize(he.Name)) {
					he.DeltaP = m_BigSize.GetDeltaP(he.Name, m_nMaxPowerIndex);
				} else {
					he.DeltaP = 0.0005;
				}
			} else
				he.DeltaP = 0.0004;

			double dpp = he.DeltaP;

			// Entry values of the shared fields. The finally block restores them, and the cloned
			// solvers in the refinement loops are seeded with them instead of the corrected
			// values.
			double tdeltaP = m_deltaAirP;
			double tTs = m_Ts;
			double tT2 = m_T2;

			// Splits N channels between the two sides, with the odd one going to the cold side.
			// For example, N = 7 gives nt = 4 (cold) and nb = 3 (hot).
			int nt_to_fill, nb_to_fill;
			if (N % 2 == 0) {
				nt_to_fill = nb_to_fill = N / 2;
			} else {
				nt_to_fill = (N + 1) / 2;
				nb_to_fill = (N - 1) / 2;
			}

			HotExchanger retHE = null;
			HotRecord re1 = re;
			double cDeltaAirP, cTs, cT2;
			try {
				// re1 is passed instead of re, so a record replaced through the ref parameter
				// stays local. The corrected values live in the fields only until the finally
				// block runs.
				if (!CorrectTS(ref he, ref re1, m_deltaAirP, m_Ts, N, dpp, m_T2, S1, out cDeltaAirP, out cTs, out cT2))
					return retHE;
				m_deltaAirP = cDeltaAirP;
				m_Ts = cTs;
				m_T2 = cT2;

				double Delta = re1.Delta;
				double DeltaEqual = re1.DeltaEqual;
				double S = re1.S;
				double Length = re1.L;

				//Рассчет скорости воздуха на выходе
				double vWCold = m_G2 / (m_RoCold * Delta * S * nt_to_fill);//Скорость в канале
				if (vWCold > 6) // Проверка на максимальную скорость воздуха
					return retHE;
				//Рассчет среднего коэффицента теплоотдачи для воздуха
				double vRe = vWCold * DeltaEqual / m_VfCold;
				double vPr = m_CpCold * m_VfCold * m_RoCold / m_lambdaCold;
				double vNu = ComputeNu(vRe, vPr, re1, m_VfCold, m_VwCold);
				double aCold = vNu * m_lambdaCold / DeltaEqual;

				double vDelta_Q, t_w1, vWHot, dWNeChannelS, vK1, vK, dt1, vdP, vdPOld, vError;
				// First zone: the hot stream cools from m_T1 to m_Ts, with its properties taken at
				// the mean of those two temperatures.
				if (!Xin) {
					//Определение среднего коэффицента теплоотдачи для теплого ходового воздуха
					m_RoHot = fRo.Value((m_T1 + m_Ts) / 2);
					m_CpHot = fCp.Value((m_T1 + m_Ts) / 2);
					m_lambdaHot = fLambda.Value((m_T1 + m_Ts) / 2);
					m_VfHot = fVf.Value((m_T1 + m_Ts) / 2);

					vDelta_Q = m_CpHot * m_G1 * (m_T1 - m_Ts);
					// t_w1 is the cold-stream temperature at the zone boundary, found from the
					// energy balance that starts at m_T4.
					t_w1 = m_T4 - vDelta_Q / (m_G2 * m_CpCold);
					m_VwHot = fVw.Value((m_T1 + m_Ts + m_T4 + t_w1) / 4);

					dWNeChannelS = vWHot = m_G1 / (m_RoHot * Delta * S * nb_to_fill);//Скорость в канале
					if (vWHot > maxW) // Проверка на максимальную скорость воздуха
						return retHE;
					vRe = vWHot * DeltaEqual / m_VfHot;
					vPr = m_CpHot * m_VfHot * m_RoHot / m_lambdaHot;
					vNu = ComputeNu(vRe, vPr, re1, m_VfHot, m_VwHot);
					double aHot = vNu * m_lambdaHot / DeltaEqual;

					//рассчет общего коэффицента теплоотдачи и длины участка
					vK1 = 1.0 / (1.0 / aHot + 1.0 / aCold + dpp / m_lambdaP);
					vK = K(vK1, aHot, aCold, dpp);

					dt1 = Temperature.GetDeltaT(m_T1, m_Ts, t_w1, m_T4);
					// vError here holds the area this zone needs, Q/(K·ΔT). Scaling by
					// Length/(Sp·(N-1)) turns that area into the zone's channel length vdP.
					vError = vDelta_Q / (vK * dt1);
					vdP = vError * Length / (he.Sp * (N - 1));
					// Zone pressure drop as friction factor · length/DeltaEqual · ρw²/2.
					vdPOld = L(re1, vWHot, m_VfHot) * vdP / DeltaEqual * m_RoHot * vWHot * vWHot / 2;
				} else {
					// Zeroed lengths and coefficients drop this zone out of the length-weighted
					// averages further down.
					vdPOld = 0;
					dt1 = 0;
					vdP = 0;
					vK1 = vK = 0;
					t_w1 = m_T4;
					dWNeChannelS = vWHot = 0;
				}
				// vDelta_Q here is the heat of the last zone. It fixes the cold temperature t_w at
				// the Ts/T2 boundary starting from m_T3, and the middle-zone heat is then the
				// cold-side gain between t_w and t_w1.
				vDelta_Q = pw.Cp((m_Ts + m_T2) / 2, 0) * m_G1 * (m_Ts - m_T2);
				double t_w = m_T3 + vDelta_Q / (m_G2 * m_CpCold);

				//Рассчет температуры стенки
				m_RoHot = pw.Ro(m_Ts, 0);
				m_CpHot = pw.Cp(m_Ts, 0);
				m_lambdaHot = pw.Lambda(m_Ts, 0);
				m_VfHot = pw.Vf(m_Ts, 0);
				m_VwHot = pw.Vw((m_Ts + t_w + t_w1) / 3, 0);
				vDelta_Q = m_CpCold * m_G2 * (t_w1 - t_w);
				//Определение числа шагов участка
				int nMaxStep = KitConstant.AirNStep;
				double vdPNewStep = 0;
				//Определение перепада температур воды
				double dt2 = Temperature.GetDeltaT(m_Ts, m_Ts, t_w, t_w1);
				//Определение числа Рейнольдса для начального режима
				vRe = 4 * m_G1 / (2 * S * m_VfHot * m_RoHot);
				vPr = m_CpHot * m_VfHot * m_RoHot / m_lambdaHot;
				// The Nusselt correlation switches form at Re = 1600.
				if (vRe <= 1600) {
					//Теплоотдача при смешанной конвекции:
					vNu = vRe / (1.08 * Math.Pow(vRe, 1.22) - 5.2);
				} else {
					//Теплоотдача при вынужденной конвекции:
					vNu = vRe / (8570 + 58 / Math.Sqrt(vPr) * (Math.Pow(vRe, 0.75) - 253));
				}

				// After scaling by B1 and by m_Xin^0.25, vNu is used directly as the hot-side
				// coefficient in aHot1 and is not divided by DeltaEqual.
				double B1 = m_lambdaHot * Math.Pow(m_RoHot * (m_RoHot - fRo.Value(m_Ts)) * 9.81 /
					(m_VfHot * m_VfHot * m_RoHot * m_RoHot), 0.333);
				vNu *= B1;
				//Влияние начального расхода на теплоотдачу в простых 
				//ребристых элементах и коллекторах трехтрубных секций
				vNu *= Math.Pow(m_Xin, 0.25);
				double aHot1 = 1.0 / (1.0 / vNu + 1.0 / aCold + dpp / m_lambdaP);
				double aHot2 = K(aHot1, vNu, aCold, dpp);
				vError = vDelta_Q / (aHot2 * dt2);
				double vdP2 = vError * Length / (he.Sp * (N - 1));
				// vdP2 is divided into nMaxStep equal step lengths for the stepped loss sum and
				// multiplied back after the loop.
				vdP2 /= nMaxStep;

				//Расчет участка начального режима
				double x1 = Xin ? m_Xin : 1;
				double x2 = Xout ? m_Xout : 0;
				double dXStep = x2 - x1;
				int i;

				double DeltaPStep;
				for (i = 0; i < nMaxStep; i++) {
					//Рассчет истиной влагосодержания
					double x = dXStep / (nMaxStep - 1) * i + x1;
					// Mixed volumetric flow: the fraction 1−x at m_RoHot plus the fraction x at
					// the density fRo gives at cTs.
					double vO = m_G1 * ((1.0 - x) / m_RoHot + x / fRo.Value(cTs));
					vWHot = vO / (Delta * S * nb_to_fill);//Скорость в канале
					// With Xin, the first step's velocity becomes the reported hot channel
					// velocity.
					if (i == 0 && Xin)
						dWNeChannelS = vWHot;
					// Exceeding maxW stops the summing. The velocity that stopped it is then
					// compared with AirMaxChannelWa.
					if (vWHot > maxW) 
						break;
					double vReStep = vWHot * DeltaEqual / fVf.Value(cTs);
					DeltaPStep = 1.13 * Math.Pow(vReStep, -0.0889) * vdP2 / DeltaEqual * fRo.Value(cTs) * vWHot * vWHot / 2;
					vdPNewStep += DeltaPStep;
				}
				if (vWHot > KitConstant.AirMaxChannelWa)
					return retHE;

				vdP2 *= nMaxStep;

				double vdP3, dt3, aHot3, aHot4, vdPNew;
				// Last zone: the hot stream goes from m_Ts to m_T2, with properties at their mean.
				if (!Xout) {
					//Рассчет температуры стенки
					m_RoHot = pw.Ro((m_Ts + m_T2) / 2, 0);
					m_CpHot = pw.Cp((m_Ts + m_T2) / 2, 0);
					m_lambdaHot = pw.Lambda((m_Ts + m_T2) / 2, 0);
					m_VfHot = pw.Vf((m_Ts + m_T2) / 2, 0);
					m_VwHot = pw.Vw((m_Ts + m_T2 + m_T3 + t_w) / 4, 0);

					vDelta_Q = m_CpHot * m_G1 * (m_Ts - m_T2);
					vWHot = m_G1 / (m_RoHot * Delta * S * nb_to_fill);//Скорость в канале
					if (vWHot > 6)
						return retHE;
					vRe = vWHot * DeltaEqual / m_VfHot;
					vPr = m_CpHot * m_VfHot * m_RoHot / m_lambdaHot;
					vNu = ComputeNu(vRe, vPr, re1, m_VfHot, m_VwHot);
					double aHot = vNu * m_lambdaHot / DeltaEqual;

					//Логарифмический температурный напор
					dt3 = Temperature.GetDeltaT(m_Ts, m_T2, m_T3, t_w);
					aHot3 = 1.0 / (1.0 / aHot + 1.0 / aCold + dpp / m_lambdaP);
					aHot4 = K(aHot3, aHot, aCold, dpp);
					vError = vDelta_Q / (aHot4 * dt3);//Рассчет длины
					vdP3 = vError * Length / (he.Sp * (N - 1));
					vdPNew = L(re1, vWHot, m_VfHot) * vdP3 / DeltaEqual * m_RoHot * vWHot * vWHot / 2;
				} else {
					vdPNew = 0; // Потери давления
					dt3 = 0;//Перепад температур
					vdP3 = 0;
					aHot3 = aHot4 = 0;
				}

				// pra is the required area margin factor, 1 + m_dQ/m_Re, when ZFactor is 0, and 1
				// otherwise.
				double pra = ZFactor == 0 ? 1 + m_dQ / m_Re : 1;
				//Рассчет коэффицента теплоотдачи
				double vK2 = (vK1 * vdP + aHot1 * vdP2 + aHot3 * vdP3) / (vdP + vdP2 + vdP3);
				double vKMean = (vK * vdP + aHot2 * vdP2 + aHot4 * vdP3) / (vdP + vdP2 + vdP3);

				// vError now holds the total exchange area Sp·(N−1).
				vError = he.Sp * (N - 1);
				double dT = m_Q / (vK2 / pra * vError);
				// Ki works out to vK2/pra, since dT was derived from the same Q and area.
				double Ki = m_Q / (vError * dT);

				//Рассчет относительной длиной каналов
				double vr1 = vdP * vError / Length;
				double vr2 = vdP2 * vError / Length;
				double vr3 = vdP3 * vError / Length;
				double sumr = vr1 + vr2 + vr3;
				if (sumr > vError || sumr < 0)
					return retHE;

				// Spare area relative to need, scaled by m_Re. For example, area 100, pra 1 and
				// need 80 give (1.25 − 1)·m_Re = 0.25·m_Re.
				double res = (vError * pra / sumr - 1) * m_Re;
				double dP = vdPOld + vdPNewStep + vdPNew;
				double dPNec = L(re1, vWCold, m_VfCold)
					* Length / DeltaEqual * m_RoCold * vWCold * vWCold / 2;
				// The first-pass hot and cold totals (channel plus port) must stay within the
				// allowed drops. They are checked again after refinement.
				if (dP + dPpHot > m_deltaPHot)
					return retHE;
				if (dPNec + dPpCold > m_deltaPCold)
					return retHE;

				HotRecord retRE = new HotRecord();
				retRE.ChannelType = re1.ChannelType;
				retRE.ChannelType1 = re1.ChannelType1;
				retRE.Configure = re1.Configure;
				retRE.FrameType = re1.FrameType;
				retRE.Mixed = re1.Mixed;
				retRE.dT = dT;
				// Требуемое количество элементов теплообменника
				retRE.ChannelsCount = N;
				// Тепловая мощность
				retRE.Q = m_Q;
				retRE.OutDQ = res;
				// Общая площадь
				retRE.Square = vError;
				// Скорость воздуха горячего
				retRE.WCHot = dWNeChannelS;
				// Скорость воздуха холодного
				retRE.WCCold = vWCold;
				// Скорость воздуха горячего в штуцерах
				retRE.WPHot = WP_Hot;
				// Скорость воздуха холодного в штуцерах
				retRE.WPCold = WP_Cold;
				// Общий расчетный коэффицент теплоотдачи 
				retRE.Kc = vK2;
				// Общий нормативный коэффицент теплоотдачи 
				retRE.K = vKMean;
				// Общий эффективный коэффицент теплоотдачи
				retRE.Ki = Ki;
				// Сопротивление в штуцерах воздуха горячего
				retRE.dPpHot = dPpHot;
				// Сопротивление трубного пучка воздуха горячего
				retRE.dPcHot = dP;
				// Сопротивление в штуцерах воздуха холодного
				retRE.dPpCold = dPpCold;
				// Сопротивление трубного пучка воздуха холодного
				retRE.dPcCold = dPNec;
				// Параметр регулирования
				retRE.R = ZFactor == 0 ?
					GetR(retRE.Ki, retRE.Kc) : GetR(retRE.Ki, retRE.Kc * (1 + res / m_Re));
				retRE.TsOUT = m_Ts;
				retRE.T2 = m_T2;

				retRE.K1 = vK;
				retRE.K2 = aHot2;
				retRE.K3 = aHot4;


				retRE.L1 = vdP;
				retRE.L2 = vdP2;
				retRE.L3 = vdP3;

				retRE.dT1 = dt1;
				retRE.dT2 = dt2;
				retRE.dT3 = dt3;

				// maxChannelError is the tolerance on the relative Q error scaled by m_Re. delta
				// starts at 1.0, so a loop that breaks before any run is judged against that
				// value.
				double delta = 1.0;
				bool bTemp = false, bTemp1 = false;
				int itpType = 0;
				double maxChannelError = ZFactor == 0 ? KitConstant.E2 : 0.2;
				// itpType is the position of he in m_list by name, and stays 0 if no name matches.
				for (int hi = 0; hi < m_list.Count; hi++) {
					HotExchanger hetemp = (HotExchanger)m_list[hi];
					if (hetemp.Name == he.Name) {
						itpType = hi;
						break;
					}
				}
				int elementType;
				if (retRE.ChannelType == Channel.TK)
					elementType = 0;
				else if (retRE.ChannelType == Channel.TM)
					elementType = 1;
				else
					elementType = 2;

				double vChannelR, vMaxChannelR;
				// Searches the margin vChannelR, starting from res with step res. When Q is too
				// high the margin grows, when too low it shrinks, and the step halves each time
				// the direction reverses. For example, res = 10 and Q too high gives 20; Q then
				// too low gives step 5 and 15.
				if (m_ZFactor == 0) {
					vChannelR = res;
					vMaxChannelR = res;
					int nSolveCounter = 0;

					while (nSolveCounter < 50) {
						if (m_bAsync)
							m_MyDoEvents.Invoke();

						if (m_bAsync) {
							if (m_AsyncStop)
								break;
						}

						// Each iteration uses a fresh clone seeded with the saved entry values, so
						// the runs do not share state with this solver's corrected fields.
						Solver_Base customer = CreateFrom(this);
						customer.SetManager(ref pm);
						customer.DeltaAirP = tdeltaP;
						customer.T2 = tT2;
						customer.Ts = tTs;
						customer.dQ = customer.OutDQ = vChannelR;
						HotRecord retRE1 = customer.AirProcess(Xin,
							m_Xin, itpType, elementType, N, m_ShellHotIndex, m_ShellColdIndex);

						// A clone result with Q below 1 is treated as a failed run and ends the
						// search.
						if (retRE1.Q < 1)
							break;

						delta = Math.Abs(retRE1.Q - m_Q) / m_Q * m_Re;
						if (delta < maxChannelError) {
							retRE.OutDQ = vChannelR;
							retRE.TsOUT = customer.Ts;
							retRE.T2 = (customer.Ts < m_T2) ? customer.Ts : m_T2;

							// A second clone run at the requested m_dQ supplies the pressure drops
							// whenever it yields positive Q. Otherwise the converged run's drops
							// are kept.
							Solver_Base customer1 = CreateFrom(this);
							customer1.SetManager(ref pm);
							customer1.DeltaAirP = tdeltaP;
							customer1.T2 = tT2;
							customer1.Ts = tTs;
							customer1.dQ = customer1.OutDQ = m_dQ;
							HotRecord retRE2 = customer1.AirProcess(Xin, m_Xin, itpType, elementType, N, m_ShellHotIndex, m_ShellColdIndex);
							if (retRE2.Q > 0) {
								retRE1.dPpHot = retRE2.dPpHot;
								retRE1.dPcHot = retRE2.dPcHot;
								retRE1.dPpCold = retRE2.dPpCold;
								retRE1.dPcCold = retRE2.dPcCold;
							}
							retRE.dPpHot = retRE1.dPpHot;
							retRE.dPcHot = retRE1.dPcHot;
							retRE.dPpCold = retRE1.dPpCold;
							retRE.dPcCold = retRE1.dPcCold;
							// On convergence, Ki comes from the clone's K, and dT, Kc and pra are
							// recomputed from the found margin.
							pra = 1 + retRE.OutDQ / m_Re;
							Ki = retRE1.K;
							dT = m_Q / (Ki * vError);
							retRE.dT = dT;
							retRE.Ki = Ki;
							retRE.Kc = Ki * pra;
							retRE.R = 0;
							break;
						} else if (retRE1.Q > m_Q) {
							if (bTemp1)
								vMaxChannelR /= 2;
							vChannelR += vMaxChannelR;
							bTemp = true;
							bTemp1 = false;
						} else {
							if (bTemp)
								vMaxChannelR /= 2;
							vChannelR -= vMaxChannelR;
							if (vChannelR < 0)
								break;
							bTemp = false;
							bTemp1 = true;
						}
						nSolveCounter++;
					}
					// Rejects when the found margin is below the requested m_dQ or when the search
					// ended outside tolerance.
					if (retRE.OutDQ < m_dQ)
						return retHE;
					if (delta > maxChannelError)
						return retHE;
				} else {
					// With nonzero ZFactor, the same halving search runs on Rolt, starting at
					// retRE.R, for up to 100 iterations. The pressure drops come from a run at
					// m_Rotl, and a result below m_Rotl is rejected.
					vChannelR = retRE.R;
					vMaxChannelR = retRE.R;
					int nSolveCounter = 0;

					while (nSolveCounter < 100) {
						if (m_bAsync)
							m_MyDoEvents.Invoke();

						if (m_bAsync)
							if (m_AsyncStop)
								break;

						Solver_Base customer = CreateFrom(this);
						customer.SetManager(ref pm);
						customer.DeltaAirP = tdeltaP;
						customer.T2 = tT2;
						customer.Ts = tTs;
						customer.Rolt = vChannelR;

						HotRecord retRE1 = customer.AirProcess(Xin, m_Xin,
							itpType, elementType, N, m_ShellHotIndex, m_ShellColdIndex);
						if (retRE1.Q < 1)
							break;

						delta = Math.Abs(retRE1.Q - m_Q) / m_Q * m_Re;
						if (delta < maxChannelError) {
							retRE.TsOUT = customer.Ts;
							retRE.T2 = (customer.Ts < m_T2) ? customer.Ts : m_T2;
							Solver_Base customer1 = CreateFrom(this);
							customer1.SetManager(ref pm);
							customer1.DeltaAirP = tdeltaP;
							customer1.T2 = tT2;
							customer1.Ts = tTs;
							customer1.Rolt = m_Rotl;
							HotRecord retRE2 = customer1.AirProcess(Xin, m_Xin, itpType, elementType, N,m_ShellHotIndex, m_ShellColdIndex);
							if (retRE2.Q > 0) {
								retRE1.dPpHot = retRE2.dPpHot;
								retRE1.dPcHot = retRE2.dPcHot;
								retRE1.dPpCold = retRE2.dPpCold;
								retRE1.dPcCold = retRE2.dPcCold;
							}
							retRE.dPpHot = retRE1.dPpHot;
							retRE.dPcHot = retRE1.dPcHot;
							retRE.dPpCold = retRE1.dPpCold;
							retRE.dPcCold = retRE1.dPcCold;
							Ki = retRE1.K;
							dT = m_Q / (Ki * vError);
							retRE.dT = dT;
							retRE.Ki = Ki;
							retRE.Kc = vK2;
							retRE.R = vChannelR;
							retRE.OutDQ = 0;
							break;
						} else if (retRE1.Q > m_Q) {
							if (bTemp1)
								vMaxChannelR /= 2;
							vChannelR += vMaxChannelR;
							bTemp = true;
							bTemp1 = false;
						} else {
							if (bTemp)
								vMaxChannelR /= 2;
							vChannelR -= vMaxChannelR;
							if (vChannelR < 0)
								break;
							bTemp = false;
							bTemp1 = true;
						}
						nSolveCounter++;
					}
					if (retRE.R < m_Rotl)
						return retHE;
					if (delta > maxChannelError)
						return retHE;
				}
				// Rechecked because the refinement replaced the pressure drops with those of the
				// clone runs.
				if (retRE.dPcHot + retRE.dPpHot > m_deltaPHot)
					return retHE;
				if (retRE.dPcCold + retRE.dPpCold > m_deltaPCold)
					return retHE;

				SetupDFrame(ref retRE, ref he, N + 1);
				if (he.PTOType == 1)
					he.TP.SolutionIndex = (N + 1) / c_nMinChannel - 1;
				retHE = CreateHotExchanger(he);
				retHE.AddHotRecord(retRE);
				m_SolutionCounter++;

				return retHE;
			} finally {
				//Backup Parameter
				m_deltaAirP = tdeltaP;
				m_Ts = tTs;
				m_T2 = tT2;

				//Setup Parameter
				m_RoHot = fRo.Value((m_T1 + m_Ts) / 2);
				m_CpHot = fCp.Value((m_T1 + m_Ts) / 2);
				m_lambdaHot = fLambda.Value((m_T1 + m_Ts) / 2);
				m_VfHot = fVf.Value((m_T1 + m_Ts) / 2);
			}
		}

        /// <summary>
        /// Full search over m_list: filters by PTOType and G, then evaluates every remaining
        /// candidate. On invalid input the previous solutions are cleared and false is returned.
        /// </summary>
        public bool AirChoosing()
        {
			m_SolutionCounter = 0;
			if (m_solution != null)
				m_solution.Clear();
			if (!IsAirValidInputParms())
				return false;

			// m_AsyncStop stays false during the search. The loops break when it turns true while
			// m_bAsync is set.
			m_AsyncStop = false;
			System.Collections.ArrayList a1 = m_list;
			a1 = CuttingPTOType(a1);
			a1 = CuttingG(a1);
			m_solution = AirCuttingQ(a1);
			m_AsyncStop = true;

			return true;
		}
		/// <summary>
		/// Builds the solution list in candidate order, calling m_MyDoEvents between candidates
		/// when async. Once six PTOType 0 candidates have succeeded (nHC1 &gt; 5), further PTOType
		/// 0 candidates are skipped, while other types are still evaluated.
		/// </summary>
		System.Collections.ArrayList AirCuttingQ(System.Collections.ArrayList CurrentList) {
			System.Collections.IEnumerator h = CurrentList.GetEnumerator();
			System.Collections.ArrayList res = new System.Collections.ArrayList();
			int nHC1 = 0;
			while (h.MoveNext()) {
				if (m_bAsync) 
					m_MyDoEvents.Invoke();

				if (m_bAsync) {
					if (m_AsyncStop)
						break; ;
				}
				HotExchanger he = (HotExchanger)h.Current;
				// With m_nMaxPowerIndex 1, the HH_201 and HH_210 sizes are excluded.
				SetupMuliplayer(ref he);
				if (this.m_nMaxPowerIndex == 1) {
					BigSizeName bs = new BigSizeName();
					if (he.Name == bs.HH_201 || he.Name == bs.HH_210) {
						continue;
					}
				}
				if (he.PTOType == 0 && nHC1 > 5)
					continue;
				HotExchanger he1 = he.PTOType == 0 ? AirChoose(ref he) : TinkeredAirChoose(ref he);
				if (he1 != null) {
					if (he.PTOType == 0) 
						nHC1++;
					res.Add(he1);
				}
			}
			return res;
		}

		/// <summary>
		/// Single-channel-type search: starts at the count from AirGetChannels and returns the
		/// first N up to MaxChannels for which AirCore succeeds.
		/// </summary>
		HotExchanger AirChoose(ref HotExchanger he, Channel channel)
		{
			//Исключающий список
			if (m_ExcludeList != null) {
				for (int i = 0; i < m_ExcludeList.Length; i++) {
					if (he.Name == m_ExcludeList[i]) {
						return null;
					}
				}
			}

			if (m_nMaxPowerIndex == 1) {
				if (he.Name == m_BigSize.HH_210 ||
					he.Name == m_BigSize.HH_201) {
						return null;
				}
			}

			HotRecord hr = null;
			if (Channel.TK == channel) {
				hr = he.GetRecord(Channel.TK);

			} else if (Channel.TM == channel) {
				hr = he.GetRecord(Channel.TM);

			} else {
				hr = he.GetRecord(Channel.TL);
			}

			int wtf = AirGetChannels(he, hr);
			for (int i = wtf; i <= he.MaxChannels; i++) {
				HotExchanger retHE = AirCore(i, ref he, ref hr);
				if (retHE != null) {
					return retHE;
				}

				if (m_bAsync)
					m_MyDoEvents.Invoke();

				if (m_bAsync) {
					if (m_AsyncStop)
						break;
				}
			}
			return null;
		}

		/// <summary>
		/// Tries every record type for each channel count before moving to the next count, so a
		/// smaller N wins over record order. A candidate with one record uses record 0.
		/// </summary>
		HotExchanger AirChoose(ref HotExchanger he)
		{
			//Исключающий список
			if (m_ExcludeList != null) {
				for (int i = 0; i < m_ExcludeList.Length; i++) {
					if (he.Name == m_ExcludeList[i]) {
						return null;
					}
				}
			}

			if (m_nMaxPowerIndex == 1) {
				if (he.Name == m_BigSize.HH_210 ||
					he.Name == m_BigSize.HH_201) {
						return null;
				}
			}

			HotRecord[] hr = null;
			HotRecord retHC = retHC = null;
			if (he.Count == 1) {
				hr = new HotRecord[1];
				hr[0] = he.GetRecord(0);
			} else {
				hr = new HotRecord[3];
				hr[0] = (he.GetRecord(Channel.TK));
				hr[1] = (he.GetRecord(Channel.TM));
				hr[2] = (he.GetRecord(Channel.TL));
			}

			for (int i = c_nMinChannel; i <= he.MaxChannels; i++) {
				if (m_bAsync)
					m_MyDoEvents.Invoke();

				if (m_bAsync) {
					if (m_AsyncStop)
						break;
				}

				for (int j = 0; j < hr.Length; j++) {
					if (m_bAsync)
						m_MyDoEvents.Invoke();

					if (m_bAsync) {
						if (m_AsyncStop)
							break;
					}

					retHC = hr[j];
					HotExchanger retHE = AirCore(i, ref he, ref retHC);
					if (retHE != null) {
						return retHE;
					}
				}
			}
			return null;
		}

		/// <summary>
		/// Evaluates the single candidate at index. It fails at once if Gmax is below either flow,
		/// and otherwise adds up to three solutions, one per channel type, for multi-record
		/// candidates.
		/// </summary>
		public bool AirHeatChoose(int index) {
			m_SolutionCounter = 0;
			if (!IsAirValidInputParms())
				return false;

			m_AsyncStop = false;
			if (m_solution == null) {
				m_solution = new System.Collections.ArrayList();
			}else {
				m_solution.Clear();
			}
			HotExchanger he = (HotExchanger)m_list[index];
			SetupMuliplayer(ref he);
			if (he.Gmax < m_G1 || he.Gmax < m_G2) {
				m_AsyncStop = true;
				return false;
			}

			if (he.PTOType == 0) {
				if (he.Count == 1) {
					HotExchanger he1 = AirChoose(ref he);
					if (he1 != null) {
						m_solution.Add(he1);
					}
				} else {
					HotExchanger he1 = AirChoose(ref he, Channel.TK);
					if (he1 != null) {
						m_solution.Add(he1);
					}
					he1 = AirChoose(ref he, Channel.TM);
					if (he1 != null) {
						m_solution.Add(he1);
					}
					he1 = AirChoose(ref he, Channel.TL);
					if (he1 != null) {
						m_solution.Add(he1);
					}
				}
			} else {
				if (he.Count == 1) {
					HotExchanger he1 = TinkeredAirChoose(ref he);
					if (he1 != null) {
						m_solution.Add(he1);
					}
				} else {
					HotExchanger he1 = TinkeredAirChoose(ref he, Channel.TK);
					if (he1 != null) {
						m_solution.Add(he1);
					}
					he1 = TinkeredAirChoose(ref he, Channel.TM);
					if (he1 != null) {
						m_solution.Add(he1);
					}
					he1 = TinkeredAirChoose(ref he, Channel.TL);
					if (he1 != null) {
						m_solution.Add(he1);
					}
				}
			}
			m_AsyncStop = true;
			return m_solution.Count > 0;
		}

		/// <summary>
		/// Requires positive duty, flows and wall conductivity. The cold-side properties are
		/// checked only when those pass.
		/// </summary>
		bool IsAirValidInputParms() {
			bool result = true;
			result = result && m_Q > 0;
			result = result && m_G1 > 0;
			result = result && m_G2 > 0;
			result = result && m_lambdaP > 0;

			if (result) {
				result = result && m_lambdaCold > 0;
				result = result && m_RoCold > 0;
				result = result && m_VfCold > 0;
				result = result && m_VwCold > 0;
				result = result && m_CpCold > 0;
			}
			return result;
		}

        /// <summary>
        /// Bisection on the first component between the bracket ends v and v3, with the second
        /// component always derived by w1_to_w2. Each end is capped at 6: when a value exceeds 6,
        /// that component is set to 6 and the other is recomputed from it.
        /// </summary>
        private bool SolveSystem(int z1, int z2, HotRecord r1, HotRecord r2, double Ro, double Vf, double G)
        {
			double v1, v2;
			v2 = w2_to_w1(z1, z2, 0.001, r1, Ro, G);
			v1 = w1_to_w2(z1, z2, 0.001, r1, Ro, G);

			
			MyVector v = new MyVector(0.00001, Math.Min(w2_to_w1(z1, z2, 0.00001, r1, Ro, G), 6));
			
			MyVector v3 = new MyVector(Math.Min(w2_to_w1(z1, z2, 0.00001, r1, Ro, G), 6), 0.00001);
			if (v1 <= 6) {
				v.A2 = v1;
			} else {
				v.A1 = w2_to_w1(z1, z2, 6, r1, Ro, G);
				v.A2 = 6;
			}
			if (v2 <= 6) {
				v3.A1 = v2;
			} else {
				v3.A1 = 6;
				v3.A2 = w1_to_w2(z1, z2, 6, r1, Ro, G);
			}
            MyVector v_temp = new MyVector();
			
			bool bRes = false;
			int nx = 0;
			double df = (v3 - v).Norma;
			double f1X = f1(v, r1, r2, Vf);
			double f2X = f1(v3, r1, r2, Vf);
			double f1v_temp;
			// Runs until the ends are within 0.001, stopping early on a negative midpoint or after
			// more than 1000 iterations.
			while (df > 0.001) {
				v_temp.A1 = 0.5 * (v.A1 + v3.A1);
				v_temp.A2 = w1_to_w2(z1,z2,v_temp.A1, r1, Ro, G);
				f1v_temp = f1(v_temp, r1, r2, Vf);
				// The end whose f1 value has the opposite sign to the midpoint's moves to the
				// midpoint. If neither sign product is negative, neither end moves and only the
				// iteration limit or a negative midpoint ends the loop.
				if (f1X*f1v_temp < 0)
				{
					v3.A1 = v_temp.A1;
					v3.A2 = v_temp.A2;
					f2X = f1(v3, r1, r2, Vf);
				}
				else if (f2X * f1v_temp < 0)
				{
					v.A1 = v_temp.A1;
					v.A2 = v_temp.A2;
					f1X = f1(v, r1, r2, Vf);
				}
				df = (v3 - v).Norma;
				nx++;
				if (v_temp.A1 < 0 || v_temp.A2 < 0 || nx > 1000)
					break;
			}
			// The stored solution is the last midpoint, and only when the bracket shrank below
			// 0.001.
			if (df < 0.001) {
				this.m_SystemSolution = v_temp;
				bRes = true;
			}
			return bRes;
		}
	}
}
