/*
 * Holds six fixed name strings exposed by position through the SL_ properties; IsTinkered tells
 * whether a given name is one of them.
 */
using System.Collections;

namespace Utility
{
	/// <summary>
	/// Summary description for TinkeredName.
	/// </summary>
	public class TinkeredName
	{
		private ArrayList m_list;
		public TinkeredName()
		{
			m_list=new ArrayList();
			m_list.Add("SL23");
			m_list.Add("SL32");
			m_list.Add("SL34");
			m_list.Add("SL70");
			m_list.Add("SL140");
			m_list.Add("SL333");
		}
		/// <summary>
		/// Properties read by index, so the Add order in the constructor fixes which string each
		/// returns.
		/// </summary>
		public string SL_23	{get{return (string)m_list[0];}}
		public string SL_32	{get{return (string)m_list[1];}}
		public string SL_34   {get{return (string)m_list[2];}}
		public string SL_70	{get{return (string)m_list[3];}}
		public string SL_140	{get{return (string)m_list[4];}}
		public string SL_333	{get{return (string)m_list[5];}}


		/// <summary>
		/// Exact, case-sensitive comparison: "sl23" or a null Name returns false.
		/// </summary>
		public bool IsTinkered(string Name)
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
	}
}
