/*
 * Collects controls so that Hide and Show can toggle all their Visible flags at once.
 */
using System.Windows.Forms;
namespace Utility
{
	/// <summary>
	/// Summary description for VisioManager.
	/// </summary>
	public class VisioManager
	{
		System.Collections.ArrayList m_list=new System.Collections.ArrayList();
		public VisioManager()
		{
		}
		public void Add(Control obj)
		{
			m_list.Add(obj);
		}
		/// <summary>
		/// Sets every added control in insertion order; a control added twice is simply set twice.
		/// </summary>
		private void Visio(bool bVisial)
		{
			System.Collections.IEnumerator en=m_list.GetEnumerator();
			while(en.MoveNext())
			{
				Control cur=(Control)en.Current;
				cur.Visible=bVisial;
			}
		}
		public void Hide()
		{
			Visio(false);
		}
		public void Show()
		{
			Visio(true);
		}
		

	}
}
