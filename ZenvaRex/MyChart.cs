using System;
using System.Windows.Forms;
using System.Collections;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace ZenvaRex
{
	/// <summary> A <c>MyChart</c> - class описывающий базовый функционал диаграммы вывода данных </summary>
	/// <remarks> Класс MyChart подразумевает отображение данных в виде кривой, но соответствующие 
	///           методы могут быть модифицированы и под вывод таблиц, пробным импульсом, положением объекта 
	///           и т.д. Подавать данные могут любые программы, а основная задача - это вывод на экран.
	/// </remarks>
	class MyChart
	{
		// расстояние смещения графика от краев поля отрисовки
		private const int c_nX = 64;
		/// <summary>
		/// Room at the top for the caption, which is centred at Y = 20.
		/// </summary>
		private const int c_nTop = 40;						// верхнее смещение
		/// <summary>
		/// Room at the bottom for the X axis labels.
		/// </summary>
		private const int c_nBottom = 30;					// нижнее смещение

		//------------------------------------------ Closed members
		private PresetManager m_Presetmanager = new PresetManager();	// templates manager
		
		private ArrayList m_dataX = new ArrayList();		// array of X coords for data array
		private ArrayList m_dataY = new ArrayList();		// array of Y coords for data array 
		private Rectangle m_Rect = new Rectangle(0,0,1,1);	// drawing rectangle
		
		private ArrayList m_ControlPointsX = new ArrayList();	// array of X coords for control points array
		private ArrayList m_ControlPointsY = new ArrayList();	// array of Y coords for control points array

		// найденые при добавлении минимум и максимум X a[i]
		private int m_MinT = Int32.MaxValue;
		/// <summary>
		/// Start at the opposite extremes so the first added X sets both; with no data they stay
		/// inverted.
		/// </summary>
		private int m_MaxT = Int32.MinValue;

		/// <summary>
		/// Zero means no mark; DrawMark skips any value below 1.
		/// </summary>
		private	int	m_xMark = 0;								// mark's X position
		private string m_Caption = "Default plot";				// captiaon

		/// <summary>
		/// Kept in 1..3 by the Digit setter.
		/// </summary>
		private	int	m_nDigit = 3;								// numbers after 0 digits

		//------------------------------------------ Public
		/// <summary>This method sets mark</summary>
		/// <param name="X">X coord of mark</param>
		public void SetMark( int X ) 
		{ 
			m_xMark = X;
		}

		/// <summary>This method drops mark</summary>
		public void ResetMark() 
		{
			m_xMark = 0;
		}

		/// <summary> sets the chart caption </summary>
		public string Caption 
		{ 
			get { return m_Caption;}
			set { m_Caption = value;}
		}

		// ----------------------------------------------------------------------------
		/// <summary> Sets the display area </summary>
		/// <param name="width"> drawing area width </param>
		/// <param name="height"> drawing area height</param>
		public void SetupSize(int width, int height)
		{
			Rectangle rect = new Rectangle(0, 0, width, height);		// create rectangle
			m_Presetmanager.MyRect = rect;					// translate it to preset manager
			m_Rect = rect;								// save its
		}

		// ----------------------------------------------------------------------------
		/// <summary> This method add new data in data class's array </summary>
		/// <param name="X"> adding value X axis </param>
		/// <param name="Y"> adding value Y axis </param>
		public void Add( double X, double Y ) 
		{
			m_dataX.Add( X );		// add point coords in array
			m_dataY.Add( Y );	

			// The X range is tracked as whole numbers by truncation, so grid labels and scaling
			// use integer bounds; for example X = 12.9 counts as 12.
			int a = (int)X;
			if( a < m_MinT ) m_MinT = a;
			if( a > m_MaxT ) m_MaxT = a;
		}
		
		public void AddControlPoint( double X, double Y )
		{
			m_ControlPointsX.Add( X );
			m_ControlPointsY.Add( Y );
		}

		// ----------------------------------------------------------------------------
		/// <summary> Clears data </summary>
		/// <remarks> If you had to delete all the data on request, to produce their clearing </remarks>
		public void Clear()			
		{
			// Cleans the arrays
			m_dataX.Clear();
			m_dataY.Clear();
			m_ControlPointsX.Clear();
			m_ControlPointsY.Clear();

			// reset found minimum and maximum of X
			m_MinT = Int32.MaxValue;
			m_MaxT = Int32.MinValue;
		}

		// ----------------------------------------------------------------------------
		/// <summary> Main drawing method (single) </summary>
		public void Render(ref Graphics g)		
		{
			// drawing methods
			DrawBack( ref g );		// background
			DrawCaption( ref g );	// caption

			// check availability of data and drawing area
			if ( IsValid() ) 
			{
				DrawGrid( ref g );	// grid
				DrawData( ref g );	// curve
				DrawMark( ref g );	// mark			
			}
		}

		// ----------------------------------------------------------------------------
		/// <value> This слоты для цветовых пресетов. </value>
		public int PresetIndex	{ get { return m_Presetmanager.CurIndex; } set { m_Presetmanager.CurIndex = value; } }

		/// <value> Number of available presets. </value>
		public int PresetCount	{ get { return m_Presetmanager.Count; } }

		/// <value> This name is selected in the color pattern. Wording for the menu item. </value>
		public string PresetName{ get { return m_Presetmanager.CurPreset.Name; } }

		/// <value> Number of digits after the decimal point (1..3). </value>
		public int Digit 
		{
			 get { return m_nDigit; } 
			 // Values outside 1..3 are ignored silently and the old value stays.
			 set { int t = value; if( t>=1 && t < 4) { m_nDigit = t; } } 
		}

		// ---------------------------------------------------------------------------- Private
		/// <summary>This func found the max and the min Y values of data array as well as control ones</summary>
		private void GetYmaxmin( out double max, out double min )
		{
			max = (double)m_dataY[0];							// assing first value to max
			min = (double)m_dataY[0];							// assing first value to min


			double t;											// for checking
			for ( int i=1; i<m_dataY.Count; i++ )				// for all elements of data array
			{
				t = (double)m_dataY[i];							// assign obj
				if( t < min ) min = t;							// fined min
				if( t > max ) max = t;							// find max
			}
			
			// Control points widen the Y range as well, so their markers stay inside the plot
			// vertically.
			for ( int i=0; i<m_ControlPointsX.Count; i++ )		// for all elements of control struff
			{
				t = (double)m_ControlPointsY[i];
				if( t < min ) min = t;							// fined min
				if( t > max ) max = t;							// find max
			}

			// Adds a 5% margin at each end, for example min 0 and max 20 give -1 and 21; a flat
			// series gets ±0.5 so the range is never zero and the scale never divides by zero.
			double div;
			div = min==max ? 
				0.5			:
				(max - min) / 20;
			min -= div;
			max += div;
		}
		// ------------------------------------------------ верификация
		/// Checks availability of drawing area and sufficiency of data
		private bool IsValid() 
		{
			bool flg = true;
			// The width must exceed 128 because the plot area is the width minus 128 of side
			// margins; 71 leaves room above the 70 pixels of top and bottom margins.
			flg = m_Rect.Width > 129 && m_Rect.Height > 71;
			// More than three points are required before the grid, curve and mark are drawn.
			flg = flg && m_dataX.Count > 3;
			
			// вернем результат
			return flg;
		}

		// ------------------------------------------------- отрисовка
		// Рисует фон мнемокадра цветом BackColor
		private void DrawBack( ref Graphics g ) 
		{
			g.FillRectangle( m_Presetmanager.BackBrush, m_Rect );
		}

		// Рисует координатную сетку
		private void DrawGrid( ref Graphics g ) 
		{
			int i;										// счетчик для циклов
	
			Pen myPen = m_Presetmanager.GridPen;		// выбор цвета ручки для рисования				
			// 128 is the left and right margins of 64 each, so the plot spans X 64..Width-64.
			Rectangle rect = new Rectangle(c_nX, c_nTop, m_Rect.Width-128, m_Rect.Height - c_nTop - c_nBottom );// прямоугольник построения
			float nx, ny;								// координаты для отрисовки вспомогательных линий
			Font fnt = new Font( "Arial", 8 );			// выбор шрифта для отображения текста

			// рисуем саму сетку
			g.DrawRectangle( myPen, rect );	// рамка рисования

			g.DrawRectangle( myPen, 0, 0, m_Rect.Width - 1, m_Rect.Height - 1 );			// рамка вокруг окна рисования
		
			myPen.DashStyle = DashStyle.Dot;										// установка стиля линии

			// рисование вспомогательных линий и подписывание их (верт. линии)
			for ( i=1; i < ( m_MaxT-m_MinT ) / 10; i++ )					// x
			{
				nx = (float)rect.Width / ((float)Math.Max(m_MaxT-m_MinT, 1)/10) * i +rect.X;// посчитаем координаты
				// дополнительные линии сетки (верт.)
				g.DrawLine( myPen, nx, 40, nx, c_nTop+rect.Height );
			}


			// подписываем линии на сетке
			for ( i=0; i <= ( m_MaxT-m_MinT ) / 10; i++ )
			{
				string s;												// для надписей на линиях
				// The label loop starts at 0 so the left border gets a label too.
				nx = (float)rect.Width / ((float)Math.Max(m_MaxT-m_MinT, 1)/10) * i + rect.X;	// посчитаем координаты
				// подписываем верт. оси
				s = (m_MinT + i * 10).ToString();
				SizeF sz = g.MeasureString( s, fnt );
				g.DrawString( s, fnt, m_Presetmanager.TextBrush,	// под осью
					new PointF( nx-sz.Width/2, (float)(rect.Y+rect.Height+4) ));
			}
			
			// рисование вспомогательных линий и подписывание их (гориз. линий)
			float szn = ((float)rect.Width)/((float)Math.Max(m_MaxT-m_MinT, 1)/10);
			// For example a height of 300 and a step of 70 give f = 5, which makes five equal
			// bands.
			int f = (int)( rect.Height / szn ) + 1;

			for ( i=1; i<f; i++ )
			{
				ny = (float)rect.Height / (float)f * i + c_nTop;		// посчитаем координаты
				// дополнительные линии сетки (гор.)
				g.DrawLine( myPen, 64, ny, c_nX+rect.Width, ny );
			}

			double max, min;		// найденные максимум и минимум
			GetYmaxmin( out max, out min );

			double k;		// коэффициент преобразования
			// Value per pixel; the labels invert the screen Y so the bottom edge reads min and the
			// top reads max.
			k=(max-min)/rect.Height;
			
			// подписываем гориз. оси
			for ( i=0; i<=f; i++ )
			{
				ny = (float)rect.Height / (float)f * i + c_nTop;	// посчитаем координаты
				float a =  (float)(k*( rect.Y+rect.Height-ny )+min);
				string s = GetString( a );
				// подписываем
				SizeF sz = g.MeasureString( s, fnt );
				g.DrawString( s, fnt, m_Presetmanager.TextBrush,	// слева
					new PointF(rect.X-sz.Width-2, (float)ny-sz.Height/2) );
			
				g.DrawString( s, fnt, m_Presetmanager.TextBrush,	// справа
					new PointF(rect.X+rect.Width+4, (float)ny-sz.Height/2) );
			}

			// рисуем линию 0-х
			k = rect.Height / (min-max);
			// The zero line is drawn only when 0 falls strictly inside the plot, not on its
			// border.
			ny = (float)(k * ( 0-min ) + rect.Y + rect.Height);
			myPen.DashStyle = DashStyle.Solid;
			if ( ny < rect.Y+rect.Height && ny > rect.Y )
				g.DrawLine( myPen, 64, ny, c_nX+rect.Width, ny );
		}

		// Рисует подпись графика
		private void DrawCaption( ref Graphics g ) 
		{
			Font fnt = new Font( "Arial", 10, FontStyle.Bold );
			SizeF sz = g.MeasureString( m_Caption, fnt );
			// The caption is left out entirely when it is wider than the window, rather than
			// clipped.
			if ( sz.Width < m_Rect.Width )
				g.DrawString( m_Caption, fnt, m_Presetmanager.TextBrush, 
				new PointF( m_Rect.Width/2-sz.Width/2, 20-sz.Height/2 ) );
		}

		// Рисует собственно график от массива данных
		private void DrawData( ref Graphics g ) 
		{	
			double max, min;		// найденные максимум и минимум
			GetYmaxmin( out max, out min );
			
			double divy, divx;		// коэффициент преобразования x and y
			double oldx, oldy;		// координаты предыдущего слота

			Rectangle rect = new Rectangle(c_nX, c_nTop, m_Rect.Width-128, m_Rect.Height - c_nTop - c_nBottom );// прямоугольник построения
			
			Pen myPen = m_Presetmanager.CurvePen;				// выбор цвета ручки для рисования графика
			// The current smoothing mode is saved and restored so that only the curve is
			// antialiased.
			SmoothingMode smm = g.SmoothingMode;					// сглаживание проходных точек
			g.SmoothingMode = SmoothingMode.HighQuality;			//
			
			// The divisor is negative so larger values map upward on screen, toward smaller pixel
			// Y.
			divy=(double)(rect.Height / (min - max));				// y коэффициент
			divx=(double)rect.Width / (double)Math.Max(m_MaxT - m_MinT, 1);	// x коэффициент
			
			// определение первой пары координат окна рисования
			oldx = (double)m_dataX[0];								// первая точка
			oldy = (double)m_dataY[0];
			oldx = (divx*(oldx-m_MinT)+rect.X);						// координат
			oldy = (divy*(oldy - min) + rect.Y + rect.Height );		// пересчитаем в координаты окна рисования
	
			// цикл проведения линии графика
			for ( int i=1; i<m_dataX.Count; i++ )
			{
				double x, y;
				x = (double)m_dataX[i];								// точка
				y = (double)m_dataY[i];
				x = (divx*(x-m_MinT)+rect.X);						// координат
				y = (divy*(y - min) + rect.Y + rect.Height );		// пересчитаем в координаты окна рисования
				g.DrawLine(myPen, (float)oldx, (float)oldy, (float)x, (float)y);	// рисуем один участок
				oldx = x;											// переключение значений на новые (предыдущие)
				oldy = y;
			}
			g.SmoothingMode = smm;					// вернем назад


			int size = 5;				// длина малого ромба в точке контроля
			PointF[] p = new PointF[4];
			for ( int i=0; i<m_ControlPointsX.Count; i++ )
			{
				double cx, cy;
				cx = (double)m_ControlPointsX[i];								// точка
				cy = (double)m_ControlPointsY[i];
				oldx = (divx*(cx-m_MinT)+rect.X);								// координат
				oldy = (divy*(cy - min) + rect.Y + rect.Height );				// пересчитаем в координаты окна рисования
				// Markers are shown only within the X span from the first to the last data point,
				// which assumes data were added in increasing X.
				if( cx >= (double)m_dataX[0] && cx <= (double)m_dataX[m_dataX.Count-1] )
				{
					p[0].X = (float)(oldx-size);
					p[0].Y = (float)oldy;
					p[1].X = (float)oldx;
					p[1].Y = (float)oldy-size;
					p[2].X = (float)oldx+size;
					p[2].Y = (float)oldy;
					p[3].X = (float)oldx;
					p[3].Y = (float)oldy+size;

					g.FillPolygon( new SolidBrush(m_Presetmanager.CurPreset.BackColor1), p );
					g.DrawPolygon( new Pen(m_Presetmanager.CurPreset.ColorGrid, 1), p );
				}
			}
		}

		// рисует маркер в заданном мышкой слоте
		private	void	DrawMark( ref Graphics g )
		{
			// 0 (the reset value) and any negative position hide the marker.
			if( m_xMark < 1 ) return;							// если метка не найдена
			
			Rectangle rect = new Rectangle(64, 40, m_Rect.Width-128, m_Rect.Height - 70 );
			if( m_xMark < rect.X || m_xMark > rect.X + rect.Width )
				return;

			double max, min;									// найденные максимум и минимум
			GetYmaxmin( out max, out min );						// найти в массиве данных

			double val;											// для значения по х
			double y;											// для значения по y
			double k, d;										// коэффициент преобразоания x и y

			k = (min - max) / rect.Height;						// y коэффициент
			d = (double)(m_MaxT - m_MinT) / (double)rect.Width;	// x коэффициент
			
			val = d * (m_xMark - rect.Left)	+ m_MinT;			// расчитаем х
			int t = (int)val;										// отбрасываем от  числа дробь
			//  расчитаем y
			int index = (int)((double)(m_dataY.Count-1)/(double)rect.Width * 
				(m_xMark - rect.X));								// определим слот в массиве данных для маркера
			y = (double)m_dataY[index];							// найдем значение для этого слота
			// 1/k gives pixels per value with the same sign flip as DrawData, so ny lands on the
			// curve's screen height.
			int ny = (int)( 1/k * ( y - min ) + rect.Y + rect.Height );	// расчитаем координаты маркера и перейдем в систему координат окна
			
			Pen myPen = m_Presetmanager.GridPen;				// ручка для рисования
			Brush myBrush = new SolidBrush( Color.FromArgb( 255,255,225 ) );	// светлое линии
			Brush myWrite = new SolidBrush( Color.Black );									// текст
			Font fnt = new Font( "Arial", 8 );													// шрифт текста
			
			// возьмем название для текста значения х
			string sval = t.ToString();
			string sy = GetString( (float)y );
			// расчитаем размер заголовка (чтоб не вылазил за окно рисования)
			SizeF szText = g.MeasureString( sval, fnt );
			SizeF szy = g.MeasureString( sy, fnt );

			// создадим прямоугольники значений и заполним цветом
			Rectangle r1 = new Rectangle( (int)(m_xMark - szText.Width/2), rect.Y+rect.Height+4, 
				(int)szText.Width, (int)szText.Height );
			Rectangle ry = new Rectangle( (int)(rect.X-szy.Width-2), (int)(ny-szy.Height/2), 
				(int)szy.Width, (int)szy.Height );
			
			r1.Inflate(1,1);
			ry.Inflate(1,1);
			g.FillRectangle( myBrush, r1 );	
			g.FillRectangle( myBrush, ry );	
			
			g.DrawRectangle( myPen, r1 );	
			g.DrawRectangle( myPen, ry );	

			// Выводим название для значения х и у
			g.DrawString( sval, fnt, myWrite, m_xMark - szText.Width/2, rect.Y+rect.Height+4 );
			g.DrawString( sy, fnt, myWrite, rect.X-szy.Width-2, ny-szy.Height/2);
			
			// Рисуем подводку маркера
			myPen.DashStyle = DashStyle.Dot;
			g.DrawLine( myPen, rect.Left, ny, m_xMark, ny );
			g.DrawLine( myPen, m_xMark, ny, m_xMark, rect.Top+rect.Height-1 );
		}

		// Вспомогательная функция для получении строки разной точности из float
		private string GetString( float y )
		{
			string s;
			int j;
			if ( y == 0 ) 
				return "0" ;

			// Whole numbers are printed as they are, without the precision rules.
			if ( Math.Abs(y-(int)y) == 0 )
				return y.ToString();
			else
			{
				double d = Math.Abs(y);		// без знака
				bool isp = y>0;	// знак

				// следующие 2 слоты считают и возвращает значение
				if ( d > 1 )
				{
					long div = 1;
					if( m_nDigit == 0 )
					{
						// This branch runs only when m_nDigit is 0, which Digit never allows, so
						// values are otherwise truncated rather than rounded.
						if( d-(long)d > 0.5 ) d+=0.5;
					}

					for ( j=0; j<m_nDigit; j++ ) div *= 10;
					// Truncates to m_nDigit decimals; for example 3.14159 with 3 digits gives
					// 3.141.
					s = (((long)(d * div ))/(double)div).ToString();
				}
				else
				{
					int c;
					// Scales |y| < 1 up to its first significant digit, so m_nDigit counts
					// significant digits: 0.004567 with 3 digits gives 0.00456.
					for ( j=0, c=0; d<1; c++, j++ )
						d = d*10;
					
					d = d / 10;

					for( j=0; j<m_nDigit; j++ ) 
						d *= 10;
					
					d = ((int)d);

					for ( j=0; j<m_nDigit; j++ )
						d = d/10;
					for( j=0; j<c-1; j++ )
						d=d/10;
					s = d.ToString();
				}

				if ( !isp ) s = "-" + s;
				
				return s;
			}
		}
	}
}
