/*
 * Keeps the inputs and results of heat-exchanger check calculations for reports, storing each
 * value these classes expose in a cell of the first row of the inherited DataTable m_DataTable.
 * Each constructor lets its base class run first, then adds its own typed columns, gives each new
 * cell a starting value and sets the Type code (1, 7, 5 or 2). Properties read or write one column
 * of Rows[0] and cast the cell to the column's type, so the table must keep at least one row.
 * Apart from ForwardFlow and SearchProperty, no getter guards against DBNull. AirCheckForReport
 * and CheckForReportPlus extend the row that CheckForReport already created, while TwoStepReport
 * derives from MyReport directly and builds its own row.
 */
using System;


namespace HotExchager_Solver
{
    #region Класс CheckForReport
    /// <summary>
    /// Класс, CheckForReport - это предназначен для отчетов по поверочному тепловому расчету, экономайзера
    /// </summary>
    public class CheckForReport: MyReport
    {
        /// <summary>
        /// Adds this report's columns, then builds and adds the single data row. The row also fills
        /// columns such as Name, Date, Type, SDQ and ZFactor that are not added here. Those columns
        /// must already exist in m_DataTable when this body runs, because the DataRow string
        /// indexer throws ArgumentException for an unknown column name.
        /// </summary>
        public CheckForReport()
        {
            #region Создание столбцов таблицы и строки

            // The columns are added before m_DataTable.NewRow is called so that the new row
            // already carries them. A column added after a row exists shows up in that row as
            // DBNull, and the casting getters would then fail.
            m_DataTable.Columns.Add("HeIndex", typeof(int));
            m_DataTable.Columns.Add("HeName", typeof(string));

            m_DataTable.Columns.Add("FrameIndex", typeof(int));
            m_DataTable.Columns.Add("ConfigureIndex", typeof(int));

            m_DataTable.Columns.Add("MediemHotName", typeof(string));
            m_DataTable.Columns.Add("MediemColdName", typeof(string));
            m_DataTable.Columns.Add("MediemHotIndex", typeof(int));
            m_DataTable.Columns.Add("MediemColdIndex", typeof(int));
            m_DataTable.Columns.Add("MediemHotProc", typeof(int));
            m_DataTable.Columns.Add("MediemColdProc", typeof(int));

            // G1, G2, T1, T3 and DQ are doubles, while Tmax and TmaxIndex are int. The property
            // types match these column types, because the getters unbox with a direct cast that
            // needs the exact stored type.
            m_DataTable.Columns.Add("G1", typeof(double));
            m_DataTable.Columns.Add("G2", typeof(double));
            m_DataTable.Columns.Add("T1", typeof(double));
            m_DataTable.Columns.Add("T3", typeof(double));
            m_DataTable.Columns.Add("DQ", typeof(double));

            m_DataTable.Columns.Add("Tmax", typeof(int));
            m_DataTable.Columns.Add("TmaxIndex", typeof(int));

            // Holds the folder path exposed through BitmapFileName. The name of the property and
            // the name of the column differ, so searches for one will not find the other.
            m_DataTable.Columns.Add("ApplicationData", typeof(string));

            // Параметры для различного типа движения среды
            m_DataTable.Columns.Add("ForwardFlow", typeof(int));

            // NewRow takes its schema from the table at this moment: the columns from the base
            // constructor plus those added above.
            System.Data.DataRow NewRow = m_DataTable.NewRow();
            // The starting value is the current user's roaming application-data folder, so
            // BitmapFileName returns that path until a caller overwrites it.
            NewRow["ApplicationData"] = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);

            NewRow["Name"] = "";
            NewRow["Date"] = "";
            NewRow["Version"] = "";
            NewRow["Autor"] = "";
            NewRow["Company"] = "";
            NewRow["NReport"] = 0;
            NewRow["Object"] = "";
            // Type 1 marks this report kind. Derived constructors run after this body and
            // overwrite it: AirCheckForReport sets 7 and CheckForReportPlus sets 5.
            NewRow["Type"] = 1;
            NewRow["Solution"] = "";

