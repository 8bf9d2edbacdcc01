/*
 * Solves the rating problem of a two-stream heat exchanger: given the inlet temperatures T1 and
 * T3, it iterates the outlet temperatures T2 and T4 until they settle. Each pass computes an
 * overall heat transfer coefficient K from per-stream Nusselt correlations, turns it into the
 * exponential factor B, then into the ratios X12 and X43 that place T2 and T4 between T1 and T3.
 * There are three variants: one for a single channel record whose channel count is split between
 * the streams, and the TKTM and TMTL ones, which combine two channel records. In those two, the
 * velocities come from SolveSystem through m_SystemSolution. Every check solver also leaves its
 * final T2 and T4 in m_SystemSolution.A1 and A2, so that field is read right after each call that
 * fills it.
 */
using System;
using TalveNex;
using MathCore;
using PhisicsDependency;
using Utility;


namespace GalsaVan
{
    public partial class Solver : Solver_Base
    {
        // Преобразование для системы
        //
        // w2 = [G1/(Ro*delta*S) - Z1*w1] / Z2

        private double w1_to_w2(int z1, int z2, double w1, HotRecord r, double Ro, double G)
        {
            // Counts of zero or less are replaced by 1, so the division below never divides by a
            // zero count. Example: G/(Ro*Delta*S) = 10, z1 = 2, w1 = 3, z2 = 4 gives w2 = (10 - 6)
            // / 4 = 1, which is exactly the w2 that makes f2 zero for the same inputs.
            int z1_ = z1 > 0 ? z1 : 1;
            int z2_ = z2 > 0 ? z2 : 1;

            double w2 = (G / (Ro * r.Delta * r.S) - z1_ * w1) / z2_;

            return w2;
        }

        // w1 = [G1/(Ro*delta*S) - Z2*w2] / Z1
        private double w2_to_w1(int z1, int z2, double w2, HotRecord r, double Ro, double G)
        {
            // This is the inverse of w1_to_w2 with the same guard on the counts. With
            // G/(Ro*Delta*S) = 10, z2 = 4, w2 = 1 and z1 = 2, it returns w1 = (10 - 4) / 2 = 3.
            int z1_ = z1 > 0 ? z1 : 1;
            int z2_ = z2 > 0 ? z2 : 1;

            double w1 = (G / (Ro * r.Delta * r.S) - z2_ * w2) / z1_;

            return w1;
        }

        /// <summary>
        /// This is one residual of a two-velocity system: the difference between L(r, w, Vf)*w*w
        /// for the first and the second channel record. It is zero when the two products are equal.
        /// </summary>
        private double f1(MyVector vector, HotRecord r1, HotRecord r2, double Vf)
        {
            double w1 = vector.A1;
            double w2 = vector.A2;

            // Each side is evaluated with its own record and its own velocity (A1 for r1, A2 for
            // r2), and both sides share the same Vf.
            double l1 = L(r1, w1, Vf) * w1 * w1;
            double l2 = L(r2, w2, Vf) * w2 * w2;

            double f1_result = l1 - l2;

            return f1_result;
        }


        /// <summary>
        /// This is the second residual: the mass flow carried by z1 channels at w1 plus z2 channels
        /// at w2, minus G. It is zero when the channels together carry exactly G, and it uses the
        /// same count guard as w1_to_w2.
        /// </summary>
        private double f2(int z1, int z2, MyVector vector, HotRecord r, double Ro, double G)
        {
            double w1 = vector.A1; int z1_ = z1 > 0 ? z1 : 1;
            double w2 = vector.A2; int z2_ = z2 > 0 ? z2 : 1;

            double f2_result = (w1 * z1_ + w2 * z2_) * Ro * r.Delta * r.S - G;

            return f2_result;
        }

