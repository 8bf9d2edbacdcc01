using System;
using MathCore;

namespace PhisicsDependency
{
	/// <summary>
	/// Зависимость свойства среды от температуры, t в градусах C.
	/// </summary>
	public interface IDependency
	{
		double Value(double t);
	}

	/// <summary>
	/// Полином по коэффициентам, старшая степень первой: a[0]*t^(n-1) + ... + a[n-1]
	/// (так их отдаёт AproximationEx.LinearTrend: наклон, свободный член).
	/// </summary>
	public class PolynomialDependency : IDependency
	{
		private double[] m_Coeff = new double[0];

		public void SetCoeff(double[] a)
		{
			m_Coeff = a ?? new double[0];
		}

		public double Value(double t)
		{
			double v = 0;
			for (int i = 0; i < m_Coeff.Length; i++)
				v = v * t + m_Coeff[i];
			return v;
		}
	}

	/// <summary>
	/// Полином Лагранжа через контрольные точки (считает AproximationEx).
	/// </summary>
	public class Lagrang : IDependency
	{
		private AproximationEx m_Aprox = new AproximationEx();

		public void SetControlPoints(double[] X, double[] Y)
		{
			m_Aprox.SetLagrangControlPoints(X, Y);
		}

		public double Value(double t)
		{
			return m_Aprox.Lagrang(t);
		}
	}

	/// <summary>
	/// Кусочно-линейная функция по контрольным точкам; вне точек - значение крайней точки.
	/// </summary>
	public class Lines : IDependency
	{
		private double[] m_X = new double[0];
		private double[] m_Y = new double[0];

		public void SetControlPoints(double[] X, double[] Y)
		{
			int n = Math.Min(X.Length, Y.Length);
			m_X = new double[n];
			m_Y = new double[n];
			Array.Copy(X, m_X, n);
			Array.Copy(Y, m_Y, n);
			Array.Sort(m_X, m_Y);
		}

		public double Value(double t)
		{
			int n = m_X.Length;
			if (n == 0) return 0;
			if (t <= m_X[0]) return m_Y[0];
			if (t >= m_X[n - 1]) return m_Y[n - 1];
			int i = 1;
			while (m_X[i] < t) i++;
			return m_Y[i - 1] + (m_Y[i] - m_Y[i - 1]) * (t - m_X[i - 1]) / (m_X[i] - m_X[i - 1]);
		}
	}

	/// <summary>
	/// Квадратичный сплайн по контрольным точкам (считает AproximationEx.Spline2).
	/// </summary>
	public class Spline2 : IDependency
	{
		private double[] m_X = new double[0];
		private double[] m_Y = new double[0];

		public void SetControlPoints(double[] X, double[] Y)
		{
			m_X = X;
			m_Y = Y;
		}

		public double Value(double t)
		{
			return AproximationEx.Spline2(m_X, m_Y, t);
		}
	}

	/// <summary>
	/// Экспоненциально-гиперболическая зависимость A * exp(B / (t - C)), C - асимптота
	/// (коэффициенты даёт AproximationEx.ExpApproximate).
	/// </summary>
	public class ExpHyperbolic : IDependency
	{
		public double A { get; set; }
		public double B { get; set; }
		public double C { get; set; }

		public double Value(double t)
		{
			return A * Math.Exp(B / (t - C));
		}
	}

	/// <summary>
	/// Кинематическая вязкость, м2/с: динамическая вязкость (Па*с) / плотность (кг/м3).
	/// </summary>
	public class VfCommon : IDependency
	{
		private IDependency m_Mu;
		private IDependency m_Ro;

		public void SetDep(IDependency mu, IDependency ro)
		{
			m_Mu = mu;
			m_Ro = ro;
		}

		public double Value(double t)
		{
			return m_Mu.Value(t) / m_Ro.Value(t);
		}
	}
}
