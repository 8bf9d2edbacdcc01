using Utility;

namespace TalveNex
{
    /// <summary>
    /// Per-channel calculation record: geometry inputs set through SetRecord, exponents and
    /// heat-transfer results, plus the separate TM values used under mixed convection.
    /// </summary>
    public class HotRecord
    {
        private const Channel m_ChannelType2 = Channel.TM;

        // Volume
        public double Volume
        {
            get { return m_Volume; }
            set { m_Volume = value; }
        }

        // Для таблицы Данцгастера K1
        public double K1
        {
            get { return m_K1; }
            set { m_K1 = value; }
        }

        // Для таблицы Данцгастера K2
        public double K2
        {
            get { return m_K2; }
            set { m_K2 = value; }
        }

        // Для таблицы Данцгастера K3
        public double K3
        {
            get { return m_K3; }
            set { m_K3 = value; }
        }

        // Для таблицы Данцгастера L1
        public double L1
        {
            get { return m_L1; }
            set { m_L1 = value; }
        }

        // Для таблицы Данцгастера L2
        public double L2
        {
            get { return m_L2; }
            set { m_L2 = value; }
        }

        // Для таблицы Данцгастера L3
        public double L3
        {
            get { return m_L3; }
            set { m_L3 = value; }
        }

        // Параметры для расчета Данцгастера температура на входе горячего канала независимая величина
        public double dT1
        {
            get { return m_dT1; }
            set { m_dT1 = value; }
        }

        // Параметры для расчета Данцгастера температура на выходе горячего канала зависимая величина
        public double dT2
        {
            get { return m_dT2; }
            set { m_dT2 = value; }
        }

        // Параметры для расчета Данцгастера температура среды окружающей установку
        public double dT3
        {
            get { return m_dT3; }
            set { m_dT3 = value; }
        }

        // температура выходящих продуктов
        public double TsOUT
        {
            get { return m_TsOUT; }
            set { m_TsOUT = value; }
        }

        // Удельные тепловые потери
        public double Kc
        {
            get { return m_kc; }
            set { m_kc = value; }
        }

        // Сопротивление теплоотдачи
        public double R
        {
            get { return m_R; }
            set { m_R = value; }
        }

        // Критерий Ричардсона
        public double Ri
        {
            get { return m_Ri; }
            set { m_Ri = value; }
        }

        // Временный лог
        public string Log
        {
            get { return m_loger; }
            set { m_loger = value; }
        }

        // смешанная конвекция - стадия определения 
        public void SetDefaultDeltaEqual()
        {
            // Default equivalent gap is twice the channel Delta, so Delta must be set first
            // (SetRecord) or the result is 0.
            m_DeltaEqual = 2 * m_delta;
        }

        // смешанная конвекция - основной параметр а также стадия определения
        public double DeltaEqual
        {
            get { return m_DeltaEqual; }
            set{ m_DeltaEqual = value; }
        }

        #region Функционально вычисляемые значения

        // коэффициенты для вычисления эквивалентного диаметра в ВТТ
        public double A1
        {
            get {return m_A1; }
            set {m_A1 = value; }
        }

        public double B1
        {
            get { return m_B1; }
            set { m_B1 = value; }
        }

        #endregion

        #region Входные параметры

        /// <summary>
        /// Sets channel type and all geometry inputs at once; results in the other properties are
        /// not reset.
        /// </summary>
        public void SetRecord(Channel channel, double A, double B, double C, double D, double Delta, double S, double L, double Ct)
        {
            m_ChannelType = channel;
            m_a = A;
            m_b = B;
            m_c = C;
            m_d = D;
            m_delta = Delta;
            m_s = S;
            m_l = L;
            m_Ct = Ct;
        }

        public double RePower
        {
            get { return m_RePower; }
            set { m_RePower = value; }
        }

        public double PrPower
        {
            get { return m_PrPower; }
            set { m_PrPower = value; }
        }

        public double Weight
        {
            get { return m_Weight; }
            set { m_Weight = value; }
        }

        public int Proc
        {
            get { return m_Proc; }
            set { m_Proc = value; }
        }

        // Строка, содержащая конфигурацию
        public string Configure
        {
            get { return m_sConfigure; }
            set { m_sConfigure = value; }
        }

        // Сигнал, показывающий тип канала
        public Channel ChannelType
        {
            get { return m_ChannelType; }
            set { m_ChannelType = value; }
        }

        // Параметр A
        public double A
        {
            get { return m_a; }
            set { m_a = value; }
        }

        // Параметр B
        public double B
        {
            get { return m_b; }
            set { m_b = value; }
        }