        #region K, B, X12, X43 expressions
        /// <summary>
        /// Вычисление К для заданного количества каналов
        /// </summary>
        /// <param name="t">starting temperature parameters</param>
        /// <param name="re">phisic record</param>
        /// <param name="Nhot">channels count in hot</param>
        /// <param name="Ncold">channels count in cold</param>
        /// <returns></returns>
        private double K(
            Temperature t,
            HotRecord re,
            int Nhot, int Ncold,
            PhisicFeatures ipHot, PhisicFeatures ipCold)
        {
            // Характеристики обеих контуров
            //{0}      {1}      {2}      {3}       {4} 
            //Ro Int* | Lambda | Vf | Vw((Th+Tc)/2) | Cp

            double r1Hot = ipHot.Ro(t.Thot, 0);
            // Properties of the hot stream are taken at t.Thot with index 0, and those of the cold
            // stream at t.Tcold with index 1.
            double lh = ipHot.Lambda(t.Thot, 0);
            double vfh = ipHot.Vf(t.Thot, 0);
            // Vw alone is evaluated at the mean of the two stream temperatures, for both streams.
            double vwh = ipHot.Vw((t.Thot + t.Tcold)/2.0, 0);
            double cph = ipHot.Cp(t.Thot, 0);

            double r1Cold = ipCold.Ro(t.Tcold, 1);
            double lc = ipCold.Lambda(t.Tcold, 1);
            double vfc = ipCold.Vf(t.Tcold, 1);
            double vwc = ipCold.Vw((t.Thot + t.Tcold)/2.0, 1);
            double cpc = ipCold.Cp(t.Tcold, 1);

            double delta = re.Delta;
            double s = re.S;

            // расчетный выбор скоростей
            double w0Hot = m_G1 / (r1Hot * delta * s * Nhot);
            // The velocity per channel is the mass flow divided by density, gap, area and channel
            // count. Example: m_G1 = 2, Ro = 1, Delta*S = 0.01 and Nhot = 4 give w0Hot = 2 / 0.04
            // = 50.
            double w0Cold = m_G2 / (r1Cold * delta * s * Ncold);

            // These are Reynolds-type numbers, built from the channel velocity times the record's
            // DeltaEqual over Vf.
            double revHot = w0Hot * re.DeltaEqual / vfh;
            double revCold = w0Cold * re.DeltaEqual / vfc;
            // This is a Prandtl-type number: cp*Vf*Ro/Lambda.
            double pr1Hot = cph * vfh * r1Hot / lh;
            // критерий нуссельта
            double nuHot = ComputeNu(revHot, pr1Hot, re, vfh, vwh);

            //перевод в к-т теплоотдачи
            double alpha1Hot = nuHot * lh / re.DeltaEqual;

            // То же для 2го участка
            double pr1Cold = cpc * vfc * r1Cold / lc;
            //критерий нуссельта
            nuHot = ComputeNu(revCold, pr1Cold, re, vfc, vwc);
            //перевод в к-т теплоотдачи
            double alpha1Cold = nuHot * lc / re.DeltaEqual;


            double k;   //расчетное исходное значение

            // The coefficient is the reciprocal of the summed resistances: both film terms, the
            // m_DeltaP/m_lambdaP term, and m_Rotl only when m_ZFactor is nonzero. Example:
            // alpha1Hot = 100, alpha1Cold = 200 and m_DeltaP/m_lambdaP = 0.001 give k = 1/(0.01 +
            // 0.005 + 0.001) = 62.5 before scaling.
            if (m_ZFactor == 0)
            {
                k = 1 / ((1 / alpha1Hot) + (1 / alpha1Cold) + m_DeltaP / m_lambdaP);
            }
            else
            {
                k = 1 / ((1 / alpha1Hot) + (1 / alpha1Cold) + m_DeltaP / m_lambdaP + m_Rotl);
            }

            // The result is scaled by m_KM after the resistance sum, so that factor applies to
            // every branch.
            k *= m_KM;
            return k;
        }

        /// <summary>
        /// Вычисление параметра B1
        /// </summary>
        /// <param name="t"></param>
        /// <param name="re"></param>
        /// <param name="Nhot"></param>
        /// <param name="Ncold"></param>
        /// <param name="Gamma"></param>
        /// <param name="F"></param>
        /// <param name="ipHot"></param>
        /// <param name="ipCold"></param>
        /// <returns></returns>
        private double B_expr(
            Temperature t,
            HotRecord re,
            int Nhot,
            int Ncold,
            PhisicFeatures ipHot, PhisicFeatures ipCold,
            double Gamma, double F)
        {
            double cph = ipHot.Cp(t.Thot, 0);
            double cpc = ipCold.Cp(t.Tcold, 1);

            double K1 = K(t, re, Nhot, Ncold, ipHot, ipCold);

            // With W1 = cph*m_G1 and W2 = cpc*m_G2, counterflow (m_bForwardFlow false) uses
            // exp(Gamma*K*F*(1/W1 - 1/W2)), and forward flow uses exp(-Gamma*K*F*(1/W1 + 1/W2)).
            // In forward flow B therefore lies between 0 and 1 for positive inputs. When W1 equals
            // W2 in counterflow, B is exactly 1.
            if (!m_bForwardFlow)
            {
                return Math.Exp(Gamma * K1 * F * (1.0 / (cph * m_G1) - 1.0 / (cpc * m_G2)));
            }
            else
            {
                return Math.Exp(-Gamma * K1 * F * (1.0 / (cph * m_G1) + 1.0 / (cpc * m_G2)));
            }
        }

