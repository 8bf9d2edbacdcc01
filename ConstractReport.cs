/*
 * Keeps a set of report values in a single row of the inherited m_DataTable: inputs such as _G1
 * and _T1, and the results carried by a HotRecord. The constructor adds its own typed columns to
 * the table, fills one row with zeros, empty strings and false, and then adds that row, so every
 * later read and write goes to Rows[0]. Each property maps onto one column, while Record copies a
 * whole HotRecord into or out of a fixed group of columns. Only Xin, Xout and ForwardFlow check
 * that their column exists and is non-null; every other accessor casts the cell directly.
 */
using System;
using System.Data;
using System.Linq;
using TalveNex;

namespace HotExchager_Solver
{
    /// <summary>
    /// Declares no fields; every member below reads or writes a cell of the first row of
    /// m_DataTable, so the table's schema and that row are the whole state.
    /// </summary>
    public class ConstractReport : MyReport
    {
        /// <summary>
        /// The base constructor runs before this body. The body writes cells such as Name, Date and
        /// FullSpeciality that it never adds, and the DataRow indexer throws ArgumentException for
        /// any column name the table lacks, so those columns must already exist when this code
        /// runs.
        /// </summary>
        public ConstractReport()
            : base()
        {
            // The underscored _Q, _G1 and _T1 to _T4 columns back the Q, G1 and T1 to T4
            // properties. The plain Q, T2 and T4 columns added further down belong to Record; they
            // are separate cells, so setting the T2 property leaves Record.T2 unchanged.
            m_DataTable.Columns.Add("_Q", typeof(System.Double));
            m_DataTable.Columns.Add("_G1", typeof(System.Double));
            m_DataTable.Columns.Add("_T1", typeof(System.Double));
            m_DataTable.Columns.Add("_T2", typeof(System.Double));
            m_DataTable.Columns.Add("_G2", typeof(System.Double));
            m_DataTable.Columns.Add("_T3", typeof(System.Double));
            m_DataTable.Columns.Add("_T4", typeof(System.Double));
            // Columns.Add throws DuplicateNameException when the collection already holds that
            // name, so each name added here must be absent from the schema the base constructor
            // built.
            m_DataTable.Columns.Add("MediemHotName", typeof(System.String));
            m_DataTable.Columns.Add("MediemColdName", typeof(System.String));
            m_DataTable.Columns.Add("MediemHotIndex", typeof(System.Int32));
            m_DataTable.Columns.Add("MediemColdIndex", typeof(System.Int32));
            m_DataTable.Columns.Add("MediemHotProc", typeof(System.Int32));
            m_DataTable.Columns.Add("MediemColdProc", typeof(System.Int32));
            m_DataTable.Columns.Add("Weight", typeof(double));
            m_DataTable.Columns.Add("HeName", typeof(string));
            m_DataTable.Columns.Add("Configure", typeof(string));
            // LambdaIndex, MaxT, SourceDQ, SearchStringIndex and MaxTIndex are int columns, and
            // their properties unbox with (int), which throws InvalidCastException on a DBNull
            // cell.
            m_DataTable.Columns.Add("LambdaIndex", typeof(int));
            m_DataTable.Columns.Add("CommonInfo", typeof(string));
            m_DataTable.Columns.Add("MaxT", typeof(int));
            m_DataTable.Columns.Add("SourceDQ", typeof(int));
            m_DataTable.Columns.Add("SourceDPHot", typeof(double));
            m_DataTable.Columns.Add("SourceDPCold", typeof(double));
            m_DataTable.Columns.Add("DQ", typeof(double));
            m_DataTable.Columns.Add("SearchString", typeof(string));
            m_DataTable.Columns.Add("SearchStringIndex", typeof(int));
            m_DataTable.Columns.Add("MaxTIndex", typeof(int));
            m_DataTable.Columns.Add("SpeedHotString", typeof(string));
            m_DataTable.Columns.Add("SpeedColdString", typeof(string));
            // ChannelType and ChannelType1 store the Channel enum as an int; Record converts it
            // with an explicit cast in each direction.
            m_DataTable.Columns.Add("ChannelType", typeof(int));
            m_DataTable.Columns.Add("LMTD", typeof(double));
            m_DataTable.Columns.Add("Q", typeof(double));
            m_DataTable.Columns.Add("ChannelsCount", typeof(int));
            m_DataTable.Columns.Add("K", typeof(double));
            m_DataTable.Columns.Add("KI", typeof(double));
            m_DataTable.Columns.Add("WCHot", typeof(double));
            m_DataTable.Columns.Add("WCCold", typeof(double));
            m_DataTable.Columns.Add("WPHot", typeof(double));
            m_DataTable.Columns.Add("WPCold", typeof(double));
            m_DataTable.Columns.Add("dPpHot", typeof(double));
            m_DataTable.Columns.Add("dPcHot", typeof(double));
            m_DataTable.Columns.Add("dPpCold", typeof(double));
            m_DataTable.Columns.Add("dPcCold", typeof(double));
            m_DataTable.Columns.Add("ReHot", typeof(double));
            m_DataTable.Columns.Add("ReCold", typeof(double));
            m_DataTable.Columns.Add("PrHot", typeof(double));
            m_DataTable.Columns.Add("PrCold", typeof(double));
            m_DataTable.Columns.Add("T2", typeof(double));
            m_DataTable.Columns.Add("T4", typeof(double));
            m_DataTable.Columns.Add("outDQ", typeof(double));
            m_DataTable.Columns.Add("Square", typeof(double));
            m_DataTable.Columns.Add("AlfaHot", typeof(double));
            m_DataTable.Columns.Add("AlfaCold", typeof(double));
            // Mixed is the only bool column; Record reads it back with a false fallback.
            m_DataTable.Columns.Add("Mixed", typeof(bool));
            m_DataTable.Columns.Add("ChannelType1", typeof(int));
            m_DataTable.Columns.Add("ChannelCount_TM", typeof(int));
            m_DataTable.Columns.Add("WCHot_TM", typeof(double));
            m_DataTable.Columns.Add("WCCold_TM", typeof(double));
            m_DataTable.Columns.Add("dPcHot_TM", typeof(double));
            m_DataTable.Columns.Add("dPcCold_TM", typeof(double));
            m_DataTable.Columns.Add("ReHot_TM", typeof(double));
            m_DataTable.Columns.Add("ReCold_TM", typeof(double));
            m_DataTable.Columns.Add("ConnectionHot", typeof(string));
            m_DataTable.Columns.Add("ConnectionCold", typeof(string));
            m_DataTable.Columns.Add("FrameLength", typeof(int));
            m_DataTable.Columns.Add("MaxPlanes", typeof(int));
            m_DataTable.Columns.Add("Collontitul", typeof(string));
            // ApplicationData is the cell behind BitmapFileName; the constructor seeds it with a
            // folder path.
            m_DataTable.Columns.Add("ApplicationData", typeof(string));
            m_DataTable.Columns.Add("Ts", typeof(double));
            m_DataTable.Columns.Add("Ps", typeof(double));
            // Xin, Xout and ForwardFlow are the last columns added, and their properties are the
            // only ones that test Columns.Contains, so those three keep working on a table that
            // lacks them.
            m_DataTable.Columns.Add("Xin", typeof(double));
            m_DataTable.Columns.Add("Xout", typeof(double));
            m_DataTable.Columns.Add("ForwardFlow", typeof(int));


            // NewRow gives a row with the table's current schema but does not attach it; the row
            // becomes Rows[0] only when it is added at the end, after every cell is filled.
            DataRow dr = m_DataTable.NewRow();

            // Name through FullSpeciality are not added in this constructor, so these assignments
            // rely on columns the table already holds.
            dr["Name"] = "";
            dr["Date"] = "";
            dr["Version"] = "";
            dr["Autor"] = "";
            dr["Company"] = "";
            dr["NReport"] = 0;
            dr["Object"] = "";
            dr["Type"] = 0;
            dr["Solution"] = "";
            dr["FrameType"] = "";
            dr["FrameNumber"] = 0;
            dr["MaxPowerIndex"] = 0;
            dr["MaxPower"] = 0;
            dr["Configure"] = "";
            dr["PlaneCount"] = 0;
            dr["PlaneType"] = "";
            dr["Proc"] = 0;
            dr["PlaneMaterial"] = "";
            dr["WrapperMaterial"] = "";
            dr["PlaneIndex"] = 0;
            dr["WrapperIndex"] = 0;
            dr["Comment"] = "";
            dr["Price"] = 0.0f;
            dr["StringTag"] = "";
            dr["IntTag"] = 0;
            dr["SingleTag"] = 0.0f;
            dr["DoubleTag"] = 0;
            dr["Speciality"] = 0;
            // HotVolume and ColdVolume receive the string "0", not a number.
            dr["HotVolume"] = "0";
            dr["ColdVolume"] = "0";
            dr["FullSpeciality"] = Utility.KitConstant.PTOSpecialityO;
            // Environment.GetFolderPath returns the current user's roaming application-data
            // directory, so BitmapFileName starts as that folder path until a caller assigns
            // something else.
            dr["ApplicationData"] = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);


