/*
 * Number helpers: cutting a double to a given count of decimals, and parsing text whose decimal
 * separator may be a point or a comma.
 */
using System;
using System.Globalization;

namespace Utility
{
	/// <summary>
	/// Summary description for DigitalProcess.
	/// </summary>
	public class DigitalProcess
	{
		static public string GetDoubleFormat(double Val,int Sign)
		{
			long mul=1;
			if(Sign==0)
			{
				// Sign 0 adds 0.5 only when the fraction exceeds 0.5, so 2.7 becomes 3 but 2.5
				// stays 2; with Sign 2, 3.149 becomes 314 after scaling and then 3.14.
				if(Val-(long)Val>0.5) Val+=0.5;
			}
			for(int i=0;i<Sign;i++) mul*=10;
			return ((double)((long)(Val*mul))/(double)mul).ToString();
		}
		static public bool DoubleTryParse(string sItem,out double result)
		{
			result=0;
			bool bRes;
			bRes=true;
			// NumberStyles.Float allows no group separators, so under a point culture "1,5" fails
			// here and is then parsed as 1.5 by the second attempt.
			if(!Double.TryParse(sItem,NumberStyles.Float,CultureInfo.CurrentCulture,out result))
			{
				if(!Double.TryParse(sItem.Replace(',','.'),NumberStyles.Float,CultureInfo.CurrentCulture,out result))
				{
					if(!Double.TryParse(sItem.Replace('.',','),NumberStyles.Float,CultureInfo.CurrentCulture,out result))
					{
						bRes=false;
					}
				}
			}	
			return bRes;
		}

	}
}