        /// <summary>
        /// Вычисление параметра Х12
        /// </summary>
        /// <param name="t"></param>
        /// <param name="ipHot"></param>
        /// <param name="ipCold"></param>
        /// <param name="B"></param>
        /// <returns></returns>
        private double X12_expr(
            Temperature t,
            PhisicFeatures ipHot,
            PhisicFeatures ipCold,
            double B)
        {
            double cph = ipHot.Cp(t.Thot, 0);
            double cpc = ipCold.Cp(t.Tcold, 1);

            if (!m_bForwardFlow)
            {
                // X12 is the fraction of T1 - T3 that the hot stream loses. Counterflow example:
                // W1/W2 = 0.5 and Gamma*K*F/W1 = 1 give B = e^0.5 ≈ 1.649 and X12 = 0.649/1.149 ≈
                // 0.565. If B is 1 and W1 equals W2, this becomes 0/0, which is NaN.
                return (B - 1) / (B - (cph * m_G1) / (cpc * m_G2));
            }
            else
            {
                // Forward example: W1 = W2 and Gamma*K*F/W = 0.5 give B = e^-1 ≈ 0.368 and X12 =
                // 0.632/2 ≈ 0.316.
                return (1 - B) / (1 + (cph * m_G1) / (cpc * m_G2));
            }
        }

        /// <summary>
        /// Вычисление параметра Х43
        /// </summary>
        /// <param name="t"></param>
        /// <param name="ipHot"></param>
        /// <param name="ipCold"></param>
        /// <param name="B"></param>
        /// <returns></returns>
        private double X43_expr(
            Temperature t,
            PhisicFeatures ipHot,
            PhisicFeatures ipCold,
            double B)
        {
            double cph = ipHot.Cp(t.Thot, 0);
            double cpc = ipCold.Cp(t.Tcold, 1);

            if (!m_bForwardFlow)
            {
                // X43 is the fraction of T1 - T3 that the cold stream gains, so W1*X12 equals
                // W2*X43. With the counterflow numbers above, X43 = 0.649/(2*1.649 - 1) ≈ 0.282 =
                // 0.5*0.565. With the forward numbers, X43 = 0.632/2 ≈ 0.316.
                return (B - 1) / ((cpc * m_G2 * B) / (cph * m_G1) - 1);
            }
            else
            {
                return (1 - B) / ((cpc * m_G2) / (cph * m_G1) + 1);
            }
        }

        /// <summary>
        /// Решение проверочной задачи
        /// </summary>
        /// <param name="t"></param>
        /// <param name="re"></param>
        /// <param name="ipHot"></param>
        /// <param name="ipCold"></param>
        /// <param name="Gamma"></param>
        /// <param name="F"></param>
        /// <returns></returns>
        private bool SolveCheck(
            Temperature t,
            HotRecord re,
            PhisicFeatures ipHot, PhisicFeatures ipCold,
            double Gamma, double F)
        {
            // только модель Т1Т3Т2Т4

            int NChan = re.ChannelsCount;

            // расчетные исходные значения по модели Т1Т3Т2Т4
            int Nhotmean, Ncoldmean;

            bool bRes = true;

            // Расчетное исходное значение числа Ni, при котором вычисляется К и В
            if (!(NChan % 2 == 0))
            {
                // For an odd count the extra channel goes to the cold side: 7 channels give Ncold
                // = 4 and Nhot = 3, while 8 give 4 and 4.
                Ncoldmean = (NChan + 1) / 2;
                Nhotmean = (NChan - 1) / 2;
            }
            else
            {
                Nhotmean = Ncoldmean = NChan / 2;
            }

            // сравнение функции на невязку 0.01 для критерия окончания итераций
            double B = 0;

            Temperature tt = new Temperature(t);

            // инициализация
            int nloop = 0;

            // The starting guesses come from the solver's T1 and T3. Counterflow starts both
            // outlets at the midpoint. Forward flow starts T2 three quarters of the way toward T1
            // and T4 three quarters toward T3: with T1 = 100 and T3 = 20, that gives T2 = 80 and
            // T4 = 40.
            if (!m_bForwardFlow)
            {
                tt.T2 = (T1 + T3) / 2;
                tt.T4 = (T1 + T3) / 2;
            }
            else
            {
                tt.T2 = 3 / 4.0 * T1 + 1 / 4.0 * T3;
                tt.T4 = 1 / 4.0 * T1 + 3 / 4.0 * T3;
            }

            double t22 = 0;
            double t42 = 0;
            double xxH = 1;

            // Each pass recomputes B, X12 and X43 with the current tt, then builds new outlets.
            // With T1 = 100, T3 = 20, X12 = 0.565 and X43 = 0.282, that gives T2 = 54.8 and T4 =
            // 42.6. The residual is the summed absolute change of T2 and T4, and tt is updated so
            // the next pass uses the new values.
            while (xxH > 0.01)
            {
                B = B_expr(tt, re, Nhotmean, Ncoldmean, ipHot, ipCold, Gamma, F);
                double X12 = X12_expr(tt, ipHot, ipCold, B);
                double X43 = X43_expr(tt, ipHot, ipCold, B);

                // новые Т2 и Т4
                t22 = tt.T1 - X12 * (tt.T1 - tt.T3);
                t42 = X43 * (tt.T1 - tt.T3) + tt.T3;

                // невязка для критерия окончания итераций
                xxH = Math.Abs(tt.T2 - t22) + Math.Abs(tt.T4 - t42);

                // старые значения
                tt.T2 = t22;
                tt.T4 = t42;

                // The counter is checked after the update, so the loop runs at most 41 passes.
                // Needing a 41st pass reports failure even if that pass met the tolerance.
                nloop++;
                if (nloop > 40)
                {
                    bRes = false;
                    break;
                }
            }

            // The last computed outlets are stored whether or not the loop converged; the caller
            // learns which from the returned flag.
            m_SystemSolution.A1 = t22;
            m_SystemSolution.A2 = t42;

            return bRes;
        }
        #endregion
   
