/*
 * Holds one calculation report as a single row of a DataTable whose columns the constructor
 * defines, and exposes each cell as a typed property. Every property reads or writes row 0, so a
 * row must exist before any accessor other than the Is... type checks is used; the constructor
 * creates none. WriteXml stores the table as one file: the length of its XML schema, then the
 * schema, then the data XML. ReadXml splits such a file back into those parts and loads them into
 * the table, passing both through temporary files in the application data folder. The Type column
 * holds a code that the Is... properties test.
 */
using System;
using System.Data;
using System.IO;
using System.Windows.Forms;
using Utility;
namespace HotExchager_Solver
{
	/// <summary>
	/// Табличный отчет
	/// </summary>
	public abstract class MyReport
	{
		#region Table
		/// <summary>
		/// Таблица с данными
		/// </summary>
		protected DataTable m_DataTable = new DataTable();

		/// <summary>
		/// Создание 
		/// </summary>
		public MyReport() 
		{
			//Создание таблицы
			m_DataTable.TableName = "MyDataTable";
			// Columns are added with fixed CLR types, and the properties below cast cells to
			// exactly these types. Changing a type here, for example Price from float to double,
			// makes the matching cast throw InvalidCastException. Only the schema is built and no
			// row is added, so row 0 must come from ReadXml or be added through ReportDataTable
			// before the accessors run.
			m_DataTable.Columns.Add("Name"						, typeof(string));
			m_DataTable.Columns.Add("Date"						, typeof(string));
			m_DataTable.Columns.Add("Version"					, typeof(string));
			m_DataTable.Columns.Add("Autor"						, typeof(string));
			m_DataTable.Columns.Add("Company"					, typeof(string));
			// The getters for the int columns, such as NReport and FrameNumber, unbox with (int)
			// and have no DBNull check, so an unset cell throws instead of reading as 0.
			m_DataTable.Columns.Add("NReport"					, typeof(int));
			m_DataTable.Columns.Add("Object"					, typeof(string));
			m_DataTable.Columns.Add("Type"						, typeof(int));
			m_DataTable.Columns.Add("Solution"					, typeof(string));
			m_DataTable.Columns.Add("FrameType"					, typeof(string));
			m_DataTable.Columns.Add("FrameNumber"				, typeof(int));
			m_DataTable.Columns.Add("MaxPowerIndex"				, typeof(int));
			m_DataTable.Columns.Add("MaxPower"					, typeof(string));
			m_DataTable.Columns.Add("PlaneCount"				, typeof(int));
			m_DataTable.Columns.Add("PlaneType"					, typeof(string));
			m_DataTable.Columns.Add("Proc"						, typeof(int));
			m_DataTable.Columns.Add("PlaneMaterial"				, typeof(string));
			m_DataTable.Columns.Add("WrapperMaterial"			, typeof(string));
			m_DataTable.Columns.Add("Wmax"						, typeof(double));
			m_DataTable.Columns.Add("Wmin"						, typeof(double));
			m_DataTable.Columns.Add("Rotl"						, typeof(double));
			m_DataTable.Columns.Add("PlaneIndex"				, typeof(int));
			m_DataTable.Columns.Add("WrapperIndex"				, typeof(int));
			m_DataTable.Columns.Add("Comment"					, typeof(string));
			m_DataTable.Columns.Add("Price"						, typeof(float));
			m_DataTable.Columns.Add("StringTag"					, typeof(string));
			m_DataTable.Columns.Add("IntTag"					, typeof(int));
			m_DataTable.Columns.Add("SingleTag"					, typeof(float));
			m_DataTable.Columns.Add("DoubleTag"					, typeof(double));
			m_DataTable.Columns.Add("SDQ"						, typeof(string));
			m_DataTable.Columns.Add("ZFactor"					, typeof(int));
			m_DataTable.Columns.Add("PlateComponent"			, typeof(string));
			m_DataTable.Columns.Add("ChannelHotComponent"		, typeof(string));
			m_DataTable.Columns.Add("ChannelColdComponent"		, typeof(string));
			m_DataTable.Columns.Add("Speciality"				, typeof(int));
            m_DataTable.Columns.Add("HotVolume"                 , typeof(string));
            m_DataTable.Columns.Add("ColdVolume"                , typeof(string));
            m_DataTable.Columns.Add("FullSpeciality"            , typeof(string));
        }
		#endregion 

