using Utility;

namespace TalveNex
{
	/// <summary>
	/// Материалы пластин (имена - ключи цен Furniture) и их теплопроводность, Вт/(м К).
	/// </summary>
	public class PlaneManager
	{
		private string[] m_Names = { KitConstant.AISI_316 };
		// AISI 316 при 20-100 C
		private double[] m_LambdaP = { 16.3 };

		public string GetName(int i)
		{
			return m_Names[i];
		}

		public double GetLambdaP(int i)
		{
			return m_LambdaP[i];
		}
	}
}