        #region КТКМ
        /// <summary>
        /// Вычисление К для Теплообменника КТКМ в случае разных газовых контуров
        /// </summary>
        /// <param name="t"></param>
        /// <param name="rTK"></param>
        /// <param name="rTM"></param>
        /// <param name="nTK"></param>
        /// <param name="nTM"></param>
        /// <param name="ipHot"></param>
        /// <param name="ipCold"></param>
        /// <returns></returns>
        private double K_TKTM
        (
            Temperature t,
            HotRecord rTK,
            HotRecord rTM,
            int nTK, int nTM,
            PhisicFeatures ipHot, PhisicFeatures ipCold
        )
        {
            // Характеристики обеих контуров
            double r1Hot = ipHot.Ro(t.Thot, 0);
            double lh = ipHot.Lambda(t.Thot, 0);
            double vfh = ipHot.Vf(t.Thot, 0);
            double vwh = ipHot.Vw((t.Thot + t.Tcold) / 2, 0);
            double cph = ipHot.Cp(t.Thot, 0);

            double r1Cold = ipCold.Ro(t.Tcold, 1);
            double lc = ipCold.Lambda(t.Tcold, 1);
            double vfc = ipCold.Vf(t.Tcold, 1);
            double vwc = ipCold.Vw((t.Thot + t.Tcold) / 2, 1);
            double cpc = ipCold.Cp(t.Tcold, 1);

            double k;               // расчетное исходное значение k
            double WalkTK, WalkTM, WalkTK2, WalkTM2;

            // расчетный выбор скоростей
            int NK = nTM;
            int NCH = nTK;
            int M1, M3;
            double W0HotTK, W0ColdTK, W0HotTM, W0ColdTM;
            double nu_, nu1, nu2, alpha1, alpha2;

            // For the hot-side system, an odd channel count is rounded down to half: with nTK = 5
            // and nTM = 4, M1 = 2 and M3 = 2.
            if (NCH % 2 == 0)
            {
                M1 = NCH / 2;
            }
            else
            {
                M1 = (NCH - 1) / 2;
            }

            if (NK % 2 == 0)
            {
                M3 = NK / 2;
            }
            else
            {
                M3 = (NK - 1) / 2;
            }

            // Решение Система 1 и 2 контура для ТК
            if (!SolveSystem(M1, M3, rTK, rTM, r1Hot, m_VfHot, m_G1))
                return double.NaN;

            // SolveSystem leaves its velocities in m_SystemSolution (A1 for the TK record, A2 for
            // the TM record). They must be copied now, because the cold-side call below overwrites
            // the same field.
            W0HotTK = m_SystemSolution.A1;
            W0HotTM = m_SystemSolution.A2;

            // For the cold side, odd counts are rounded up instead: nTK = 5 now gives M1 = 3, and
            // nTM = 4 still gives M3 = 2.
            if (NCH % 2 == 0)
            {
                M1 = NCH / 2;
            }
            else
            {
                M1 = (NCH + 1) / 2;
            }

            if (NK % 2 == 0)
            {
                M3 = NK / 2;
            }
            else
            {
                M3 = (NK + 1) / 2;
            }

            // A failed solve returns NaN here. B_expr_TKTM then yields exp(NaN) = NaN, the ratios
            // and residual become NaN, and SolveCheck_TKTM turns that into a false result.
            if (!SolveSystem(M1, M3, rTK, rTM, r1Cold, m_VfCold, m_G2))
                return double.NaN;

            W0ColdTK = m_SystemSolution.A1;
            W0ColdTM = m_SystemSolution.A2;

            // перевод в советскую нумерацию
            WalkTK = W0HotTK * rTK.DeltaEqual / vfh;
            WalkTM = W0HotTM * rTM.DeltaEqual / vfh;
            WalkTK2 = W0ColdTK * rTK.DeltaEqual / vfc;
            WalkTM2 = W0ColdTM * rTM.DeltaEqual / vfc;

            // коэф-т теплоотдачи для 1го ТО
            double pr1 = cph * vfh * r1Hot / lh;

            // критерий нуссельта
            nu_ = ComputeNu(WalkTK, pr1, rTK, vfh, vwh);
            // коэф-т теплоотдачи
            nu1 = nu_ * lh / rTK.DeltaEqual;

            // The TM record gets the same correlation, and the two coefficients are then averaged
            // by channel count. Example: 100 on 5 TK channels and 200 on 4 TM channels give (500 +
            // 800)/9 ≈ 144.4.
            nu_ = ComputeNu(WalkTM, pr1, rTM, vfh, vwh);
            // коэф-т теплоотдачи
            nu2 = nu_ * lh / rTM.DeltaEqual;

            // средний коэф-т теплоотдачи
            alpha1 = (nu1 * nTK + nu2 * nTM) / (nTK + nTM);


            // для 2го ТО
            pr1 = cpc * vfc * r1Cold / lc;

            // критерий нуссельта
            nu_ = ComputeNu(WalkTK2, pr1, rTK, vfc, vwc);
            // коэф-т теплоотдачи
            nu1 = nu_ * lc / rTK.DeltaEqual;

            nu_ = ComputeNu(WalkTM2, pr1, rTM, vfc, vwc);
            // коэф-т теплоотдачи
            nu2 = nu_ * lc / rTM.DeltaEqual;

            // средний коэф-т теплоотдачи
            alpha2 = (nu1 * nTK + nu2 * nTM) / (nTK + nTM);

            // The averaged hot and cold coefficients enter the same resistance sum and the same
            // m_ZFactor choice as in K.
            if (m_ZFactor == 0)
            {
                k = 1 / ((1 / alpha1) + (1 / alpha2) + m_DeltaP / m_lambdaP);
            }
            else
            {
                k = 1 / ((1 / alpha1) + (1 / alpha2) + m_DeltaP / m_lambdaP + m_Rotl);
            }

            k *= m_KM;
            return k;
        }