            // Integer literals such as 0 go into double columns here; the DataRow setter converts
            // each value to the column's DataType, so the (double) casts in the getters later
            // unbox a Double without error.
            dr["_Q"] = 0;
            dr["_G1"] = 0;
            dr["_T1"] = 0;
            dr["_T2"] = 0;
            dr["_G2"] = 0;
            dr["_T3"] = 0;
            dr["_T4"] = 0;
            dr["MaxT"] = 0;
            dr["MaxTIndex"] = 0;
            dr["SourceDQ"] = 0;
            dr["SourceDPHot"] = 0;
            dr["SourceDPCold"] = 0;
            dr["DQ"] = 0;
            dr["SearchString"] = "";
            dr["SearchStringIndex"] = 0;
            dr["LambdaIndex"] = 0;
            dr["CommonInfo"] = "";
            dr["MediemHotName"] = "";
            dr["MediemColdName"] = "";
            dr["MediemHotIndex"] = 0;
            dr["MediemColdIndex"] = 0;
            dr["MediemHotProc"] = 0;
            dr["MediemColdProc"] = 0;
            dr["Weight"] = 0;
            dr["HeName"] = "";


            #region расчетные параметры

            // Every column that Record reads gets a non-null value here, so a fresh report yields
            // a HotRecord of zeros, (Channel)0 and false.
            dr["ChannelType"] = 0;
            dr["LMTD"] = 0.0;
            dr["Q"] = 0.0;
            dr["ChannelsCount"] = 0;
            dr["K"] = 0.0;
            dr["KI"] = 0.0;
            dr["WCHot"] = 0.0;
            dr["WCCold"] = 0.0;
            dr["WPHot"] = 0.0;
            dr["WPCold"] = 0.0;
            dr["dPpHot"] = 0.0;
            dr["dPcHot"] = 0.0;
            dr["dPpCold"] = 0.0;
            dr["dPcCold"] = 0.0;
            dr["ReHot"] = 0.0;
            dr["ReCold"] = 0.0;
            dr["PrHot"] = 0.0;
            dr["PrCold"] = 0.0;
            dr["T2"] = 0.0;
            dr["T4"] = 0.0;
            dr["outDQ"] = 0.0;
            dr["Square"] = 0.0;
            dr["AlfaHot"] = 0.0;
            dr["AlfaCold"] = 0.0;
            dr["Mixed"] = false;