            NewRow["FrameType"] = "";
            NewRow["FrameNumber"] = 0;
            NewRow["MaxPowerIndex"] = 0;
            NewRow["MaxPower"] = 0;
            NewRow["PlaneCount"] = 0;
            NewRow["PlaneType"] = "";
            NewRow["Proc"] = 0;
            NewRow["PlaneMaterial"] = "";
            NewRow["WrapperMaterial"] = "";
            NewRow["PlaneIndex"] = 0;
            NewRow["WrapperIndex"] = 0;
            NewRow["Comment"] = "";
            // The float literals here are converted by DataRow to whatever DataType the target
            // column has, like the int zeros elsewhere.
            NewRow["Price"] = 0f;
            NewRow["StringTag"] = "";
            NewRow["IntTag"] = 0;
            NewRow["SingleTag"] = 0f;
            NewRow["DoubleTag"] = 0;
            NewRow["Speciality"] = 0;

            // Every column gets a non-null start value because the getters cast straight from the
            // cell. For example, (int)Row["HeIndex"] on a DBNull cell would throw
            // InvalidCastException.
            NewRow["HeIndex"] = 0;
            NewRow["HeName"] = "";
            
            NewRow["FrameIndex"] = 0;
            NewRow["ConfigureIndex"] = 0;

            // These literal names stay in the report until MediemHotName and MediemColdName are
            // assigned.
            NewRow["MediemHotName"] = "Yahoo!";
            NewRow["MediemColdName"] = "Google!";
            NewRow["MediemHotIndex"] = 0;
            NewRow["MediemColdIndex"] = 0;
            NewRow["MediemHotProc"] = 0;
            NewRow["MediemColdProc"] = 0;

            // The int literal 0 goes into a double column. DataRow converts it to the column's
            // DataType and stores 0.0, so the later (double)Row["G1"] unbox succeeds instead of
            // failing on a boxed int.
            NewRow["G1"] = 0;
            NewRow["G2"] = 0;
            NewRow["T1"] = 0;
            NewRow["T3"] = 0;
            NewRow["DQ"] = 0;
            NewRow["Tmax"] = 0;
            NewRow["TmaxIndex"] = 0;

            // SDQ and ZFactor have no property in this class, but they are filled here so that the
            // row holds no DBNull in them.
            NewRow["SDQ"] = "";
            NewRow["ZFactor"] = 0;

            // Starts as 0, which the ForwardFlow summary maps to parallel flow.
            NewRow["ForwardFlow"] = 0;
            
            // After this line the table holds exactly one row, and every property in this class
            // works on Rows[0].
            m_DataTable.Rows.Add(NewRow);

            #endregion
        }

        #region Свойства

        /// <summary>
        /// Путь для хранения картинок в отчетах
        /// </summary>
        public string BitmapFileName
        {
            // Returns the stored folder path exactly as kept in the ApplicationData cell, with no
            // file name appended to it.
            get
            {
                // Rows[0] throws IndexOutOfRangeException if the row has been removed from
                // m_DataTable. Every accessor in this file depends on that row staying in place.
                System.Data.DataRow Row = m_DataTable.Rows[0];
                return (string)Row["ApplicationData"];
            }
            set
            {
                System.Data.DataRow Row = m_DataTable.Rows[0];
                Row["ApplicationData"] = value;
            }
        }

        /// <summary>
        /// Индекс теплообменника
        /// </summary>
        public int HeIndex
        {
            get
            {
                System.Data.DataRow Row = m_DataTable.Rows[0];
                // The unboxing cast needs a boxed int in the cell. This holds because the column
                // was created with typeof(int) and DataRow converts assigned values to that type.
                return (int)Row["HeIndex"];
            }
            set
            {
                System.Data.DataRow Row = m_DataTable.Rows[0];
                Row["HeIndex"] = value;
            }
        }
        /// <summary>
        /// Имя теплообменника
        /// </summary>
        public string HeName
        {
            get
            {
                System.Data.DataRow Row = m_DataTable.Rows[0];
                // A string cell holding DBNull would make this cast throw, so the constructor
                // seeds the cell with "".
                return (string)Row["HeName"];
            }
            set
            {
                System.Data.DataRow Row = m_DataTable.Rows[0];
                Row["HeName"] = value;
            }
        }

        /// <summary>
        /// Индекс типа рамы
        /// </summary>
        public int FrameIndex
        {
            get
            {
                System.Data.DataRow Row = m_DataTable.Rows[0];
                // Reads the frame-type index as stored; no range check is made against any list of
                // frames.
                return (int)Row["FrameIndex"];
            }
            set
            {
                System.Data.DataRow Row = m_DataTable.Rows[0];
                Row["FrameIndex"] = value;
            }
        }

