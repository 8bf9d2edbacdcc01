using System.Data;

namespace Utility
{
	public delegate void MyDoEvents();
	/// <summary>
	/// Аппроксимация
	/// </summary>
	public enum Aproximation:int
	{
		/// <summary>
		/// полином по коэффициентам
		/// </summary>
		PolynomialCoeff,
		/// <summary>
		/// полином по точкам
		/// </summary>
		PolynomialPoint,
		/// <summary>
		/// линейный тренд
		/// </summary>
		LinearTrend,
		/// <summary>
		/// гиперболический тренд
		/// </summary>
		HyperbolicTrend,
		/// <summary>
		/// кусочно линейная функция
		/// </summary>
		Lines,
		/// <summary>
		/// Сплайн 2ой степени
		/// </summary>
		Spline2	
	};

	/// <summary>
	/// Summary description for MyMedium.
	/// </summary>
	public class MyMedium
	{
		/// <summary>
		/// Названия свойства
		/// </summary>
		private string m_Name;
		/// <summary>
		/// X and Y hold points of equal length; Count only measures X, so a shorter Y is not
		/// detected here.
		/// </summary>
		private double[] m_X;
		private double[] m_Y;
		/// <summary>
		/// типо аппроксимации
		/// </summary>
		private Aproximation m_Aprox;
		public MyMedium()
		{
			// A fresh medium has no points, so Count is 0 until arrays are set.
			m_Name="Untitled";
			m_X=m_Y=null;
			m_Aprox=Aproximation.PolynomialPoint;
		}
		public MyMedium(string Name,double[] X,double[] Y,Aproximation Aprox)
		{
			m_Name=Name;
			m_X=X;
			m_Y=Y;
			m_Aprox=Aprox;
		}
		public string Name
		{
			set{m_Name=value;}
			get{return m_Name;}
		}
		public double[] X
		{
			set{m_X=value;}
			get{return m_X;}
		}
		public double[] Y	
		{ 
			set{m_Y=value;}
			get{return m_Y;}
		}
		public int Count{get{return m_X!=null?m_X.Length:0;}}
		public Aproximation Aprox
		{
			set{m_Aprox=value;}
			get{return m_Aprox;}
		}
		/// <summary>
		/// Column names must match the table built in MyManagerMedium, because XML files are
		/// written and read through them.
		/// </summary>
		public void Write(ref DataRow dr)
		{
			dr["m_Name"]=m_Name;
			dr["m_X"]=m_X;
			dr["m_Y"]=m_Y;
			// Stored as the enum value; converted XML files rely on 1 meaning PolynomialPoint, so
			// the enum order must not change.
			dr["m_Aprox"]=m_Aprox;
		}
		/// <summary>
		/// Throws if a column is missing or holds DBNull, since the casts do not check.
		/// </summary>
		public void Read(ref DataRow dr)
		{
			m_Name=(string)dr["m_Name"];
			m_X=(double[])dr["m_X"];
			m_Y=(double[])dr["m_Y"];
			m_Aprox=(Aproximation)dr["m_Aprox"];
		}
		public override string ToString()
		{
			return Name;
		}
	}
	

}
