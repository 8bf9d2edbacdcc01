/*
 * Holds a medium: a name, an integer temperature range and a list of MyMedium property curves,
 * mirrored into a two-table DataSet for XML storage. The constructor builds the schema once: table
 * 0 holds name and range, table 1 one row per curve with point arrays and approximation type.
 * WriteXML refills both tables from the fields and list, then serializes. ReadXML clears
 * everything, loads the file into the same schema and rebuilds the fields from the first row of
 * table 0 and the list from each row of table 1. LoadDefaulLiquidtMedium replaces the list with
 * four built-in curves.
 */
using System;
using System.Collections;
using System.Xml;
using System.Data;

namespace Utility
{
	/// <summary>
	/// Summary description for MyManagerMedium.
	/// </summary>
	public class MyManagerMedium
	{
		private string m_Name;
		private int m_MinT;
		private int m_MaxT;
		private ArrayList m_list;
		private DataSet m_DataSet;
		public MyManagerMedium()
		{
			m_list=new ArrayList();
			m_Name=KitConstant.DefaultMedium;
			m_MinT=0;
			m_MaxT=150;
			// The DataSet keeps the name given here; later changes to Name alter m_Name only.
			m_DataSet=new DataSet(m_Name);
			DataTable dt1=new DataTable();//первая таблица для имени и диапазона температур
			DataTable dt2=new DataTable();//вторая таблица для medium
			dt1.Columns.Add("m_Name",typeof(string));
			dt1.Columns.Add("m_MinT",typeof(int));
			dt1.Columns.Add("m_MaxT",typeof(int));
			dt2.Columns.Add("m_Name",typeof(string));
			// Point arrays are stored as whole double[] values, one cell per curve.
			dt2.Columns.Add("m_X",typeof(Double[]));
			dt2.Columns.Add("m_Y",typeof(Double[]));
			dt2.Columns.Add("m_Aprox",typeof(Aproximation));
			m_DataSet.Tables.Add(dt1);
			m_DataSet.Tables.Add(dt2);
		}
		public void AddMedium(MyMedium medium)
		{
			m_list.Add(medium);
		}
		public void Clear()
		{
			m_list.Clear();
		}
		public MyMedium GetMedium(int index)
		{
			return (MyMedium)m_list[index];
		}

		public int Count
		{
			get{return m_list.Count;}
		}
		/// <summary>
		/// Загрузка встроенной информации о жидкой среде по умолчанию
		/// </summary>
		public void LoadDefaulLiquidtMedium()
		{
			// Clearing first keeps repeated calls from stacking duplicate curves.
			Clear();
			string Name;
			double[] X;
			double[] Y;
//Плотность
			m_MinT=0;
			m_MaxT=150;			
			Name="Плотность";
			X=new double[2];
			Y=new double[2];
			X[0]=0;
			X[1]=150;
			Y[0]=950;
			Y[1]=900;
			// Each curve is a set of (temperature, value) points over the 0–150 range set above;
			// specific heat gets three points, the others two.
			m_list.Add(new MyMedium(Name,X,Y,Aproximation.PolynomialPoint));
//Удельная теплоемкость
			Name="Удельная теплоемкость";
			X=new double[3];
			Y=new double[3];
			X[0]=0;
			X[1]=100;
			X[2]=150;
			Y[0]=4200;
			Y[1]=4200;
			Y[2]=4300;
			m_list.Add(new MyMedium(Name,X,Y,Aproximation.PolynomialPoint));
//Теплопроводность
			Name="Теплопроводность";
			X=new double[2];
			Y=new double[2];
			X[0]=0;
			X[1]=150;
			Y[0]=0.5;
			Y[1]=0.7;
			m_list.Add(new MyMedium(Name,X,Y,Aproximation.PolynomialPoint));
//Динамическая вязкость
			Name="Динамическая вязкость";
			X=new double[2];
			Y=new double[2];
			X[0]=0;
			X[1]=150;
			Y[0]=0.01;
			Y[1]=0.005;
			m_list.Add(new MyMedium(Name,X,Y,Aproximation.PolynomialPoint));
		}
		/// <summary>
		/// Запись текущих данных в файл xml
		/// </summary>
		/// <param name="Path">Путь к файлу, включая его имя</param>
		public bool WriteXML(string Path)
		{
			DataTable dt1=m_DataSet.Tables[0];
			DataTable dt2=m_DataSet.Tables[1];
			// Rows from an earlier write or read are cleared so the file holds only the current
			// state.
			dt1.Rows.Clear();
			dt2.Rows.Clear();
			DataRow dr0=dt1.NewRow();
			dr0["m_Name"]=m_Name;
			dr0["m_MinT"]=m_MinT;
			dr0["m_MaxT"]=m_MaxT;
			dt1.Rows.Add(dr0);	
			System.Collections.IEnumerator en=m_list.GetEnumerator();
			MyMedium cur;
			DataRow dr;
			while(en.MoveNext())
			{
				cur=(MyMedium)en.Current;
				dr=dt2.NewRow();
				cur.Write(ref dr);
				dt2.Rows.Add(dr);
			}
			bool bRes=false;
			// Any exception from serialization becomes a false result.
			try
			{
				m_DataSet.WriteXml(Path);
				bRes=true;
			}
			catch
			{
				bRes=false;
			}
			return bRes;
		}
		/// <summary>
		/// Чтение данных из файла xml
		/// </summary>
		/// <param name="Path">Путь к файлу, включая его имя</param>
		public bool ReadXML(string Path)
		{
			
			m_list.Clear();
			DataTable dt1=m_DataSet.Tables[0];
			DataTable dt2=m_DataSet.Tables[1];
			dt1.Rows.Clear();
			dt2.Rows.Clear();
			
			try
			{
				// DTD processing is prohibited and no resolver is set, so the reader fetches no
				// external content.
				XmlReaderSettings settings=new XmlReaderSettings();
				settings.DtdProcessing=DtdProcessing.Prohibit;
				settings.XmlResolver=null;
				using(XmlReader reader=XmlReader.Create(Path,settings))
				{
					m_DataSet.ReadXml(reader);
				}
			}
			catch
			{
				return false;
			}
			dt1=m_DataSet.Tables[0];
			dt2=m_DataSet.Tables[1];
			// Only the first row of table 0 is used; the casts rely on the columns keeping the
			// types from the constructor's schema.
			DataRow dr0=dt1.Rows[0];
			m_Name=(string)dr0["m_Name"];
			m_MinT=(int)dr0["m_MinT"];
			m_MaxT=(int)dr0["m_MaxT"];
			for(int i=0;i<dt2.Rows.Count;i++)
			{
				DataRow dr=dt2.Rows[i];
				MyMedium med=new MyMedium();
				med.Read(ref dr);
				m_list.Add(med);
			}
			return true;
		}
		/// <summary>
		/// Имя
		/// </summary>
		public string Name
		{
			set
			{
				m_Name=value;
			}
			get
			{
				return m_Name;
			}
		}
		public int MinT
		{
			set{m_MinT=value;}
			get{return m_MinT;}
		}
		public int MaxT
		{
			set{m_MaxT=value;}
			get{return m_MaxT;}
		}
		/// <summary>
		/// Печать имени
		/// </summary>
		public override string ToString()
		{
			return Name;
		}

	}
}