		#region Dependence
		/// <summary>
		/// Обозначение для схемы пластин вида:
		/// "ПН М-076-А-010-001/12.0"
		/// </summary>
		public string PlateComponent
		{
			get
			{
				// Like every unguarded accessor in this class, this getter indexes Rows[0]
				// directly, which throws IndexOutOfRangeException on an empty table. Its (string)
				// cast throws InvalidCastException when the cell still holds DBNull because it was
				// never set.
				DataRow row = m_DataTable.Rows[0];
				return (string)row["PlateComponent"];
			}
			set
			{
				DataRow row = m_DataTable.Rows[0];
				// The setter writes into the existing first row and never creates one.
				row["PlateComponent"] = value;
			}
		}

		/// <summary>
		/// Обозначение для горячей камеры вида:
		/// "шх 8 + ХЛ 665х710"
		/// </summary>
		public string ChannelHotComponent
		{
			get
			{
				DataRow row = m_DataTable.Rows[0];
				return (string)row["ChannelHotComponent"];
			}
			set
			{
				DataRow row = m_DataTable.Rows[0];
				row["ChannelHotComponent"] = value;
			}
		}

		/// <summary>
		/// Обозначение для холодной камеры вида:
		/// "шх 8 + ХЛ 665х710"
		/// </summary>
		public string ChannelColdComponent
		{
			get
			{
				DataRow row = m_DataTable.Rows[0];
				return (string)row["ChannelColdComponent"];
			}
			set
			{
				DataRow row = m_DataTable.Rows[0];
				row["ChannelColdComponent"] = value;
			}
		}
        #endregion

        #region Поля.
        /// <summary>
        /// Запас прочности.
        /// </summary>
        public double R
        {
		    get
		    {
			    // R is backed by the column named Rotl. When the table's schema lacks that column,
			    // R reads as 0 and writes are ignored. A present but DBNull cell also reads as 0.
			    // The row itself is not checked, so an empty table still throws.
			    if (m_DataTable.Columns.Contains("Rotl"))
			    {
				    DataRow row = m_DataTable.Rows[0];
				    if (row["Rotl"] != System.DBNull.Value)
				    {
					    return (double)row["Rotl"];
				    }
				    else
				    {
					    return 0;
				    }
			    }
			    else
			    {
				    return 0;
			    }
		    }
		    set
		    {
                if (m_DataTable.Columns.Contains("Rotl"))
                {
                    DataRow row = m_DataTable.Rows[0];
                    row["Rotl"] = value;
                }
		    }
        }
		public int ZFactor
		{
			get
			{
				// ZFactor uses the same guard as R: a missing column or a DBNull cell gives 0, and
				// the setter does nothing when the column is missing.
				if (m_DataTable.Columns.Contains("ZFactor"))
				{
					DataRow row = m_DataTable.Rows[0];
					if (row["ZFactor"] != System.DBNull.Value)
					{
						return (int)row["ZFactor"];
					}
					else
					{
						return 0;
					}
				}
				else
				{
					return 0;
				}
			}
			set
			{
				if (m_DataTable.Columns.Contains("ZFactor"))
				{
					DataRow row = m_DataTable.Rows[0];
					row["ZFactor"] = value;
				}
			}
		}
		/// <summary>
		/// Описание расчета.
		/// Сохраняется для того, чтобы можно было потом повторить расчет в точности.
		/// </summary>
		public string SDQ
		{
			get
			{
				// SDQ has no guard, so reading it before it has been set throws, just like the
				// other plain string accessors.
				DataRow row = m_DataTable.Rows[0];
				return (string)row["SDQ"];
			}
			set
			{
				DataRow row = m_DataTable.Rows[0];
				row["SDQ"] = value;
			}
		}
#endregion

