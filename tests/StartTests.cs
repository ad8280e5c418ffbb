/*
 * Checks the start-up helpers one at a time: key name handling and key refusal, financial year
 * bounds, Persian date helpers, amount formatting, the daily log, the server file, the version
 * label and the key version gates on the main window. The class joins no database collection. The
 * state it changes is either static (key version, rounding flag, server names) or held in files
 * beside the program or in a temporary folder. Main itself is run from a second application
 * domain.
 */
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace accounting.Tests
{
    public class StartTests
    {
        [Fact]
        public void KeyManagerHalvesTheNameAndRefusesAKeyOfAnotherDatabase()
        {
            // Five letters lose the middle one, while four are kept as they are.
            Assert.Equal("abde", keyManager.serverNameMaker("abcde"));
            Assert.Equal("abcd", keyManager.serverNameMaker("abcd"));
            server.databaseName = "accounting";
            // Starts as true, so the false below shows the call really returned false.
            bool accepted = true;
            // The key string given does not match databaseName accounting, so the call refuses it
            // with a message.
            var texts = Dialogs.Run(() => accepted = keyManager.IsUsbKeyDemoPresent("1234otherd10567890names0"));
            Assert.False(accepted);
            Assert.Contains(".قفل استفاده شده برای این برنامه یا دیتابیس نیست", texts);
        }

        [Fact]
        public void CheckHistoryKeepsTheBoundsOfTheYear()
        {
            FinancialYear.beginHistoryOfFinancialYear = "1402/01/01";
            FinancialYear.endHistoryOffFinancialYear = "1402/12/29";
            // Both bounds count as inside. A day before the start or after the end is outside.
            Assert.True(FinancialYear.CheckHistory("1402/06/15"));
            Assert.True(FinancialYear.CheckHistory("1402/01/01"));
            Assert.True(FinancialYear.CheckHistory("1402/12/29"));
            Assert.False(FinancialYear.CheckHistory("1401/12/29"));
            Assert.False(FinancialYear.CheckHistory("1403/01/01"));
        }

        [Fact]
        public void HistorysPadsAndCountsDays()
        {
            // Single-digit months are padded to two digits, and two-digit days stay as they are.
            Assert.Equal("03", historys.months("3"));
            Assert.Equal("12", historys.days("12"));
            var farsi = new PersianCalendar();
            var next = historys.History.AddDays(1);
            // toHistory(1) is the day after historys.History in the Persian calendar, written as
            // year/MM/dd with month and day padded.
            Assert.Equal(farsi.GetYear(next) + "/" + farsi.GetMonth(next).ToString("00") + "/" + farsi.GetDayOfMonth(next).ToString("00"), historys.toHistory(1));
            // Ten characters, as in 1402/05/07.
            Assert.Equal(10, historys.historyFull.Length);
        }

        [Fact]
        public void SimicalonFormatsAmounts()
        {
            setting.roundingValueAfterTwoDecimalPlaces = false;
            Assert.Equal("1,234,567", simicalon.countSpliter("1234567"));
            // Commas already in the text are dropped and regrouped, and the fraction is kept:
            // 1,234567.891 becomes 1,234,567.891.
            Assert.Equal("1,234,567.891", simicalon.countSpliter("1,234567.891"));
            // dotChecking gives 1 for a single decimal point and 0 for two.
            Assert.Equal("1", simicalon.dotChecking("12.5"));
            Assert.Equal("0", simicalon.dotChecking("1.2.5"));
            // space is compared with the current culture's N0 format, not a fixed string.
            Assert.Equal(string.Format("{0:N0}", 1234567m), simicalon.space("1234567"));
            Assert.Equal("1234567", simicalon.remove("1,234,567"));
            setting.roundingValueAfterTwoDecimalPlaces = true;
            // With rounding on, 9999.999 rounds to 10000 before grouping.
            Assert.Equal("10,000", simicalon.countSpliter("9999.999"));
            setting.roundingValueAfterTwoDecimalPlaces = false;
        }

        [Fact]
        public void LogerCreatesTheFolderAndKeepsOneFileADay()
        {
            string folder = Path.Combine(Application.StartupPath, "log");
            // The folder is removed first, so the first Loger call has to create it.
            if (Directory.Exists(folder)) Directory.Delete(folder, true);
            LogManager.Loger("1402/05/07", "1", "first", "1", "11", "a");
            Assert.True(Directory.Exists(folder));
            LogManager.Loger("1402/05/07", "1", "second", "2", "22", "b");
            // The file name is log plus the date's digits, so 1402/05/07 gives log14020507.log.
            // Both same-day entries land in that one file.
            string text = File.ReadAllText(Path.Combine(folder, "log14020507.log"));
            Assert.Contains("Operation:first", text);
            Assert.Contains("Operation:second", text);
            Assert.Single(Directory.GetFiles(folder));
        }

        [Fact]
        public void ServerReadsItsFileOrWritesTheDefaults()
        {
            string old = Environment.CurrentDirectory;
            string dir = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
            Directory.CreateDirectory(dir);
            Environment.CurrentDirectory = dir;
            try
            {
                // In an empty folder, the constructor writes the three default lines and raises
                // one message.
                var texts = Dialogs.Run(() => new server());
                Assert.Equal(new[] { ".", "accounting", "yes" }, File.ReadAllLines("server.dll"));
                Assert.Single(texts);
                File.WriteAllLines("server.dll", new[] { "127.0.0.1,1500", "shop", "no" });
                // With the file present, its lines fill serverName, databaseName and
                // localServerStatus. The database name also becomes FinancialYear.CatalogDataBase.
                new server();
                Assert.Equal("127.0.0.1,1500", server.serverName);
                Assert.Equal("shop", server.databaseName);
                Assert.Equal("no", server.localServerStatus);
                Assert.Equal("shop", FinancialYear.CatalogDataBase);
            }
            finally { Environment.CurrentDirectory = old; }
        }

        // Main runs in a domain of its own, as the start command runs it in a process of its own:
        // the form that Application.Exit disposes stays there.
        [Fact]
        public void MainEndsCleanlyAtTheLicenceMessageWithoutAKey()
        {
            // No key files may exist beside the program, or Main would get past the missing-key
            // message asserted below.
            Assert.False(File.Exists(Path.Combine(Application.StartupPath, "key.pdb")));
            Assert.False(File.Exists(Path.Combine(Application.StartupPath, "key.pem")));
            var domain = AppDomain.CreateDomain("start", null, AppDomain.CurrentDomain.SetupInformation);
            try
            {
                // CreateInstanceAndUnwrap returns a proxy, so RunMain runs inside the new domain.
                // The message texts come back as an array.
                var start = (StartInDomain)domain.CreateInstanceAndUnwrap(typeof(StartInDomain).Assembly.FullName, typeof(StartInDomain).FullName);
                Assert.Equal(new[] { ".فایل کلید قفل سخت افزاری یافت نشد" }, start.RunMain());
            }
            finally { AppDomain.Unload(domain); }
        }

        /// <summary>
        /// Derives from MarshalByRefObject, so calls on it reach the instance in the domain that
        /// created it.
        /// </summary>
        public class StartInDomain : MarshalByRefObject
        {
            /// <summary>
            /// Invokes the program's entry point with no arguments and collects, through
            /// Dialogs.Run, the messages it raises.
            /// </summary>
            public string[] RunMain() => Dialogs.Run(() => typeof(Form1).Assembly.EntryPoint.Invoke(null, null)).ToArray();
        }

        [Fact]
        public void VersionLabelReadsProgramVersion()
        {
            string file = Path.Combine(Application.StartupPath, "ProgramVersion.dll");
            keyManager.IDKeyVersion = "10";
            using (var form = new Form1())
            {
                // label8 is searched for through nested controls as well.
                var label = form.Controls.Find("label8", true).Single();
                File.Delete(file);
                form.version("");
                // With no version file, the version shows as eight zeros.
                Assert.Equal("Ver:00000000  Code:10", label.Text);
                File.WriteAllText(file, "1.2.3\n");
                form.version("");
                // 1.2.3 followed by a line break reads as 123, and Code comes from IDKeyVersion.
                Assert.Equal("Ver:123  Code:10", label.Text);
                File.Delete(file);
            }
        }

        [Fact]
        public void KeyVersionGatesMenuItemsAndTheirButtons()
        {
            using (var form = new Form1())
            {
                // Key version 13 enables toolStripButton12 but not 14 or 15. Version 40 also
                // enables 15 and the menu item asserted.
                keyManager.IDKeyVersion = "13";
                form.keyAccessCotrols();
                Assert.True(Dialogs.Field<ToolStripButton>(form, "toolStripButton12").Enabled);
                Assert.False(Dialogs.Field<ToolStripButton>(form, "toolStripButton14").Enabled);
                Assert.False(Dialogs.Field<ToolStripButton>(form, "toolStripButton15").Enabled);
                keyManager.IDKeyVersion = "40";
                form.keyAccessCotrols();
                Assert.True(Dialogs.Field<ToolStripButton>(form, "toolStripButton15").Enabled);
                Assert.True(Dialogs.Field<ToolStripMenuItem>(form, "تیکتToolStripMenuItem").Enabled);
                // A version that is not a number turns off even toolStripButton12.
                keyManager.IDKeyVersion = "xx";
                form.keyAccessCotrols();
                Assert.False(Dialogs.Field<ToolStripButton>(form, "toolStripButton12").Enabled);
            }
        }

        [Fact]
        public void DigitalClockShowsTheTime()
        {
            using (var clock = new digitalClock())
            {
                clock.Show();
                var label = clock.Controls.OfType<Label>().Single();
                Assert.Matches(@"^\d\d:\d\d:\d\d$", label.Text);
                // The label shows hh:mm:ss within five seconds of the current time.
                Assert.True(Math.Abs((DateTime.Parse(label.Text) - DateTime.Now).TotalSeconds) < 5);
            }
        }
    }
}