            // Filling ChannelType1 and the _TM group here means the second half of Record also
            // reads real values on a fresh row instead of falling back.
            dr["ChannelType1"] = 0;
            dr["ChannelCount_TM"] = 0;
            dr["WCHot_TM"] = 0.0;
            dr["WCCold_TM"] = 0.0;
            dr["dPcHot_TM"] = 0.0;
            dr["dPcCold_TM"] = 0.0;
            dr["ReHot_TM"] = 0.0;
            dr["ReCold_TM"] = 0.0;
            dr["ConnectionHot"] = "";
            dr["ConnectionCold"] = "";


            dr["FrameLength"] = 0;
            dr["MaxPlanes"] = 0;
            dr["Collontitul"] = "";
            dr["SpeedHotString"] = "";
            dr["SpeedColdString"] = "";
            // Xin receives 0 here, so a fresh report reads Xin as 0.0, even though its getter
            // returns 1.0 when the column is absent or null.
            dr["Ts"] = 0;
            dr["Ps"] = 0;
            // SDQ and ZFactor are not among the columns added above, so they too must already be
            // in the table.
            dr["SDQ"] = "";
            dr["ZFactor"] = 0;
            dr["Xin"] = 0;
            dr["Xout"] = 0;
            dr["ForwardFlow"] = 0;
            #endregion
            
            // Adding the row last makes it Rows[0], and every accessor below indexes that
            // position. All of them except Record throw IndexOutOfRangeException if the table is
            // later left with no rows.
            m_DataTable.Rows.Add(dr);




        }



        /// <summary>
        /// Maps to the ApplicationData column, not to a column of its own name. The getter casts
        /// straight to string, so a DBNull cell throws InvalidCastException.
        /// </summary>
        public string BitmapFileName
        {
            get
            {
                DataRow dr = m_DataTable.Rows[0];
                return (string)dr["ApplicationData"];
            }
            set
            {
                DataRow dr = m_DataTable.Rows[0];
                dr["ApplicationData"] = value;
            }

        }

