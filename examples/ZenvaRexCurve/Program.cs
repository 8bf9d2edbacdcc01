using System;
using System.Drawing;
using System.Drawing.Imaging;
using ZenvaRex;

// Usage: ZenvaRexCurve.exe out.png
class Program
{
	static int Main(string[] args)
	{
		if (args.Length != 1)
		{
			Console.Error.WriteLine("usage: ZenvaRexCurve.exe out.png");
			return 1;
		}
		MyChart chart = new MyChart();
		chart.Caption = "y = 50 + 40 sin(x / 15)";
		for (int x = 0; x <= 100; x += 2)
			chart.Add(x, 50 + 40 * Math.Sin(x / 15.0));
		chart.PresetIndex = 1;
		using (Bitmap bmp = new Bitmap(480, 320))
		{
			Graphics g = Graphics.FromImage(bmp);
			chart.SetupSize(bmp.Width, bmp.Height);
			chart.Render(ref g);
			g.Dispose();
			bmp.Save(args[0], ImageFormat.Png);
		}
		return 0;
	}
}
