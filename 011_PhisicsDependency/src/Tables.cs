namespace PhisicsDependency
{
	/// <summary>
	/// Табличные свойства встроенных сред: контрольные точки из опубликованных справочных таблиц,
	/// между ними - кусочно-линейная интерполяция (Lines).
	/// </summary>
	internal static class Tables
	{
		internal static Lines Curve(double[] X, double[] Y)
		{
			Lines l = new Lines();
			l.SetControlPoints(X, Y);
			return l;
		}

		internal static Lines Curve(double[] X, double[] Y, double scale)
		{
			double[] s = new double[Y.Length];
			for (int i = 0; i < Y.Length; i++)
				s[i] = Y[i] * scale;
			return Curve(X, s);
		}

		/// <summary>
		/// Среда по таблицам: ro кг/м3, cp кДж/(кг К), lambda Вт/(м К), mu мПа*с (динамическая;
		/// кинематическая вязкость = mu / ro).
		/// </summary>
		internal static PhisicFeatures Liquid(string name, string englishName, double minT, double maxT,
			double[] t, double[] ro, double[] cp, double[] lambda, double[] mu)
		{
			PhisicFeatures ph = new PhisicFeatures();
			ph.Name = name;
			ph.EnglishName = englishName;
			ph.MinT = minT;
			ph.MaxT = maxT;
			IDependency dRo = Curve(t, ro);
			ph.SetRo(dRo);
			ph.SetCp(Curve(t, cp, 1000));
			ph.SetLambda(Curve(t, lambda));
			VfCommon vf = new VfCommon();
			vf.SetDep(Curve(t, mu, 0.001), dRo);
			ph.SetVf(vf);
			ph.SetVw(vf);
			return ph;
		}

		// Вода и водяной пар на линии насыщения (IAPWS-95 / IAPWS-IF97, таблицы свойств воды и пара).
		internal static readonly double[] WaterT = { 0.01, 10, 20, 30, 40, 50, 60, 70, 80, 90, 100, 110, 120, 130, 140, 150, 160, 170, 180, 190, 200, 220, 240 };
		internal static readonly double[] WaterRo = { 999.8, 999.7, 998.2, 995.7, 992.2, 988.0, 983.2, 977.8, 971.8, 965.3, 958.4, 950.9, 943.1, 934.8, 926.1, 917.0, 907.4, 897.3, 886.9, 876.0, 864.7, 840.3, 813.7 };
		internal static readonly double[] WaterCp = { 4.220, 4.196, 4.184, 4.180, 4.179, 4.181, 4.185, 4.190, 4.197, 4.205, 4.216, 4.229, 4.245, 4.263, 4.285, 4.310, 4.339, 4.371, 4.408, 4.449, 4.497, 4.613, 4.765 };
		internal static readonly double[] WaterLambda = { 0.561, 0.580, 0.598, 0.615, 0.631, 0.644, 0.654, 0.663, 0.670, 0.675, 0.679, 0.682, 0.683, 0.684, 0.683, 0.682, 0.680, 0.677, 0.673, 0.669, 0.663, 0.650, 0.632 };
		internal static readonly double[] WaterMu = { 1.792, 1.307, 1.002, 0.798, 0.653, 0.547, 0.467, 0.404, 0.355, 0.315, 0.282, 0.255, 0.232, 0.213, 0.197, 0.183, 0.170, 0.160, 0.150, 0.142, 0.134, 0.122, 0.111 };
		internal static readonly double[] SteamRoSat = { 0.004854, 0.009406, 0.01731, 0.03041, 0.05124, 0.08315, 0.1304, 0.1984, 0.2937, 0.4239, 0.5981, 0.8269, 1.122, 1.497, 1.967, 2.548, 3.259, 4.118, 5.159, 6.395, 7.861, 11.62, 16.74 };
		internal static readonly double[] SteamCp = { 1.854, 1.862, 1.867, 1.875, 1.885, 1.900, 1.916, 1.936, 1.962, 1.993, 2.029, 2.071, 2.120, 2.177, 2.244, 2.314, 2.420, 2.490, 2.590, 2.710, 2.840, 3.110, 3.520 };
		internal static readonly double[] SteamLambda = { 0.0171, 0.0176, 0.0182, 0.0189, 0.0196, 0.0204, 0.0212, 0.0221, 0.0230, 0.0240, 0.0251, 0.0262, 0.0275, 0.0288, 0.0301, 0.0316, 0.0331, 0.0347, 0.0364, 0.0382, 0.0401, 0.0442, 0.0487 };
		internal static readonly double[] SteamMuSat = { 0.00922, 0.00946, 0.00973, 0.01001, 0.01031, 0.01062, 0.01093, 0.01126, 0.01159, 0.01193, 0.01227, 0.01261, 0.01296, 0.01330, 0.01365, 0.01399, 0.01434, 0.01468, 0.01502, 0.01537, 0.01571, 0.01641, 0.01712 };
		// теплота парообразования, кДж/кг
		internal static readonly double[] SteamR = { 2500.9, 2477.2, 2453.5, 2429.8, 2406.0, 2382.0, 2357.7, 2333.0, 2308.0, 2282.5, 2256.4, 2229.7, 2202.1, 2173.7, 2144.3, 2113.8, 2082.0, 2048.8, 2014.2, 1977.9, 1939.8, 1857.4, 1765.5 };

		internal static readonly Lines SteamRo = Curve(WaterT, SteamRoSat);
		internal static readonly Lines SteamMu = Curve(WaterT, SteamMuSat, 0.001);
	}
}