        /// <summary>
        /// Each read builds a new HotRecord from the cells, so changing the returned object does
        /// not touch the row. Assign the changed record back through the setter to store it.
        /// </summary>
        public HotRecord Record
        {
            get
            {
                // The only accessor that guards against an empty table: it returns null instead of
                // throwing.
                if (m_DataTable.Rows.Count < 1) return null;


                HotRecord hr = new HotRecord();

                DataRow dr = m_DataTable.Rows[0];


                // A DBNull cell falls back to Channel.TL, 0.0 or false, so a partly filled row
                // still yields a record.
                hr.ChannelType = dr["ChannelType"] != DBNull.Value ? (Channel)((int)dr["ChannelType"]) : Channel.TL;
                // Column names and HotRecord members do not always match. LMTD feeds dT, KI feeds
                // Ki and outDQ feeds OutDQ, and the setter writes the same pairs in reverse.
                hr.dT = dr["LMTD"] != DBNull.Value ? (double)dr["LMTD"] : 0.0;
                hr.Q = dr["Q"] != DBNull.Value ? (double)dr["Q"] : 0.0;
                hr.ChannelsCount = dr["ChannelsCount"] != DBNull.Value ? (int)dr["ChannelsCount"] : 0;
                hr.K = dr["K"] != DBNull.Value ? (double)dr["K"] : 0.0;
                hr.Ki = dr["KI"] != DBNull.Value ? (double)dr["KI"] : 0.0;
                hr.WCHot = dr["WCHot"] != DBNull.Value ? (double)dr["WCHot"] : 0.0;
                hr.WCCold = dr["WCCold"] != DBNull.Value ? (double)dr["WCCold"] : 0.0;
                hr.WPHot = dr["WPHot"] != DBNull.Value ? (double)dr["WPHot"] : 0.0;
                hr.WPCold = dr["WPCold"] != DBNull.Value ? (double)dr["WPCold"] : 0.0;
                hr.dPpHot = dr["dPpHot"] != DBNull.Value ? (double)dr["dPpHot"] : 0.0;
                hr.dPcHot = dr["dPcHot"] != DBNull.Value ? (double)dr["dPcHot"] : 0.0;
                hr.dPpCold = dr["dPpCold"] != DBNull.Value ? (double)dr["dPpCold"] : 0.0;
                hr.dPcCold = dr["dPcCold"] != DBNull.Value ? (double)dr["dPcCold"] : 0.0;
                hr.ReHot = dr["ReHot"] != DBNull.Value ? (double)dr["ReHot"] : 0.0;
                hr.ReCold = dr["ReCold"] != DBNull.Value ? (double)dr["ReCold"] : 0.0;
                hr.PrHot = dr["PrHot"] != DBNull.Value ? (double)dr["PrHot"] : 0.0;
                hr.PrCold = dr["PrCold"] != DBNull.Value ? (double)dr["PrCold"] : 0.0;
                // T2 and T4 come from the plain T2 and T4 columns, not from _T2 and _T4, so they
                // do not follow the T2 and T4 properties.
                hr.T2 = dr["T2"] != DBNull.Value ? (double)dr["T2"] : 0.0;
                hr.T4 = dr["T4"] != DBNull.Value ? (double)dr["T4"] : 0.0;
                hr.OutDQ = dr["outDQ"] != DBNull.Value ? (double)dr["outDQ"] : 0.0;
                hr.Square = dr["Square"] != DBNull.Value ? (double)dr["Square"] : 0.0;
                hr.AlfaHot = dr["AlfaHot"] != DBNull.Value ? (double)dr["AlfaHot"] : 0.0;
                hr.AlfaCold = dr["AlfaCold"] != DBNull.Value ? (double)dr["AlfaCold"] : 0.0;
                hr.Mixed = dr["Mixed"] != DBNull.Value ? (bool)dr["Mixed"] : false;

                // The _TM group reads the same way. Only ChannelType1 and seven numeric fields
                // have a _TM partner; PrHot, AlfaHot, Square and the rest of the first group have
                // none.
                hr.ChannelType1 = dr["ChannelType1"] != DBNull.Value ? (Channel)((int)dr["ChannelType1"]) : Channel.TL;
                hr.ChannelCount_TM = dr["ChannelCount_TM"] != DBNull.Value ? (int)dr["ChannelCount_TM"] : 0;
                hr.WCHot_TM = dr["WCHot_TM"] != DBNull.Value ? (double)dr["WCHot_TM"] : 0.0;
                hr.WCCold_TM = dr["WCCold_TM"] != DBNull.Value ? (double)dr["WCCold_TM"] : 0.0;
                hr.dPcHot_TM = dr["dPcHot_TM"] != DBNull.Value ? (double)dr["dPcHot_TM"] : 0.0;
                hr.dPcCold_TM = dr["dPcCold_TM"] != DBNull.Value ? (double)dr["dPcCold_TM"] : 0.0;
                hr.ReHot_TM = dr["ReHot_TM"] != DBNull.Value ? (double)dr["ReHot_TM"] : 0.0;
                hr.ReCold_TM = dr["ReCold_TM"] != DBNull.Value ? (double)dr["ReCold_TM"] : 0.0;

                return hr;

            }
            // Overwrites all 33 mapped cells of row 0 in place. An empty table throws at Rows[0].
            // A null value throws NullReferenceException on the first member access, before any
            // cell has changed.
            set
            {
                HotRecord hr = value;

                DataRow dr = m_DataTable.Rows[0];

                // The enum is cast to int because the ChannelType column is typed int; the getter
                // undoes this with (Channel)(int).
                dr["ChannelType"] = (int)hr.ChannelType;
                dr["LMTD"] = hr.dT;
                dr["Q"] = hr.Q;
                dr["ChannelsCount"] = hr.ChannelsCount;
                dr["K"] = hr.K;
                dr["KI"] = hr.Ki;
                dr["WCHot"] = hr.WCHot;
                dr["WCCold"] = hr.WCCold;
                dr["WPHot"] = hr.WPHot;
                dr["WPCold"] = hr.WPCold;
                dr["dPpHot"] = hr.dPpHot;
                dr["dPcHot"] = hr.dPcHot;
                dr["dPpCold"] = hr.dPpCold;
                dr["dPcCold"] = hr.dPcCold;
                dr["ReHot"] = hr.ReHot;
                dr["ReCold"] = hr.ReCold;
                dr["PrHot"] = hr.PrHot;
                dr["PrCold"] = hr.PrCold;
                dr["T2"] = hr.T2;
                dr["T4"] = hr.T4;
                dr["outDQ"] = hr.OutDQ;
                dr["Square"] = hr.Square;
                dr["AlfaHot"] = hr.AlfaHot;
                dr["AlfaCold"] = hr.AlfaCold;
                dr["Mixed"] = hr.Mixed;


                // ChannelType1 follows the same int round trip as ChannelType; the seven _TM
                // values are copied unchanged.
                dr["ChannelType1"] = (int)hr.ChannelType1;
                dr["ChannelCount_TM"] = hr.ChannelCount_TM;
                dr["WCHot_TM"] = hr.WCHot_TM;
                dr["WCCold_TM"] = hr.WCCold_TM;
                dr["dPcHot_TM"] = hr.dPcHot_TM;
                dr["dPcCold_TM"] = hr.dPcCold_TM;
                dr["ReHot_TM"] = hr.ReHot_TM;
                dr["ReCold_TM"] = hr.ReCold_TM;

            }


        }

