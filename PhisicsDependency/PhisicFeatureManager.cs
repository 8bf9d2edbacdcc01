using System.Collections;

namespace PhisicsDependency
{
	/// <summary>
	/// Список сред: встроенные жидкости (0 - вода, 1 - раствор этиленгликоля, 2 - раствор
	/// пропиленгликоля, 3 - глицерина, 4 - этилового спирта, 5 - метилового спирта,
	/// 6 - рассол NaCl, 7 - рассол CaCl2), затем добавленные пользователем (Add), и пары с
	/// конденсатом (0 - водяной пар).
	/// </summary>
	public class PhisicFeatureManager
	{
		private ArrayList m_Features = new ArrayList();
		private ArrayList m_Combines = new ArrayList();

		public PhisicFeatureManager()
		{
			m_Features.AddRange(Media.Liquids());
			m_Combines.Add(Media.WaterSteam());
		}

		public int Count { get { return m_Features.Count; } }
		public int CombineCount { get { return m_Combines.Count; } }

		public void Add(PhisicFeatures features)
		{
			m_Features.Add(features);
		}

		public string GetName(int i)
		{
			return GetPhisicFeatures(i).Name;
		}

		public PhisicFeatures GetPhisicFeatures(int i)
		{
			return (PhisicFeatures)m_Features[i];
		}

		public string GetCombineName(int i)
		{
			return GetCombineFeature(i).Name;
		}

		public CombineFeature GetCombineFeature(int i)
		{
			return (CombineFeature)m_Combines[i];
		}
	}
}
