namespace Utility
{
	/// <summary>
	/// Константы уточнений. Если что-то нужно уточнить - начинаем отсюда.
	/// </summary>
	public class KitConstant
	{
		static public string ProcentString
		{ 
			get
			{
				return "%";
			}
		}

		static public string RotlString
		{
			get
			{
				return "м2К/МВт";
			}
		}

	/// <summary>
	/// Максимальная скорость для каналов полу
	/// </summary>
		static public double AirMaxChannelSu{get{return 60;}}
	/// <summary>
	/// Максимальная скорость для каналов полу
	/// </summary>
		static public double AirMaxChannelWa{get{return 40;}}
	/// <summary>
	/// Максимальная скорость для портов полу
	/// </summary>
		static public double AirMaxPortSu{get{return 80;}}
	/// <summary>
	/// Максимальная скорость для портов полу
	/// </summary>
		static public double AirMaxPortWa{get{return 60;}}
	/// <summary>
	/// Шаг изменяемой скорости в м/c
	/// </summary>
		static public int AirNStep{get{return 10;}}
	/// <summary>
	/// Прокладка VITON G для t=200
	/// </summary>
		static public string VITON_G_200{get{return "VITON G 200";}}
	/// <summary>
	/// Прокладка VITON I для t=160
	/// </summary>
		static public string VITON_I_160{get{return "VITON I 160";}}
	/// <summary>
	/// Прокладка EPDM для t=160
	/// </summary>
		static public string EPDM_160{get{return "EPDM 160";}}
	/// <summary>
	/// Прокладка EPDM для t=150
	/// </summary>
		static public string EPDM_150{get{return "EPDM 150";}}
	/// <summary>
	/// Прокладка NITRIL для t=135
	/// </summary>
		static public string NITRIL_135{get{return "NITRIL 135";}}
	/// <summary>
	/// Прокладка NITRIL для t=140
	/// </summary>
		static public string NITRIL_140{get{return "NITRIL 140";}}
	/// <summary>
	/// Прокладка по умалчанию
	/// </summary>
		static public string DefaultWrapper{get{return EPDM_150;}}
	/// <summary>
	/// Материал плиты AISI 316
	/// </summary>
		static public string AISI_316{get{return "AISI 316";}}
	/// <summary>
	/// Материал плиты по умалчанию
	/// </summary>
		static public string DefaultPlane{get{return AISI_316;}}
	/// <summary>
	/// Сообщение для выбора максимальной температуры для инженеров-концультантов
	/// </summary>
		static public string MessageIC_MaxT{get{return "Вы зарегистрировались как инженер-консультант, Вам не разрешается производить расчеты при максимальной температуре более 150 градусов.";}}
	/// <summary>
	/// среда по умалчанию
	/// </summary>
		static public string DefaultMedium{get{return "Новая среда";}}
		/// <summary>
		/// Design constants used by the calculation code; the meaning of each value is fixed by the
		/// callers that read them.
		/// </summary>
		static public double MinNu{get{return 4.36;}}
		/// <summary>
		/// Prefix of medium XML file names; Ini2xml_converter builds output files as this mask plus
		/// the medium name plus ".xml".
		/// </summary>
		static public string MediumMask{get{return "_SolvotroMedium_";}}
		static public string PTOSpecialityO{get{return "Общепромышленное";}}
		static public string PTOSpecialityS{get{return "Специальное";}}
		static public string PTOSpecialityO_En{get{return "Industrial";}}
		static public string PTOSpecialityS_En{get{return "Special";}}

		static public double KM{get{return 1.15;}}
		/// <summary>
		/// KM and KP are multipliers, E1 and E2 tolerances and LoopCounter an iteration cap,
		/// judging by their values; each keeps its meaning only in the calculation that reads it.
		/// </summary>
		static public double KP{get{return 0.9;}}
		static public int NTSCorrect{get{return 4;}}
		static public double E1{get{return 0.001;}}
		static public double E2{get{return 0.05;}}
		static public int LoopCounter{get{return 100;}}

		/// <summary>
		/// Result texts for the condensation cases, shown to the user as they stand.
		/// </summary>
		static public string PR_AirPhase{get{return "Охлаждение пара.";}}
		static public string PR_FullCondense{get{return "Полная конденсация (без доохлаждения)";}}
		static public string PR_NotFullCondense{get{return "Неполная коденсация.";}}
		static public string PR_Case30{get{return "Полная конденсация с доохлаждением конденсата.";}}
		static public string PR_Stop{get{return "Невозможно произвести расчет.";}}
		static public string PR_VeryBigG1{get{return "Слишком большой расход пара";}}


		/// <summary>
		/// XoutZero and XoutZero2 are two alternative limits for the outlet value; only callers
		/// decide which applies.
		/// </summary>
		static public double XoutZero{get{return 0.03;}}
		static public double XoutZero2{get{return 0;}}
		static public double SquareRelation{get{return 0.05;}}

		public KitConstant()
		{
		}

	}
}
