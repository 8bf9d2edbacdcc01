/*
 * Checks that each report kind written with WriteXml comes back from ReadXml with its values and
 * with only its own kind flag set. Every round trip goes through RoundTrip, which writes to a
 * temporary file and reads it into a fresh instance of the same type. The last tests cover three
 * other cases: the default channel of a ConstractReport record, the three tables that
 * TwoStepReportPrint compiles, and ReadXml on a missing file.
 */
using System;
using System.Data;
using System.IO;
using TalveNex;
using Xunit;

namespace HotExchager_Solver.Tests
{
    public class ReportTests
    {
        // WriteXml to a file, then ReadXml into a new report of the same kind, as a saved report is opened.
        static T RoundTrip<T>(T report) where T : MyReport, new()
        {
            // GetTempFileName creates an empty file, and the finally block removes it even when an
            // assertion below throws.
            string file = Path.GetTempFileName();
            try
            {
                report.WriteXml(file);
                T read = new T();
                // ReadXml returns a success flag, so a failed read shows up here rather than as a
                // mismatch of single values later.
                Assert.True(read.ReadXml(file));
                return read;
            }
            finally { File.Delete(file); }
        }

        [Fact]
        public void CheckForReportReadsBackWhatWasWritten()
        {
            CheckForReport r = new CheckForReport();
            r.Name = "Поверочный расчет";
            r.T1 = 95.5; r.T3 = 10; r.G1 = 2.5; r.G2 = 3;
            r.MediemHotName = "Вода"; r.HeName = "HH-14"; r.PlaneCount = 31;
            r.DQ = 12; r.R = 1.6; r.ZFactor = 2; r.ForwardFlow = 1;

            // Only a few of the set values are asserted below, but every one of them is written,
            // so a field that breaks serialization of the whole report still fails the read.
            CheckForReport read = RoundTrip(r);

            Assert.Equal("Поверочный расчет", read.Name);
            Assert.Equal(95.5, read.T1);
            Assert.Equal(2.5, read.G1);
            Assert.Equal("HH-14", read.HeName);
            Assert.Equal(31, read.PlaneCount);
            Assert.Equal(1.6, read.R);
            Assert.Equal(2, read.ZFactor);
            Assert.Equal(1, read.ForwardFlow);
            // The kind flags come from the type read back, not from any stored value: a
            // CheckForReport answers IsCheckFor and none of the other kinds.
            Assert.True(read.IsCheckFor);
            Assert.False(read.IsCheckForPlus || read.IsAirCheckFor || read.IsConstruct);
        }

        [Fact]
        public void AirCheckForReportReadsBackItsAirValues()
        {
            AirCheckForReport r = new AirCheckForReport();
            r.T1 = 150; r.DeltaPAir = 420.5; r.Xin = 0.95; r.BXin = true;

            AirCheckForReport read = RoundTrip(r);

            Assert.Equal(150, read.T1);
            Assert.Equal(420.5, read.DeltaPAir);
            Assert.Equal(0.95, read.Xin);
            Assert.True(read.BXin);
            Assert.True(read.IsAirCheckFor);
            Assert.False(read.IsCheckFor);
        }

        [Fact]
        public void CheckForReportPlusReadsBackItsOutletsAndLoad()
        {
            CheckForReportPlus r = new CheckForReportPlus();
            r.T2 = 70; r.T4 = 60.25; r.Q = 250000;

            CheckForReportPlus read = RoundTrip(r);

            Assert.Equal(70, read.T2);
            Assert.Equal(60.25, read.T4);
            Assert.Equal(250000, read.Q);
            Assert.True(read.IsCheckForPlus);
            Assert.False(read.IsCheckFor);
        }

        [Fact]
        public void TwoStepReportReadsBackItsStages()
        {
            TwoStepReport r = new TwoStepReport();
            r.Q1 = 500; r.T11 = 41.5; r.SolutionII = "HH-14"; r.SearchProperty = 2;

            TwoStepReport read = RoundTrip(r);

            Assert.Equal(500, read.Q1);
            Assert.Equal(41.5, read.T11);
            Assert.Equal("HH-14", read.SolutionII);
            Assert.Equal(2, read.SearchProperty);
            Assert.True(read.IsTwoStep);
            Assert.False(read.IsCheckFor);
        }

        [Fact]
        public void ConstractReportReadsBackItsInputsAndRecord()
        {
            ConstractReport r = new ConstractReport();
            r.Q = 0.5; r.T1 = 90; r.HeName = "HH-14";
            HotRecord hr = new HotRecord();
            hr.ChannelType = Channel.TK; hr.ChannelType1 = Channel.TM;
            hr.Q = 500000; hr.ChannelsCount = 15; hr.K = 5200.5; hr.dT = 12.5; hr.Mixed = true;
            // The record is assigned as a whole and read back through read.Record, so this covers
            // the conversion of a HotRecord into the report's table and back, including both
            // channel types and the Mixed flag.
            r.Record = hr;

            ConstractReport read = RoundTrip(r);
            HotRecord back = read.Record;

            Assert.Equal(0.5, read.Q);
            Assert.Equal(90, read.T1);
            Assert.Equal("HH-14", read.HeName);
            Assert.Equal(Channel.TK, back.ChannelType);
            Assert.Equal(Channel.TM, back.ChannelType1);
            Assert.Equal(500000, back.Q);
            Assert.Equal(15, back.ChannelsCount);
            Assert.Equal(5200.5, back.K);
            Assert.Equal(12.5, back.dT);
            Assert.True(back.Mixed);
            Assert.True(read.IsConstruct);
            Assert.False(read.IsAir);
        }

        [Fact]
        public void ConstractReportRecordTakesTLForAnEmptyChannel()
        {
            ConstractReport r = new ConstractReport();
            // A new ConstractReport already holds a first row. A null ChannelType in that row must
            // map to Channel.TL instead of failing the conversion.
            r.ReportDataTable.Rows[0]["ChannelType"] = DBNull.Value;
            Assert.Equal(Channel.TL, r.Record.ChannelType);
        }

        [Fact]
        public void TwoStepReportPrintCompilesItsThreeTables()
        {
            TwoStepReportPrint p = new TwoStepReportPrint();
            p.Company = "ООО Тепло";
            p.QII = 0.3;
            p.QI = 0.2;
            p.CompileDataSet();
            // The second call must not add tables: the count below stays 3 only if compiling again
            // replaces what the first call built.
            p.CompileDataSet();

            DataSet ds = p.ReportDataSet;
            Assert.Equal(3, ds.Tables.Count);
            // QII lands in Table1 and QI in Table2, crossed against the order of the names.
            Assert.Equal(0.3, (double)ds.Tables["Table1"].Rows[0]["_Q"]);
            Assert.Equal(0.2, (double)ds.Tables["Table2"].Rows[0]["_Q"]);
            Assert.Equal("ООО Тепло", (string)ds.Tables["Table3"].Rows[0]["Company"]);
        }

        [Fact]
        public void ReadXmlOfAMissingFileIsFalse()
        {
            // A missing file gives false instead of an exception.
            Assert.False(new CheckForReport().ReadXml(Path.Combine(Path.GetTempPath(), "no-such-report.xml")));
        }
    }
}