        // Параметр C
        public double C
        {
            get { return m_c; }
            set { m_c = value; }
        }
        public double D
        {
            get { return m_d; }
            set { m_d = value; }
        }

        // Параметр Delta
        public double Delta
        {
            get { return m_delta; }
            set { m_delta = value; }
        }

        // Сечение Площадь
        public double S
        {
            get { return m_s; }
            set { m_s = value; }
        }
        // Сечение Периметр
        public double L
        {
            get { return m_l; }
            set { m_l = value; }
        }

        // Параметр Ct
        public double Ct
        {
            get { return m_Ct; }
            set { m_Ct = value; }
        }

        // Дельта Т всего теплообменника
        public double dT
        {
            get { return m_dT; }
            set { m_dT = value; }
        }

        // Количество каналов
        public int ChannelsCount
        {
            get { return m_ChannelsCount; }
            set{ m_ChannelsCount = value; }
        }

        // Мощность теплообменника
        public double Q
        {
            get { return m_Q; }
            set { m_Q = value; }
        }

        // общий коэффициент теплопередачи
        public double K
        {
            get{ return m_k; }
            set{ m_k = value; }
        }

        // частичный Ki
        public double Ki
        {
            get { return m_ki; }
            set { m_ki = value; }
        }

        // Площадь теплообмена
        public double Square
        {
            get { return m_square; }
            set { m_square = value; }
        }
        #endregion

        #region Выходные параметры
        // Коэффициент теплопередачи для горячего тракта
        public double AlfaHot
        {
            get { return m_AlfaHot; }
            set { m_AlfaHot = value; }
        }

        // Коэффициент теплопередачи для холодного тракта
        public double AlfaCold
        {
            get { return m_AlfaCold; }
            set { m_AlfaCold = value; }
        }

        // Скорость потока в горячем тракте
        public double WCHot
        {
            get { return m_WCHot; }
            set { m_WCHot = value; }
        }

        // Скорость потока в холодном тракте
        public double WCCold
        {
            get { return m_WCCold; }
            set { m_WCCold = value; }
        }

        // Относительная скорость потока в горячем тракте
        public double WPHot
        {
            get { return m_WPHot; }
            set { m_WPHot = value; }
        }

        // Относительная скорость потока в холодном тракте
        public double WPCold
        {
            get { return m_WPCold; }
            set { m_WPCold = value; }
        }

        // Гидравлическое сопротивление порта в горячем тракте
        public double dPpHot
        {
            get { return m_dPpHot; }
            set { m_dPpHot = value; }
        }

        // Гидравлическое сопротивление пакета в горячем тракте
        public double dPcHot
        {
            get { return m_dPcHot; }
            set { m_dPcHot = value; }
        }

        // Гидравлическое сопротивление порта в холодном тракте
        public double dPpCold
        {
            get { return m_dPpCold; }
            set { m_dPpCold = value; }
        }

        // Гидравлическое сопротивление пакета в холодном тракте
        public double dPcCold
        {
            get { return m_dPcCold; }
            set { m_dPcCold = value; }
        }

        // Гидравлическое сопротивление в горячем тракте
        public double dPHot
        {
            // Total hot-side pressure drop is port drop plus pack drop; it has no setter and
            // changes only through those two.
            get { return m_dPcHot + m_dPpHot; }
        }

        // Гидравлическое сопротивление в холодном тракте
        public double dPCold
        {
            // Total cold-side drop, same rule as the hot side.
            get { return m_dPcCold + m_dPpCold; }
        }

        // Re горячего потока
        public double ReHot
        {
            get { return m_ReHot; }
            set { m_ReHot = value; }
        }

        // Re холодного потока
        public double ReCold
        {
            get { return m_ReCold; }
            set { m_ReCold = value; }
        }

        // Pr горячего потока
        public double PrHot
        {
            get { return m_PrHot; }
            set { m_PrHot = value; }
        }

        // Pr холодного потока
        public double PrCold
        {
            get { return m_PrCold; }
            set { m_PrCold = value; }
        }



        // Температура выхода горячего потока (output)
        public double T2
        {
            get { return m_T2; }
            set { m_T2 = value; }
        }

        // t выхода холодного потока
        public double T4
        {
            get { return m_T4; }
            set { m_T4 = value; }
        }

        // чувствительный элемент для Данцгастеру - выходящий ПТС из теплообменника
        public double OutDQ { get { return m_outDQ; } set { m_outDQ = value; } }

        #endregion


        // смысл - давать разрешение создавать жидкостный канал, в то время как перекисный еще
        // может существовать при текущих условиях
        public bool Mixed { get { return m_bMixed; } set { m_bMixed = value; } }

