using System;
using System.Data;
using TalveNex;

namespace HotExchager_Solver
{
    /// <summary>
    /// Apart from the DataSet, the class keeps no values of its own; reading a property returns
    /// whatever the matching ConstractReport gives back.
    /// </summary>
    class TwoStepReportPrint
    {
        public void CompileDataSet()
        { 
            m_StepII.ReportDataTable.TableName = "Table1";
            m_StepI.ReportDataTable.TableName = "Table2";
            m_Common.ReportDataTable.TableName = "Table3";

            // Clearing first removes whatever an earlier call added, so each call leaves exactly
            // three tables. Without it, a repeated call would find the same names, or the same
            // tables, already present and throw.
            m_DataSet.Tables.Clear();
            // DataTable is a reference type, so the set holds the report's own table objects. A
            // DataTable can belong to only one DataSet, and adding one that is still in another
            // set throws ArgumentException.
            m_DataSet.Tables.Add(m_StepII.ReportDataTable);
            m_DataSet.Tables.Add(m_StepI.ReportDataTable);
            m_DataSet.Tables.Add(m_Common.ReportDataTable);
        
        }

        /// <summary>
        /// Returns the same DataSet object on every read; it holds only the tables added by the
        /// last CompileDataSet call.
        /// </summary>
        public DataSet ReportDataSet
        {
            get
            {
                return m_DataSet;
            }
        }

        /// <summary>
        /// The suffix-free properties, from here to Version, go to the shared report only; its
        /// table becomes Table3 rather than part of either stage table.
        /// </summary>
        public string Company
        {
            get
            {
                return m_Common.Company;
            }
            set
            {
                m_Common.Company = value; 
            }
        }

        public string Object
        {
            get
            {
                return m_Common.Object;
            }
            set
            {
                m_Common.Object = value;
            }
        }

        public string Autor
        {
            get
            {
                return m_Common.Autor;
            }
            set
            {
                m_Common.Autor = value;
            }
        }

        /// <summary>
        /// The date is carried as text; this class does no parsing or formatting, so it reaches the
        /// shared report exactly as the caller wrote it.
        /// </summary>
        public string Date
        {
            get
            {
                return m_Common.Date;
            }
            set
            {
                m_Common.Date = value;
            }
        }

        public string Comment
        {
            get
            {
                return m_Common.Comment;
            }
            set
            {
                m_Common.Comment = value;
            }
        }

        /// <summary>
        /// The only integer in the suffix-free group; no range check is made here, so zero or
        /// negative values pass through unchanged.
        /// </summary>
        public int NReport
        {
            get
            {
                return m_Common.NReport;
            }
            set
            {
                m_Common.NReport = value;
            }
        }

        public string Version
        {
            get
            {
                return m_Common.Version;
            }
            set
            {
                m_Common.Version = value;
            }
        }




        public string PlateComponentII
        {
            get
            {
                return m_StepII.PlateComponent;
            }

            set
            {
                m_StepII.PlateComponent = value;
            }
        }

        public string ChannelHotComponentII
        {
            get
            {
                return m_StepII.ChannelHotComponent;
            }

            set
            {
                m_StepII.ChannelHotComponent = value;
            }
        }

        public string ChannelColdComponentII
        {
            get
            {
                return m_StepII.ChannelColdComponent;
            }

            set
            {
                m_StepII.ChannelColdComponent = value;
            }
        }

        /// <summary>
        /// Volumes, SDQ and MaxPower are strings here, unlike QII and T1II to T4II, which are
        /// doubles. This class does no number formatting, so the strings are kept exactly as the
        /// caller sets them.
        /// </summary>
        public string HotVolumeII
        {
            get
            {
                return m_StepII.HotVolume;
            }

            set
            {
                m_StepII.HotVolume = value;
            }
        }

        public string ColdVolumeII
        {
            get
            {
                return m_StepII.ColdVolume;
            }

            set
            {
                m_StepII.ColdVolume = value;
            }
        }

