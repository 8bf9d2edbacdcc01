/*
 * Builds questionnaire rows from the column schema that CRM_Store writes, fills them with a
 * water-to-water or steam-to-water duty, and passes them to OL_Checker's CheckFor, CheckFor2,
 * CheckFor3, CheckFor4 and CheckFor5. Each test then checks the returned ResultChecker's Code,
 * messages and restored balance values. EmptyRow is the base every row starts from, and WaterRow
 * adds a consistent temperature set. The tests then blank, raise or retype single cells to reach
 * one check code at a time. The last test sends a row through CRM_Store's XML and schema files and
 * reads it back.
 */
using System;
using System.Data;
using System.IO;
using Xunit;

namespace HotExchager_Solver.Tests
{
    // The questionnaire checks of OL_Checker on rows with CRM_Store's columns; the CRM store itself.
    public class CheckerTests
    {
        static readonly Guid HH04 = new Guid("2ea01c05-12fd-4859-99f3-3ab4fe711005"); // GUIDs_PTO_Manager: HH-04, Gmax 17 t/h
        static readonly Guid TonnesPerHour = new Guid("07db4c19-2b41-4ddf-bf95-a11fe7879abd");
        static readonly Guid CubicMetresPerHour = new Guid("5b7b08a0-1b05-4e1f-9326-2c6a25f215c4");
        static readonly Guid MWatt = new Guid("00000000-0000-0000-0000-000000000001"); // any id but Gcal's
        static readonly Guid EthyleneGlycol = new Guid("25fb8684-4742-4778-8d80-0c857ec465d4");
        /// <summary>
        /// The seven quantities the heat balance ties together; the restore loop blanks each in
        /// turn, so their order here only decides the order they are tried in.
        /// </summary>
        static readonly string[] Balance = { "Q", "G1", "G2", "T1", "T2", "T3", "T4" };

        // An empty questionnaire row: CRM_Store's columns (read back from its schema) plus SaturationTemp and StreamPress.
        static DataRow EmptyRow()
        {
            // WriteXMLShema takes a path, so the schema goes through a temp file that is deleted
            // once ReadXmlSchema has loaded it; the DataSet then holds columns but no rows.
            string file = Path.GetTempFileName();
            new CRM_Store().WriteXMLShema(file);
            DataSet ds = new DataSet();
            ds.ReadXmlSchema(file);
            File.Delete(file);
            DataTable t = ds.Tables[0];
            // Columns.Add throws DuplicateNameException for a name that already exists, so these
            // two columns are not part of CRM_Store's schema; CheckFor3 and CheckFor4 read them.
            t.Columns.Add("SaturationTemp", typeof(double));
            t.Columns.Add("StreamPress", typeof(double));
            DataRow r = t.NewRow();
            t.Rows.Add(r);
            // These defaults fix the units that every expected number below is written in; R1 and
            // R2 are filled so that a code-4 case has to blank R2 on purpose.
            r["QMeasureId"] = MWatt;
            r["GMeasureId"] = TonnesPerHour;
            r["UsePTOSize"] = HH04;
            r["R1"] = 50.0; r["R2"] = 50.0;
            return r;
        }

        // Water 90 -> 70 heats water 10 -> 60, 10 t/h hot; Q and G2 left to the balance.
        static DataRow WaterRow()
        {
            DataRow r = EmptyRow();
            r["T1"] = 90.0; r["T2"] = 70.0; r["T3"] = 10.0; r["T4"] = 60.0; r["G1"] = 10.0;
            return r;
        }

        /// <summary>
        /// Restored and Value look a ResultChecker property up by name, so one loop can test any
        /// name in Balance; GetProperty returns null for an unknown name, so a misspelt name fails
        /// with NullReferenceException rather than a failed assert.
        /// </summary>
        static bool Restored(ResultChecker rc, string name)
        {
            return (bool)typeof(ResultChecker).GetProperty(name + "Restored").GetValue(rc, null);
        }

        static double Value(ResultChecker rc, string name)
        {
            return (double)typeof(ResultChecker).GetProperty(name).GetValue(rc, null);
        }

