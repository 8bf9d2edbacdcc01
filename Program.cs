using System;
using System.Globalization;
using System.Threading;
using System.Windows.Forms;

namespace HotExchager_Solver
{
	static class Program
	{
		/// <summary>
		/// Поля ввода читают числа с десятичной запятой (Text.Replace('.', ',')), поэтому
		/// программа работает в культуре ru-RU.
		/// </summary>
		[STAThread]
		static void Main()
		{
			CultureInfo ru = new CultureInfo("ru-RU");
			Thread.CurrentThread.CurrentCulture = ru;
			Thread.CurrentThread.CurrentUICulture = ru;
			Application.EnableVisualStyles();
			Application.Run(new Form1());
		}
	}
}