        public string SDQII
        {
            get
            {
                return m_StepII.SDQ;
            }

            set
            {
                m_StepII.SDQ = value;
            }
        }

        public string StringTagII
        {
            get
            {
                return m_StepII.StringTag;
            }

            set
            {
                m_StepII.StringTag = value;
            }
        }

        public string MaxPowerII
        {
            get
            {
                return m_StepII.MaxPower;
            }

            set
            {
                m_StepII.MaxPower = value;
            }
        }

        public string SolutionII
        {
            get
            {
                return m_StepII.Solution;
            }

            set
            {
                m_StepII.Solution = value;
            }
        }

        /// <summary>
        /// The only HotRecord-typed property per stage; get and set both go straight to m_StepII,
        /// and this class makes no copy of the object.
        /// </summary>
        public HotRecord RecordII
        {
            get
            {
                return m_StepII.Record;
            }

            set
            {
                m_StepII.Record = value;
            }
        }

        /// <summary>
        /// The speed values are plain strings, so any unit or rounding must already be in the text
        /// when it is set.
        /// </summary>
        public string SpeedHotStringII
        {
            get
            {
                return m_StepII.SpeedHotString;
            }

            set
            {
                m_StepII.SpeedHotString = value;
            }
        }

        public string SpeedColdStringII
        {
            get
            {
                return m_StepII.SpeedColdString;
            }

            set
            {
                m_StepII.SpeedColdString = value;
            }
        }

        /// <summary>
        /// FrameLengthII and MaxPlanesII are integers passed through without validation, so zero or
        /// negative values reach the stage II report unchanged.
        /// </summary>
        public int FrameLengthII
        {
            get
            {
                return m_StepII.FrameLength;
            }

            set
            {
                m_StepII.FrameLength = value;
            }
        }

        public int MaxPlanesII
        {
            get
            {
                return m_StepII.MaxPlanes;
            }

            set
            {
                m_StepII.MaxPlanes = value;
            }
        }

        /// <summary>
        /// The hot and cold connection texts are separate fields; setting one leaves the other
        /// untouched.
        /// </summary>
        public string ConnectionHotII
        {
            get
            {
                return m_StepII.ConnectionHot;
            }

            set
            {
                m_StepII.ConnectionHot = value;
            }
        }

        public string ConnectionColdII
        {
            get
            {
                return m_StepII.ConnectionCold;
            }

            set
            {
                m_StepII.ConnectionCold = value;
            }
        }

        /// <summary>
        /// QII, G1II, T1II to T4II and G2II are doubles; NaN or infinity is forwarded as given,
        /// since nothing here checks the values.
        /// </summary>
        public double QII
        {
            get
            {
                return m_StepII.Q;
            }

            set
            {
                m_StepII.Q = value;
            }
        }

        public double G1II
        {
            get
            {
                return m_StepII.G1;
            }

            set
            {
                m_StepII.G1 = value;
            }
        }

        public double T1II
        {
            get
            {
                return m_StepII.T1;
            }

            set
            {
                m_StepII.T1 = value;
            }
        }

        public double T2II
        {
            get
            {
                return m_StepII.T2;
            }

            set
            {
                m_StepII.T2 = value;
            }
        }

        public double G2II
        {
            get
            {
                return m_StepII.G2;
            }

            set
            {
                m_StepII.G2 = value;
            }
        }

        public double T3II
        {
            get
            {
                return m_StepII.T3;
            }

            set
            {
                m_StepII.T3 = value;
            }
        }

        public double T4II
        {
            get
            {
                return m_StepII.T4;
            }

            set
            {
                m_StepII.T4 = value;
            }
        }

        public string MediemHotNameII
        {
            get
            {
                return m_StepII.MediemHotName;
            }

            set
            {
                m_StepII.MediemHotName = value;
            }
        }

