namespace Utility
{
	/// <summary>
	/// Класс-костыль для ожидания событий с неограниченным временем и без лишних потоков.
	/// </summary>
	public class MyASync
	{
		/// <summary>
		/// A counter, not a flag: several SetEvent calls before Reset still give one true Signal.
		/// No locking is used.
		/// </summary>
		private int m_sync=0;
		public void SetEvent()
		{
			m_sync++;
		}
		public void Reset()
		{
			m_sync=0;
		}
		public bool Signal 
		{	
			get
			{
				return m_sync>0;
			}
			set
			{
				m_sync=value?1:0;
			}
		}
	}
}
