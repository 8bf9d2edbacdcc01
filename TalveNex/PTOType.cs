namespace TalveNex
{
	/// <summary>
	/// Values of HotExchanger.PTOType: plate-type 0 (Plain, Hotran, BB67) and the tinkered type 1.
	/// </summary>
	public static class PTOType { public const int Plain = 0, Tinkered = 1, Hotran = 0, BB67 = 0; }
}