        public string MediemColdNameII
        {
            get
            {
                return m_StepII.MediemColdName;
            }

            set
            {
                m_StepII.MediemColdName = value;
            }
        }

        /// <summary>
        /// The integer index and proc values are independent of the name strings above; setting one
        /// does not change the others, so keeping a name and its index matched is up to the caller.
        /// </summary>
        public int MediemHotIndexII
        {
            get
            {
                return m_StepII.MediemHotIndex;
            }

            set
            {
                m_StepII.MediemHotIndex = value;
            }
        }

        public int MediemColdIndexII
        {
            get
            {
                return m_StepII.MediemColdIndex;
            }

            set
            {
                m_StepII.MediemColdIndex = value;
            }
        }

        public int MediemHotProcII
        {
            get
            {
                return m_StepII.MediemHotProc;
            }

            set
            {
                m_StepII.MediemHotProc = value;
            }
        }

        public int MediemColdProcII
        {
            get
            {
                return m_StepII.MediemColdProc;
            }

            set
            {
                m_StepII.MediemColdProc = value;
            }
        }

        /// <summary>
        /// WeightII is a double, unlike the text-valued fields next to it, and is not rounded here.
        /// </summary>
        public double WeightII
        {
            get
            {
                return m_StepII.Weight;
            }

            set
            {
                m_StepII.Weight = value;
            }
        }

        public string HeNameII
        {
            get
            {
                return m_StepII.HeName;
            }

            set
            {
                m_StepII.HeName = value;
            }
        }

        public string ConfigureII
        {
            get
            {
                return m_StepII.Configure;
            }

            set
            {
                m_StepII.Configure = value;
            }
        }


        public string CommonInfoII
        {
            get
            {
                return m_StepII.CommonInfo;
            }

            set
            {
                m_StepII.CommonInfo = value;
            }
        }
        
        public int LambdaIndexII
        {
            get
            {
                return m_StepII.LambdaIndex;
            }

            set
            {
                m_StepII.LambdaIndex = value;
            }
        }

        /// <summary>
        /// MaxTII and MaxTIndexII are both ints; as with the other integers, no bounds are applied
        /// in this class.
        /// </summary>
        public int MaxTII
        {
            get
            {
                return m_StepII.MaxT;
            }

            set
            {
                m_StepII.MaxT = value;
            }
        }

        public int MaxTIndexII
        {
            get
            {
                return m_StepII.MaxTIndex;
            }

            set
            {
                m_StepII.MaxTIndex = value;
            }
        }

        /// <summary>
        /// SourceDQII is an int while DQII is a double, so a value moved from DQII into SourceDQII
        /// must be converted explicitly, which drops the fractional part.
        /// </summary>
        public int SourceDQII
        {
            get
            {
                return m_StepII.SourceDQ;
            }

            set
            {
                m_StepII.SourceDQ = value;
            }
        }

        public double DQII
        {
            get
            {
                return m_StepII.DQ;
            }

            set
            {
                m_StepII.DQ = value;
            }
        }

        public double SourceDPHotII
        {
            get
            {
                return m_StepII.SourceDPHot;
            }

            set
            {
                m_StepII.SourceDPHot = value;
            }
        }

        /// <summary>
        /// WCHotII, WPHotII, WCColdII and WPColdII are separate doubles for each side; each setter
        /// writes only its own field of the stage II report.
        /// </summary>
        public double WCHotII
        {
            get
            {
                return m_StepII.WCHot;
            }

            set
            {
                m_StepII.WCHot = value;
            }
        }

        public double WPHotII
        {
            get
            {
                return m_StepII.WPHot;
            }

            set
            {
                m_StepII.WPHot = value;
            }
        }

        public double WCColdII
        {
            get
            {
                return m_StepII.WCCold;
            }

            set
            {
                m_StepII.WCCold = value;
            }
        }