        /// <summary>
        /// Индекс схемы включения
        /// </summary>
        public int ConfigureIndex
        {
            get
            {
                System.Data.DataRow Row = m_DataTable.Rows[0];
                // Returns the stored connection-scheme index without validation.
                return (int)Row["ConfigureIndex"];
            }
            set
            {
                System.Data.DataRow Row = m_DataTable.Rows[0];
                Row["ConfigureIndex"] = value;
            }
        }


        /// <summary>
        /// Имя горячего теплоносителя
        /// </summary>
        public string MediemHotName
        {
            get
            {
                System.Data.DataRow Row = m_DataTable.Rows[0];
                // Returns the literal placeholder set in the constructor until a name is assigned.
                return (string)Row["MediemHotName"];
            }
            set
            {
                System.Data.DataRow Row = m_DataTable.Rows[0];
                Row["MediemHotName"] = value;
            }
        }
        
        /// <summary>
        /// Имя холодного теплоносителя
        /// </summary>
        public string MediemColdName
        {
            get
            {
                System.Data.DataRow Row = m_DataTable.Rows[0];
                return (string)Row["MediemColdName"];
            }
            set
            {
                System.Data.DataRow Row = m_DataTable.Rows[0];
                Row["MediemColdName"] = value;
            }
        }

        /// <summary>
        /// Индекс горячего теплоносителя
        /// </summary>
        public int MediemHotIndex
        {
            get
            {
                System.Data.DataRow Row = m_DataTable.Rows[0];
                // Returns the stored index of the hot medium as an int, with no range check.
                return (int)Row["MediemHotIndex"];
            }
            set
            {
                System.Data.DataRow Row = m_DataTable.Rows[0];
                Row["MediemHotIndex"] = value;
            }
        }
        
        /// <summary>
        /// Индекс холодного теплоносителя
        /// </summary>
        public int MediemColdIndex
        {
            get
            {
                System.Data.DataRow Row = m_DataTable.Rows[0];
                return (int)Row["MediemColdIndex"];
            }
            set
            {
                System.Data.DataRow Row = m_DataTable.Rows[0];
                Row["MediemColdIndex"] = value;
            }
        }

        /// <summary>
        /// Процент горячего теплоносителя
        /// </summary>
        public int MediemHotProc
        {
            get
            {
                System.Data.DataRow Row = m_DataTable.Rows[0];
                // Stored as an int, so a percentage is kept only in whole units.
                return (int)Row["MediemHotProc"];
            }
            set
            {
                System.Data.DataRow Row = m_DataTable.Rows[0];
                Row["MediemHotProc"] = value;
            }
        }
        
        /// <summary>
        /// Процент холодного теплоносителя
        /// </summary>
        public int MediemColdProc
        {
            get
            {
                System.Data.DataRow Row = m_DataTable.Rows[0];
                // Like MediemHotProc, the value is kept as a whole-number int with no bounds
                // applied.
                return (int)Row["MediemColdProc"];
            }
            set
            {
                System.Data.DataRow Row = m_DataTable.Rows[0];
                Row["MediemColdProc"] = value;
            }
        }

        /// <summary>
        /// Массовый расход горячего теплоносителя
        /// </summary>
        public double G1
        {
            get
            {
                System.Data.DataRow Row = m_DataTable.Rows[0];
                // Returns 0.0 on a fresh report, because the constructor's int 0 was stored as a
                // double.
                return (double)Row["G1"];
            }
            set
            {
                System.Data.DataRow Row = m_DataTable.Rows[0];
                Row["G1"] = value;
            }
        }

        /// <summary>
        /// Массовый расход холодного теплоносителя
        /// </summary>
        public double G2
        {
            get
            {
                System.Data.DataRow Row = m_DataTable.Rows[0];
                // Reads the cold-side mass flow exactly as last written, with no unit conversion.
                return (double)Row["G2"];
            }
            set
            {
                System.Data.DataRow Row = m_DataTable.Rows[0];
                Row["G2"] = value;
            }
        }
        /// <summary>
        /// Температура горячего теплоносителя на входе
        /// </summary>
        public double T1
        {
            get
            {
                System.Data.DataRow Row = m_DataTable.Rows[0];
                // T1 and T3 are kept independently; nothing here enforces T1 >= T3.
                return (double)Row["T1"];
            }
            set
            {
                System.Data.DataRow Row = m_DataTable.Rows[0];
                Row["T1"] = value;
            }
        }

