namespace PhisicsDependency
{
	/// <summary>
	/// Встроенные среды.
	/// </summary>
	internal static class Media
	{
		internal static PhisicFeatures Water()
		{
			// Water is valid from 0 to 200 C; the condensate below reuses the water tables up to
			// 240 C.
			return Tables.Liquid("Вода", "Water", 0, 200, Tables.WaterT, Tables.WaterRo, Tables.WaterCp, Tables.WaterLambda, Tables.WaterMu);
		}

		/// <summary>
		/// Встроенные жидкости в порядке, на который опираются вызывающие: 0 - вода,
		/// 1 - этиленгликоль, 2 - пропиленгликоль.
		/// </summary>
		internal static PhisicFeatures[] Liquids()
		{
			// Each call builds new objects, so changing ProcHot or ProcCold on one returned list
			// does not affect another.
			return new PhisicFeatures[] {
				Water(),
				Tables.Solution("Этиленгликоль", "Ethylene glycol", Tables.EgProc, Tables.EgT, Tables.EgRo, Tables.EgCp, Tables.EgLambda, Tables.EgMu, 30),
				Tables.Solution("Пропиленгликоль", "Propylene glycol", Tables.PgProc, Tables.PgT, Tables.PgRo, Tables.PgCp, Tables.PgLambda, Tables.PgMu, 30),
				Tables.Solution("Глицерин", "Glycerol", Tables.GlProc, Tables.GlT, Tables.GlRo, Tables.GlCp, Tables.GlLambda, Tables.GlMu, 30),
				Tables.Solution("Этиловый спирт", "Ethanol", Tables.EtProc, Tables.EtT, Tables.EtRo, Tables.EtCp, Tables.EtLambda, Tables.EtMu, 30),
				Tables.Solution("Метиловый спирт", "Methanol", Tables.MeProc, Tables.MeT, Tables.MeRo, Tables.MeCp, Tables.MeLambda, Tables.MeMu, 30),
				Tables.Solution("Рассол NaCl", "Sodium chloride brine", Tables.NaProc, Tables.NaT, Tables.NaRo, Tables.NaCp, Tables.NaLambda, Tables.NaMu, 20),
				Tables.Solution("Рассол CaCl2", "Calcium chloride brine", Tables.CaProc, Tables.CaT, Tables.CaRo, Tables.CaCp, Tables.CaLambda, Tables.CaMu, 20)
			};
		}

		internal static CombineFeature WaterSteam()
		{
			CombineFeature cf = new CombineFeature(Tables.Curve(Tables.WaterT, Tables.SteamR, 1000));
			cf.Name = "Водяной пар";
			cf.MinT = 0;
			cf.MaxT = 240;
			PhisicFeatures air = new PhisicFeatures();
			air.Name = cf.Name;
			air.EnglishName = "Steam";
			air.MinT = cf.MinT;
			air.MaxT = cf.MaxT;
			// Ro, Vf and Vw each get their own object, and each keeps its own P.
			air.SetRo(new WaterAirRo());
			air.SetCp(Tables.Curve(Tables.WaterT, Tables.SteamCp, 1000));
			air.SetLambda(Tables.Curve(Tables.WaterT, Tables.SteamLambda));
			// WaterAirVf is not a VfCommon, so these calls go to the internal IDependency
			// overloads.
			air.SetVf(new WaterAirVf());
			air.SetVw(new WaterAirVf());
			cf.Air = air;
			cf.Liquid = Tables.Liquid("Конденсат", "Condensate", 0, 240, Tables.WaterT, Tables.WaterRo, Tables.WaterCp, Tables.WaterLambda, Tables.WaterMu);
			return cf;
		}
	}
}
