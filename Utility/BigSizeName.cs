/*
 * Keeps a fixed list of sixteen name strings and derives per-name parameters from it. IsBigSize
 * tests whether a name is in the list, and GetDeltaP picks 0.0005 or 0.0006 from the name and
 * MaxPowerIndex. GetDeltaPS renders that value scaled by 1000 with a point as decimal separator,
 * and GetL returns MaxPowerIndex, or zero for two names. The named properties read the list by
 * position, so they and every method that uses them depend on the constructor's Add order.
 */
using System;
using System.Collections;

namespace Utility
{
	/// <summary>
	/// Summary description for BigSizeName.
	/// </summary>
	public class BigSizeName
	{
		private ArrayList m_list;
		public BigSizeName()
		{
			m_list=new ArrayList();
			m_list.Add("HH-110");
			m_list.Add("HH-113");
			m_list.Add("HH-81");
			m_list.Add("HH-121");
			m_list.Add("HH-188");
			m_list.Add("HH-251");
			m_list.Add("HH-145");
			m_list.Add("HH-210");
			m_list.Add("HH-201");
			m_list.Add("HH-86");
			m_list.Add("HH-130");
			m_list.Add("HH-152");
			m_list.Add("HH-220");
			m_list.Add("HH-100");
			m_list.Add("HH-43");
			m_list.Add("HH-65");
		}
		/// <summary>
		/// Each property returns the string at a fixed index, so inserting or reordering Adds in
		/// the constructor silently remaps these names.
		/// </summary>
		public string HH_110	{get{return (string)m_list[0];}}
		public string HH_113	{get{return (string)m_list[1];}}
		public string HH_81     {get{return (string)m_list[2];}}
		public string HH_121	{get{return (string)m_list[3];}}
		public string HH_188	{get{return (string)m_list[4];}}
		public string HH_251	{get{return (string)m_list[5];}}
		public string HH_145	{get{return (string)m_list[6];}}
		public string HH_210    {get{return (string)m_list[7];}}
		public string HH_201	{get{return (string)m_list[8];}}
		public string HH_86		{get{return (string)m_list[9];}}
		public string HH_130    {get{return (string)m_list[10];}}
		public string HH_152	{get{return (string)m_list[11];}}
		public string HH_220    {get{return (string)m_list[12];}}
		public string HH_100    {get{return (string)m_list[13];}}
		public string HH_43	    {get{return (string)m_list[14];}}
		public string HH_65	    {get{return (string)m_list[15];}}

		/// <summary>
		/// Linear, case-sensitive exact match against all sixteen entries; a null or unlisted Name
		/// gives false.
		/// </summary>
		public bool IsBigSize(string Name)
		{
			IEnumerator en=m_list.GetEnumerator();
			bool bRes=false;
			while(en.MoveNext())
			{
				if(Name==(string)en.Current)
				{
					bRes=true;
					break;
				}
			}
			return bRes;
		}
		public double GetDeltaP(string Name,int MaxPowerIndex)
		{
			double deltaP=0.0005d;
			// With MaxPowerIndex 1, twelve names get 0.0006 while "HH-110", "HH-113", "HH-210" and
			// "HH-86" keep the 0.0005 default; any other index raises only "HH-201".
			if(MaxPowerIndex==1)
			{
				if(Name==HH_201)
				{
					deltaP=0.0006d;
				}
				else if(Name==HH_43)
				{
					deltaP=0.0006d;
				}
				else if(Name==HH_65)
				{
					deltaP=0.0006d;
				}
				else if(Name==HH_100)
				{
					deltaP=0.0006d;
				}
				else if(Name==HH_130)
				{
					deltaP=0.0006d;
				}
				else if(Name==HH_152)
				{
					deltaP=0.0006d;
				}
				else if(Name==HH_220)
				{
					deltaP=0.0006d;
				}
				else if(Name==HH_81)
				{
					deltaP=0.0006d;
				}
				else if(Name==HH_121)
				{
					deltaP=0.0006d;
				}
				else if(Name==HH_188)
				{
					deltaP=0.0006d;
				}
				else if(Name==HH_251)
				{
					deltaP=0.0006d;
				}
				else if(Name==HH_145)
				{
					deltaP=0.0006d;
				}

			}
			else
			{
				if(Name==HH_201) deltaP=0.0006d;
			}
			return deltaP;
		}
		public string GetDeltaPS(string Name,int MaxPowerIndex)
		{
			// Scaling by 1000 turns 0.0005 into about 0.5, and the Replace keeps a point separator
			// even under a culture that formats with a comma.
			double deltaP=GetDeltaP(Name,MaxPowerIndex)*1000;
			string s=deltaP.ToString();
			return s.Replace(",",".");
		}
		public int GetL(string Name,int MaxPowerIndex)
		{
			int l=MaxPowerIndex;
			if(Name==HH_201) l=0;
			if(Name==HH_210) l=0;
			return l;
		}
	}
}