        /// <summary>
        /// This uses the same exponent formulas as B_expr, but K comes from K_TKTM, which mixes the
        /// two records instead of splitting one record's channels.
        /// </summary>
        private double B_expr_TKTM(
            Temperature t,
            HotRecord rTK,
            HotRecord rTM,
            int nTK, int nTM,
            PhisicFeatures ipHot, PhisicFeatures ipCold,
            double Gamma, double F)
        {

            double cph = ipHot.Cp(t.Thot, 0);
            double cpc = ipCold.Cp(t.Tcold, 1);

            double K1 = K_TKTM(t, rTK, rTM, nTK, nTM, ipHot, ipCold);

            if (!m_bForwardFlow)
            {
                return Math.Exp(Gamma * K1 * F * (1.0 / (cph * m_G1) - 1.0 / (cpc * m_G2)));
            }
            else
            {
                return Math.Exp(-Gamma * K1 * F * (1.0 / (cph * m_G1) + 1.0 / (cpc * m_G2)));
            }
        }

        /// <summary>
        /// The formulas are identical to X12_expr, with the same counterflow and forward branches
        /// on m_bForwardFlow.
        /// </summary>
        private double X12_expr_TKTM(
            Temperature t, 
            PhisicFeatures ipHot, PhisicFeatures ipCold,
            double B)
        {

            double cph = ipHot.Cp(t.Thot, 0);
            double cpc = ipCold.Cp(t.Tcold, 1);

            if (!m_bForwardFlow)
            {
                return (B - 1) / (B - (cph * m_G1) / (cpc * m_G2));
            }
            else
            {
                return (1 - B) / (1 + (cph * m_G1) / (cpc * m_G2));
            }
        }

        /// <summary>
        /// The formulas are identical to X43_expr, so W1*X12 = W2*X43 holds here too.
        /// </summary>
        private double X43_expr_TKTM(
            Temperature t, 
            PhisicFeatures ipHot, PhisicFeatures ipCold,
            double B)
        {

            double cph = ipHot.Cp(t.Thot, 0);
            double cpc = ipCold.Cp(t.Tcold, 1);

            if (!m_bForwardFlow)
            {
                return (B - 1) / ((cpc * m_G2 * B) / (cph * m_G1) - 1);
            }
            else
            {
                return (1 - B) / ((cpc * m_G2) / (cph * m_G1) + 1);
            }
        }