        #region Public
        /// <summary>
        /// Таблица с данными
        /// </summary>
        public DataTable ReportDataTable
		{
			get
			{
				// Returns the live table rather than a copy, so rows or columns changed through it
				// are exactly what the properties and WriteXml see.
				return m_DataTable;
			}
		}
		/// <summary>
		///  Сохранение XML
		/// </summary>
		public void WriteXml(string FileName)
		{
            // These fixed temporary names in the application data folder are the same ones ReadXml
            // uses. On success, each call writes, reads and deletes the files before returning.
            string tmpShemaPath = Path.Combine(Environment.GetFolderPath(System.Environment.SpecialFolder.ApplicationData), "_shema.xml");
            string tmpXmlPath   = Path.Combine(Environment.GetFolderPath(System.Environment.SpecialFolder.ApplicationData), "_xml.xml");
            try
			{
                //1.Запись shema xml файла .
                m_DataTable.WriteXmlSchema(tmpShemaPath);

                //2.Запись xml файла
                m_DataTable.WriteXml(tmpXmlPath);

				//3. Чтение добавленных в файлы строк
				System.IO.StreamReader XmlShemastream = new System.IO.StreamReader(tmpShemaPath);
				// Schema and data go through disk here only to obtain them as strings. Both
				// readers are closed before the final file is opened.
				System.IO.StreamReader Xmlstream = new System.IO.StreamReader(tmpXmlPath);
				string xmlShemaString = XmlShemastream.ReadToEnd();
				string xmlString = Xmlstream.ReadToEnd();
				XmlShemastream.Close();
				Xmlstream.Close ();
				//4. Запись Итогового файла
				StreamWriter file= new System.IO.StreamWriter(FileName); 
				// The header line holds the schema length in characters, as decimal text. Example:
				// a 1500-character schema produces "1500", a line break, the 1500 schema
				// characters, a line break, then the data XML and a final line break. ReadXml uses
				// this count to find where the schema ends.
				file.WriteLine( xmlShemaString.Length);
				// WriteLine adds a line break after the schema; ReadXml strips it after the
				// schema block.
				file.WriteLine( xmlShemaString);
				// WriteLine adds a trailing line break after the data XML; ReadXml later hands it
				// to DataTable.ReadXml along with the rest.
				file.WriteLine( xmlString);
				file.Close ();
				//5. Удаление временных файлов
				File.Delete(tmpShemaPath);
				// The temporary files are deleted only on this success path; any earlier exception
				// jumps straight to the catch.
				File.Delete(tmpXmlPath);
			}
			catch
			{
				// Every failure, whether in serialization or in file access, is reported only
				// through this message box. The method then returns normally, so the caller cannot
				// tell that the save failed.
				MessageBox.Show( "Cannot save report!", "Error!", MessageBoxButtons.OK, MessageBoxIcon.Hand);
			}
		}
		/// <summary>
		/// Чтение Xml
		/// </summary>
		public bool ReadXml(string FileName)
		{
            // A missing file returns false without any message, unlike later failures, which show
            // one.
            if (!File.Exists(FileName))
                return false;
            bool returnValue = false;
            string tmpShemaPath = Path.Combine(System.Environment.GetFolderPath(System.Environment.SpecialFolder.ApplicationData), "_shema.xml");
            string tmpXmlPath   = Path.Combine(System.Environment.GetFolderPath(System.Environment.SpecialFolder.ApplicationData), "_xml.xml");
            try
			{
				// Чтение иходного файла
                StreamReader file = new System.IO.StreamReader(FileName);
				int xmlShemaStringShemaLenght =0;
				// When the first line is not a number, or the file is empty, TryParse leaves the
				// length at 0. In that case no schema characters are read and everything after the
				// first line is treated as data.
				int.TryParse(file.ReadLine (),out xmlShemaStringShemaLenght );
				char[] XmlShemaStringShema = new char[xmlShemaStringShemaLenght];
				// Requests the character count written by WriteXml, so the schema is read in
				// characters as StreamReader decodes them, not in bytes.
				file.Read(XmlShemaStringShema, 0,xmlShemaStringShemaLenght);
				string xmlString  = file.ReadToEnd();
				// Drops the line break ("\r\n" or "\n") that follows the schema.
				xmlString = xmlString.TrimStart ('\r', '\n');
				// Формирование строк
				string xmlShemaString = new string(XmlShemaStringShema);
				file.Close ();
				//Запись в файлы
                StreamWriter fileSshema = new StreamWriter(tmpShemaPath);
				// Each part is written back to its own temporary file because the table's
				// ReadXmlSchema and ReadXml are called here with file paths.
				fileSshema.Write(xmlShemaString);
				fileSshema.Close ();
                StreamWriter filexml = new StreamWriter(tmpXmlPath);
				filexml.Write(xmlString);
				filexml.Close ();
				//Чтение из Файлов.
				m_DataTable.Clear ();
                // The table is renamed when the schema text contains this name anywhere. Otherwise
                // it keeps its current name, which is MyDataTable from the constructor unless an
                // earlier load changed it.
                if (xmlShemaString.Contains("Solvotro_Report"))
                    m_DataTable.TableName = "Solvotro_Report";
                m_DataTable.ReadXmlSchema(tmpShemaPath);
                m_DataTable.ReadXml(tmpXmlPath);
				//Очистка памяти
                File.Delete(tmpShemaPath);
                // As in WriteXml, cleanup runs only when every earlier step succeeded.
                File.Delete(tmpXmlPath);
				//Все нормально
				returnValue = true; 
			}
			catch(Exception e)
			{
				// The full exception text, including the stack trace, is shown to the user, and
				// the failure becomes a false return.
				MessageBox.Show(e.ToString());
				returnValue = false;
			}
			return returnValue;
		}
		public bool ReadReport(string FileName)
		{
			// Gives the same result as ReadXml: true only when the file existed and every load
			// step completed.
			return ReadXml (FileName);
		}
		#endregion