        /// <summary>
        /// Температура горячего теплоносителя на выходе
        /// </summary>
        public double T3
        {
            get
            {
                System.Data.DataRow Row = m_DataTable.Rows[0];
                // Returns whatever outlet temperature was last written, or 0.0 on a fresh report.
                return (double)Row["T3"];
            }
            set
            {
                System.Data.DataRow Row = m_DataTable.Rows[0];
                Row["T3"] = value;
            }

        }
        /// <summary>
        /// Нагрузка теплообменника
        /// </summary>
        public double DQ
        {
            get
            {
                System.Data.DataRow Row = m_DataTable.Rows[0];
                // Load value stored as a double; no relation to G1, T1 or T3 is computed here.
                return (double)Row["DQ"];
            }
            set
            {
                System.Data.DataRow Row = m_DataTable.Rows[0];
                Row["DQ"] = value;
            }
        }

        /// <summary>
        /// Максимальная температура труб нагревательной секции
        /// </summary>
        public int Tmax
        {
            get
            {
                System.Data.DataRow Row = m_DataTable.Rows[0];
                // The column is int, so the maximum tube temperature is kept in whole degrees.
                return (int)Row["Tmax"];
            }
            set
            {
                System.Data.DataRow Row = m_DataTable.Rows[0];
                Row["Tmax"] = value;
            }
        }
        /// <summary>
        /// Индекс максимальной температуры труб
        /// </summary>
        public int TmaxIndex
        {
            get
            {
                System.Data.DataRow Row = m_DataTable.Rows[0];
                // Returns the stored index paired with Tmax, without validation.
                return (int)Row["TmaxIndex"];
            }
            set
            {
                System.Data.DataRow Row = m_DataTable.Rows[0];
                Row["TmaxIndex"] = value;
            }
        }