        /// <summary>
        /// SpeedHotString and SpeedColdString pass plain text straight through with no parsing;
        /// both start empty.
        /// </summary>
        public string SpeedHotString
        {
            get
            {
                DataRow dr = m_DataTable.Rows[0];
                return (string)dr["SpeedHotString"];
            }
            set
            {
                DataRow dr = m_DataTable.Rows[0];
                dr["SpeedHotString"] = value;
            }

        }
        public string SpeedColdString
        {
            get
            {
                DataRow dr = m_DataTable.Rows[0];
                return (string)dr["SpeedColdString"];
            }
            set
            {
                DataRow dr = m_DataTable.Rows[0];
                dr["SpeedColdString"] = value;
            }

        }

        /// <summary>
        /// FrameLength and MaxPlanes start at 0 and are read with a direct (int) cast.
        /// </summary>
        public int FrameLength
        {
            get
            {
                DataRow dr = m_DataTable.Rows[0];
                return (int)dr["FrameLength"];
            }
            set
            {
                DataRow dr = m_DataTable.Rows[0];
                dr["FrameLength"] = value;
            }

        }


        public int MaxPlanes
        {
            get
            {
                DataRow dr = m_DataTable.Rows[0];
                return (int)dr["MaxPlanes"];
            }
            set
            {
                DataRow dr = m_DataTable.Rows[0];
                dr["MaxPlanes"] = value;
            }

        }

        /// <summary>
        /// ConnectionHot and ConnectionCold are seeded with empty strings and are not part of
        /// Record.
        /// </summary>
        public string ConnectionHot
        {
            get
            {
                DataRow dr = m_DataTable.Rows[0];
                return (string)dr["ConnectionHot"];
            }
            set
            {
                DataRow dr = m_DataTable.Rows[0];
                dr["ConnectionHot"] = value;
            }

        }

