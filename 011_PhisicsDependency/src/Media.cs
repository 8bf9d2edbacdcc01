namespace PhisicsDependency
{
	/// <summary>
	/// Встроенные среды.
	/// </summary>
	internal static class Media
	{
		internal static PhisicFeatures Water()
		{
			return Tables.Liquid("Вода", "Water", 0, 200, Tables.WaterT, Tables.WaterRo, Tables.WaterCp, Tables.WaterLambda, Tables.WaterMu);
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
			air.SetRo(new WaterAirRo());
			air.SetCp(Tables.Curve(Tables.WaterT, Tables.SteamCp, 1000));
			air.SetLambda(Tables.Curve(Tables.WaterT, Tables.SteamLambda));
			air.SetVf(new WaterAirVf());
			air.SetVw(new WaterAirVf());
			cf.Air = air;
			cf.Liquid = Tables.Liquid("Конденсат", "Condensate", 0, 240, Tables.WaterT, Tables.WaterRo, Tables.WaterCp, Tables.WaterLambda, Tables.WaterMu);
			return cf;
		}
	}
}