        public double WPColdII
        {
            get
            {
                return m_StepII.WPCold;
            }

            set
            {
                m_StepII.WPCold = value;
            }
        }

        /// <summary>
        /// Pairs with SourceDPHotII above; both are doubles written to the stage II report
        /// independently of each other.
        /// </summary>
        public double SourceDPColdII
        {
            get
            {
                return m_StepII.SourceDPCold;
            }

            set
            {
                m_StepII.SourceDPCold = value;
            }
        }

        public double SquareII
        {
            get
            {
                return m_StepII.Square;
            }
            set
            {
                m_StepII.Square = value;
            }
        }

        /// <summary>
        /// SearchStringII and SearchStringIndexII are set independently; this class does not keep
        /// the text and the index consistent.
        /// </summary>
        public string SearchStringII
        {
            get
            {
                return m_StepII.SearchString;
            }

            set
            {
                m_StepII.SearchString = value;
            }
        }

        /// <summary>
        /// Forwarded unchanged, so a null string set here is passed on as null.
        /// </summary>
        public string CollontitulII
        {
            get
            {
                return m_StepII.Collontitul;
            }

            set
            {
                m_StepII.Collontitul = value;
            }
        }


        public int SearchStringIndexII
        {
            get
            {
                return m_StepII.SearchStringIndex;
            }

            set
            {
                m_StepII.SearchStringIndex = value;
            }
        }


        /// <summary>
        /// The plate and wrapper material strings are independent; changing one does not touch the
        /// other.
        /// </summary>
        public string PlaneMaterialII
        {
            get
            {
                return m_StepII.PlaneMaterial;
            }

            set
            {
                m_StepII.PlaneMaterial = value;
            }
        }

        public string WrapperMaterialII
        {
            get
            {
                return m_StepII.WrapperMaterial;
            }

            set
            {
                m_StepII.WrapperMaterial = value;
            }
        }

        public string FullSpecialityII
        {
            get
            {
                return m_StepII.FullSpeciality;
            }
            set
            {
                m_StepII.FullSpeciality = value;
            }
        }




        public string PlateComponentI
        {
            get
            {
                return m_StepI.PlateComponent;
            }

            set
            {
                m_StepI.PlateComponent = value;
            }
        }

        public string ChannelHotComponentI
        {
            get
            {
                return m_StepI.ChannelHotComponent;
            }

            set
            {
                m_StepI.ChannelHotComponent = value;
            }
        }

        public string ChannelColdComponentI
        {
            get
            {
                return m_StepI.ChannelColdComponent;
            }

            set
            {
                m_StepI.ChannelColdComponent = value;
            }
        }

        /// <summary>
        /// As in stage II, the volume values are strings and are stored exactly as the caller
        /// formats them.
        /// </summary>
        public string HotVolumeI
        {
            get
            {
                return m_StepI.HotVolume;
            }

            set
            {
                m_StepI.HotVolume = value;
            }
        }

        public string ColdVolumeI
        {
            get
            {
                return m_StepI.ColdVolume;
            }

            set
            {
                m_StepI.ColdVolume = value;
            }
        }

        public string SDQI
        {
            get
            {
                return m_StepI.SDQ;
            }

            set
            {
                m_StepI.SDQ = value;
            }
        }

        public string StringTagI
        {
            get
            {
                return m_StepI.StringTag;
            }

            set
            {
                m_StepI.StringTag = value;
            }
        }

        public string MaxPowerI
        {
            get
            {
                return m_StepI.MaxPower;
            }

            set
            {
                m_StepI.MaxPower = value;
            }
        }

        public string SolutionI
        {
            get
            {
                return m_StepI.Solution;
            }

            set
            {
                m_StepI.Solution = value;
            }
        }

        public HotRecord RecordI
        {
            get
            {
                return m_StepI.Record;
            }

            set
            {
                m_StepI.Record = value;
            }
        }

