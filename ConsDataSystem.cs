namespace HotExchager_Solver
{
	/// <summary>
	/// Исходные данные одной системы на странице мастера frmELSALIO: какие величины заданы
	/// (нагрузка, температуры, запас поверхности), выбранное решение и единицы, в которых
	/// страница их показывает.
	/// </summary>
	internal class ConsDataSystem
	{
		public bool Q = false;
		public bool T1 = false;
		public bool T2 = false;
		public bool T3 = false;
		public bool T4 = false;
		public bool DQ = false;
		/// <summary>
		/// Номер выбранного решения в списке (не более пяти).
		/// </summary>
		public int SolutionIndex = 0;
		/// <summary>
		/// Единицы: нагрузки (3 - Гкал/ч), расхода (1 - т/ч), потерь давления (1 - м. вод. ст.).
		/// </summary>
		public int QIndex = 3;
		public int GIndex = 1;
		public int DPIndex = 1;
		/// <summary>
		/// Номер максимальной температуры в KitTemperature.MaxT и выбранная по ней прокладка.
		/// </summary>
		public int MaxTIndex = Utility.KitTemperature.DefaultIndex;
		public string WrapperName = Utility.KitConstant.DefaultWrapper;

		public ConsDataSystem Copy()
		{
			return (ConsDataSystem)MemberwiseClone();
		}

		public void SetupToFalse()
		{
			Q = T1 = T2 = T3 = T4 = DQ = false;
		}
	}
}
