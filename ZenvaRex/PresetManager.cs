using System.Drawing;
using System.Drawing.Drawing2D;
using System.Collections;

namespace ZenvaRex
{
	/// <summary> Reference <c> Link class Preset </c>.</summary>
	///           <seealso cref="Preset"/>
	/// <summary> This manager of <c> Preset object's </c> collection. Manages the collection,
	///           performed initialization of all the templates used class constructors. </summary>
	/// <summary> Manages the selection from the collection <c> Preset class Preset </c>
	///           and slot in the collection on drawing mode. </summary>
	class PresetManager
	{
		/// <summary>
		/// Holds Preset objects only; the properties cast each element to Preset without a check.
		/// </summary>
		private ArrayList		m_list;							// objects collection <c>link <seealso cref="Preset object in Preset.cs"/>
		private Rectangle		m_rect;							// rectangle
		/// <summary>
		/// Every property indexes the list with this value, so it must stay in 0..Count-1 or the
		/// getters throw.
		/// </summary>
		private int				m_nCurIndex;					// current object number in the collection
		
		// ----------------------------------------------------------------------------
		/// <summary> Creates the collection of default templates. </summary>
		public PresetManager()
		{
			m_list = new ArrayList();									// create empty collection

			// add standard templates in the collection
			m_list.Add ( new Preset( "Стандартная", Color.LightGray, Color.Black, 
									Color.White, Color.Red ) );
			m_list.Add( new Preset( "Стандартная (градиент)", Color.White, Color.Black, 
								Color.White, Color.Gray, Color.Red) );
			m_list.Add( new Preset( "Вишня", Color.FromArgb(250,200,200), Color.FromArgb(250,200,200), 
									Color.FromArgb(120, 20, 20), Color.Coral) );
			m_list.Add( new Preset( "Вишня (градиент)", Color.FromArgb(250,200,200), Color.FromArgb(250,200,200), 
							Color.FromArgb(150, 20, 20), Color.FromArgb(60, 10, 10), Color.Coral) );
			m_list.Add( new Preset( "Оливково-зеленая", Color.FromArgb(230,250,200), Color.FromArgb(230,250,200), 
							Color.FromArgb(75, 105, 24), Color.GreenYellow) );
			m_list.Add( new Preset( "Оливково-зеленая (градиент)", Color.FromArgb(230,250,200), Color.FromArgb(230,250,200), 
							Color.FromArgb(100, 140, 30), Color.FromArgb(50, 70, 15), Color.GreenYellow) );
			m_list.Add( new Preset( "Бежевая", Color.DarkGray, Color.DarkRed, 
							Color.FromArgb(255, 236, 219), Color.Brown ) );
			m_list.Add( new Preset( "Бежевая (градиент)", Color.DarkGray, Color.DarkRed, 
							Color.FromArgb(255, 236, 219), Color.FromArgb(255, 199, 131), Color.Brown ) );
			m_list.Add( new Preset( "Черника", Color.FromArgb(230,230,255), Color.FromArgb(230,230,255), 
							Color.FromArgb(10, 10, 80), Color.FromArgb( 0,250,255 ) ) );
			m_list.Add( new Preset( "Черника (градиент)", Color.FromArgb(230,230,255), Color.FromArgb(230,230,255), 
							Color.FromArgb(20, 20, 160),  Color.FromArgb(5, 5, 40), Color.FromArgb( 0,250,255 ) ) );
			m_list.Add( new Preset( "Ирис", Color.DarkGray, Color.DarkOrchid,
							Color.FromArgb(255, 240, 240),Color.Orchid) );
			m_list.Add( new Preset( "Морская волна", Color.FromArgb(170, 250, 250), Color.FromArgb(170, 250, 250),
							Color.FromArgb(60, 160, 160), Color.FromArgb(30, 80, 80), Color.FromArgb(0, 255, 155) ) );

			// Starts at 1x1 so a gradient brush can be built before the real size is set; a
			// zero-sized rectangle makes LinearGradientBrush throw.
			m_rect = new Rectangle(0,0,1,1);						// default rectangle
			m_nCurIndex = 0;										// first object - default
		}


		// ----------------------------------------------------- Properties
		/// <value> Shows number of templates <c> Preset objects </c> in the collection </value>
		public int Count { get { return m_list.Count; } }


		/// <value> Sets the dimensions of the rectangle of the drawing.
		///         There is rectangle - a window shifts, altered, other events.
		///         In rectangle the rotary pattern and writing
		///         If there are any changes in the dimensions of the 
		///         window in which conducted drawing, changing 
		///         settings in this field and pass it over the current template to his .</value>
		public Rectangle MyRect
		{
			get { return m_rect; }
			set { m_rect = value; }
		}


		/// <value> Sets the currently selected element in the collection
		///         other than the current template display </value>
		public int CurIndex { get { return m_nCurIndex; } set { m_nCurIndex = value; } } 


		/// <value>Returns brush with specified preset's background color</value>
		public Brush BackBrush
		{
			// A new brush is created on every read and not cached, so each call allocates a GDI+
			// object.
			get
			{
				Preset p = (Preset)m_list[m_nCurIndex];
				Brush myBrush = null;
				// find out gradient mode
				if( p.Gradient )	// gradient mode is on
				{	
					// The gradient spans m_rect, so MyRect must be kept in step with the window
					// size or the fill will not match the drawing area.
					myBrush = new LinearGradientBrush( m_rect, p.BackColor1, p.BackColor2,
						LinearGradientMode.Vertical );
				}
				else		// otherwise is off
				{	
					myBrush = new SolidBrush( p.BackColor1 );
				}
				// return Brush
				return myBrush;
			}
		}
		
		
		/// <value>Text's brush with preset's text color</value>
		public Brush TextBrush			
		{
			get
			{
				Preset p = (Preset)m_list[m_nCurIndex];
				return new SolidBrush(p.ColorText);
			}
		}


		/// <value>This returns the pen to drawing a grid.</value>
		public Pen GridPen				
		{
			get
			{
				Preset p = (Preset)m_list[m_nCurIndex];
				return new Pen(p.ColorGrid);
			}
		}
		
		
		/// <value> This returns the pen to drawing a curve </value>
		public Pen CurvePen				
		{
			get
			{
				Preset p = (Preset)m_list[m_nCurIndex];
				// The curve pen is two pixels wide so the curve stands out from the one-pixel
				// grid.
				return new Pen(p.ColorCurve, 2);
			}
		}


		/// <value>This returns the current preset.</value>
		public Preset CurPreset { get { return (Preset)m_list[m_nCurIndex]; } }
	}
}
