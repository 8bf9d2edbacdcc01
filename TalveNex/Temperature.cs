/*
 * Holds the four end temperatures of a two-stream exchanger and derives the log-mean temperature
 * difference from them, along with stream mean temperatures and numerical derivatives. The
 * instance properties pair the ends as T1 - T4 and T2 - T3, the counter-flow arrangement. The
 * static helpers take the four values directly and return 0 when the result is infinite or NaN.
 */
using System;

namespace TalveNex
{
    // Класс, содержащий 4 температуры
    public class Temperature
    {
        public Temperature()
        {
            m_T4 = m_T3 = m_T2 = m_T1 = 0;
        }

        public Temperature(Temperature t)
        {
            m_T1 = t.m_T1;
            m_T2 = t.m_T2;
            m_T3 = t.m_T3;
            m_T4 = t.m_T4;
        }

        public Temperature(double T1, double T2, double T3, double T4)
        {
            m_T1 = T1;
            m_T2 = T2;
            m_T3 = T3;
            m_T4 = T4;
        }

        // Свойства по температурам

        public double T1
        {
            get { return m_T1; }
            set { m_T1 = value; }
        }

        public double T2
        {
            get { return m_T2; }
            set { m_T2 = value; }
        }

        public double T3
        {
            get { return m_T3; }
            set { m_T3 = value; }
        }

        public double T4
        {
            get { return m_T4; }
            set { m_T4 = value; }
        }

        // Свойство, возвращающее дельта Т
        public double DeltaT
        {
            get{
                double DeltaT;
                // Ends within 0.0001 of each other would give 0/0, because log(1) is 0, so the
                // common end difference is returned instead. Example: T1 = 100, T2 = 60, T3 = 20,
                // T4 = 50 gives ends 50 and 40, so (50 - 40) / ln(1.25) ≈ 44.8. Ends of opposite
                // sign make the log argument negative and the result NaN.
                if(Math.Abs((m_T1-m_T4)-(m_T2-m_T3)) < 0.0001)
                    DeltaT = m_T1 - m_T4;
                else
                    DeltaT = ((m_T1 + m_T3) - (m_T2 + m_T4)) / Math.Log((m_T1 - m_T4) / (m_T2 - m_T3));
                return DeltaT;
            }
        }

        // Свойство, возвращающее частную производную дельта Т по T2
        public double Dif_DeltaT_T2
        {
            get{
                double dif_DeltaT, dT = 0.0001;
                // The forward difference shifts m_T2 by 0.0001, evaluates, then restores it before
                // calling DeltaT, which reads the same fields. Without the restore, the object
                // would stay changed and the baseline would be skewed.
                m_T2 += dT;
                if (Math.Abs((m_T1 - m_T4) - (m_T2 - m_T3)) < 0.0001)
                    dif_DeltaT = m_T1 - m_T4;
                else
                    dif_DeltaT = ((m_T1 + m_T3) - (m_T2 + m_T4)) / Math.Log((m_T1 - m_T4) / (m_T2 - m_T3));
                m_T2 -= dT;
                return (dif_DeltaT - DeltaT) / dT;
            }
        }

        // Свойство, возвращающее частную производную дельта Т по T4
        public double Dif_DeltaT_T4
        {
            get{
                double dif_DeltaT, dT = 0.0001;
                // Same forward difference as Dif_DeltaT_T2, applied to T4.
                m_T4 += dT;
                if (Math.Abs((m_T1 - m_T4) - (m_T2 - m_T3)) < 0.0001)
                    dif_DeltaT = m_T1 - m_T4;
                else
                    dif_DeltaT = ((m_T1 + m_T3) - (m_T2 + m_T4)) / Math.Log((m_T1 - m_T4) / (m_T2 - m_T3));
                m_T4 -= dT;
                return (dif_DeltaT - DeltaT) / dT;
            }
        }

        // Температура для горячего тракта
        public double Thot
        {
            get { return (T1 + T2) / 2.0; }
        }

        // Температура для холодного тракта
        public double Tcold
        {
            get { return (T3 + T4) / 2.0; }
        }

        // Статическая функция, рассчитывающая Дельта Т по входным параметрам
        // входные параметры в Цельсиях
        public static double GetDeltaT(double T1, double T2, double T3, double T4)
        {
            double DeltaT;
            if (Math.Abs((T1 - T4) - (T2 - T3)) < 0.0001)
                DeltaT = T1 - T4;
            else
                DeltaT = ((T1 + T3) - (T2 + T4)) / Math.Log((T1 - T4) / (T2 - T3));
            if (double.IsInfinity(DeltaT) || double.IsNaN(DeltaT))
                DeltaT = 0;
            return DeltaT;
        }

        // overloading
        public static double GetDeltaT(double T1, double T2, double T3, double T4, bool bForwardFlow)
        {
            double DeltaT;
            // When bForwardFlow is true, the ends are T1 - T3 and T2 - T4 (parallel flow);
            // otherwise they match the counter-flow pairing of the instance properties. Example:
            // 100, 60, 20, 50 in parallel flow gives ends 80 and 10, so 70 / ln 8 ≈ 33.7.
            double dT = bForwardFlow ? T1 - T3 : T1 - T4;
            double dT2 = bForwardFlow ? T2 - T4 : T2 - T3;
            if (Math.Abs(dT - dT2) < 0.0001)
                DeltaT = dT;
            else
                DeltaT = ((dT) - (dT2)) / Math.Log((dT) / (dT2));
            if (double.IsInfinity(DeltaT) || double.IsNaN(DeltaT))
                DeltaT = 0;
            return DeltaT;
        }

        private double m_T1;
        private double m_T2;
        private double m_T3;
        private double m_T4;
    }
}