        public string ConnectionCold
        {
            get
            {
                DataRow dr = m_DataTable.Rows[0];
                return (string)dr["ConnectionCold"];
            }
            set
            {
                DataRow dr = m_DataTable.Rows[0];
                dr["ConnectionCold"] = value;
            }

        }

        /// <summary>
        /// Backed by _Q, not by the Q column that Record fills, so this property and Record.Q can
        /// hold different values.
        /// </summary>
        public double Q
        {
            get
            {
                DataRow dr = m_DataTable.Rows[0];
                return (double)dr["_Q"];
            }
            set
            {
                DataRow dr = m_DataTable.Rows[0];
                dr["_Q"] = value;
            }

        }
        public double G1
        {
            get
            {
                DataRow dr = m_DataTable.Rows[0];
                return (double)dr["_G1"];
            }
            set
            {
                DataRow dr = m_DataTable.Rows[0];
                dr["_G1"] = value;
            }

        }
        public double T1
        {
            get
            {
                DataRow dr = m_DataTable.Rows[0];
                return (double)dr["_T1"];
            }
            set
            {
                DataRow dr = m_DataTable.Rows[0];
                dr["_T1"] = value;
            }

        }
        /// <summary>
        /// Backed by _T2; Record.T2 lives in the separate T2 column.
        /// </summary>
        public double T2
        {
            get
            {
                DataRow dr = m_DataTable.Rows[0];
                return (double)dr["_T2"];
            }
            set
            {
                DataRow dr = m_DataTable.Rows[0];
                dr["_T2"] = value;
            }

        }

        public double G2
        {
            get
            {
                DataRow dr = m_DataTable.Rows[0];
                return (double)dr["_G2"];
            }
            set
            {
                DataRow dr = m_DataTable.Rows[0];
                dr["_G2"] = value;
            }
        }

        public double T3
        {
            get
            {
                DataRow dr = m_DataTable.Rows[0];
                return (double)dr["_T3"];
            }
            set
            {
                DataRow dr = m_DataTable.Rows[0];
                dr["_T3"] = value;
            }
        }

        /// <summary>
        /// Backed by _T4; Record.T4 uses the T4 column.
        /// </summary>
        public double T4
        {
            get
            {
                DataRow dr = m_DataTable.Rows[0];
                return (double)dr["_T4"];
            }
            set
            {
                DataRow dr = m_DataTable.Rows[0];
                dr["_T4"] = value;
            }
        }

        /// <summary>
        /// Each Mediem side keeps a name string beside int Index and Proc cells. Nothing here keeps
        /// the name and the index consistent with each other.
        /// </summary>
        public string MediemHotName
        {
            get
            {
                DataRow dr = m_DataTable.Rows[0];
                return (string)dr["MediemHotName"];
            }
            set
            {
                DataRow dr = m_DataTable.Rows[0];
                dr["MediemHotName"] = value;
            }

        }
        public string MediemColdName
        {
            get
            {
                DataRow dr = m_DataTable.Rows[0];
                return (string)dr["MediemColdName"];
            }
            set
            {
                DataRow dr = m_DataTable.Rows[0];
                dr["MediemColdName"] = value;
            }

        }

        public int MediemHotIndex
        {
            get
            {
                DataRow dr = m_DataTable.Rows[0];
                return (int)dr["MediemHotIndex"];
            }
            set
            {
                DataRow dr = m_DataTable.Rows[0];
                dr["MediemHotIndex"] = value;
            }

        }

        public int MediemColdIndex
        {
            get
            {
                DataRow dr = m_DataTable.Rows[0];
                return (int)dr["MediemColdIndex"];
            }
            set
            {
                DataRow dr = m_DataTable.Rows[0];
                dr["MediemColdIndex"] = value;
            }
        }
        public int MediemHotProc
        {
            get
            {
                DataRow dr = m_DataTable.Rows[0];
                return (int)dr["MediemHotProc"];
            }
            set
            {
                DataRow dr = m_DataTable.Rows[0];
                dr["MediemHotProc"] = value;
            }

        }
        public int MediemColdProc
        {
            get
            {
                DataRow dr = m_DataTable.Rows[0];
                return (int)dr["MediemColdProc"];
            }
            set
            {
                DataRow dr = m_DataTable.Rows[0];
                dr["MediemColdProc"] = value;
            }

        }
        /// <summary>
        /// The constructor seeds Weight from the integer 0, which the column stores as 0.0, so the
        /// (double) cast succeeds on a fresh report.
        /// </summary>
        public double Weight
        {
            get
            {
                DataRow dr = m_DataTable.Rows[0];
                return (double)dr["Weight"];
            }
            set
            {
                DataRow dr = m_DataTable.Rows[0];
                dr["Weight"] = value;
            }

        }
        public string HeName
        {
            get
            {
                DataRow dr = m_DataTable.Rows[0];
                return (string)dr["HeName"];
            }
            set
            {
                DataRow dr = m_DataTable.Rows[0];
                dr["HeName"] = value;
            }

        }
        /// <summary>
        /// Configure is one of the columns this class adds, and the constructor seeds it with an
        /// empty string.
        /// </summary>
        public string Configure
        {
            get
            {
                DataRow dr = m_DataTable.Rows[0];
                return (string)dr["Configure"];
            }
            set
            {
                DataRow dr = m_DataTable.Rows[0];
                dr["Configure"] = value;
            }

        }

