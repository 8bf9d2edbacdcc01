/*
 * Collects heat-exchanger calculation inputs into one in-memory DataTable and writes them out as
 * XML. The constructor defines the table's columns. AddDataRow then copies values by column name
 * from a caller's row into a new row, so the constructor must run first and the source row must
 * carry every name read there. WrireXML and WriteXMLShema write the whole DataSet, as data or as
 * schema, to the given file path.
 */
using System;
using System.Data;

namespace HotExchager_Solver
{
    public class CRM_Store
    {
        /// <summary>
        /// Owns the only table, which the constructor creates and later code reaches as Tables[0];
        /// m_ds is private and no other shown code adds tables, so that index stays valid.
        /// </summary>
        System.Data.DataSet m_ds = new System.Data.DataSet();
        public CRM_Store()
        {
            // Tables.Add() with no name gives the table a default generated name, and that name is
            // what appears in the written XML.
            DataTable dt = m_ds.Tables.Add();
            // Создание колонок
            dt.Columns.Add ("T1", typeof(double));
            dt.Columns.Add ("T2", typeof(double));
            dt.Columns.Add ("T3", typeof(double));
            dt.Columns.Add ("T4", typeof(double));
            dt.Columns.Add ("TS", typeof(double));
            dt.Columns.Add ("R1", typeof(double));
            dt.Columns.Add ("R2", typeof(double));
            dt.Columns.Add ("G1", typeof(double));
            dt.Columns.Add ("G2", typeof(double));
            dt.Columns.Add ("Q", typeof(double));
            dt.Columns.Add ("X", typeof(double));
            dt.Columns.Add ("N1", typeof(int));
            dt.Columns.Add ("P", typeof(double));
            dt.Columns.Add ("T", typeof(double));
            dt.Columns.Add ("QMeasureId", typeof(Guid));
            dt.Columns.Add ("GMeasureId", typeof(Guid));
            dt.Columns.Add ("RMeasureId", typeof(Guid));
            dt.Columns.Add ("PlateMaterialId", typeof(Guid));
            dt.Columns.Add ("GasketMaterialId", typeof(Guid));
            dt.Columns.Add ("SortType", typeof(Guid));
            dt.Columns.Add ("EnvironmentHotId", typeof(Guid));
            dt.Columns.Add ("EnvironmentColdId", typeof(Guid));
            dt.Columns.Add ("PercentHot", typeof(double));
            dt.Columns.Add ("PercentCold", typeof(double));
            dt.Columns.Add ("UsePTOSize", typeof(Guid));
            dt.Columns.Add ("P1", typeof(double));
            dt.Columns.Add ("P2", typeof(double));
            dt.Columns.Add ("P3", typeof(double));
            dt.Columns.Add ("P4", typeof(double));
            dt.Columns.Add ("PX", typeof(double));
            dt.Columns.Add ("PG", typeof(double));
            dt.Columns.Add ("G11", typeof(double));
            dt.Columns.Add ("Q1", typeof(double));
            dt.Columns.Add ("t11", typeof(double));
            dt.Columns.Add ("t21", typeof(double));
            dt.Columns.Add ("mono", typeof(bool));
            dt.Columns.Add ("_2pto", typeof(bool));
            dt.Columns.Add ("calcPTOWithLowReturn", typeof(bool));
            dt.Columns.Add ("PS", typeof(double));
            // Brazed and Sectional are added without a type, so they default to string columns.
            // AddDataRow never fills them or SortType, so those three stay DBNull in every row.
            dt.Columns.Add ("Brazed" );
            dt.Columns.Add ("Sectional");
        }
        public void AddDataRow(DataRow dataRow)
        {
            DataTable dt = m_ds.Tables[0];
            // Rows.Add() with no arguments appends an empty row at once, so the row is already in
            // the table while the values below are copied into it.
            DataRow dr = dt.Rows.Add();
            // BeginEdit holds the assignments below as a proposed version until EndEdit commits
            // them together.
            dr.BeginEdit();
            // Each value is looked up by column name. A name missing from the source row's table
            // throws, and so does a value that cannot convert to the target column's type.
            dr["T1"] = dataRow["T1"]; 
            dr["T2"] = dataRow["T2"]; 
            dr["T3"] = dataRow["T3"]; 
            dr["T4"] = dataRow["T4"]; 
            dr["TS"] = dataRow["TS"]; 
            dr["PS"] = dataRow["PS"]; 
            dr["R1"] = dataRow["R1"]; 
            dr["R2"] = dataRow["R2"]; 
            dr["G1"] = dataRow["G1"]; 
            dr["G2"] = dataRow["G2"]; 
            dr["Q"] = dataRow["Q"]; 
            dr["X"] = dataRow["X"]; 
            dr["P"] = dataRow["P"]; 
            dr["T"] = dataRow["T"]; 
            dr["N1"] = dataRow["N1"];
            dr["UsePTOSize"] = dataRow["UsePTOSize"];
            dr["QMeasureId"] = dataRow["QMeasureId"]; 
            dr["GMeasureId"] = dataRow["GMeasureId"]; 
            dr["RMeasureId"] = dataRow["RMeasureId"]; 
            // The plate material is not taken from the source row: every stored row gets this same
            // fixed GUID.
            dr["PlateMaterialId"] = new Guid("1acf494e-5860-452d-9779-3d2d4cd31c1b");
            dr["GasketMaterialId"] = dataRow["GasketMaterialId"];
            dr["EnvironmentHotId"] = dataRow["EnvironmentHotId"];
            dr["EnvironmentColdId"] = dataRow["EnvironmentColdId"];
            dr["PercentHot"] = dataRow["PercentHot"];
            dr["PercentCold"] = dataRow["PercentCold"];
            dr["P1"] = dataRow["P1"];
            dr["P2"] = dataRow["P2"];
            dr["P3"] = dataRow["P3"];
            dr["P4"] = dataRow["P4"];
            // R1, R2, T1–T4, X, P and the three measure ids are assigned again here from the same
            // source columns, so these later writes do not change the stored values.
            dr["R1"] = dataRow["R1"];
            dr["R2"] = dataRow["R2"];
            dr["PX"] = dataRow["PX"];
            dr["PG"] = dataRow["PG"];
            dr["T3"] = dataRow["T3"]; 
            dr["T4"] = dataRow["T4"]; 
            dr["G11"] = dataRow["G11"]; 
            dr["Q1"] = dataRow["Q1"]; 
            dr["t11"] = dataRow["t11"]; 
            dr["t21"] = dataRow["t21"]; 
            dr["T1"] = dataRow["T1"]; 
            dr["T2"] = dataRow["T2"]; 
            dr["X"] = dataRow["X"]; 
            dr["P"] = dataRow["P"]; 
            dr["QMeasureId"] = dataRow["QMeasureId"];
            dr["GMeasureId"] = dataRow["GMeasureId"];
            dr["RMeasureId"] = dataRow["RMeasureId"];
            dr["_2pto"] = dataRow["_2pto"];
            dr["mono"] = dataRow["mono"];
            dr["calcPTOWithLowReturn"] = dataRow["calcPTOWithLowReturn"];
            dr.EndEdit();
        }
        /// <summary>
        /// Writes the current rows as XML without an inline schema; WriteXMLShema writes the column
        /// definitions separately.
        /// </summary>
        public void WrireXML(string FileName)
        {
            m_ds.WriteXml(FileName);
        }
        public void WriteXMLShema(string FileName)
        {
            m_ds.WriteXmlSchema(FileName);
        }
    }
}
