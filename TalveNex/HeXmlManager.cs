/*
 * Saves a list of HotExchanger objects to an XML schema file and an XML content file, and loads
 * them back, using one DataTable whose columns are fixed in the constructor. Writing turns each
 * exchanger into a row through HotExchanger.GetDataRow, and reading rebuilds each exchanger from a
 * row through SetDataRow. Both directions share the table and empty it first, so one instance can
 * alternate writes and reads.
 */
using System.Collections;
using System.Data;
using System.Xml;

namespace TalveNex
{
    public class HeXmlManager
    {
        private DataTable m_dt = null;

        public HeXmlManager()
        {
            // Наполняю DataTable

            m_dt = new DataTable("HeName");
            // Besides plain numbers and strings, columns hold whole HotRecord, HotFeatures and
            // Furniture objects and arrays, including jagged int arrays for the weight columns.
            m_dt.Columns.Add("TK", typeof(HotRecord));
            m_dt.Columns.Add("TM", typeof(HotRecord));
            m_dt.Columns.Add("TL", typeof(HotRecord));

            m_dt.Columns.Add("m_Name", typeof(string));
            m_dt.Columns.Add("m_Sp", typeof(double));
            m_dt.Columns.Add("m_Dy", typeof(double));
            m_dt.Columns.Add("m_DeltaP", typeof(double));
            m_dt.Columns.Add("m_nMaxChannels", typeof(int));
            m_dt.Columns.Add("m_nIndex", typeof(int));
            m_dt.Columns.Add("m_sFrame", typeof(string));

            m_dt.Columns.Add("m_LowFrame10", typeof(int[]));
            m_dt.Columns.Add("m_HighFrame10", typeof(int[]));
            m_dt.Columns.Add("m_LowFrame16", typeof(int[]));
            m_dt.Columns.Add("m_HighFrame16", typeof(int[]));
            m_dt.Columns.Add("m_Weight10", typeof(int[][]));
            m_dt.Columns.Add("m_Weight16", typeof(int[][]));

            m_dt.Columns.Add("m_GMax", typeof(double));
            m_dt.Columns.Add("m_ChannelVolume", typeof(double));

            m_dt.Columns.Add("m_HotFeatures", typeof(HotFeatures));
            m_dt.Columns.Add("m_Dy1", typeof(double));

            m_dt.Columns.Add("m_FurnitureWeight", typeof(Furniture));
            m_dt.Columns.Add("m_FurniturePrice", typeof(Furniture));
            m_dt.Columns.Add("m_FramePrice10", typeof(double[]));
            m_dt.Columns.Add("m_FramePrice16", typeof(double[]));
            m_dt.Columns.Add("m_PTOType", typeof(int));

            m_dt.Columns.Add("m_RealRecordCount", typeof(int));
            m_dt.Columns.Add("m_Count", typeof(int));

            m_dt.Columns.Add("m_SinglePriceTL", typeof(float[]));
            m_dt.Columns.Add("m_SinglePriceTM", typeof(float[]));
            m_dt.Columns.Add("m_SinglePriceTK", typeof(float[]));
            m_dt.Columns.Add("TPChannelVolume", typeof(double[]));
            m_dt.Columns.Add("KSI", typeof(double));
        }

        // функция записывает схему и содержимое в выбранные файлы
        public void WriteXML(string PathShema, string PathContent, ArrayList list)
        {
            // Clearing drops rows from any earlier read or write so the file holds only this list.
            m_dt.Clear();
            IEnumerator enumerator = list.GetEnumerator();
            while (enumerator.MoveNext())
            {
                // Every list element must be a HotExchanger. Any other type makes this cast throw
                // InvalidCastException before either file is written.
                HotExchanger he = (HotExchanger)enumerator.Current;
                DataRow dr = m_dt.NewRow();
                he.GetDataRow(ref dr);
                m_dt.Rows.Add(dr);
            }
            
            // The schema is written before the content, and ReadXML reads them in the same order,
            // so column types are known before rows are parsed.
            m_dt.WriteXmlSchema(PathShema);
            m_dt.WriteXml(PathContent);
        }

        public ArrayList ReadXML(string PathShema, string PathContent)
        {
            m_dt.Clear();
            using (XmlTextReader schemaReader = new XmlTextReader(PathShema))
            {
                // With DTDs prohibited and the resolver cleared, the reader will not process
                // document type declarations or fetch external resources. The content reader below
                // gets the same settings.
                schemaReader.DtdProcessing = DtdProcessing.Prohibit;
                schemaReader.XmlResolver = null;
                m_dt.ReadXmlSchema(schemaReader);
            }
            using (XmlTextReader contentReader = new XmlTextReader(PathContent))
            {
                contentReader.DtdProcessing = DtdProcessing.Prohibit;
                contentReader.XmlResolver = null;
                m_dt.ReadXml(contentReader);
            }

            // Rows become exchangers in table order, so the returned list keeps the order in which
            // the rows were read.
            ArrayList list = new ArrayList();
            for (int i = 0; i < m_dt.Rows.Count; i++)
            {
                DataRow dr = m_dt.Rows[i];
                HotExchanger he = new HotExchanger();
                he.SetDataRow(dr);
                list.Add(he);
            }
            return list;
        }
    }
}
