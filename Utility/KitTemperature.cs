/*
 * Shared table of maximum temperatures where DefaultIndex selects 150 and IndexBy200 selects 200;
 * MaxT hands out the array itself, so a caller's change is seen everywhere.
 */
namespace Utility
{
	/// <summary>
	/// Summary description for KitTemperature.
	/// </summary>
	public class KitTemperature
	{
		static private int[] m_MaxT={135,140,150,160,200};

		public KitTemperature()
		{
		}
		static public int DefaultIndex{get{return 2;}}
		static public int IndexBy200{get{return 4;}}
		static public int[]MaxT{get{return m_MaxT;}}
	}
}
