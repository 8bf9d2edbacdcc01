/*
 * Stores one number per plate grade and per gasket material, and turns a channel count into a
 * total for a plate pack. GetValue(N, Plane, Wrapper) adds N times the matched plate value to N +
 * 1 times the matched gasket value. GetValue(Key) returns the single value for one name.
 * HeXmlManager keeps two instances per exchanger row, in the m_FurnitureWeight and
 * m_FurniturePrice columns, so the same numbers may be weights or prices. Names are compared after
 * ToUpper, and a name that matches nothing adds zero.
 */
using System;
using Utility;

namespace TalveNex
{
    // Класс оснастки теплообменника
    public class Furniture
    {
        // Пластина нержавеющая
        private const string c_AISI_316 = "AISI 316";
        /// <summary>
        /// Both c_AISI_316 and this name resolve to m_AISI_16 in GetValue, while c_AISI_316_10
        /// resolves to m_AISI_10.
        /// </summary>
        private const string c_AISI_316_16 = "AISI 316-16";
        private const string c_AISI_316_10 = "AISI 316-10";
        private double m_AISI_16;
        private double m_AISI_10;

        // Уплотнение-прокладка для теплообменника
        private string c_EPDM_150 = KitConstant.EPDM_150;
        /// <summary>
        /// Gasket names come from KitConstant, and GetValue compares the upper-cased input with
        /// them exactly, so a constant holding lower-case letters could never match.
        /// </summary>
        private string c_NITRIL_135 = KitConstant.NITRIL_135;
        private string c_NITRIL_140 = KitConstant.NITRIL_140;
        private string c_EPDM_160 = KitConstant.EPDM_160;
        private string c_VITON_200 = KitConstant.VITON_G_200;
        private string c_VITON_160 = KitConstant.VITON_I_160;

        private double m_EPDM_150;
        private double m_NITRIL_135;
        private double m_NITRIL_140;
        private double m_EPDM_160;
        private double m_VITON_200;
        private double m_VITON_160;
        
        public Furniture()
        {
            m_AISI_16 = 0.0;
            m_AISI_10 = 0.0;
            m_EPDM_150 = m_EPDM_160 = 0;
            m_NITRIL_135 = m_NITRIL_140 = 0;
            m_VITON_200 = m_VITON_160 = 0;
        }
        
        /// <summary>
        /// Each argument is copied into both members of a pair: EPDM 160 starts equal to EPDM 150,
        /// NITRIL 140 to NITRIL 135 and VITON 160 to VITON 200. Use the setters to give them
        /// different values.
        /// </summary>
        public Furniture(double AISI_16, double AISI_10, double EPDM_150, double NITRIL_135, double VITON_200)
        {
            m_AISI_16 = AISI_16;
            m_AISI_10 = AISI_10;
            m_EPDM_160 = m_EPDM_150 = EPDM_150;
            m_NITRIL_140 = m_NITRIL_135 = NITRIL_135;
            m_VITON_160 = m_VITON_200 = VITON_200;
        }
        
        public double AISI_16
        {
            get { return m_AISI_16; }
            set { m_AISI_16 = value; }
        }

        public double AISI_10
        {
            get { return m_AISI_10; }
            set { m_AISI_10 = value; }
        }
        
        public double EPDM_150
        {
            get { return m_EPDM_150; }
            set { m_EPDM_150 = value; }
        }

        public double NITRIL_135
        {
            get { return m_NITRIL_135; }
            set { m_NITRIL_135 = value; }
        }

        public double NITRIL_140
        {
            get { return m_NITRIL_140; }
            set { m_NITRIL_140 = value; }
        }

        public double EPDM_160
        {
            get { return m_EPDM_160; }
            set { m_EPDM_160 = value; }
        }

        public double VITON_160
        {
            get { return m_VITON_160; }
            set { m_VITON_160 = value; }
        }

        public double VITON_200
        {
            get { return m_VITON_200; }
            set { m_VITON_200 = value; }
        }

        /// <summary>
        /// Example: N = 10, a plate value of 2.0 and a gasket value of 0.5 give 10 * 2.0 + 11 * 0.5
        /// = 25.5. A null Plane or Wrapper throws NullReferenceException at ToUpper.
        /// </summary>
        public double GetValue(int N, string Plane, string Wrapper)
        {
            double val = 0.0;
            // plane
            if (Plane.ToUpper() == c_AISI_316 || Plane.ToUpper() == c_AISI_316_16)
            {
                val += N * m_AISI_16;
            }
            else if (Plane.ToUpper() == c_AISI_316_10)
            {
                val += N * m_AISI_10;
            }

            // wrapper
            if (Wrapper.ToUpper() == c_EPDM_150)
            {
                // Gaskets are counted as N + 1, so with N = 0 the gasket value still contributes
                // once.
                val += (N + 1) * m_EPDM_150;
            }
            else if (Wrapper.ToUpper() == c_NITRIL_135)
            {
                val += (N + 1) * m_NITRIL_135;
            }
            else if (Wrapper.ToUpper() == c_NITRIL_140)
            {
                val += (N + 1) * m_NITRIL_140;
            }
            else if (Wrapper.ToUpper() == c_EPDM_160)
            {
                val += (N + 1) * m_EPDM_160;
            }
            else if (Wrapper.ToUpper() == c_VITON_160)
            {
                val += (N + 1) * m_VITON_160;
            }
            else if (Wrapper.ToUpper() == c_VITON_200)
            {
                val += (N + 1) * m_VITON_200;
            }
            return val;
        }

        /// <summary>
        /// Plate and gasket names share one chain of branches tried in order, and the first match
        /// wins. At most one value is returned, and an unknown key gives 0.0.
        /// </summary>
        public double GetValue(string Key)
        {
            double val = 0.0;
            // plane
            if (Key.ToUpper() == c_AISI_316 || Key.ToUpper() == c_AISI_316_16)
            {
                val += m_AISI_16;
            }
            else if (Key.ToUpper() == c_AISI_316_10)
            {
                val += m_AISI_10;
            }
            // wrapper
            else if (Key.ToUpper() == c_EPDM_150)
            {
                val += m_EPDM_150;
            }
            else if (Key.ToUpper() == c_NITRIL_135)
            {
                val += m_NITRIL_135;
            }
            else if (Key.ToUpper() == c_NITRIL_140)
            {
                val += m_NITRIL_140;
            }
            else if (Key.ToUpper() == c_EPDM_160)
            {
                val += m_EPDM_160;
            }
            else if (Key.ToUpper() == c_VITON_160)
            {
                val += m_VITON_160;
            }
            else if (Key.ToUpper() == c_VITON_200)
            {
                val += m_VITON_200;
            }
            return val;
        }
    }
}