        /// <summary>
        /// Решение проверочной задачи для Теплообменника КТКМ в случае разных газовых контуров
        /// </summary>
        /// <param name="t"></param>
        /// <param name="rTK"></param>
        /// <param name="rTM"></param>
        /// <param name="nTK"></param>
        /// <param name="nTM"></param>
        /// <param name="ipHot"></param>
        /// <param name="ipCold"></param>
        /// <param name="Gamma"></param>
        /// <param name="F"></param>
        /// <returns></returns>
        private bool SolveCheck_TKTM(
            Temperature t,
            HotRecord rTK,
            HotRecord rTM,
            int nTK, int nTM,
            PhisicFeatures ipHot, PhisicFeatures ipCold,
            double Gamma, double F)
        {
            // This is the same fixed-point loop as SolveCheck, but with no halving of channels:
            // nTK and nTM go straight to K_TKTM, which derives its own splits.
            bool bRes = true;
            // проверка не вполне однозначна

            // сравнение функции на невязку 0.01 для критерия окончания итераций
            double B = 0;
            double t22 = 0, t42 = 0;

            Temperature tt = new Temperature(t);

            // инициализация
            int nloop = 0;

            // инициализация
            if (!m_bForwardFlow)
            {
                tt.T2 = (T1 + T3) / 2;
                tt.T4 = (T1 + T3) / 2;
            }
            else
            {
                tt.T2 = 3 / 4.0 * T1 + 1 / 4.0 * T3;
                tt.T4 = 1 / 4.0 * T1 + 3 / 4.0 * T3;
            }

            double xx = 0;
            double sx = 0;
            // The first residual is the size of the starting guesses, |T2| + |T4|, so the loop
            // runs unless both guesses are within 0.01 of zero. If it never runs, the outlets stay
            // 0 and the result stays true.
            double xxH = Math.Abs(tt.T2 - xx) + Math.Abs(tt.T4 - sx);

            while (xxH > 0.01)
            {
                B = B_expr_TKTM(tt, rTK, rTM, nTK, nTM, ipHot, ipCold, Gamma, F);
                double X12 = X12_expr_TKTM(tt, ipHot, ipCold, B);
                double X43 = X43_expr_TKTM(tt, ipHot, ipCold, B);

                // новые Т2 и Т4
                t22 = tt.T1 - X12 * (tt.T1 - tt.T3);
                t42 = X43 * (tt.T1 - tt.T3) + tt.T3;

                // невязка для критерия окончания итераций
                xxH = Math.Abs(tt.T2 - t22) + Math.Abs(tt.T4 - t42);

                // старые значения
                tt.T2 = t22;
                tt.T4 = t42;

                nloop++;
                if (nloop > 40)
                {
                    bRes = false;
                    break;
                }
            }

            // Any comparison with NaN is false, so a NaN residual leaves the loop at once; this
            // check is what reports that case as a failure.
            if (double.IsNaN(xxH)) bRes = false;
            // As in SolveCheck, the last outlets are stored regardless of the returned flag.
            m_SystemSolution.A1 = t22;
            m_SystemSolution.A2 = t42;

            return bRes;
        }
        #endregion
   
