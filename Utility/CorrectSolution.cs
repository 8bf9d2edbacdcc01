/*
 * Rounds a percentage to the nearest value reachable with whole counts out of Plane-1 for
 * component TKTM or TMTL (compared case-insensitively); Plane below 4 or any other component gives
 * 0.
 */
using System;

namespace Utility
{
	/// <summary>
	/// Summary description for CorrectSolution.
	/// </summary>
	public class CorrectSolution
	{
		static public int Correct(int Plane,string Component,int Percent)
		{
			if(Plane<4) return 0;
			
			double N1Exact= (double)(Percent*(Plane-1))/100;
			string comp=Component.ToUpper();
			double N1e;
			N1e=0;
			int N_a;
			if(comp=="TKTM")
			{
				//Округление до ближайшего целого
				N_a=N1Exact-(int)N1Exact<0.5?(int)N1Exact:(int)N1Exact+1;
				//Проверка правил
				if(N_a<1)
				{
					N_a=1;
				}
				// Example: Plane 10, Percent 50 gives 4.5, rounded to 5, leaving 4 here; the
				// result 5/9*100 ≈ 55.6 is returned as 56.
				int NksteGmax=(int)Plane-N_a-1;
				if(NksteGmax<1)
				{
					NksteGmax=1;
					N_a--;
				}
				N1e=(double)N_a/((double)Plane-1)*100;
			}
			else if(comp=="TMTL")
			{
				//Округление до ближайшего целого
				int NtoE=N1Exact-(int)N1Exact<0.5?(int)N1Exact:(int)N1Exact+1;
				//Проверка правил
				if(NtoE<1) NtoE=1;
				N_a=(int)Plane-NtoE-1;
				if(N_a<1)
				{
					N_a=1;
					NtoE--;
				}
				N1e=(double)NtoE/((double)Plane-1)*100;
			}
			return Convert.ToInt32(N1e);
		}
	
	}
}
