using System;

namespace PhisicsDependency
{
	/// <summary>
	/// Жидкая среда: плотность (кг/м3), теплоёмкость (Дж/(кг К)), теплопроводность (Вт/(м К)),
	/// кинематическая вязкость (м2/с) в ядре потока (Vf) и при температуре стенки (Vw).
	/// Раствор (Mixed) задан таблицами при нескольких концентрациях (%); свойства при заданной
	/// концентрации интерполируются между ними. Сторона 0 берёт концентрацию ProcHot, 1 - ProcCold.
	/// </summary>
	public class PhisicFeatures
	{
		private IDependency m_Ro, m_Cp, m_Lambda, m_Vf, m_Vw;
		private int[] m_Procs;
		private PhisicFeatures[] m_Solutions;
		private string m_EnglishName;

		public string Name { get; set; }
		/// <summary>
		/// Для среды, заданной пользователем, английского имени нет - берётся Name.
		/// </summary>
		public string EnglishName
		{
			get { return m_EnglishName ?? Name; }
			set { m_EnglishName = value; }
		}
		public double MinT { get; set; }
		public double MaxT { get; set; }
		public bool Mixed { get { return m_Solutions != null; } }
		public int MinProc { get { return Mixed ? m_Procs[0] : 0; } }
		public int MaxProc { get { return Mixed ? m_Procs[m_Procs.Length - 1] : 0; } }
		public int ProcHot { get; set; }
		public int ProcCold { get; set; }

		public PhisicFeatures()
		{
			Name = "";
		}

		/// <summary>
		/// Раствор: solutions[i] - свойства при концентрации procs[i] (по возрастанию).
		/// </summary>
		internal void SetSolutions(int[] procs, PhisicFeatures[] solutions, int proc)
		{
			m_Procs = procs;
			m_Solutions = solutions;
			ProcHot = ProcCold = proc;
		}

		public void SetRo(IDependency dep) { m_Ro = dep; }
		public void SetCp(IDependency dep) { m_Cp = dep; }
		public void SetLambda(IDependency dep) { m_Lambda = dep; }
		public void SetVf(VfCommon dep) { m_Vf = dep; }
		public void SetVw(VfCommon dep) { m_Vw = dep; }
		internal void SetVf(IDependency dep) { m_Vf = dep; }
		internal void SetVw(IDependency dep) { m_Vw = dep; }

		public IDependency GetRo() { return Mixed ? new Solution(this, 0) : m_Ro; }
		public IDependency GetCp() { return Mixed ? new Solution(this, 1) : m_Cp; }
		public IDependency GetLambda() { return Mixed ? new Solution(this, 2) : m_Lambda; }
		public IDependency GetVf() { return Mixed ? new Solution(this, 3) : m_Vf; }
		public IDependency GetVw() { return Mixed ? new Solution(this, 4) : (m_Vw ?? m_Vf); }

		public double Ro(double t, int side) { return Get(0, t, side); }
		public double Cp(double t, int side) { return Get(1, t, side); }
		public double Lambda(double t, int side) { return Get(2, t, side); }
		public double Vf(double t, int side) { return Get(3, t, side); }
		public double Vw(double t, int side) { return Get(4, t, side); }

		/// <summary>
		/// Производная теплоёмкости по температуре, Дж/(кг К2).
		/// </summary>
		public double Dif_Cp(double t, int side)
		{
			const double h = 0.5;
			return (Cp(t + h, side) - Cp(t - h, side)) / (2 * h);
		}

		private double Own(int prop, double t)
		{
			switch (prop)
			{
				case 0: return m_Ro.Value(t);
				case 1: return m_Cp.Value(t);
				case 2: return m_Lambda.Value(t);
				case 3: return m_Vf.Value(t);
				default: return (m_Vw ?? m_Vf).Value(t);
			}
		}

		private double Get(int prop, double t, int side)
		{
			if (!Mixed)
				return Own(prop, t);
			double proc = side == 0 ? ProcHot : ProcCold;
			int n = m_Procs.Length;
			if (proc <= m_Procs[0]) return m_Solutions[0].Own(prop, t);
			if (proc >= m_Procs[n - 1]) return m_Solutions[n - 1].Own(prop, t);
			int i = 1;
			while (m_Procs[i] < proc) i++;
			double v0 = m_Solutions[i - 1].Own(prop, t);
			double v1 = m_Solutions[i].Own(prop, t);
			return v0 + (v1 - v0) * (proc - m_Procs[i - 1]) / (m_Procs[i] - m_Procs[i - 1]);
		}

		/// <summary>
		/// Свойство раствора при концентрации стороны side, как зависимость от температуры.
		/// </summary>
		private class Solution : IDependency
		{
			private PhisicFeatures m_Owner;
			private int m_Prop;

			public Solution(PhisicFeatures owner, int prop)
			{
				m_Owner = owner;
				m_Prop = prop;
			}

			public double Value(double t)
			{
				return m_Owner.Get(m_Prop, t, 0);
			}
		}
	}
}