        public string SpeedHotStringI
        {
            get
            {
                return m_StepI.SpeedHotString;
            }

            set
            {
                m_StepI.SpeedHotString = value;
            }
        }

        public string SpeedColdStringI
        {
            get
            {
                return m_StepI.SpeedColdString;
            }

            set
            {
                m_StepI.SpeedColdString = value;
            }
        }

        /// <summary>
        /// Integers passed through unchecked, like their stage II counterparts.
        /// </summary>
        public int FrameLengthI
        {
            get
            {
                return m_StepI.FrameLength;
            }

            set
            {
                m_StepI.FrameLength = value;
            }
        }

        public int MaxPlanesI
        {
            get
            {
                return m_StepI.MaxPlanes;
            }

            set
            {
                m_StepI.MaxPlanes = value;
            }
        }

        public string ConnectionHotI
        {
            get
            {
                return m_StepI.ConnectionHot;
            }

            set
            {
                m_StepI.ConnectionHot = value;
            }
        }

        public string ConnectionColdI
        {
            get
            {
                return m_StepI.ConnectionCold;
            }

            set
            {
                m_StepI.ConnectionCold = value;
            }
        }

        public double QI
        {
            get
            {
                return m_StepI.Q;
            }

            set
            {
                m_StepI.Q = value;
            }
        }

        public double G1I
        {
            get
            {
                return m_StepI.G1;
            }

            set
            {
                m_StepI.G1 = value;
            }
        }

        public double T1I
        {
            get
            {
                return m_StepI.T1;
            }

            set
            {
                m_StepI.T1 = value;
            }
        }

        public double T2I
        {
            get
            {
                return m_StepI.T2;
            }

            set
            {
                m_StepI.T2 = value;
            }
        }

        public double G2I
        {
            get
            {
                return m_StepI.G2;
            }

            set
            {
                m_StepI.G2 = value;
            }
        }

        public double T3I
        {
            get
            {
                return m_StepI.T3;
            }

            set
            {
                m_StepI.T3 = value;
            }
        }

        public double T4I
        {
            get
            {
                return m_StepI.T4;
            }

            set
            {
                m_StepI.T4 = value;
            }
        }

        public string MediemHotNameI
        {
            get
            {
                return m_StepI.MediemHotName;
            }

            set
            {
                m_StepI.MediemHotName = value;
            }
        }

        public string MediemColdNameI
        {
            get
            {
                return m_StepI.MediemColdName;
            }

            set
            {
                m_StepI.MediemColdName = value;
            }
        }

        public int MediemHotIndexI
        {
            get
            {
                return m_StepI.MediemHotIndex;
            }

            set
            {
                m_StepI.MediemHotIndex = value;
            }
        }

        public int MediemColdIndexI
        {
            get
            {
                return m_StepI.MediemColdIndex;
            }

            set
            {
                m_StepI.MediemColdIndex = value;
            }
        }

        public int MediemHotProcI
        {
            get
            {
                return m_StepI.MediemHotProc;
            }

            set
            {
                m_StepI.MediemHotProc = value;
            }
        }

        public int MediemColdProcI
        {
            get
            {
                return m_StepI.MediemColdProc;
            }

            set
            {
                m_StepI.MediemColdProc = value;
            }
        }

        public double WeightI
        {
            get
            {
                return m_StepI.Weight;
            }

            set
            {
                m_StepI.Weight = value;
            }
        }

        public string HeNameI
        {
            get
            {
                return m_StepI.HeName;
            }

            set
            {
                m_StepI.HeName = value;
            }
        }

        public string ConfigureI
        {
            get
            {
                return m_StepI.Configure;
            }

            set
            {
                m_StepI.Configure = value;
            }
        }


        public string CommonInfoI
        {
            get
            {
                return m_StepI.CommonInfo;
            }

            set
            {
                m_StepI.CommonInfo = value;
            }
        }