        public string CommonInfo
        {
            get
            {
                DataRow dr = m_DataTable.Rows[0];
                return (string)dr["CommonInfo"];
            }
            set
            {
                DataRow dr = m_DataTable.Rows[0];
                dr["CommonInfo"] = value;
            }

        }

        /// <summary>
        /// LambdaIndex, MaxT and MaxTIndex are independent int cells; setting MaxT does not update
        /// MaxTIndex.
        /// </summary>
        public int LambdaIndex
        {
            get
            {
                DataRow dr = m_DataTable.Rows[0];
                return (int)dr["LambdaIndex"];
            }
            set
            {
                DataRow dr = m_DataTable.Rows[0];
                dr["LambdaIndex"] = value;
            }

        }
        public int MaxT
        {
            get
            {
                DataRow dr = m_DataTable.Rows[0];
                return (int)dr["MaxT"];
            }
            set
            {
                DataRow dr = m_DataTable.Rows[0];
                dr["MaxT"] = value;
            }
        }
        public int MaxTIndex
        {
            get
            {
                DataRow dr = m_DataTable.Rows[0];
                return (int)dr["MaxTIndex"];
            }
            set
            {
                DataRow dr = m_DataTable.Rows[0];
                dr["MaxTIndex"] = value;
            }
        }

        /// <summary>
        /// SourceDQ is an int while DQ below is a double. Reading SourceDQ into a double converts
        /// implicitly, but the reverse needs an explicit cast.
        /// </summary>
        public int SourceDQ
        {
            get
            {
                DataRow dr = m_DataTable.Rows[0];
                return (int)dr["SourceDQ"];
            }
            set
            {
                DataRow dr = m_DataTable.Rows[0];
                dr["SourceDQ"] = value;
            }

        }
        public double DQ
        {
            get
            {
                DataRow dr = m_DataTable.Rows[0];
                return (double)dr["DQ"];
            }
            set
            {
                DataRow dr = m_DataTable.Rows[0];
                dr["DQ"] = value;
            }

        }

        public double SourceDPHot
        {
            get
            {
                DataRow dr = m_DataTable.Rows[0];
                return (double)dr["SourceDPHot"];
            }
            set
            {
                DataRow dr = m_DataTable.Rows[0];
                dr["SourceDPHot"] = value;
            }
        }

        /// <summary>
        /// WCHot, WPHot, WCCold and WPCold share their columns with Record. Setting WCHot here
        /// changes what the next Record read returns, and assigning Record overwrites it.
        /// </summary>
        public double WCHot
        {
            get
            {
                DataRow dr = m_DataTable.Rows[0];
                return (double)dr["WCHot"];
            }
            set
            {
                DataRow dr = m_DataTable.Rows[0];
                dr["WCHot"] = value;
            }

        }
        public double WPHot
        {
            get
            {
                DataRow dr = m_DataTable.Rows[0];
                return (double)dr["WPHot"];
            }
            set
            {
                DataRow dr = m_DataTable.Rows[0];
                dr["WPHot"] = value;
            }

        }
        public double WCCold
        {
            get
            {
                DataRow dr = m_DataTable.Rows[0];
                return (double)dr["WCCold"];
            }
            set
            {
                DataRow dr = m_DataTable.Rows[0];
                dr["WCCold"] = value;
            }

        }
        public double WPCold
        {
            get
            {
                DataRow dr = m_DataTable.Rows[0];
                return (double)dr["WPCold"];
            }
            set
            {
                DataRow dr = m_DataTable.Rows[0];
                dr["WPCold"] = value;
            }

        }


