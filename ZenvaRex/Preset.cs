using System.Drawing;
namespace ZenvaRex
{
	/// <summary>
	/// Used to encapsulate pen color, text color, background color and curve color.
	/// </summary>
	class Preset
	{
		private Color		m_ColorGrid;							// color of net lines
		private Color		m_ColorText;							// text color
		/// <summary>
		/// When Gradient is false this field is still set but only BackColor1 is read for the fill.
		/// </summary>
		private Color		m_BackColor1;							// if gradient - beginning of filling color otherwise - color of background
		private Color		m_BackColor2;							// if gradient - ending of filling color otherwise - NO_VALUE
		private Color		m_ColorCurve;							// color of curve drawing
		private bool		m_bGradient;							// gradient background flag
		private string		m_Name = "";

		/// <summary>
		/// Default preset is solid white with grey grid, black text and red curve, no gradient.
		/// </summary>
		public Preset()
		{	
			m_ColorGrid = Color.LightGray;							// set default color values
			m_ColorText = Color.Black;								//
			m_BackColor1 = Color.White;								//
			m_BackColor2 = Color.White;								//
			m_ColorCurve = Color.Red;								//
			m_Name = "Стандартный";									//
			m_bGradient = false;									//
		}
		
		// ----------------------------------------------------------------------------
		// Creates preset with specified name and colors
		public Preset(string Name, Color ColorGrid, Color ColorText, 
					Color BackColor, Color ColorCurve)
		{
			m_Name = Name;
			m_ColorGrid = ColorGrid;
			m_ColorText = ColorText;
			m_BackColor1 = BackColor; m_BackColor2 = Color.White;	// set value of filling inc gradient equal white 
			m_ColorCurve = ColorCurve;
			m_bGradient = false;									// no gradient
		}

		// ----------------------------------------------------------------------------
		// Creates new instance with gradient backround,set all parameters
		public Preset(string Name, Color ColorGrid, Color ColorText, 
					Color BackColor1, Color BackColor2, Color ColorCurve)
		{
			m_Name = Name;
			m_ColorGrid = ColorGrid;
			m_ColorText = ColorText;
			m_BackColor1 = BackColor1; m_BackColor2 = BackColor2;	// set colors for gradient
			m_ColorCurve = ColorCurve;
			m_bGradient = true;										// gradient
		}

		// ------------------------------------------ Properties (pack of)
		/// <value>Returns name of preset.</value>
		public string Name { get { return m_Name; } }

		/// <value>Net color</value>
		public Color ColorGrid { get { return m_ColorGrid; } }
		
		/// <value>Drawing text color</value>
		public Color ColorText { get { return m_ColorText; } }
		
		/// <value>First filling color</value>
		public Color BackColor1 { get { return m_BackColor1; } }
		
		/// <value>Last filling color</value>
		public Color BackColor2 { get { return m_BackColor2; } }
		
		/// <value>Curve color</value>
		public Color ColorCurve { get { return m_ColorCurve; } }
		
		/// <value>gradient flag</value>
		public bool Gradient { get { return m_bGradient; } }
	}
}