        #region КТМТЛ
        /// <summary>
        /// Вычисление К для Теплообменника КТМТЛ в случае разных газовых контуров
        /// </summary>
        /// <param name="t"></param>
        /// <param name="rTM"></param>
        /// <param name="rTL"></param>
        /// <param name="nTM"></param>
        /// <param name="nTL"></param>
        /// <param name="ipHot"></param>
        /// <param name="ipCold"></param>
        /// <returns></returns>
        private double K_TMTL(
            Temperature t,
            HotRecord rTM,
            HotRecord rTL,
            int nTM, int nTL,
            PhisicFeatures ipHot, PhisicFeatures ipCold)
        {
            // Характеристики обеих контуров
            double r1Hot = ipHot.Ro(t.Thot, 0);
            // The steps match K_TKTM with the TL record in the first role: its velocities come
            // from SolveSystem's A1, and those of the TM record from A2.
            double lh = ipHot.Lambda(t.Thot, 0);
            double vfh = ipHot.Vf(t.Thot, 0);
            double vwh = ipHot.Vw((t.Thot + t.Tcold) / 2, 0);
            double cph = ipHot.Cp(t.Thot, 0);

            double r1Cold = ipCold.Ro(t.Tcold, 1);
            double lc = ipCold.Lambda(t.Tcold, 1);
            double vfc = ipCold.Vf(t.Tcold, 1);
            double vwc = ipCold.Vw((t.Thot + t.Tcold) / 2, 1);
            double cpc = ipCold.Cp(t.Tcold, 1);

            double k;              // расчетное исходное значение k
            double WalkTL, WalkTM, WalkTL2, WalkTM2;

            // расчетный выбор скоростей
            int NL = nTL;
            int NM = nTM;
            int M1, M3;
            double W0HotTM, W0ColdTM, W0HotTL, W0ColdTL;
            double nu_, nu1, nu2, alpha1, alpha2;

            // M1 is derived from the TL count and M3 from the TM count. The hot side rounds odd
            // counts down, and the cold side, further on, rounds them up: NL = 3 gives 1 and then
            // 2.
            if (NL % 2 == 0)
            {
                M1 = NL / 2;
            }
            else
            {
                M1 = (NL - 1) / 2;
            }

            if (NM % 2 == 0)
            {
                M3 = NM / 2;
            }
            else
            {
                M3 = (NM - 1) / 2;
            }

            // Решение Система 1 и 2 контура для ТK
            if (!SolveSystem(M1, M3, rTL, rTM, r1Hot, m_VfHot, m_G1))
                return double.NaN;  // шляпа

            // These must be copied before the second SolveSystem call overwrites m_SystemSolution.
            W0HotTL = m_SystemSolution.A1;
            W0HotTM = m_SystemSolution.A2;
            
            if (NL % 2 == 0)
            {
                M1 = NL / 2;
            }
            else
            {
                M1 = (NL + 1) / 2;
            }

            if (NM % 2 == 0)
            {
                M3 = NM / 2;
            }
            else
            {
                M3 = (NM + 1) / 2;
            }

            // Решение Система 1 и 2 контура для ТM
            if (!SolveSystem(M1, M3, rTL, rTM, r1Cold, m_VfCold, m_G2))
                return double.NaN;  // шляпа

            W0ColdTL = m_SystemSolution.A1;
            W0ColdTM = m_SystemSolution.A2;

            // перевод в советскую нумерацию
            WalkTL = W0HotTL * rTL.DeltaEqual / vfh;
            WalkTM = W0HotTM * rTM.DeltaEqual / vfh;
            WalkTL2 = W0ColdTL * rTL.DeltaEqual / vfc;
            WalkTM2 = W0ColdTM * rTM.DeltaEqual / vfc;

            // коэф-т теплоотдачи для 1го ТО
            double pr1 = cph * vfh * r1Hot / lh;

            // критерий нуссельта
            nu_ = ComputeNu(WalkTL, pr1, rTL, vfh, vwh);
            // коэф-т теплоотдачи
            nu1 = nu_ * lh / rTL.DeltaEqual;

            // The averaging is weighted by nTL and nTM the same way as in K_TKTM. A total count of
            // zero makes the average 0/0, which is NaN.
            nu_ = ComputeNu(WalkTM, pr1, rTM, vfh, vwh);
            // коэф-т теплоотдачи
            nu2 = nu_ * lh / rTM.DeltaEqual;

            // средний коэф-т теплоотдачи
            alpha1 = (nu1 * nTL + nu2 * nTM) / (nTL + nTM);


            // для 2го ТО
            pr1 = cpc * vfc * r1Cold / lc;

            // критерий нуссельта
            nu_ = ComputeNu(WalkTL2, pr1, rTL, vfc, vwc);
            // коэф-т теплоотдачи
            nu1 = nu_ * lc / rTL.DeltaEqual;

            nu_ = ComputeNu(WalkTM2, pr1, rTM, vfc, vwc);
            // коэф-т теплоотдачи
            nu2 = nu_ * lc / rTM.DeltaEqual;

            // средний коэф-т теплоотдачи
            alpha2 = (nu1 * nTL + nu2 * nTM) / (nTL + nTM);

            if (m_ZFactor == 0)
            {
                k = 1 / ((1 / alpha1) + (1 / alpha2) + m_DeltaP / m_lambdaP);
            }
            else
            {
                k = 1 / ((1 / alpha1) + (1 / alpha2) + m_DeltaP / m_lambdaP + m_Rotl);
            }

            k *= m_KM;
            return k;
        }

        /// <summary>
        /// The parameter order is TM first, then TL, and it is passed unchanged to K_TMTL.
        /// </summary>
        private double B_expr_TMTL(
            Temperature t,
            HotRecord rTM,
            HotRecord rTL,
            int nTM, int nTL,
            PhisicFeatures ipHot, PhisicFeatures ipCold,
            double Gamma, double F)
        {

            double cph = ipHot.Cp(t.Thot, 0);
            double cpc = ipCold.Cp(t.Tcold, 1);

            double K1 = K_TMTL(t, rTM, rTL, nTM, nTL, ipHot, ipCold);

            if (!m_bForwardFlow)
            {
                return Math.Exp(Gamma * K1 * F * (1.0 / (cph * m_G1) - 1.0 / (cpc * m_G2)));
            }
            else
            {
                return Math.Exp(-Gamma * K1 * F * (1.0 / (cph * m_G1) + 1.0 / (cpc * m_G2)));
            }
        }

        /// <summary>
        /// The formulas are identical to X12_expr.
        /// </summary>
        private double X12_expr_TMTL(
            Temperature t, 
            PhisicFeatures ipHot, PhisicFeatures ipCold,
            double B)
        {

            double cph = ipHot.Cp(t.Thot, 0);
            double cpc = ipCold.Cp(t.Tcold, 1);

            if (!m_bForwardFlow)
            {
                return (B - 1) / (B - (cph * m_G1) / (cpc * m_G2));
            }
            else
            {
                return (1 - B) / (1 + (cph * m_G1) / (cpc * m_G2));
            }
        }