        [Fact]
        public void CheckForRestoresEachMissingValueFromTheBalance()
        {
            DataRow r = WaterRow();
            ResultChecker rc = OL_Checker.CheckFor(r);
            // Code 1 goes with a successful check; Q and G2 were blank, so both come back flagged
            // as restored.
            Assert.Equal(1, rc.Code);
            Assert.True(rc.QRestored && rc.G2Restored);
            Assert.InRange(rc.Q, 0.230, 0.235);      // 10/3.6 kg/s * ~4.19 kJ/(kg K) * 20 K, in MW
            Assert.InRange(rc.G2, 3.95, 4.05);       // the same heat over 50 K, in t/h
            // Writing the computed Q and G2 back makes the row fully given, so the second call has
            // nothing to restore and only reports that the balance holds.
            r["Q"] = rc.Q;
            r["G2"] = rc.G2;

            rc = OL_Checker.CheckFor(r);
            Assert.Equal(1, rc.Code);
            Assert.Equal("Тепловой баланс был восстановлен.", rc.CommonError);
            foreach (string name in Balance)
                Assert.False(Restored(rc, name), name);

            // Each quantity is blanked on its own and must come back within 0.5% of its given
            // value, so the balance can be solved for any single unknown; the cell is put back
            // before the next pass, so only one value is missing at a time.
            foreach (string name in Balance)
            {
                object given = r[name];
                r[name] = DBNull.Value;
                rc = OL_Checker.CheckFor(r);
                Assert.Equal(1, rc.Code);
                Assert.True(Restored(rc, name), name);
                Assert.Equal((double)given, Value(rc, name), (double)given * 0.005);
                r[name] = given;
            }

            // In m3/h each side's flow goes with its own water's density: 10 m3/h at 80 C give
            // about 227 kW, which is about 3.93 m3/h of water at 35 C.
            r = WaterRow();
            r["GMeasureId"] = CubicMetresPerHour;
            rc = OL_Checker.CheckFor(r);
            Assert.InRange(rc.G2, 3.91, 3.94);
        }

        [Fact]
        public void CheckForGivesTheCodeOfTheLimitPassed()
        {
            DataRow r = WaterRow();
            // T2 above T1 means the hot side would gain heat, which CheckFor answers with 2.
            r["T2"] = 95.0;
            Assert.Equal(2, OL_Checker.CheckFor(r).Code);

            r = WaterRow();
            // 210 goes past the 200-degree limit that the message states, giving code 7.
            r["T1"] = 210.0;
            ResultChecker rc = OL_Checker.CheckFor(r);
            Assert.Equal(7, rc.Code);
            Assert.Equal("Температура входа по горячей стороне не должна превышать 200 градусов.", rc.CommonError);

            r = WaterRow();
            // A 90% share of glycol on the cold side is rejected with code 11, and the detailed
            // text names the fluid.
            r["EnvironmentColdId"] = EthyleneGlycol;
            r["PercentCold"] = 90.0;
            rc = OL_Checker.CheckFor(r);
            Assert.Equal(11, rc.Code);
            Assert.Contains("Этиленгликоль", rc.DetailedError);

            r = WaterRow();
            r["G1"] = 20.0; // over HH-04's 17 t/h
            rc = OL_Checker.CheckFor(r);
            Assert.Equal(5, rc.Code);
            Assert.Equal("Расход по горячей стороне превосходит максимально возможный для данного типаразмера.", rc.CommonError);

            r = WaterRow();
            // With only R2 blank, the check stops at code 4.
            r["R2"] = DBNull.Value;
            Assert.Equal(4, OL_Checker.CheckFor(r).Code);
        }

        [Fact]
        public void CheckFor3RestoresTheSteamBalance()
        {
            // Steam at 1 ata (saturated near 99 C) superheated to 120, condensate out at 80, 1 t/h heats water 10 -> 70.
            DataRow r = EmptyRow();
            // CheckFor3 works from this steam pressure; without it the result is code 15, as the
            // end of this test shows.
            r["StreamPress"] = 1.0;
            r["T1"] = 120.0; r["T2"] = 80.0; r["T3"] = 10.0; r["T4"] = 70.0; r["G1"] = 1.0;
            ResultChecker rc = OL_Checker.CheckFor3(r);
            Assert.Equal(1, rc.Code);
            Assert.InRange(rc.Q, 0.65, 0.70);        // 1/3.6 kg/s * (~2.26 MJ/kg + sensible heat)
            Assert.InRange(rc.G2, 9.4, 10.0);        // that heat over 60 K of water, in t/h
            r["Q"] = rc.Q;
            r["G2"] = rc.G2;
            // With Q and G2 now known and G1 blank, the steam flow has to be solved back from the
            // heat and land within 0.005 t/h of the 1 t/h given.
            r["G1"] = DBNull.Value;
            rc = OL_Checker.CheckFor3(r);
            Assert.Equal(1, rc.Code);
            Assert.Equal(1.0, rc.G1, 0.005);

            r["T1"] = 90.0; // below saturation
            Assert.Equal(16, OL_Checker.CheckFor3(r).Code);
            // T1 is still below saturation here, yet the answer is 15 and not 16, so the missing
            // pressure is checked before the saturation comparison.
            r["StreamPress"] = DBNull.Value;
            Assert.Equal(15, OL_Checker.CheckFor3(r).Code);
        }