        public int LambdaIndexI
        {
            get
            {
                return m_StepI.LambdaIndex;
            }

            set
            {
                m_StepI.LambdaIndex = value;
            }
        }

        public int MaxTI
        {
            get
            {
                return m_StepI.MaxT;
            }

            set
            {
                m_StepI.MaxT = value;
            }
        }

        public int MaxTIndexI
        {
            get
            {
                return m_StepI.MaxTIndex;
            }

            set
            {
                m_StepI.MaxTIndex = value;
            }
        }

        /// <summary>
        /// As in stage II, the integer SourceDQI and the double DQI are distinct types.
        /// </summary>
        public int SourceDQI
        {
            get
            {
                return m_StepI.SourceDQ;
            }

            set
            {
                m_StepI.SourceDQ = value;
            }
        }

        public double DQI
        {
            get
            {
                return m_StepI.DQ;
            }

            set
            {
                m_StepI.DQ = value;
            }
        }

        public double SourceDPHotI
        {
            get
            {
                return m_StepI.SourceDPHot;
            }

            set
            {
                m_StepI.SourceDPHot = value;
            }
        }

        public double WCHotI
        {
            get
            {
                return m_StepI.WCHot;
            }

            set
            {
                m_StepI.WCHot = value;
            }
        }

        public double WPHotI
        {
            get
            {
                return m_StepI.WPHot;
            }

            set
            {
                m_StepI.WPHot = value;
            }
        }

        public double WCColdI
        {
            get
            {
                return m_StepI.WCCold;
            }

            set
            {
                m_StepI.WCCold = value;
            }
        }

        public double WPColdI
        {
            get
            {
                return m_StepI.WPCold;
            }

            set
            {
                m_StepI.WPCold = value;
            }
        }

        public double SourceDPColdI
        {
            get
            {
                return m_StepI.SourceDPCold;
            }

            set
            {
                m_StepI.SourceDPCold = value;
            }
        }

        public double SquareI
        {
            get
            {
                return m_StepI.Square;
            }
            set
            {
                m_StepI.Square = value;
            }
        }

        public string SearchStringI
        {
            get
            {
                return m_StepI.SearchString;
            }

            set
            {
                m_StepI.SearchString = value;
            }
        }

        public string CollontitulI
        {
            get
            {
                return m_StepI.Collontitul;
            }

            set
            {
                m_StepI.Collontitul = value;
            }
        }


        public int SearchStringIndexI
        {
            get
            {
                return m_StepI.SearchStringIndex;
            }

            set
            {
                m_StepI.SearchStringIndex = value;
            }
        }


        public string PlaneMaterialI
        {
            get
            {
                return m_StepI.PlaneMaterial;
            }

            set
            {
                m_StepI.PlaneMaterial = value;
            }
        }

        public string WrapperMaterialI
        {
            get
            {
                return m_StepI.WrapperMaterial;
            }

            set
            {
                m_StepI.WrapperMaterial = value;
            }
        }

        public string FullSpecialityI
        {
            get
            {
                return m_StepI.FullSpeciality;
            }
            set
            {
                m_StepI.FullSpeciality = value;
            }
        }
        




        /// <summary>
        /// Backs the suffix-free properties, and its table becomes Table3. It is created with the
        /// object and never reassigned, so that whole group always refers to this one instance.
        /// </summary>
        private ConstractReport m_Common = new ConstractReport(); 

        /// <summary>
        /// Backs every property whose suffix is II; its table becomes Table1, the first table in
        /// the DataSet.
        /// </summary>
        private ConstractReport m_StepII = new ConstractReport();

        /// <summary>
        /// Backs the properties whose suffix is a single I; its table becomes Table2.
        /// </summary>
        private ConstractReport m_StepI = new ConstractReport();
        /// <summary>
        /// Filled only by CompileDataSet and returned as is by ReportDataSet.
        /// </summary>
        private DataSet m_DataSet = new DataSet();
    }
}