        /// <summary>
        /// The formulas are identical to X43_expr.
        /// </summary>
        private double X43_expr_TMTL(
            Temperature t,
            PhisicFeatures ipHot, PhisicFeatures ipCold,
            double B)
        {

            double cph = ipHot.Cp(t.Thot, 0);
            double cpc = ipCold.Cp(t.Tcold, 1);

            if (!m_bForwardFlow)
            {
                return (B - 1) / ((cpc * m_G2 * B) / (cph * m_G1) - 1);
            }
            else
            {
                return (1 - B) / ((cpc * m_G2) / (cph * m_G1) + 1);
            }
        }

        /// <summary>
        /// Решение проверочной задачи для Теплообменника КТМТЛ в случае разных газовых контуров
        /// </summary>
        /// <param name="t"></param>
        /// <param name="rTM"></param>
        /// <param name="rTL"></param>
        /// <param name="nTM"></param>
        /// <param name="nTL"></param>
        /// <param name="ipHot"></param>
        /// <param name="ipCold"></param>
        /// <param name="Gamma"></param>
        /// <param name="F"></param>
        /// <returns></returns>
        private bool SolveCheck_TMTL(
            Temperature t,
            HotRecord rTM,
            HotRecord rTL,
            int nTM, int nTL,
            PhisicFeatures ipHot, PhisicFeatures ipCold,
            double Gamma, double F)
        {
            // This mirrors SolveCheck_TKTM, with K_TMTL supplying the coefficient; the iteration
            // cap, tolerance and NaN handling are the same.
            bool bRes = true;
            // проверка не вполне однозначна

            // сравнение функции на невязку 0.01 для критерия окончания итераций
            double B = 0;
            double t22 = 0, t42 = 0;

            Temperature tt = new Temperature(t);

            // инициализация
            int nloop = 0;

            // инициализация
            if (!m_bForwardFlow)
            {
                tt.T2 = (T1 + T3) / 2;
                tt.T4 = (T1 + T3) / 2;
            }
            else
            {
                tt.T2 = 3 / 4.0 * T1 + 1 / 4.0 * T3;
                tt.T4 = 1 / 4.0 * T1 + 3 / 4.0 * T3;
            }

            double xx = 0;
            double sx = 0;
            // As in the TKTM loop, the first residual measures the guesses against zero, so
            // iteration normally starts.
            double xxH = Math.Abs(tt.T2 - xx) + Math.Abs(tt.T4 - sx);

            while (xxH > 0.01)
            {
                B = B_expr_TMTL(tt, rTM, rTL, nTM, nTL, ipHot, ipCold, Gamma, F);
                double X12 = X12_expr_TMTL(tt, ipHot, ipCold, B);
                double X43 = X43_expr_TMTL(tt, ipHot, ipCold, B);

                // новые Т2 и Т4
                t22 = tt.T1 - X12 * (tt.T1 - tt.T3);
                t42 = X43 * (tt.T1 - tt.T3) + tt.T3;

                // невязка для критерия окончания итераций
                xxH = Math.Abs(tt.T2 - t22) + Math.Abs(tt.T4 - t42);

                // старые значения
                tt.T2 = t22;
                tt.T4 = t42;

                nloop++;
                if (nloop > 40)
                {
                    bRes = false;
                    break;
                }
            }

            // A NaN from a failed SolveSystem in K_TMTL ends the loop after one pass and is
            // reported here as a failure.
            if (double.IsNaN(xxH)) bRes = false;
            m_SystemSolution.A1 = t22;
            m_SystemSolution.A2 = t42;

            return bRes;
        }
        #endregion
   
        /// <summary>
        /// Корректировка температуры
        /// </summary>
        /// <param name="T1"></param>
        /// <param name="T2"></param>
        /// <param name="T3"></param>
        /// <param name="T4"></param>
        /// <returns></returns>
        private bool CorrectTout(double T1, double T2, double T3, double T4, out double t2out, out double t4out)
        {
            // This clamps the outlets to stay inside the inlet range by a margin of Eps = 1: T2
            // must exceed m_T3, and T4 must stay below m_T1. The T1 and T3 arguments take no part.
            double Eps = 1;
            bool bRes = false;

            // Example: with m_T3 = 20 and T2 = 18, t2out becomes 21 and the result is true. T2 =
            // 25 passes through unchanged.
            if (T2 <= m_T3)
            {
                t2out = m_T3 + Eps;
                bRes = true;
            }
            else
            {
                t2out = T2;
            }

            if (T4 >= m_T1)
            {
                t4out = m_T1 - Eps;
                bRes = true;
            }
            else
            {
                t4out = T4;
            }

            // The result is true if either outlet was clamped, and false when both pass through
            // unchanged.
            return bRes;
        }
    }
}