        // по возможности лучший канал для перекиси  
        public Channel ChannelType1 { get { return m_ChannelType1; } set { m_ChannelType1 = value; } }

        // первый канал всегда жидкостной ТМ
        public Channel ChannelType2 { get { return Channel.TM; } }

        // количество каналов, реализующих первый канал !!!!!!!!!!
        public int ChannelCount_TM { get { return m_ChannelCount_TM; } set { m_ChannelCount_TM = value; } }

        //  скорость основного потока в канале типа ТМ 
        public double WCHot_TM { get { return m_WCHot_TM; } set { m_WCHot_TM = value; } }

        //   скорость нагреваемого потока в канале типа ТМ
        public double WCCold_TM { get { return m_WCCold_TM; } set { m_WCCold_TM = value; } }

        // пересчитанные значения гидравлического сопротивления по основному потоку канала в первом канале 
        //(в случае смещанной конвекции каналы считаются разными)
        public double dPcHot_TM { get { return m_dPcHot_TM; } set { m_dPcHot_TM = value; } }

        // гидравлическое сопротивление по нагреваемому потоку канала в первом канале
        public double dPcCold_TM { get { return m_dPcCold_TM; } set { m_dPcCold_TM = value; } }

        //  Re основного потока в канале типа ТМ
        public double ReHot_TM { get { return m_ReHot_TM; } set { m_ReHot_TM = value; } }

        //   Re нагреваемого потока в канале типа ТМ
        public double ReCold_TM { get { return m_ReCold_TM; } set { m_ReCold_TM = value; } }

        // Проверка на различные пакеты прокладок
        public string FrameType { get { return m_sFrame; } set { m_sFrame = value; } }

        // Индекс пакета пакета прокладок
        public int FrameIndex { get { return m_nFrame; } set { m_nFrame = value; } }

        // Цена пластины кг на евро
        public float Price { get { return m_Price; } set { m_Price = value; } }

        private Channel m_ChannelType = Channel.TL;
        private double m_a = 0;
        private double m_b = 0;
        private double m_c = 0;
        private double m_d = 0;
        private double m_delta = 0;
        private double m_s = 0;
        private double m_l = 0;
        private double m_Ct = 0;
        private double m_dT = 0;

        private double m_DeltaEqual = 0;

        /// <summary>
        /// A1 and B1 start at 1 rather than 0, so an unset coefficient leaves a product unchanged.
        /// </summary>
        private double m_A1 = 1,
                       m_B1 = 1;

        /// <summary>
        /// Defaults: Reynolds exponent 1.0 and Prandtl exponent 0.43 until set.
        /// </summary>
        private double m_RePower = 1.0;
        private double m_PrPower = 0.43;

        private double m_Q = 0;
        private int m_ChannelsCount = 0;
        private double m_k = 0;
        private double m_ki = 0;
        private double m_kc = 0;
		
        private double m_WCHot = 0;
        private double m_WCCold = 0;
        private double m_WPHot = 0;
        private double m_WPCold = 0;
        private double m_dPpHot = 0;
        private double m_dPcHot = 0;
        private double m_dPpCold = 0;
        private double m_dPcCold = 0;
        private double m_ReHot = 0;
        private double m_ReCold = 0;
        private double m_PrHot = 0;
        private double m_PrCold = 0;
        private double m_T2 = 0;
        private double m_T4 = 0;
        private double m_outDQ = 0;
        private double m_square = 0;
        private double m_AlfaHot = 0;
        private double m_AlfaCold = 0;
        private double m_Weight = 0;
        private int m_Proc = 0;
        private double m_Volume = 0;

        private string m_loger = "";
        

        private bool m_bMixed = false;
        private Channel m_ChannelType1 = Channel.TK;

        private int m_ChannelCount_TM = 0;
        private double m_WCHot_TM = 0;
        private double m_WCCold_TM = 0;
        private double m_dPcHot_TM = 0;
        private double m_dPcCold_TM = 0;
        private double m_ReHot_TM = 0;
        private double m_ReCold_TM = 0;

        /// <summary>
        /// "UN" marks frame and configuration as not yet set.
        /// </summary>
        private string m_sFrame = "UN";
        private int m_nFrame = 0;
        private string m_sConfigure = "UN";
        private float m_Price = 0;
        private double m_R = 0;
        private double m_Ri = 0;
        private double m_TsOUT = 0;

        private double m_K1 = 0;
        private double m_K2 = 0;
        private double m_K3 = 0;
        private double m_L1 = 0;
        private double m_L2 = 0;
        private double m_L3 = 0;
        private double m_dT1 = 0;
        private double m_dT2 = 0;
        private double m_dT3 = 0;
    }
}
