/*
 * Checks the number formatting and parsing helpers, the plate-model name tables, the file cipher
 * and the channel-percent correction. It also covers the event counter, the control show/hide
 * group and the medium XML round trip, plus conversion of the old line-based medium format into
 * that XML. File tests use temporary paths and delete what they create.
 */
using System;
using System.IO;
using System.Windows.Forms;
using Utility;
using Xunit;

namespace HotExchager_Solver.Tests
{
    public class UtilityTests
    {
        [Fact]
        public void GetDoubleFormatRoundsAtNoDigitsAndTruncatesOtherwise()
        {
            Assert.Equal("3", DigitalProcess.GetDoubleFormat(2.7, 0));
            // Because 2.5 gives "2" while 2.7 gives "3", a half is not rounded up.
            Assert.Equal("2", DigitalProcess.GetDoubleFormat(2.5, 0));
            // With digits, extra decimals are cut off (2.789 to 2,78), and the output uses a
            // comma.
            Assert.Equal("2,78", DigitalProcess.GetDoubleFormat(2.789, 2));
        }

        [Fact]
        public void DoubleTryParseTakesEitherSeparator()
        {
            double d;
            // Both "." and "," are accepted as the decimal separator.
            Assert.True(DigitalProcess.DoubleTryParse("1.5", out d));
            Assert.Equal(1.5, d);
            Assert.True(DigitalProcess.DoubleTryParse("2,25", out d));
            Assert.Equal(2.25, d);
            Assert.False(DigitalProcess.DoubleTryParse("abc", out d));
        }

        [Fact]
        public void BigSizeNamesAndTheirPressureRules()
        {
            BigSizeName b = new BigSizeName();
            Assert.True(b.IsBigSize("HH-201"));
            // Name matching is case-sensitive.
            Assert.False(b.IsBigSize("hh-201"));
            // For HH-81 the second argument changes the result (0.0006 at 1, 0.0005 at 0), while
            // HH-110 gives 0.0005 at 1.
            Assert.Equal(0.0006, b.GetDeltaP("HH-81", 1));
            Assert.Equal(0.0005, b.GetDeltaP("HH-81", 0));
            Assert.Equal(0.0005, b.GetDeltaP("HH-110", 1));
            // The string form uses a dot separator, unlike GetDoubleFormat.
            Assert.Equal("0.6", b.GetDeltaPS("HH-201", 0));
            Assert.Equal(0, b.GetL("HH-210", 1));
            Assert.Equal(1, b.GetL("HH-81", 1));
        }

        [Fact]
        public void TinkeredNamesAreMatchedExactly()
        {
            TinkeredName t = new TinkeredName();
            Assert.True(t.IsTinkered("SL70"));
            Assert.False(t.IsTinkered("SL71"));
        }

        [Fact]
        public void CryptFileTwiceGivesTheFileBack()
        {
            string src = Path.GetTempFileName(), enc = src + ".enc", dec = src + ".dec";
            byte[] data = new byte[3000];
            // A fixed seed makes the 3000 bytes the same on every run.
            new Random(1).NextBytes(data);
            File.WriteAllBytes(src, data);
            Cryptography c = new Cryptography();
            c.CryptFile(src, enc);
            // Encrypting the encrypted file restores the source, so the transform is its own
            // inverse.
            c.CryptFile(enc, dec);
            // Also checks that the transform really changed the bytes.
            Assert.NotEqual(data, File.ReadAllBytes(enc));
            Assert.Equal(data, File.ReadAllBytes(dec));
            File.Delete(src); File.Delete(enc); File.Delete(dec);
        }

        [Fact]
        public void CorrectRoundsThePercentToWholeChannels()
        {
            // Cases: the model letters are matched without case ("tktm"). 21 plates take 33 to 35,
            // 30 stays 30 and TMTL takes 1 to 5. 4 plates take 100 to 67. 3 plates or an unknown
            // model give 0.
            Assert.Equal(30, CorrectSolution.Correct(21, "tktm", 30));
            Assert.Equal(35, CorrectSolution.Correct(21, "TKTM", 33));
            Assert.Equal(67, CorrectSolution.Correct(4, "TKTM", 100));
            Assert.Equal(5, CorrectSolution.Correct(21, "TMTL", 1));
            Assert.Equal(67, CorrectSolution.Correct(4, "TMTL", 100));
            Assert.Equal(0, CorrectSolution.Correct(3, "TKTM", 50));
            Assert.Equal(0, CorrectSolution.Correct(21, "XX", 50));
        }

