/*
 * Tests the main window's menus and the settings, backup and reset screens. It shows forms
 * directly, invokes their private click handlers through reflection and lets Dialogs.Run collect
 * the message texts they raise. Each test starts from the same state: the constructor clears the
 * exit status, sets the key version and turns both menus off. Dispose closes every form left open,
 * so the next test's lookups by type find only its own forms. Results are read from the controls,
 * the settings table, the static setting values and files in a temporary folder.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace accounting.Tests
{
    [Collection("db")]
    public class ShellAndSettingsTests : IDisposable
    {
        /// <summary>
        /// The Database argument is the collection's shared fixture. Only static state is reset
        /// here.
        /// </summary>
        public ShellAndSettingsTests(Database db)
        {
            exitStatus.status = 0;
            // AboutProductShowsNameVersionAndKeyCode changes this value, so it is set again before
            // every test.
            keyManager.IDKeyVersion = "99";
            setting.displayVerticalMenu = setting.displayHorizontalMenu = false;
        }

        public void Dispose()
        {
            // ToList copies the collection first, because disposing a form removes it from
            // OpenForms while the loop walks it.
            foreach (Form f in Application.OpenForms.Cast<Form>().ToList()) f.Dispose();
            exitStatus.status = 0;
        }

        // The main window as it stands after the licence check and the login: its Load (the key
        // check) is taken off, so Show runs only its Shown handler.
        static Form1 MainWindow()
        {
            var form = new Form1();
            // RemoveEventHandler only removes a delegate equal to the attached one, so the
            // delegate is built for this form and its Form1_Load method.
            typeof(Form).GetEvent("Load").RemoveEventHandler(form, Delegate.CreateDelegate(typeof(EventHandler), form, typeof(Form1).GetMethod("Form1_Load", BindingFlags.NonPublic | BindingFlags.Instance)));
            form.Show();
            // Shown is raised from a message that Show posts, so DoEvents lets it run, and open
            // whatever menu the settings call for, before the test looks.
            Application.DoEvents();
            return form;
        }

        static void Click(object form, string handler) =>
            form.GetType().GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new object[] { null, EventArgs.Empty });

        /// <summary>
        /// Gives null when no such form is open and throws when two are. Dispose clearing all forms
        /// keeps two from building up across tests.
        /// </summary>
        static T Open<T>() where T : Form => Application.OpenForms.OfType<T>().SingleOrDefault();

        [Fact]
        public void VerticalMenuOpensASectionAndRunsItsItem()
        {
            setting.displayVerticalMenu = true;
            MainWindow();
            var menu = Open<menus>();
            // The menu's location is relative to its parent, so it must lie inside the parent's
            // client area.
            Assert.True(menu.Parent.ClientRectangle.Contains(menu.Location));
            var panel = Dialogs.Field<FlowLayoutPanel>(menu, "panel1");
            // Clicks a section button first, then an item button of that section in the same
            // panel.
            panel.Controls.OfType<Button>().Single(b => b.Text == "تنظیمات").PerformClick();
            panel.Controls.OfType<Button>().Single(b => b.Text == "تنظیم سرور").PerformClick();
            Assert.NotNull(Open<settings.settingServer>());
            Assert.Equal("اطلاعات اولیه", menu.button1.Text);
        }

        [Fact]
        public void HorizontalMenuRunsTheClickedItem()
        {
            setting.displayHorizontalMenu = true;
            MainWindow();
            var tree = Dialogs.Field<TreeView>(Open<horizontalMenu>(), "treeView1");
            // Finds the item node under its section node by text. Single fails if either is
            // missing or repeated.
            var node = tree.Nodes.Cast<TreeNode>().Single(n => n.Text == "درباره ما").Nodes.Cast<TreeNode>().Single(n => n.Text == "معرفی محصول");
            // The handler is called directly with event args that carry the node, instead of
            // simulating a mouse click.
            Open<horizontalMenu>().GetType().GetMethod("treeView1_NodeMouseClick", BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(Open<horizontalMenu>(), new object[] { tree, new TreeNodeMouseClickEventArgs(node, MouseButtons.Left, 1, 0, 0) });
            Assert.NotNull(Open<about.aboutProduct>());
        }

        [Fact]
        public void AnalogClockPointsTheHourHandAtTheTime()
        {
            var clock = new analogClock();
            clock.Show();
            var bmp = new Bitmap(130, 130);
            clock.DrawToBitmap(bmp, new Rectangle(0, 0, 130, 130));
            // The hour hand angle in radians is 30 degrees an hour plus the minutes' share. For
            // example, 3:30 gives 3.5 × 30 = 105 degrees.
            double a = (DateTime.Now.Hour % 12 + DateTime.Now.Minute / 60.0) * 30 * Math.PI / 180;
            // The face is centred in the client area, which Mono makes smaller than the 130 pixels.
            int x = (int)Math.Round(clock.ClientSize.Width / 2.0 + 20 * Math.Sin(a)), y = (int)Math.Round(clock.ClientSize.Height / 2.0 - 20 * Math.Cos(a));
            // Some pixel around that point of the hour hand is dark navy, not the white face.
            Assert.Contains(from dx in new[] { -1, 0, 1 } from dy in new[] { -1, 0, 1 } select bmp.GetPixel(x + dx, y + dy), px => px.R < 100 && px.G < 100);
        }

        [Fact]
        public void OpenedFormsAlertListsTheTitles()
        {
            // The alert takes a 30-slot array. Only the two filled slots appear, so the null ones
            // add no items.
            var stack = new string[30];
            stack[0] = "تعریف صندوق";
            stack[1] = "سند حسابداری";
            var alert = new openedFormsAlirt(stack);
            alert.Show();
            Assert.Equal(new[] { "تعریف صندوق", "سند حسابداری" }, Dialogs.Field<ListBox>(alert, "listBox1").Items.Cast<string>());
        }

        [Fact]
        public void SearchBarFindsAndRunsAMenuItem()
        {
            // The main window is opened before the search, and the entry the search runs is one of
            // its menu items.
            MainWindow();
            var search = new searchBar();
            search.Show();
            Dialogs.Field<TextBox>(search, "textBox1").Text = "فروش کالا";
            // Typing fills the list. Each item reads as the entry's text, a ‹ and its section.
            Assert.Contains("فروش کالا ‹ عملیات", Dialogs.Field<ListBox>(search, "listBox1").Items.Cast<object>().Select(i => Dialogs.Field<ListBox>(search, "listBox1").GetItemText(i)));
            Dialogs.Field<TextBox>(search, "textBox1").Text = "تنظیم سرور";
            // button1 runs the typed entry, then disposes the search bar.
            Dialogs.Field<Button>(search, "button1").PerformClick();
            Assert.True(search.IsDisposed);
            Assert.NotNull(Open<settings.settingServer>());
        }

        [Fact]
        public void SettingServerWritesTheThreeLines()
        {
            string old = Environment.CurrentDirectory;
            // server.dll is read and written relative to the current directory. A fresh temporary
            // folder keeps the test off the program's own file, and finally sets the directory
            // back.
            Environment.CurrentDirectory = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString())).FullName;
            try
            {
                // The three lines are the server name, the database name and the local server flag
                // that checkBox1 shows.
                File.WriteAllLines("server.dll", new[] { ".", "accounting", "yes" });
                var form = new settings.settingServer();
                form.Show();
                Dialogs.Field<TextBox>(form, "textBox1").Text = "10.0.0.5,1500";
                Dialogs.Field<TextBox>(form, "textBox2").Text = "shop";
                Dialogs.Field<CheckBox>(form, "checkBox1").Checked = false;
                Dialogs.Run(() => Click(form, "button1_Click"));
                Assert.Equal(new[] { "10.0.0.5,1500", "shop", "no" }, File.ReadAllLines("server.dll"));
            }
            finally { Environment.CurrentDirectory = old; }
        }

        [Fact]
        public void BackupRestoredBringsBackARowDeletedAfterIt()
        {
            // This row exists when the backup is taken and is deleted afterwards, so only the
            // restore can bring it back.
            Database.Run(Database.Catalog, "insert into cash (code, storeCode, titleCash, status) values ('h4b1', '1', N'صندوق پشتیبان', 1)");
            string file = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".bak");
            var backup = new settings.backupDatabase();
            backup.Show();
            Dialogs.Field<TextBox>(backup, "textBox1").Text = file;
            // button2 writes the backup to the path in textBox1. The only message raised is the
            // success text.
            Assert.Equal(new[] { ".پشتیبان گیری با موفقیت انجام شده است" }, Dialogs.Run(() => Click(backup, "button2_Click")));
            Database.Run(Database.Catalog, "delete cash where code = 'h4b1'");
            var restore = new settings.restoreDataBase();
            restore.Show();
            Dialogs.Field<TextBox>(restore, "textBox1").Text = file;
            Dialogs.Run(() => Click(restore, "button2_Click"));
            Assert.Equal("صندوق پشتیبان", data.existItem("cash", "code", "titleCash", "h4b1"));
            // A count of exactly 1 shows the restore put the row back once, not beside a copy.
            Assert.Equal(1, Convert.ToInt32(Database.Scalar("select count(*) from cash where code = 'h4b1'")));
            File.Delete(file);
        }

        [Fact]
        public void NotificationsSettingsSavesTheDisplayColumns()
        {
            var form = new settings.notificationsSettings();
            form.Show();
            // checkBox1 is stored as analogClock, comboBox6 as formsColor, and index 2 of
            // comboBox8 as showPastDueChecksReceived = 2.
            Dialogs.Field<CheckBox>(form, "checkBox1").Checked = true;
            Dialogs.Field<ComboBox>(form, "comboBox6").Text = "LightYellow";
            Dialogs.Field<ComboBox>(form, "comboBox8").SelectedIndex = 2;
            Dialogs.Run(() => Click(form, "button1_Click"));
            Assert.True(Convert.ToBoolean(Database.Scalar("select analogClock from settings")));
            Assert.Equal("LightYellow", Database.Scalar("select formsColor from settings"));
            Assert.Equal(2, Convert.ToInt32(Database.Scalar("select showPastDueChecksReceived from settings")));
            // The static formsColor is updated along with the table row.
            Assert.Equal("LightYellow", setting.formsColor);
        }

        [Fact]
        public void ResetApplicationBringsBackTheDefaultSettings()
        {
            // Moves the values away from what the reset must restore: Azure and no digital clock.
            Database.Run(Database.Catalog, "update settings set formsColor = 'Red', digitalClock = 1");
            new setting();
            var form = new resetApplication();
            form.Show();
            Dialogs.Run(() => Click(form, "button1_Click"));
            // Exactly one settings row must remain after the reset.
            Assert.Equal(1, Convert.ToInt32(Database.Scalar("select count(*) from settings")));
            Assert.Equal("Azure", Database.Scalar("select formsColor from settings"));
            Assert.False(setting.digitalClock);
            Assert.Equal("Azure", setting.formsColor);
        }

        [Fact]
        public void ResetSomeTablesEmptiesOnlyTheTickedGroups()
        {
            // Adds a cash opening balance, its idNumbers counter and an accounting line for the
            // same code h4b2. The group ticked below must clear the first two and leave the third.
            Database.Run(Database.Catalog, "insert into RegisteringBeginningBalanceAccountsCash (id, storeCode, CashCode, amount) values (1, '1', 'h4b2', 500)");
            Database.Run(Database.Catalog, "delete from idNumbers where tableName = 'RegisteringBeginningBalanceAccountsCash'");
            Database.Run(Database.Catalog, "insert into idNumbers (tableName, lastId) values ('RegisteringBeginningBalanceAccountsCash', 1)");
            Database.Run(Database.Catalog, "insert into detailDocumentAccounting (storeCode, documentCode, history, generateStatus, confirmStatus, headingCode, detailCode, floatStatus, debtor, creditor) values ('1', 4002, '1403/01/01', '0', 0, '10101', 'h4b2', '3', 0, 0)");
            var form = new settings.resetSomeTables();
            form.Show();
            // Groups are ticked by index. Index 5 is the group whose effect the next three asserts
            // check.
            Dialogs.Field<CheckedListBox>(form, "checkedListBox1").SetItemChecked(5, true);
            Dialogs.Run(() => Click(form, "button1_Click"));
            Assert.Equal(0, Convert.ToInt32(Database.Scalar("select count(*) from RegisteringBeginningBalanceAccountsCash")));
            Assert.Equal(0, Convert.ToInt32(Database.Scalar("select count(*) from idNumbers where tableName = 'RegisteringBeginningBalanceAccountsCash'")));
            Assert.Equal(1, Convert.ToInt32(Database.Scalar("select count(*) from detailDocumentAccounting where detailCode = 'h4b2'")));

            // The purchase group empties the purchases whole and leaves the sales beside them.
            new InvoicesTests();
            // Creating an InvoicesTests instance runs its constructor. Then one purchase and one
            // sale of 8101 are recorded, and the sale's tracking code is kept.
            InvoicesTests.Buy("1");
            var sale = InvoicesTests.Header<operations.sellingFactor>();
            InvoicesTests.Line(sale, "8101", "1");
            Ui.Click(sale, "button5");
            string sold = InvoicesTests.Tracking("sale");
            form = new settings.resetSomeTables();
            form.Show();
            // A fresh form with only index 1 ticked.
            Dialogs.Field<CheckedListBox>(form, "checkedListBox1").SetItemChecked(1, true);
            Dialogs.Run(() => Click(form, "button1_Click"));
            var purchases = Ui.Open<reports.buyFactorReport>();
            var sales = Ui.Open<reports.comprehensiveSalesReport>();
            Ui.Click(purchases, "button1");
            Ui.Click(sales, "button1");
            // Both reports are searched with button1. The purchases list is empty, while the sale
            // made above is still listed.
            Assert.Empty(Ui.Column(purchases, "dataGridView1", "trackingCode"));
            Assert.Contains(sold, Ui.Column(sales, "dataGridView1", "trackingCode"));
        }

        [Fact]
        public void ReviewErrorsShowsTheChosenDay()
        {
            // Writes a log entry for a past day. Selecting that day in comboBox1 loads its text,
            // including the logged operation, into textBox1.
            LogManager.Loger("1402/07/09", "1", "h4b review", "1", "99", "boom");
            var form = new settings.reviewErrors();
            form.Show();
            Dialogs.Field<ComboBox>(form, "comboBox1").SelectedItem = "1402/07/09";
            Assert.Contains("Operation:h4b review", Dialogs.Field<TextBox>(form, "textBox1").Text);
        }

        [Fact]
        public void AboutProductShowsNameVersionAndKeyCode()
        {
            string file = Path.Combine(Application.StartupPath, "ProgramVersion.dll");
            // The version file exists only while the screen is shown, so the label is filled
            // during Show: 3.1.4 reads as 314, with the code taken from IDKeyVersion.
            File.WriteAllText(file, "3.1.4\n");
            keyManager.IDKeyVersion = "12";
            var main = new Form1();
            var about = new about.aboutProduct();
            // Shown with main as owner. label1 must match the owner's title.
            about.Show(main);
            File.Delete(file);
            Assert.Equal(main.Text, Dialogs.Field<Label>(about, "label1").Text);
            Assert.Equal("Ver:314  Code:12", Dialogs.Field<Label>(about, "label2").Text);
        }

        [Fact]
        public void ExitQuestionAppearsAfterALoginAndNoOpensTheBackup()
        {
            var main = new Form1();
            var closing = typeof(Form1).GetMethod("Form1_FormClosing", BindingFlags.NonPublic | BindingFlags.Instance);
            var e = new FormClosingEventArgs(CloseReason.UserClosing, false);
            // With exit status 0, closing asks nothing and raises no message.
            Assert.Empty(Dialogs.Run(() => closing.Invoke(main, new object[] { main, e })));
            exitStatus.status = 1;
            // Status 1 makes closing ask a question. Answering No cancels the close and opens the
            // backup screen.
            var texts = Dialogs.Run(() => closing.Invoke(main, new object[] { main, e }), DialogResult.No);
            Assert.Equal(new[] { "آیا می خواهید از برنامه خارج شوید ؟ آیا نسخه پشتیبان تهیه کرده اید؟" }, texts);
            Assert.True(e.Cancel);
            Assert.NotNull(Open<settings.backupDatabase>());
            // A new args object is needed because the earlier one still has Cancel set.
            e = new FormClosingEventArgs(CloseReason.UserClosing, false);
            // Answering Yes raises only the question and lets the window close.
            Assert.Single(Dialogs.Run(() => closing.Invoke(main, new object[] { main, e }), DialogResult.Yes));
            Assert.False(e.Cancel);
        }

        [Fact]
        public void SettingsScreensRefuseMissingInput()
        {
            var server = new settings.settingServer();
            server.Show();
            Dialogs.Field<TextBox>(server, "textBox1").Text = "";
            // With textBox1 empty, saving is refused with a single message.
            Assert.Equal(new[] { ".لطفاً نام سرور و نام دیتابیس را وارد کنید" }, Dialogs.Run(() => Click(server, "button1_Click")));
            var backup = new settings.backupDatabase();
            backup.Show();
            Assert.Equal(new[] { ".لطفاً محل ذخیره فایل پشتیبان را انتخاب کنید" }, Dialogs.Run(() => Click(backup, "button2_Click")));
            var restore = new settings.restoreDataBase();
            restore.Show();
            // The path points to a backup that does not exist. The restore's last message is its
            // failure text, and the settings table is left with its one row.
            Dialogs.Field<TextBox>(restore, "textBox1").Text = Path.Combine(Path.GetTempPath(), "h4b-missing.bak");
            Assert.StartsWith(".بازگردانی فایل پشتیبان انجام نشد", Dialogs.Run(() => Click(restore, "button2_Click")).Last());
            Assert.Equal(1, Convert.ToInt32(Database.Scalar("select count(*) from settings")));
            var reset = new settings.resetSomeTables();
            reset.Show();
            // With nothing ticked, the reset is refused with a single message.
            Assert.Equal(new[] { ".لطفاً جداولی را که باید ریست شوند انتخاب کنید" }, Dialogs.Run(() => Click(reset, "button1_Click")));
        }
    }
}
