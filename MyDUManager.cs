using System;

namespace HotExchager_Solver
{
	/// <summary>
	/// Условный проход (Ду) трубопровода для расхода воды: наименьший Ду из ряда, в котором
	/// скорость не выше 1,5 м/с.
	/// </summary>
	internal class MyDUManager
	{
		private static readonly int[] c_Dy = { 15, 20, 25, 32, 40, 50, 65, 80, 100, 125, 150, 200, 250, 300, 350, 400, 500, 600 };
		private const double c_Wmax = 1.5;
		private const double c_Ro = 1000.0;

		/// <summary>
		/// G - массовый расход, кг/с; результат - Ду в мм, например 2 кг/с дают "50".
		/// </summary>
		public string GetDyAsString(double G)
		{
			int i = 0;
			while (i < c_Dy.Length - 1)
			{
				double d = c_Dy[i] / 1000.0;
				if (G / c_Ro / (Math.PI * d * d / 4.0) <= c_Wmax)
					break;
				i++;
			}
			return c_Dy[i].ToString();
		}
	}
}