        #region Отчеты
        /// <summary>
        /// Является ли отчет констурктивным расчетом ?
        /// </summary>
        public bool IsConstruct
		{
			get
			{
				// On an empty table this returns false instead of indexing a missing row. A DBNull
				// Type becomes -1, which matches no code. The catch turns a missing Type column or
				// a non-int value into false. This property is true only for code 0.
				if (m_DataTable.Rows.Count < 1) return false;
				int type = -1;
				DataRow row = m_DataTable.Rows[0];
				try
				{
					type = row["Type"] == System.DBNull.Value ? -1 : (int)row["Type"];
				}
				catch
				{
					return false;
				}
				return (type == 0);
			}
		}
		/// <summary>
		/// Является ли отчет тепло-гидравлическим расчетом ?
		/// </summary>
		public bool IsAir
		{
			get
			{
				// Same pattern as IsConstruct; true only when Type is 6.
				if (m_DataTable.Rows.Count < 1) return false;
				int type = -1;
				DataRow row = m_DataTable.Rows[0];
				try
				{
                    type = row["Type"] == System.DBNull.Value ? -1 : (int)row["Type"];
				}
				catch
				{
					return false;
				}
				return (type == 6);
			}
		}
		/// <summary>
		/// Является ли отчет поверочным расчетом ?
		/// </summary>
		public bool IsCheckFor
		{
			get
			{
				// Each Is... property tests a different code from 0 to 7, so at most one of them
				// is true for a given row. This one matches 1.
				if (m_DataTable.Rows.Count < 1) return false;
				int type = -1;
				DataRow row = m_DataTable.Rows[0];
				try
				{
                    type = row["Type"] == System.DBNull.Value ? -1 : (int)row["Type"];
				}
				catch
				{
					return false;
				}
				return (type == 1);
			}
		}
		/// <summary>
		/// Является ли отчет двухроторная КФ ?
		/// </summary>
		public bool IsTwoStep
		{
			get
			{
				// Same pattern; true only when Type is 2.
				if (m_DataTable.Rows.Count < 1) return false;
				int type = -1;
				DataRow row = m_DataTable.Rows[0];
				try
				{
                    type = row["Type"] == System.DBNull.Value ? -1 : (int)row["Type"];
				}
				catch
				{
					return false;
				}
				return (type == 2);
			}
        }
        /// <summary>
        /// Является ли отчет моноблочной КФ ?
        /// </summary>
        public bool IsMonoblock {
            get {
                // Same pattern; true only when Type is 3.
                if (m_DataTable.Rows.Count < 1) return false;
                int type = -1;
                DataRow row = m_DataTable.Rows[0];
                try {
                    type = row["Type"] == System.DBNull.Value ? -1 : (int)row["Type"];
                }
                catch {
                    return false;
                }
                return (type == 3);
            }
        }
        /// <summary>
        /// Является ли отчет с обратным клапаном на горячей стороне ?
        /// </summary>
        public bool IsLowBackward
        {
			get
			{
				// Same pattern; true only when Type is 4.
				if (m_DataTable.Rows.Count < 1) return false;
				int type = -1;
				DataRow row = m_DataTable.Rows[0];
				try
				{
                    type = row["Type"] == System.DBNull.Value ? -1 : (int)row["Type"];
				}
				catch
				{
					return false;
				}
				return (type == 4);
			}
        }
        /// <summary>
        /// Является ли отчет комбинированным поверочным расчетом?
        /// </summary>
        public bool IsCheckForPlus
        {
			get
			{
				// Same pattern; true only when Type is 5.
				if (m_DataTable.Rows.Count < 1) return false;
				int type = -1;
				DataRow row = m_DataTable.Rows[0];
				try
				{
                    type = row["Type"] == System.DBNull.Value ? -1 : (int)row["Type"];
				}
				catch
				{
					return false;
				}
				return (type == 5);
			}
        }
        /// <summary>
        /// Является ли отчет воздушным поверочным расчетом?
        /// </summary>
        public bool IsAirCheckFor {
            get {
                // Same pattern; true only when Type is 7.
                if (m_DataTable.Rows.Count < 1) return false;
                int type = -1;
                DataRow row = m_DataTable.Rows[0];
                try {
                    type = row["Type"] == System.DBNull.Value ? -1 : (int)row["Type"];
                }
                catch {
                    return false;
                }
                return (type == 7);
            }
        }
        #endregion

