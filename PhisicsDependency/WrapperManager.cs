using System.Collections;
using Utility;

namespace PhisicsDependency
{
	/// <summary>
	/// Прокладка и её предельная температура, C.
	/// </summary>
	public class Wrapper
	{
		public string Name { get; set; }
		public int MaxT { get; set; }
	}

	/// <summary>
	/// Прокладки (имена - ключи цен Furniture), и список прокладок, годных для заданной
	/// максимальной температуры (CreateHotList).
	/// </summary>
	public class WrapperManager
	{
		private ArrayList m_Wrappers = new ArrayList();
		private ArrayList m_HotList = new ArrayList();

		public WrapperManager()
		{
			Add(KitConstant.NITRIL_135, KitTemperature.MaxT[0]);
			Add(KitConstant.NITRIL_140, KitTemperature.MaxT[1]);
			Add(KitConstant.EPDM_150, KitTemperature.MaxT[2]);
			Add(KitConstant.EPDM_160, KitTemperature.MaxT[3]);
			Add(KitConstant.VITON_I_160, KitTemperature.MaxT[3]);
			Add(KitConstant.VITON_G_200, KitTemperature.MaxT[4]);
		}

		private void Add(string name, int maxT)
		{
			Wrapper w = new Wrapper();
			w.Name = name;
			w.MaxT = maxT;
			m_Wrappers.Add(w);
		}

		public int Count { get { return m_Wrappers.Count; } }

		public string GetName(int i)
		{
			return GetWrapper(i).Name;
		}

		public Wrapper GetWrapper(int i)
		{
			return (Wrapper)m_Wrappers[i];
		}

		/// <summary>
		/// Оставляет прокладки, выдерживающие температуру maxT.
		/// </summary>
		public void CreateHotList(int maxT)
		{
			m_HotList.Clear();
			foreach (Wrapper w in m_Wrappers)
				if (w.MaxT >= maxT)
					m_HotList.Add(w);
		}

		public int HotListCount { get { return m_HotList.Count; } }

		public string GetNameFromHotList(int i)
		{
			return ((Wrapper)m_HotList[i]).Name;
		}
	}
}
