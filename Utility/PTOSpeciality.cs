namespace Utility
{
	/// <summary>
	/// Языки названий исполнения (значения PTOSpeciality.Language).
	/// </summary>
	public class SpecialityLanguage
	{
		public const int Russian = 0;
		public const int English = 1;
	}

	/// <summary>
	/// Исполнение теплообменника: Index 0 - общепромышленное, 1 - специальное. Названия даются на
	/// языке Language; тексты берутся из KitConstant.
	/// </summary>
	public class PTOSpeciality
	{
		private int m_Index = 0;
		private int m_Language = SpecialityLanguage.Russian;

		public int Index
		{
			get { return m_Index; }
			set { m_Index = value; }
		}

		public int Language
		{
			get { return m_Language; }
			set { m_Language = value; }
		}

		/// <summary>
		/// Полное название, например "Общепромышленное" или "Special".
		/// </summary>
		public string FullName
		{
			get
			{
				if (m_Language == SpecialityLanguage.English)
					return m_Index == 0 ? KitConstant.PTOSpecialityO_En : KitConstant.PTOSpecialityS_En;
				return m_Index == 0 ? KitConstant.PTOSpecialityO : KitConstant.PTOSpecialityS;
			}
		}

		/// <summary>
		/// Буква исполнения в обозначении аппарата: первая буква полного названия ("О", "С", "I", "S").
		/// </summary>
		public string ShortName
		{
			get { return FullName.Substring(0, 1); }
		}
	}
}