        public double SourceDPCold
        {
            get
            {
                DataRow dr = m_DataTable.Rows[0];
                return (double)dr["SourceDPCold"];
            }
            set
            {
                DataRow dr = m_DataTable.Rows[0];
                dr["SourceDPCold"] = value;
            }
        }

        /// <summary>
        /// Square is likewise shared with Record.Square, so the last writer wins.
        /// </summary>
        public double Square
        {
            get
            {
                DataRow dr = m_DataTable.Rows[0];
                return (double)dr["Square"];
            }
            set
            {
                DataRow dr = m_DataTable.Rows[0];
                dr["Square"] = value;
            }
        }

        /// <summary>
        /// SearchString and SearchStringIndex are stored separately, and setting one does not
        /// update the other.
        /// </summary>
        public string SearchString
        {
            get
            {
                DataRow dr = m_DataTable.Rows[0];
                return (string)dr["SearchString"];
            }
            set
            {
                DataRow dr = m_DataTable.Rows[0];
                dr["SearchString"] = value;
            }

        }

        public string Collontitul
        {
            get
            {
                DataRow dr = m_DataTable.Rows[0];
                return (string)dr["Collontitul"];
            }
            set
            {
                DataRow dr = m_DataTable.Rows[0];
                dr["Collontitul"] = value;
            }

        }

        /// <summary>
        /// Ts and Ps are double columns seeded from integer 0. Unlike Xin below, they check neither
        /// for the column nor for DBNull.
        /// </summary>
        public double Ts
        {
            get
            {
                DataRow dr = m_DataTable.Rows[0];
                return (double)dr["Ts"];
            }
            set
            {
                DataRow dr = m_DataTable.Rows[0];
                dr["Ts"] = value;
            }

        }
        public double Ps
        {
            get
            {
                DataRow dr = m_DataTable.Rows[0];
                return (double)dr["Ps"];
            }
            set
            {
                DataRow dr = m_DataTable.Rows[0];
                dr["Ps"] = value;
            }

        }

        public int SearchStringIndex
        {
            get
            {
                DataRow dr = m_DataTable.Rows[0];
                return (int)dr["SearchStringIndex"];
            }
            set
            {
                DataRow dr = m_DataTable.Rows[0];
                dr["SearchStringIndex"] = value;
            }
        }

        /// <summary>
        /// Tolerates a table without the Xin column: reading returns 1.0, and a write is ignored.
        /// </summary>
        public double Xin
        {
            get
            {
                // When the column is present, 0.0 reads as 0.0 and DBNull reads as 1.0; when it is
                // absent, the result is 1.0. With the column present, Rows[0] is still indexed, so
                // an empty table throws.
                return m_DataTable.Columns.Contains("Xin") ? (m_DataTable.Rows[0]["Xin"] != DBNull.Value ? (double)m_DataTable.Rows[0]["Xin"] : 1.0) : 1.0;
                
            }
            set
            {
                // Without the column, the assignment is skipped instead of letting the indexer
                // throw ArgumentException.
                if (m_DataTable.Columns.Contains("Xin"))
                    m_DataTable.Rows[0]["Xin"] = value;
            }
        }

        /// <summary>
        /// Uses the same guard as Xin, but both fallbacks are 0.0, which matches the constructor's
        /// seed.
        /// </summary>
        public double Xout
        {
            get
            {
                // When the column is present, 0.5 reads as 0.5 and DBNull reads as 0.0; when it is
                // absent, the result is also 0.0.
                return m_DataTable.Columns.Contains("Xout") ? (m_DataTable.Rows[0]["Xout"] != DBNull.Value ? (double)m_DataTable.Rows[0]["Xout"] : 0.0) : 0.0;
                
            }
            set
            {
                if (m_DataTable.Columns.Contains("Xout"))
                    m_DataTable.Rows[0]["Xout"] = value;
            }
        }

        /// <summary>
        /// Applies the same pattern to an int column: a missing column or DBNull reads as 0, and a
        /// write to a missing column is ignored.
        /// </summary>
        public int ForwardFlow
        {
            get
            {
                // Contains is tested before Rows[0] is touched, so a missing column never reaches
                // the indexer; a present column still needs a row.
                return m_DataTable.Columns.Contains("ForwardFlow") ? (m_DataTable.Rows[0]["ForwardFlow"] != DBNull.Value ? (int)m_DataTable.Rows[0]["ForwardFlow"] : 0) : 0;
            }
            set
            {
                if (m_DataTable.Columns.Contains("ForwardFlow"))
                    m_DataTable.Rows[0]["ForwardFlow"] = value;
            }
        }
    }
}