        /// <summary>
        /// Прямоток - 0, или противоток - 1
        /// </summary>
        public int ForwardFlow
        {
            get
            {
                // If the table lacks the ForwardFlow column, the getter reports 0 instead of
                // letting the indexer throw ArgumentException.
                if (m_DataTable.Columns.Contains("ForwardFlow"))
                {
                    System.Data.DataRow Row = m_DataTable.Rows[0];

                    // A DBNull cell also yields 0. So a row whose ForwardFlow cell is empty reads
                    // the same as one holding 0.
                    if (Row["ForwardFlow"] != DBNull.Value)
                        return (int)Row["ForwardFlow"];
                    else
                        return 0;
                }
                else
                    return 0;
            }
            set
            {
                // Without the column, the assigned value is silently dropped and no exception is
                // raised.
                if (m_DataTable.Columns.Contains("ForwardFlow"))
                {
                    System.Data.DataRow NewRow = m_DataTable.Rows[0];
                    NewRow["ForwardFlow"] = value;
                }
            }
        }
        #endregion
    }
    #endregion

    #region Класс AirCheckForReport
    /// <summary>
    /// Класс, AirCheckForReport - это предназначен для отчетов по поверочному тепловому расчету, воздухоподогревателя
    /// </summary>
    class AirCheckForReport : CheckForReport
    {
        /// <summary>
        /// base() runs first, so Rows[0] already exists when the extra columns are added. The new
        /// cells start as DBNull in that existing row, and that is why they are filled just below.
        /// </summary>
        public AirCheckForReport()
            : base()
        {
            m_DataTable.Columns.Add("deltaPAir", typeof(double));
            m_DataTable.Columns.Add("Xin", typeof(double));
            // The bool column is read back with a (bool) cast, which would throw on DBNull, hence
            // the false start value.
            m_DataTable.Columns.Add("bXin", typeof(bool));

            // Reuses the row built by CheckForReport instead of creating a second one, so the
            // table keeps a single row.
            System.Data.DataRow NewRow = m_DataTable.Rows[0];

            // Overwrites the Type 1 written by the base constructor, giving this report kind the
            // code 7.
            NewRow["Type"] = 7;

            NewRow["deltaPAir"] = 0.0;
            NewRow["Xin"] = 0.0;
            NewRow["bXin"] = false;
        }
        /// <summary>
        /// Суммарный перепад полных давлений воздушного тракта воздухоподогревателя
        /// </summary>
        public double DeltaPAir
        {
            get
            {
                System.Data.DataRow Row = m_DataTable.Rows[0];
                // Returns 0.0 until the air-path pressure drop is written.
                return (double)Row["deltaPAir"];
            }
            set
            {
                System.Data.DataRow Row = m_DataTable.Rows[0];
                Row["deltaPAir"] = value;
            }
        }

        /// <summary>
        /// Температурный напор на входе на холодном конце газоводяного теплообменника
        /// </summary>
        public double Xin
        {
            get
            {
                System.Data.DataRow Row = m_DataTable.Rows[0];
                // Returns the stored temperature difference, 0.0 on a fresh report.
                return (double)Row["Xin"];
            }
            set
            {
                System.Data.DataRow Row = m_DataTable.Rows[0];
                Row["Xin"] = value;
            }
        }

        /// <summary>
        /// Температурный напор на входе на холодном конце газоводяного теплообменника
        /// </summary>
        public bool BXin
        {
            get
            {
                System.Data.DataRow Row = m_DataTable.Rows[0];
                // Flag stored next to Xin; it starts false and is returned without further checks.
                return (bool)Row["bXin"];
            }
            set
            {
                System.Data.DataRow Row = m_DataTable.Rows[0];
                Row["bXin"] = value;
            }
        }
    }
    #endregion

    #region Класс CheckForReportPlus
    /// <summary>
    /// Класс, CheckForReportPlus - это предназначен для отчетов по поверочному тепловому расчету, экономайзера.
    /// Класс с дополнительными свойствами
    /// </summary>
    public class CheckForReportPlus: CheckForReport
    {
        /// <summary>
        /// Same pattern as AirCheckForReport: the base row already exists, so the three new double
        /// columns are added and seeded immediately to avoid DBNull in Rows[0].
        /// </summary>
        public CheckForReportPlus()
            : base()
        {
            m_DataTable.Columns.Add("T2", typeof(double));
            m_DataTable.Columns.Add("T4", typeof(double));
            m_DataTable.Columns.Add("Q", typeof(double));

            System.Data.DataRow NewRow = m_DataTable.Rows[0];
            NewRow["T2"] = 0.0;
            NewRow["T4"] = 0.0;
            NewRow["Q"] = 0.0;

            // Replaces the base Type 1 with 5 for this report kind.
            NewRow["Type"] = 5;
        }

        /// <summary>
        /// Температура холодного теплоносителя на входе
        /// </summary>
        public double T2
        {
            get
            {
                System.Data.DataRow Row = m_DataTable.Rows[0];
                // Cold-side inlet temperature; together with T4 it complements the base class's
                // hot-side T1 and T3.
                return (double)Row["T2"];
            }
            set
            {
                System.Data.DataRow Row = m_DataTable.Rows[0];
                Row["T2"] = value;
            }
        }
        /// <summary>
        /// Температура холодного теплоносителя на выходе
        /// </summary>
        public double T4
        {
            get
            {
                System.Data.DataRow Row = m_DataTable.Rows[0];
                // Returns 0.0 until set; no relation to T2 or Q is enforced.
                return (double)Row["T4"];
            }
            set
            {
                System.Data.DataRow Row = m_DataTable.Rows[0];
                Row["T4"] = value;
            }
        }
        /// <summary>
        /// Тепловая мощность
        /// </summary>
        public double Q
        {
            get
            {
                System.Data.DataRow Row = m_DataTable.Rows[0];
                // This value is stored independently of the inherited DQ; setting one does not
                // change the other.
                return (double)Row["Q"];
            }
            set
            {
                System.Data.DataRow Row = m_DataTable.Rows[0];
                Row["Q"] = value;
            }
        }
    }
    #endregion

    /// <summary>
    /// Класс, содержащий данные для отчета по двуступенчатой схеме
    /// </summary>
    public class TwoStepReport : MyReport
    {
        /// <summary>
        /// Builds its own single row, like CheckForReport, and relies on the base constructor
        /// having already created the common columns such as Name, Type and Price. It shares column
        /// names such as T1, G1 and DQ with CheckForReport, but it is a separate class with its own
        /// table.
        /// </summary>
        public TwoStepReport()
            : base()
        {
            // Q1 is an int column, so total power is kept in whole units. The other numeric values
            // here are doubles.
            m_DataTable.Columns.Add("Q1", typeof(int));
            m_DataTable.Columns.Add("T1", typeof(double));
            m_DataTable.Columns.Add("G1", typeof(double));
            m_DataTable.Columns.Add("P1", typeof(double));
            m_DataTable.Columns.Add("P2", typeof(double));
            m_DataTable.Columns.Add("Gco", typeof(double));
            m_DataTable.Columns.Add("Tco", typeof(double));
            m_DataTable.Columns.Add("T3", typeof(double));
            m_DataTable.Columns.Add("P", typeof(double));
            m_DataTable.Columns.Add("B1", typeof(double));
            m_DataTable.Columns.Add("Ggvs", typeof(double));
            m_DataTable.Columns.Add("DQ", typeof(double));
            // SolutionII and SolutionI are string columns that hold the report data for the
            // second-stage and first-stage heaters.
            m_DataTable.Columns.Add("SolutionII", typeof(string));
            m_DataTable.Columns.Add("SolutionI", typeof(string));
            m_DataTable.Columns.Add("T2", typeof(double));
            m_DataTable.Columns.Add("T11", typeof(double));
            m_DataTable.Columns.Add("T21", typeof(double));
            m_DataTable.Columns.Add("B11", typeof(double));
            // Added with the other columns, so a table built by this constructor always has it.
            // The guarded property below also copes with tables that lack it.
            m_DataTable.Columns.Add("SearchProperty", typeof(int));

            // The row is created only after all columns exist, so it carries every column added
            // above.
            System.Data.DataRow NewRow = m_DataTable.NewRow();
            NewRow["Name"] = "";
            NewRow["Date"] = "";
            NewRow["Version"] = "";
            NewRow["Autor"] = "";
            NewRow["Company"] = "";
            NewRow["NReport"] = 0;
            NewRow["Object"] = "";
            // The two-stage report: IsTwoStep reads 2.
            NewRow["Type"] = 2;
            NewRow["Solution"] = "";

            NewRow["FrameType"] = "";
            NewRow["FrameNumber"] = 0;
            NewRow["MaxPowerIndex"] = 0;
            NewRow["MaxPower"] = 0;
            NewRow["PlaneCount"] = 0;
            NewRow["PlaneType"] = "";
            NewRow["Proc"] = 0;
            NewRow["PlaneMaterial"] = "";
            NewRow["WrapperMaterial"] = "";
            NewRow["PlaneIndex"] = 0;
            NewRow["WrapperIndex"] = 0;
            NewRow["Comment"] = "";
            NewRow["Price"] = 0f;
            NewRow["StringTag"] = "";
            NewRow["IntTag"] = 0;
            NewRow["SingleTag"] = 0f;
            NewRow["DoubleTag"] = 0;

            // The int zeros assigned to the double columns are converted by DataRow to 0.0, so the
            // (double) getters can unbox them.
            NewRow["Q1"] = 0;
            NewRow["T1"] = 0;
            NewRow["G1"] = 0;
            NewRow["P1"] = 0;
            NewRow["P2"] = 0;
            NewRow["P"] = 0;
            NewRow["Gco"] = 0;
            NewRow["Tco"] = 0;
            NewRow["T3"] = 0;
            NewRow["B1"] = 0;
            NewRow["Ggvs"] = 0;
            NewRow["DQ"] = 0;

            // Both solution strings start empty rather than DBNull so that the string casts in
            // their getters succeed.
            NewRow["SolutionII"] = "";
            NewRow["SolutionI"] = "";

            NewRow["T2"] = 0;
            NewRow["T11"] = 0;
            NewRow["T21"] = 0;
            NewRow["B11"] = 0;

            // Starts at 0, whereas the getter falls back to 1 only when the column is absent or
            // the cell is DBNull. A fresh report therefore reads 0.
            NewRow["SearchProperty"] = 0;

            // From here on, Rows[0] is the only row and the target of every property below.
            m_DataTable.Rows.Add(NewRow);
        }

        #region Свойства

        /// <summary>
        /// Свойство для поиска в поверочном расчете, по какому теплообменному аппарату искать свойства среды
        /// </summary>
        public int SearchProperty
        {
            get
            {
                // Example: if the table has no SearchProperty column, the getter returns 1. If the
                // column exists but the cell is DBNull, it also returns 1. Otherwise it returns
                // the stored int.
                if (m_DataTable.Columns.Contains("SearchProperty"))
                {
                    System.Data.DataRow Row = m_DataTable.Rows[0];

                    if (Row["SearchProperty"] != DBNull.Value)
                        return (int)Row["SearchProperty"];
                    else
                        return 1;
                }
                else
                    return 1;
            }
            set
            {
                // When the column is missing, the assignment is ignored silently, so later reads
                // keep returning 1.
                if (m_DataTable.Columns.Contains("SearchProperty"))
                {
                    System.Data.DataRow NewRow = m_DataTable.Rows[0];
                    NewRow["SearchProperty"] = value;
                }
            }
        }

        /// <summary>
        /// Общая мощность, кВт
        /// </summary>
        public int Q1
        {
            get
            {
                System.Data.DataRow Row = m_DataTable.Rows[0];
                // Unboxes the int stored in Q1; a fractional power cannot be held in this column.
                return (int)Row["Q1"];
            }
            set
            {
                System.Data.DataRow Row = m_DataTable.Rows[0];
                Row["Q1"] = value;
            }
        }
        /// <summary>
        /// Температура котловой воды сетевого подогревателя 1-й ступени
        /// </summary>
        public double T1
        {
            get
            {
                System.Data.DataRow Row = m_DataTable.Rows[0];
                // Returns the first-stage boiler-water temperature, 0.0 on a fresh report.
                return (double)Row["T1"];
            }
            set
            {
                System.Data.DataRow Row = m_DataTable.Rows[0];
                Row["T1"] = value;
            }
        }
        /// <summary>
        /// Расход котловой воды сетевого подогревателя 1-й ступени
        /// </summary>
        public double G1
        {
            get
            {
                System.Data.DataRow Row = m_DataTable.Rows[0];
                // Returns the stored first-stage flow without unit conversion.
                return (double)Row["G1"];
            }
            set
            {
                System.Data.DataRow Row = m_DataTable.Rows[0];
                Row["G1"] = value;
            }
        }
        /// <summary>
        /// Давление котловой воды сетевого подогревателя 1-й ступени
        /// </summary>
        public double P1
        {
            get
            {
                System.Data.DataRow Row = m_DataTable.Rows[0];
                // P1 and P2 are stored separately; nothing here relates them to each other or to
                // P.
                return (double)Row["P1"];
            }
            set
            {
                System.Data.DataRow Row = m_DataTable.Rows[0];
                Row["P1"] = value;
            }
        }
        /// <summary>
        /// Давление котловой воды сетевого подогревателя 2-й ступени
        /// </summary>
        public double P2
        {
            get
            {
                System.Data.DataRow Row = m_DataTable.Rows[0];
                return (double)Row["P2"];
            }
            set
            {
                System.Data.DataRow Row = m_DataTable.Rows[0];
                Row["P2"] = value;
            }
        }
        /// <summary>
        /// Расход котловой воды сетевого подогревателя 2-й ступени
        /// </summary>
        public double Gco
        {
            get
            {
                System.Data.DataRow Row = m_DataTable.Rows[0];
                // Second-stage flow as last written, 0.0 until set.
                return (double)Row["Gco"];
            }
            set
            {
                System.Data.DataRow Row = m_DataTable.Rows[0];
                Row["Gco"] = value;
            }
        }
        /// <summary>
        /// Температура котловой воды сетевого подогревателя 2-й ступени
        /// </summary>
        public double Tco
        {
            get
            {
                System.Data.DataRow Row = m_DataTable.Rows[0];
                return (double)Row["Tco"];
            }
            set
            {
                System.Data.DataRow Row = m_DataTable.Rows[0];
                Row["Tco"] = value;
            }
        }
        /// <summary>
        /// Температура сетевой воды сетевого подогревателя 2-й ступени
        /// </summary>
        public double T3
        {
            get
            {
                System.Data.DataRow Row = m_DataTable.Rows[0];
                // This T3 belongs to the two-stage report and is independent of CheckForReport.T3.
                return (double)Row["T3"];
            }
            set
            {
                System.Data.DataRow Row = m_DataTable.Rows[0];
                Row["T3"] = value;
            }
        }
        /// <summary>
        /// Давление сетевой воды ВССП
        /// </summary>
        public double P
        {
            get
            {
                System.Data.DataRow Row = m_DataTable.Rows[0];
                // Network-water pressure stored as a double, 0.0 until assigned.
                return (double)Row["P"];
            }
            set
            {
                System.Data.DataRow Row = m_DataTable.Rows[0];
                Row["P"] = value;
            }
        }
        /// <summary>
        /// Тепловая нагрузка сетевого подогревателя 1-й ступени
        /// </summary>
        public double B1
        {
            get
            {
                System.Data.DataRow Row = m_DataTable.Rows[0];
                // B1 is separate from B11; no sum or ratio between them is computed here.
                return (double)Row["B1"];
            }
            set
            {
                System.Data.DataRow Row = m_DataTable.Rows[0];
                Row["B1"] = value;
            }
        }
        /// <summary>
        /// Расход воды на ГВС
        /// </summary>
        public double Ggvs
        {
            get
            {
                System.Data.DataRow Row = m_DataTable.Rows[0];
                // Returns the stored hot-water flow without validation.
                return (double)Row["Ggvs"];
            }
            set
            {
                System.Data.DataRow Row = m_DataTable.Rows[0];
                Row["Ggvs"] = value;
            }
        }
        /// <summary>
        /// Тепловая нагрузка сетевого подогревателя 2-й ступени
        /// </summary>
        public double DQ
        {
            get
            {
                System.Data.DataRow Row = m_DataTable.Rows[0];
                // Second-stage load as stored; it is not derived from B1 or Q1.
                return (double)Row["DQ"];
            }
            set
            {
                System.Data.DataRow Row = m_DataTable.Rows[0];
                Row["DQ"] = value;
            }

        }
        /// <summary>
        /// Данные для отчета по сетевому подогревателю второй ступени
        /// </summary>
        public string SolutionII
        {
            get
            {
                System.Data.DataRow Row = m_DataTable.Rows[0];
                // Returns the second-stage report text; the constructor's "" keeps the cast from
                // meeting DBNull.
                return (string)Row["SolutionII"];
            }
            set
            {
                System.Data.DataRow Row = m_DataTable.Rows[0];
                Row["SolutionII"] = value;
            }
        }
        /// <summary>
        /// Данные для отчета по сетевому подогревателю первой ступени
        /// </summary>
        public string SolutionI
        {
            get
            {
                System.Data.DataRow Row = m_DataTable.Rows[0];
                // Returns the first-stage report text, "" until assigned.
                return (string)Row["SolutionI"];
            }
            set
            {
                System.Data.DataRow Row = m_DataTable.Rows[0];
                Row["SolutionI"] = value;
            }
        }

        /// <summary>
        /// Температура сетевой воды на выходе из подогревателя второй ступени
        /// </summary>
        public double T2
        {
            get
            {
                System.Data.DataRow Row = m_DataTable.Rows[0];
                // Returns the second-stage outlet temperature, 0.0 on a fresh report.
                return (double)Row["T2"];
            }
            set
            {
                System.Data.DataRow Row = m_DataTable.Rows[0];
                Row["T2"] = value;
            }
        }

        /// <summary>
        /// Температура котловой воды на входе в основной подогреватель
        /// </summary>
        public double T11
        {
            get
            {
                System.Data.DataRow Row = m_DataTable.Rows[0];
                // T11 and T21 are stored independently, with no check that one is above the other.
                return (double)Row["T11"];
            }
            set
            {
                System.Data.DataRow Row = m_DataTable.Rows[0];
                Row["T11"] = value;
            }
        }
        /// <summary>
        /// Температура котловой воды на выходе из основного подогревателя
        /// </summary>
        public double T21
        {
            get
            {
                System.Data.DataRow Row = m_DataTable.Rows[0];
                return (double)Row["T21"];
            }
            set
            {
                System.Data.DataRow Row = m_DataTable.Rows[0];
                Row["T21"] = value;
            }
        }
        /// <summary>
        /// Тепловая нагрузка одного основного подогревателя
        /// </summary>
        public double B11
        {
            get
            {
                System.Data.DataRow Row = m_DataTable.Rows[0];
                // Load of one main heater as stored; nothing here multiplies it by a heater count.
                return (double)Row["B11"];
            }
            set
            {
                System.Data.DataRow Row = m_DataTable.Rows[0];
                Row["B11"] = value;
            }
        }
        #endregion
    }
}