        #region Different Properties
        /// <summary>
        /// Название.
        /// </summary>
        public string Name
		{
			get
			{
				// The descriptive properties from here to DoubleTag have no column or DBNull
				// guard. Each needs row 0 to exist and its cell to hold a value of the column's
				// type.
				DataRow row = m_DataTable.Rows[0];
				return (string)row["Name"];
			}
			set
			{
				DataRow row = m_DataTable.Rows[0];
				row["Name"] = value;
			}
		}
		/// <summary>
		/// Дата.
		/// </summary>
		public string Date
		{
			get
			{
				DataRow row = m_DataTable.Rows[0];
				return (string)row["Date"];
			}
			set
			{
				DataRow row = m_DataTable.Rows[0];
				row["Date"] = value;
			}
		}
		/// <summary>
		/// Версия.
		/// </summary>
		public string Version
		{
			get
			{
				DataRow row = m_DataTable.Rows[0];
				return (string)row["Version"];
			}
			set
			{
				DataRow row = m_DataTable.Rows[0];
				row["Version"] = value;
			}
		}
		/// <summary>
		/// Автор.
		/// </summary>
		public string Autor
		{
			get
			{
				DataRow row = m_DataTable.Rows[0];
				return (string)row["Autor"];
			}
			set
			{
				DataRow row = m_DataTable.Rows[0];
				row["Autor"] = value;
			}
		}
		/// <summary>
		/// Компания.
		/// </summary>
		public string Company
		{
			get
			{
				DataRow row = m_DataTable.Rows[0];
				return (string)row["Company"];
			}
			set
			{
				DataRow row = m_DataTable.Rows[0];
				row["Company"] = value;
			}
		}
		/// <summary>
		/// Объект расчет.
		/// </summary>
		public string Object
		{
			get
			{
				DataRow row = m_DataTable.Rows[0];
				return (string)row["Object"];
			}
			set
			{
				DataRow row = m_DataTable.Rows[0];
				row["Object"] = value;
			}
		}
		/// <summary>
		/// Номер отчета.
		/// </summary>
		public int NReport
		{
			get
			{
				DataRow row = m_DataTable.Rows[0];
				// NReport unboxes the int column directly, so a report whose number was never set
				// throws here.
				return (int)row["NReport"];
			}
			set
			{
				DataRow row = m_DataTable.Rows[0];
				row["NReport"] = value;
			}
		}
		/// <summary>
		/// Чем был сделан расчет.
		/// </summary>
		public string Solution
		{
			get
			{
				DataRow row = m_DataTable.Rows[0];
				return (string)row["Solution"];
			}
			set
			{
				DataRow row = m_DataTable.Rows[0];
				row["Solution"] = value;
			}
		}
		/// <summary>
		/// Тип рамы.
		/// </summary>
		public string FrameType
		{
			get
			{
				DataRow row = m_DataTable.Rows[0];
				return (string)row["FrameType"];
			}
			set
			{
				DataRow row = m_DataTable.Rows[0];
				row["FrameType"] = value;
			}
		}
		/// <summary>
		/// Номер рамы.
		/// </summary>
		public int FrameNumber
		{
			get
			{
				DataRow row = m_DataTable.Rows[0];
				return (int)row["FrameNumber"];
			}
			set
			{
				DataRow row = m_DataTable.Rows[0];
				row["FrameNumber"] = value;
			}
		}
		/// <summary>
		/// Индекс мощности.
		/// </summary>
		public int MaxPowerIndex
		{
			get
			{
				DataRow row = m_DataTable.Rows[0];
				return (int)row["MaxPowerIndex"];
			}
			set
			{
				DataRow row = m_DataTable.Rows[0];
				row["MaxPowerIndex"] = value;
			}
		}
		/// <summary>
		/// Максимальная мощность.
		/// </summary>
		public string MaxPower
		{
			get
			{
				DataRow row = m_DataTable.Rows[0];
				return (string)row["MaxPower"];
			}
			set
			{
				DataRow row = m_DataTable.Rows[0];
				row["MaxPower"] = value;
			}
		}
		/// <summary>
		/// Кол-во пластин.
		/// </summary>
		public int PlaneCount
		{
			get
			{
				DataRow row = m_DataTable.Rows[0];
				return (int)row["PlaneCount"];
			}
			set
			{
				DataRow row = m_DataTable.Rows[0];
				row["PlaneCount"] = value;
			}
		}
		/// <summary>
		/// Тип пластин.
		/// </summary>
		public string PlaneType
		{
			get
			{
				DataRow row = m_DataTable.Rows[0];
				return (string)row["PlaneType"];
			}
			set
			{
				DataRow row = m_DataTable.Rows[0];
				row["PlaneType"] = value;
			}
		}
		/// <summary>
		/// Процент закрытия.
		/// </summary>
		public int Proc
		{
			get
			{
				DataRow row = m_DataTable.Rows[0];
				return (int)row["Proc"];
			}
			set
			{
				DataRow row = m_DataTable.Rows[0];
				row["Proc"] = value;
			}
		}
		/// <summary>
		/// Тип отчета.
		/// </summary>
		public int ReportType
		{
			get
			{
				DataRow row = m_DataTable.Rows[0];
				// Unlike the Is... properties, ReportType casts directly, so an empty Type cell
				// throws InvalidCastException. Setting it decides which Is... property is true:
				// ReportType = 3 makes IsMonoblock true and all the others false.
				return (int)row["Type"];
			}
			set
			{
				DataRow row = m_DataTable.Rows[0];
				row["Type"] = value;
			}
		}
		/// <summary>
		/// Мартериалы пластин.
		/// </summary>
		public string PlaneMaterial
		{
			get
			{
				DataRow row = m_DataTable.Rows[0];
				return (string)row["PlaneMaterial"];
			}
			set
			{
				DataRow row = m_DataTable.Rows[0];
				row["PlaneMaterial"] = value;
			}
		}
		/// <summary>
		/// Мартериалы обвязки.
		/// </summary>
		public string WrapperMaterial
		{
			get
			{
				DataRow row = m_DataTable.Rows[0];
				return (string)row["WrapperMaterial"];
			}
			set
			{
				DataRow row = m_DataTable.Rows[0];
				row["WrapperMaterial"] = value;
			}
		}
		public string Comment
		{
			get
			{
				// Comment has no summary, but it behaves like the other plain string accessors: it
				// throws on an empty table or an unset cell.
				DataRow row = m_DataTable.Rows[0];
				return (string)row["Comment"];
			}
			set
			{
				DataRow row = m_DataTable.Rows[0];
				row["Comment"] = value;
			}
		}
		/// <summary>
		/// Цена.
		/// </summary>
		public float Price
		{
			get
			{
				DataRow row = m_DataTable.Rows[0];
				// The column stores Single, so this cast succeeds once a value has been set; a
				// DBNull cell throws.
				return (float)row["Price"];
			}
			set
			{
				DataRow row = m_DataTable.Rows[0];
				row["Price"] = value;
			}
		}
		/// <summary>
		/// Пользовательской строковый тег.
		/// </summary>
		public string StringTag
		{
			get
			{
				DataRow row = m_DataTable.Rows[0];
				return (string)row["StringTag"];
			}
			set
			{
				DataRow row = m_DataTable.Rows[0];
				row["StringTag"] = value;
			}
		}
		/// <summary>
		/// Пользовательской целочисленный тег
		/// </summary>
		public int IntTag
		{
			get
			{
				DataRow row = m_DataTable.Rows[0];
				// IntTag, SingleTag and DoubleTag are unboxed to their exact column types, so each
				// must be assigned before it is read.
				return (int)row["IntTag"];
			}
			set
			{
				DataRow row = m_DataTable.Rows[0];
				row["IntTag"] = value;
			}
		}
		/// <summary>
		/// Индекс обвязки.
		/// </summary>
		public int WrapperIndex
		{
			get
			{
				DataRow row = m_DataTable.Rows[0];
				return (int)row["WrapperIndex"];
			}
			set
			{
				DataRow row = m_DataTable.Rows[0];
				row["WrapperIndex"] = value;
			}
		}
		/// <summary>
		/// Пользовательской float тег.
		/// </summary>
		public float SingleTag
		{
			get
			{
				DataRow row = m_DataTable.Rows[0];
				return (float)row["SingleTag"];
			}
			set
			{
				DataRow row = m_DataTable.Rows[0];
				row["SingleTag"] = value;
			}
		}
		/// <summary>
		/// Пользовательской дабл тег.
		/// </summary>
		public double DoubleTag
		{
			get
			{
				DataRow row = m_DataTable.Rows[0];
				return (double)row["DoubleTag"];
			}
			set
			{
				DataRow row = m_DataTable.Rows[0];
				row["DoubleTag"] = value;
			}
        }
        /// <summary>
        /// Категория навесного оборудования
        /// </summary>
        public int Speciality {
            get
            {
                // Speciality uses the same guard as R and ZFactor: a missing column or a DBNull
                // cell reads as 0, and writes to a missing column are ignored.
                if (m_DataTable.Columns.Contains("Speciality"))
                {
                    DataRow row = m_DataTable.Rows[0];
                    if (row["Speciality"] != System.DBNull.Value)
                    {
                        return (int)row["Speciality"];
                    }
                    else
                    {
                        return 0;
                    }
                }
                else
                {
                    return 0;
                }
            }
            set
            {
                if (m_DataTable.Columns.Contains("Speciality"))
                {
                    DataRow row = m_DataTable.Rows[0];
                    row["Speciality"] = value;
                }
            }
        }
        /// <summary>
        /// Объем горячей камеры.
        /// </summary>
        public string HotVolume
        {
            get
            {
                // Unlike the numeric guards, this fallback is the string "0", so callers get text
                // rather than null when the column is missing or the cell is DBNull.
                if (m_DataTable.Columns.Contains("HotVolume"))
                {
                    DataRow row = m_DataTable.Rows[0];
                    if (row["HotVolume"] != System.DBNull.Value)
                    {
                        return (string)row["HotVolume"];
                    }
                    else
                    {
                        return "0";
                    }
                }
                else
                {
                    return "0";
                }
            }
            set
            {
                if (m_DataTable.Columns.Contains("HotVolume"))
                {
                    DataRow row = m_DataTable.Rows[0];
                    row["HotVolume"] = value;
                }
            }
        }
        /// <summary>
        /// Объем холодной камеры.
        /// </summary>
        public string ColdVolume {
            get {
                // ColdVolume mirrors HotVolume: it returns "0" for a missing column or an empty
                // cell, and its setter does nothing without the column.
                if (m_DataTable.Columns.Contains("ColdVolume")) {
                    DataRow row = m_DataTable.Rows[0];
                    if (row["ColdVolume"] != System.DBNull.Value) {
                        return (string)row["ColdVolume"];
                    }
                    else {
                        return "0";
                    }
                }
                else {
                    return "0";
                }
            }
            set {
                if (m_DataTable.Columns.Contains("ColdVolume")) {
                    DataRow row = m_DataTable.Rows[0];
                    row["ColdVolume"] = value;
                }
            }
        }
        /// <summary>
        /// Категория навесного оборудования
        /// </summary>
        public string FullSpeciality {
            get {
                // A missing column or a DBNull cell returns the Utility.KitConstant.PTOSpecialityO
                // value instead of throwing. A stored value, including an empty string, is
                // returned as it is.
                string nullString = Utility.KitConstant.PTOSpecialityO;
                if (m_DataTable.Columns.Contains("FullSpeciality")) {
                    DataRow row = m_DataTable.Rows[0];
                    if (row["FullSpeciality"] != System.DBNull.Value) {
                        return (string)row["FullSpeciality"];
                    }
                    else {
                        return nullString;
                    }
                }
                else {
                    return nullString;
                }
            }
            set {
                if (m_DataTable.Columns.Contains("FullSpeciality")) {
                    // As with the other guarded setters, writing to a table without this column is
                    // silently ignored.
                    DataRow row = m_DataTable.Rows[0];
                    row["FullSpeciality"] = value;
                }
            }
        }

        #endregion
    }
}