        [Fact]
        public void MyASyncCountsEventsUntilReset()
        {
            MyASync a = new MyASync();
            Assert.False(a.Signal);
            // Two events before the check; Signal is true once any event has been set.
            a.SetEvent();
            a.SetEvent();
            Assert.True(a.Signal);
            a.Reset();
            Assert.False(a.Signal);
        }

        [Fact]
        public void VisioManagerHidesAndShowsItsControls()
        {
            VisioManager v = new VisioManager();
            Button b1 = new Button(), b2 = new Button();
            v.Add(b1);
            v.Add(b2);
            v.Hide();
            Assert.False(b1.Visible || b2.Visible);
            v.Show();
            Assert.True(b1.Visible && b2.Visible);
        }

        [Fact]
        public void MediumWrittenAsXmlIsReadBack()
        {
            MyManagerMedium m = new MyManagerMedium();
            // The default liquid has 4 properties and MaxT 150. Property 1 is specific heat at
            // points 0, 100 and 150 with values 4200, 4200 and 4300, fitted by polynomial points.
            m.LoadDefaulLiquidtMedium();
            m.Name = "Вода";
            string path = Path.GetTempFileName();
            Assert.True(m.WriteXML(path));

            MyManagerMedium r = new MyManagerMedium();
            Assert.True(r.ReadXML(path));
            Assert.Equal("Вода", r.Name);
            Assert.Equal(150, r.MaxT);
            Assert.Equal(4, r.Count);
            Assert.Equal("Удельная теплоемкость", r.GetMedium(1).Name);
            Assert.Equal(new double[] { 0, 100, 150 }, r.GetMedium(1).X);
            Assert.Equal(new double[] { 4200, 4200, 4300 }, r.GetMedium(1).Y);
            Assert.Equal(Aproximation.PolynomialPoint, r.GetMedium(1).Aprox);
            File.Delete(path);
            // After deletion ReadXML returns false rather than throwing.
            Assert.False(r.ReadXML(path));
        }

        // Old format: a label line before each value; count2 > 0 with count3 = 2 gives linear
        // polynomials, highest degree first, sampled at 10 and 50 degrees.
        [Fact]
        public void ConvertTurnsAnOldMediumFileIntoTheMediumXml()
        {
            // A unique name keeps the converted file from clashing with existing media in the
            // application-data folder.
            string name = "xunit" + Guid.NewGuid().ToString("N");
            string[] lines = new string[44];
            for (int i = 0; i < lines.Length; i++) lines[i] = "label";
            // The odd lines hold the name, MaxT 150 and the two counts; even lines are the labels
            // the old format expects.
            lines[1] = name; lines[3] = "150"; lines[5] = "1"; lines[7] = "2";
            lines[9] = "0,001"; lines[11] = "0,55";       // теплопроводность
            lines[17] = "2"; lines[19] = "4100";          // теплоемкость
            lines[25] = "0"; lines[27] = "0,001";         // вязкость
            // Density becomes -0.5·t + 1000, so 995 at 10 and 975 at 50. Cp 2·t + 4100 gives 4120
            // and 4200, and conductivity 0.001·50 + 0.55 = 0.6.
            lines[41] = "-0,5"; lines[43] = "1000";       // плотность
            string src = Path.GetTempFileName();
            File.WriteAllLines(src, lines);
            string dir = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);
            // Convert writes into this folder, so it must exist first.
            Directory.CreateDirectory(dir);
            Assert.True(Ini2xml_converter.Convert(src));

            string xml = Path.Combine(dir, KitConstant.MediumMask + name + ".xml");
            MyManagerMedium m = new MyManagerMedium();
            Assert.True(m.ReadXML(xml));
            File.Delete(xml);
            Assert.Equal(name, m.Name);
            Assert.Equal(150, m.MaxT);
            Assert.Equal(new[] { "Плотность", "Удельная теплоемкость", "Теплопроводность", "Динамическая вязкость" },
                new[] { m.GetMedium(0).Name, m.GetMedium(1).Name, m.GetMedium(2).Name, m.GetMedium(3).Name });
            Assert.Equal(new double[] { 10, 50 }, m.GetMedium(0).X);
            Assert.Equal(new double[] { 995, 975 }, m.GetMedium(0).Y);
            Assert.Equal(new double[] { 4120, 4200 }, m.GetMedium(1).Y);
            Assert.Equal(0.6, m.GetMedium(2).Y[1], 9);

            // A non-numeric MaxT makes Convert fail.
            lines[3] = "много";
            File.WriteAllLines(src, lines);
            Assert.False(Ini2xml_converter.Convert(src));
            File.Delete(src);
            // A missing source file also returns false.
            Assert.False(Ini2xml_converter.Convert(src));
        }
    }
}
