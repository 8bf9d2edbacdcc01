using System;

namespace PhisicsDependency
{
	/// <summary>
	/// Линия насыщения воды по IAPWS-IF97 (область 4) и теплота парообразования.
	/// Давление в ата (кгс/см2), как его передают вызывающие: Па / 98067.
	/// </summary>
	internal static class Saturation
	{
		public const double Ata = 98067.0;
		private const double n1 = 0.11670521452767e4, n2 = -0.72421316703206e6, n3 = -0.17073846940092e2,
			n4 = 0.12020824702470e5, n5 = -0.32325550322333e7, n6 = 0.14915108613530e2,
			n7 = -0.48232657361591e4, n8 = 0.40511340542057e6, n9 = -0.23855557567849,
			n10 = 0.65017534844798e3;
		// границы области 4: тройная и критическая точки
		private const double Tmin = 273.16, Tmax = 647.096, Pmin = 611.657e-6, Pmax = 22.064;

		/// <summary>
		/// Давление насыщения, ата, при температуре t, C.
		/// </summary>
		public static double Ps(double t)
		{
			double T = Math.Min(Math.Max(t + 273.15, Tmin), Tmax);
			double th = T + n9 / (T - n10);
			double A = th * th + n1 * th + n2;
			double B = n3 * th * th + n4 * th + n5;
			double C = n6 * th * th + n7 * th + n8;
			double p = Math.Pow(2 * C / (-B + Math.Sqrt(B * B - 4 * A * C)), 4); // МПа
			return p * 1e6 / Ata;
		}

		/// <summary>
		/// Температура насыщения, C, при давлении p, ата.
		/// </summary>
		public static double Ts(double p)
		{
			double pm = Math.Min(Math.Max(p * Ata / 1e6, Pmin), Pmax);
			double b = Math.Pow(pm, 0.25);
			double E = b * b + n3 * b + n6;
			double F = n1 * b * b + n4 * b + n7;
			double G = n2 * b * b + n5 * b + n8;
			double D = 2 * G / (-F - Math.Sqrt(F * F - 4 * E * G));
			return (n10 + D - Math.Sqrt((n10 + D) * (n10 + D) - 4 * (n9 + n10 * D))) / 2 - 273.15;
		}
	}

	/// <summary>
	/// Плотность водяного пара, кг/м3. Без давления (P = 0) - сухой насыщенный пар при t;
	/// при давлении P (ата) - пар при P и t, не ниже температуры насыщения (перегретый пар
	/// пересчитан от насыщения как идеальный газ при постоянном давлении).
	/// </summary>
	public class WaterAirRo : IDependency
	{
		public double P { get; set; }

		public double Value(double t)
		{
			if (P <= 0)
				return Tables.SteamRo.Value(t);
			double ts = Saturation.Ts(P);
			return Tables.SteamRo.Value(ts) * (ts + 273.15) / (Math.Max(t, ts) + 273.15);
		}
	}

	/// <summary>
	/// Кинематическая вязкость водяного пара, м2/с: динамическая вязкость пара при t,
	/// делённая на плотность WaterAirRo при том же давлении P (ата).
	/// </summary>
	public class WaterAirVf : IDependency
	{
		private WaterAirRo m_Ro = new WaterAirRo();

		public double P
		{
			get { return m_Ro.P; }
			set { m_Ro.P = value; }
		}

		public double Value(double t)
		{
			return Tables.SteamMu.Value(t) / m_Ro.Value(t);
		}
	}

	/// <summary>
	/// Пар (Air) вместе со своим конденсатом (Liquid).
	/// </summary>
	public class CombineFeature
	{
		private IDependency m_R;

		public string Name { get; set; }
		public double MinT { get; set; }
		public double MaxT { get; set; }
		public PhisicFeatures Air { get; set; }
		public PhisicFeatures Liquid { get; set; }

		internal CombineFeature(IDependency r)
		{
			m_R = r;
		}

		/// <summary>
		/// Температура насыщения, C, при давлении p, ата.
		/// </summary>
		public double AirTs(double p)
		{
			return Saturation.Ts(p);
		}

		/// <summary>
		/// Давление насыщения, ата, при температуре t, C.
		/// </summary>
		public double AirPs(double t)
		{
			return Saturation.Ps(t);
		}

		/// <summary>
		/// Теплота конденсации пара сухостью x при температуре t, Дж/кг.
		/// </summary>
		public double AirDH(double t, double x, int side)
		{
			return m_R.Value(t) * x;
		}
	}
}