        [Fact]
        public void CheckFor2AndCheckFor4CheckTheInputsOfARating()
        {
            // With G2 given, the row is a rating input, and -1 means both checks accept it;
            // CheckFor4 also reads SaturationTemp, which is 85 here and below T1.
            DataRow r = WaterRow();
            r["G2"] = 4.0;
            Assert.Equal(-1, OL_Checker.CheckFor2(r).Code);
            r["SaturationTemp"] = 85.0;
            Assert.Equal(-1, OL_Checker.CheckFor4(r).Code);

            r["EnvironmentHotId"] = EthyleneGlycol;
            // Glycol at 5% on the hot side gives code 10 from CheckFor2.
            r["PercentHot"] = 5.0;
            Assert.Equal(10, OL_Checker.CheckFor2(r).Code);
            // T3 at 95 puts the cold inlet above the hot inlet of 90, so both checks give 12.
            r["T3"] = 95.0;
            Assert.Equal(12, OL_Checker.CheckFor2(r).Code);
            Assert.Equal(12, OL_Checker.CheckFor4(r).Code);
            r["T3"] = 10.0;
            r["SaturationTemp"] = 95.0; // above T1
            Assert.Equal(16, OL_Checker.CheckFor4(r).Code);
            // T3 is back to 10 and SaturationTemp is still 95, yet CheckFor2 answers 14 for the
            // zero cold flow.
            r["G2"] = 0.0;
            Assert.Equal(14, OL_Checker.CheckFor2(r).Code);
        }

        [Fact]
        public void CheckFor5WantsPressuresColdSideT1AndAScheme()
        {
            // A complete condenser request, which CheckFor5 answers with 0; the steps below remove
            // one item each and keep the earlier removals, so every code shown wins over the
            // earlier gaps still open.
            DataRow r = EmptyRow();
            r["T1"] = 150.0; r["T3"] = 5.0; r["T4"] = 60.0; r["Q"] = 1.0;
            r["_2pto"] = true;
            Assert.Equal(0, OL_Checker.CheckFor5(r).Code);

            // With _2pto blank and mono unset the answer is 31, and mono set to false is enough to
            // clear that case.
            r["_2pto"] = DBNull.Value;
            Assert.Equal(31, OL_Checker.CheckFor5(r).Code);
            r["mono"] = false;
            r["T1"] = DBNull.Value;
            Assert.Equal(30, OL_Checker.CheckFor5(r).Code);
            // With T1 and T4 both blank the answer is 2, not 30, so a missing T4 is reported
            // first.
            r["T4"] = DBNull.Value;
            Assert.Equal(2, OL_Checker.CheckFor5(r).Code);
            r["R1"] = DBNull.Value;
            Assert.Equal(3, OL_Checker.CheckFor5(r).Code);
            // Setting P1, P2 and P4 clears code 3 even though R1 stays blank, so R1 is only
            // demanded when these pressures are missing; blanking R2 then gives 4.
            r["P1"] = 6.0; r["P2"] = 3.0; r["P4"] = 1.0;
            r["R2"] = DBNull.Value;
            Assert.Equal(4, OL_Checker.CheckFor5(r).Code);
        }

        [Fact]
        public void CRMStoreWritesARowThatADataSetReadsBack()
        {
            DataRow src = WaterRow();
            src["Q"] = 0.25; src["N1"] = 3; src["mono"] = true;
            CRM_Store store = new CRM_Store();
            // The store takes the source row, and WrireXML and WriteXMLShema then write its data
            // and its schema to two separate temp files.
            store.AddDataRow(src);
            string xml = Path.GetTempFileName(), xsd = Path.GetTempFileName();
            store.WrireXML(xml);
            store.WriteXMLShema(xsd);

            DataSet ds = new DataSet();
            // The schema is read first so that the data is typed on load: T1 comes back as double,
            // N1 as int, mono as bool and the ids as Guid, and Assert.Equal on objects compares
            // type as well as value.
            ds.ReadXmlSchema(xsd);
            ds.ReadXml(xml);
            File.Delete(xml);
            File.Delete(xsd);

            DataRow r = ds.Tables[0].Rows[0];
            Assert.Equal(90.0, r["T1"]);
            Assert.Equal(0.25, r["Q"]);
            Assert.Equal(3, r["N1"]);
            Assert.Equal(true, r["mono"]);
            Assert.Equal(HH04, r["UsePTOSize"]);
            // PlateMaterialId was never set on the source row, so this Guid comes from the store
            // itself, while G2, also unset, stays DBNull.
            Assert.Equal(new Guid("1acf494e-5860-452d-9779-3d2d4cd31c1b"), r["PlateMaterialId"]);
            Assert.Equal(DBNull.Value, r["G2"]);
        }
    }
}
