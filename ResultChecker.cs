/*
 * Holds the outcome of checking a questionnaire of heat-exchanger inputs. It keeps a numeric code
 * with its matching message, flags telling which of Q, G1, G2 and T1–T4 were restored, the values
 * themselves, and a free-form detailed error. Setting Code is the only way CommonError changes;
 * the other properties are plain storage for whoever fills and reads them.
 */
namespace HotExchager_Solver
{
    public class ResultChecker
    {
        /// <summary>
        /// Stays empty until Code is first set, even though m_Code starts at -1, because only the
        /// Code setter writes this message.
        /// </summary>
        string m_CommonError = "";
        string m_DetailedError = "";
        bool m_bQRestored = false;
        bool m_bG1Restored = false;
        bool m_bG2Restored = false;
        bool m_bT1Restored = false;
        bool m_bT2Restored = false;
        bool m_bT3Restored = false;
        bool m_bT4Restored = false;
        double m_Q = 0.0;
        double m_G1 = 0.0;
        double m_G2 = 0.0;
        double m_T1 = 0.0;
        double m_T2 = 0.0;
        double m_T3 = 0.0;
        double m_T4 = 0.0;
        /// <summary>
        /// Starts at -1; if that value is ever assigned through Code, the setter maps it to the
        /// "check not performed" message.
        /// </summary>
        int m_Code = -1;
        public int Code
        {
            get { return m_Code; }
            // Each assignment overwrites CommonError with the text for that code, testing the
            // codes one at a time.
            set
            {
                m_Code = value;
                if (m_Code == 0)
                {
                    // Code 0 says the questionnaire is filled in correctly; code 1 says the heat
                    // balance was restored; code 2 says it could not be restored.
                    m_CommonError = "Опросный лист заполнен правильно.";
                }
                else
                if (m_Code == 1)
                {
                    m_CommonError = "Тепловой баланс был восстановлен.";
                }
                else
                if (m_Code == 2)
                {
                    m_CommonError = "Невозможно восстановить тепловой баланс.";
                }
                else
                if (m_Code == 3)
                {
                    // Codes 3 to 14 each name one wrong input: pressure losses, flows above the
                    // size's maximum, the 200-degree hot inlet limit, temperature regimes,
                    // percentages, inlet order and flows.
                    m_CommonError = "Потери давления по горячей стороне заданы не корректно.";
                }
                else if (m_Code == 4)
                {
                    m_CommonError = "Потери давления по холодной стороне заданы не корректно.";
                }
                else if (m_Code == 5)
                {
                    m_CommonError = "Расход по горячей стороне превосходит максимально возможный для данного типаразмера.";
                }
                else if (m_Code == 6)
                {
                    m_CommonError = "Расход по холодной стороне превосходит максимально возможный для данного типаразмера.";
                }
                else if (m_Code == 7)
                {
                    m_CommonError = "Температура входа по горячей стороне не должна превышать 200 градусов.";
                }
                else if (m_Code == 8)
                {
                    m_CommonError = "Температурный режим по горячей стороне задан не корректно.";
                }
                else if (m_Code == 9)
                {
                    m_CommonError = "Температурный режим по холодной стороне задан не корректно.";
                }
                else if (m_Code == 10)
                {
                    m_CommonError = "Процентное содержание для горячего тепло6осителя задано не корректно.";
                }
                else if (m_Code == 11)
                {
                    m_CommonError = "Процентное содержание для холодного тепло6осителя задано не корректно.";
                }
                else if (m_Code == 12)
                {
                    m_CommonError = "Температура входа по горячей стороне должна быть больше чем по холодной.";
                }
                else if (m_Code == 13)
                {
                    m_CommonError = "Расход по горячей стороне задан не корректно.";
                }
                else if (m_Code == 14)
                {
                    m_CommonError = "Расход по холодной стороне задан не корректно.";
                }
                else if(m_Code == 15)
                {
                    // Codes 15 and 16 concern the steam condensation temperature: it is missing,
                    // or it is above the inlet temperature.
                    m_CommonError = "Не задана температура конденсации пара.";
                }
                else if(m_Code == 16)
                {
                    m_CommonError = "Температура конденсации пара превосходит температуру входа.";
                }
                else if (m_Code == 30)
                {
                    // Codes 17 to 29 have no text of their own. Code 30 covers a missing hot inlet
                    // temperature and code 31 an unset hot-water solution type.
                    m_CommonError = "Температура входа по горячей стороне не задана.";
                }
                else if (m_Code == 31)
                {
                    m_CommonError = "Не задан тип решения для системы ГВС.";
                }
                else
                {
                    // Any other number, negative ones included, gives "check not performed", while
                    // the stored code keeps the number as given.
                    m_CommonError = "Проверка не производилась.";
                }

            }
        }
        /// <summary>
        /// The flags and values below are independent: setting a Restored flag does not change the
        /// matching value, and none of them touches Code.
        /// </summary>
        public bool QRestored 
        {
            get { return m_bQRestored; }
            set { m_bQRestored = value; }
        }
        public bool G1Restored
        {
            get { return m_bG1Restored; }
            set { m_bG1Restored = value; }
        }
        public bool G2Restored
        {
            get { return m_bG2Restored; }
            set { m_bG2Restored = value; }
        }
        public bool T1Restored
        {
            get { return m_bT1Restored; }
            set { m_bT1Restored = value; }
        }
        public bool T2Restored
        {
            get { return m_bT2Restored; }
            set { m_bT2Restored = value; }
        }
        public bool T3Restored
        {
            get { return m_bT3Restored; }
            set { m_bT3Restored = value; }
        }
        public bool T4Restored
        {
            get { return m_bT4Restored; }
            set { m_bT4Restored = value; }
        }
        public double Q
        {
            get { return m_Q; }
            set { m_Q = value; }
        }
        public double G1
        {
            get { return m_G1; }
            set { m_G1 = value; }
        }
        public double G2
        {
            get { return m_G2; }
            set { m_G2 = value; }
        }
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
        /// <summary>
        /// Read-only; change it by assigning Code.
        /// </summary>
        public string CommonError
        {
            get { return m_CommonError; }
        }
        /// <summary>
        /// Not tied to Code: it starts empty, and callers set and clear it themselves.
        /// </summary>
        public string DetailedError
        {
            get { return m_DetailedError; }
            set { m_DetailedError = value; }
        }
    }
}
