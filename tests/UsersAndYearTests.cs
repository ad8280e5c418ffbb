/*
 * Exercises login, the user-management forms, the pickers and the creation of financial-year
 * catalogs against the shared "db" database. Local reflection helpers walk up the base types so
 * that handlers and fields declared on base forms can be reached. Tests that log in as another
 * user or change server.databaseName and data.con restore the admin session in finally through
 * Database.Login. New catalogs are checked by name, which is databaseApp followed by the year
 * (accounting1399, h4afirst1402). The demo build is the exception and has no year suffix.
 */
using System;
using System.Data.SqlClient;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using accounting.basicInformation;
using accounting.edit;
using accounting.establishment;
using accounting.menu;
using accounting.userManagement;
using Xunit;

namespace accounting.Tests
{
    [Collection("db")]
    public class UsersAndYearTests
    {
        /// <summary>
        /// The Database parameter is injected by xUnit from the "db" collection. The body is empty
        /// because only its creation is needed.
        /// </summary>
        public UsersAndYearTests(Database db) { }

        static object Scalar(string catalog, string sql, params object[] values)
        {
            using (var con = new SqlConnection(Database.ConnectionString(catalog)))
            using (var com = new SqlCommand(sql, con))
            {
                for (int i = 0; i < values.Length; i++) com.Parameters.AddWithValue("@p" + i, values[i]);
                con.Open();
                return com.ExecuteScalar();
            }
        }

        // Also finds the handlers and controls of a base form (crateNewDatabase, usersMenu).
        static void Call(object owner, string method, params object[] args)
        {
            // GetMethod with NonPublic does not return private methods declared on a base class,
            // so each base type is searched in turn until one declares the method.
            for (Type type = owner.GetType(); ; type = type.BaseType)
            {
                MethodInfo handler = type.GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance);
                if (handler != null) { handler.Invoke(owner, args); return; }
            }
        }

        static T Field<T>(object owner, string name)
        {
            // Base-class private fields are likewise hidden from the derived type's GetField,
            // hence the same walk up the hierarchy.
            for (Type type = owner.GetType(); ; type = type.BaseType)
            {
                FieldInfo field = type.GetField(name, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance);
                if (field != null) return (T)field.GetValue(owner);
            }
        }

        static void Put(Form form, string box, string text) => Field<TextBox>(form, box).Text = text;

        /// <summary>
        /// The full name is "کاربر " plus the username, which the picker test later expects back as
        /// the chosen title.
        /// </summary>
        static void AddUser(string code, string username, string password, bool status) =>
            Database.Run(Database.Catalog, "insert into users (code, storeCode, username, password, fullName, status) values (@p0, '1', @p1, @p2, @p3, @p4)", code, username, password, "کاربر " + username, status);

        [Fact]
        public void LoginRefusesWrongPasswordAndDisabledUserThenLogsIn()
        {
            // The user is inserted disabled (status false) but with a correct password, so the
            // refusal can only come from the status check.
            AddUser("41", "h4aoff", "x", false);
            try
            {
                using (var form = new login())
                {
                    form.Show();
                    Field<ComboBox>(form, "comboBox1").SelectedValue = "1";
                    var button = Field<Button>(form, "button1");
                    Put(form, "textBox1", "admin"); Put(form, "textBox2", "bad");
                    Assert.Equal(new[] { ".نام کاربری و رمز عبور وارد شده صحیح نمی باشد" }, Dialogs.Run(button.PerformClick));
                    Put(form, "textBox1", "h4aoff"); Put(form, "textBox2", "x");
                    Assert.Equal(new[] { "کاربر مورد نظر مجوز ورود به سیستم را ندارد" }, Dialogs.Run(button.PerformClick));
                    Assert.True(form.Visible);
                    // The failed attempts must leave no user logged in and the form still open.
                    Assert.Equal("", userAccount.userId);
                    Put(form, "textBox1", "admin"); Put(form, "textBox2", "1234");
                    Assert.Empty(Dialogs.Run(button.PerformClick));
                    Assert.False(form.Visible);
                    Assert.Equal("1", userAccount.userId);
                    // A successful login hides the form, sets userId to the admin's code 1 and
                    // sets exitStatus.status to 1. The finally block resets that status and logs
                    // the admin back in.
                    Assert.Equal(1, exitStatus.status);
                }
            }
            finally { exitStatus.status = 0; Database.Login(); }
        }

        [Fact]
        public void CreateUsersAddsAUserAndRefusesEmptyFieldsAndATakenName()
        {
            using (var form = new createUsers())
            {
                form.Show();
                var button = Field<Button>(form, "button1");
                Assert.Contains(".لطفاً دقت کنید ! برخی فیلد ها برای ایجاد کاربر تکمیل نشده است", Dialogs.Run(button.PerformClick));
                Put(form, "textBox1", "کاربر تازه"); Put(form, "textBox2", "h4anew"); Put(form, "textBox3", "pw");
                // Dialogs.Run is still used on the successful save so that its message box does
                // not block the test.
                Dialogs.Run(button.PerformClick);
            }
            Assert.Equal("pw", Database.Scalar("select password from users where username='h4anew' and status=1 and storeCode='1'"));
            using (var form = new createUsers())
            {
                form.Show();
                Put(form, "textBox1", "دیگری"); Put(form, "textBox2", "h4anew"); Put(form, "textBox3", "pw2");
                // The second form reuses the username, so the save is refused and the count below
                // stays 1.
                Assert.Contains(".نام کاربری وارد شده قبلاً ثبت شده است", Dialogs.Run(Field<Button>(form, "button1").PerformClick));
            }
            Assert.Equal(1L, Convert.ToInt64(Database.Scalar("select count(*) from users where username='h4anew'")));
        }

        [Fact]
        public void AccessTakenBackClosesTheMenuItemToThatUser()
        {
            AddUser("42", "h4aacc", "p", true);
            try
            {
                using (var screen = new userAccessControl())
                using (var main = new Form1())
                {
                    screen.Show();
                    Field<ComboBox>(screen, "comboBox1").SelectedValue = "42";
                    var row = Field<DataGridView>(screen, "dataGridView1").Rows.Cast<DataGridViewRow>().Single(r => (string)r.Cells["code"].Value == "0102");
                    Assert.Equal("ایجاد کاربری ‹ اطلاعات اولیه", row.Cells["title"].Value);
                    // Ticking the access cell and pressing button1 saves user 42's access to item
                    // 0102.
                    row.Cells["access"].Value = true;
                    Dialogs.Run(Field<Button>(screen, "button1").PerformClick);
                    // loginUser returns "" on success and makes h4aacc the current user, so the
                    // menu handler checks that user's access.
                    Assert.Equal("", userAccount.loginUser("1", "h4aacc", "p"));
                    Action open = () => Call(main, "ایجادکاربریToolStripMenuItem_Click", null, EventArgs.Empty);
                    Assert.Empty(Dialogs.Run(open));
                    // The opened form is closed so that the later check can prove no new
                    // createUsers form appears.
                    Application.OpenForms.OfType<createUsers>().Single().Close();
                    row.Cells["access"].Value = false;
                    Dialogs.Run(Field<Button>(screen, "button1").PerformClick);
                    Assert.Equal(new[] { ".شما اجازه دسترسی به این بخش را ندارید" }, Dialogs.Run(open));
                    Assert.Empty(Application.OpenForms.OfType<createUsers>());
                }
            }
            finally { Database.Login(); }
        }

        [Fact]
        public void EditUsersAccountEditsAndDisablesAndRefusesAnotherUsersName()
        {
            AddUser("43", "h4aedit", "p", true);
            using (var form = new editUsersAccount())
            {
                form.Show();
                var grid = Field<DataGridView>(form, "dataGridView1");
                // Selecting a cell in row 43 loads that user into the edit boxes.
                grid.CurrentCell = grid.Rows.Cast<DataGridViewRow>().Single(r => r.Cells["code"].Value.ToString() == "43").Cells[1];
                Assert.Equal("h4aedit", Field<TextBox>(form, "textBox1").Text);
                // Renaming to another user's name must be refused before the real edit.
                Put(form, "textBox1", "admin");
                Assert.Contains(".نام کاربری وارد شده برای کاربر دیگری ثبت شده است", Dialogs.Run(Field<Button>(form, "button1").PerformClick));
                Put(form, "textBox1", "h4aedited"); Put(form, "textBox2", "نام تازه");
                Field<CheckBox>(form, "checkBox1").Checked = false;
                Dialogs.Run(Field<Button>(form, "button1").PerformClick);
            }
            // All three changes (name, full name and status 0 from the unticked box) must land on
            // user 43.
            Assert.Equal(1L, Convert.ToInt64(Database.Scalar("select count(*) from users where code='43' and username='h4aedited' and fullName=N'نام تازه' and status=0")));
        }

        [Fact]
        public void ResetUserPasswordSetsAnotherUsersPassword()
        {
            AddUser("44", "h4areset", "old", true);
            using (var form = new resetUserPassword())
            {
                form.Show();
                // The combo's value is the target user's code, so the reset applies to user 44
                // rather than the logged-in user.
                Field<ComboBox>(form, "comboBox1").SelectedValue = "44";
                Put(form, "textBox1", "new");
                Dialogs.Run(Field<Button>(form, "button1").PerformClick);
            }
            Assert.Equal("new", Database.Scalar("select password from users where code='44'"));
        }

        [Fact]
        public void EditPasswordNeedsTheCurrentPassword()
        {
            AddUser("45", "h4aown", "old", true);
            try
            {
                // editPassword acts on the logged-in user, so the test logs in as h4aown first.
                Assert.Equal("", userAccount.loginUser("1", "h4aown", "old"));
                using (var form = new editPassword())
                {
                    form.Show();
                    Put(form, "textBox1", "bad"); Put(form, "textBox2", "new"); Put(form, "textBox3", "new");
                    Assert.Contains(".رمز عبور فعلی صحیح نمی باشد", Dialogs.Run(Field<Button>(form, "button1").PerformClick));
                    // The wrong current password must leave the stored password unchanged.
                    Assert.Equal("old", Database.Scalar("select password from users where code='45'"));
                    Put(form, "textBox1", "old");
                    Dialogs.Run(Field<Button>(form, "button1").PerformClick);
                }
                Assert.Equal("new", Database.Scalar("select password from users where code='45'"));
            }
            finally { Database.Login(); }
        }

        [Fact]
        public void PickersLeaveTheChosenUserAndStore()
        {
            AddUser("46", "h4apick", "p", true);
            using (var form = new usersMenu())
            {
                form.Show();
                Put(form, "textBox1", "h4apick");
                // Typing in textBox1 filters the grid down to the single matching user.
                Assert.Equal(1, Field<DataGridView>(form, "dataGridView1").Rows.Count);
                // Double-clicking row 0 leaves the chosen code and title in the static
                // accountingMenuList, which is read after the form is disposed.
                Call(form, "dataGridView1_CellMouseDoubleClick", null, new DataGridViewCellMouseEventArgs(0, 0, 0, 0, new MouseEventArgs(MouseButtons.Left, 2, 0, 0, 0)));
            }
            Assert.Equal("46", accountingMenuList.code);
            Assert.Equal("کاربر h4apick", accountingMenuList.title);
            using (var form = new storyMenu())
            {
                form.Show();
                Put(form, "textBox1", "نمونه");
                // Pressing Enter picks the row matching "نمونه", store 1.
                Call(form, "dataGridView1_KeyDown", null, new KeyEventArgs(Keys.Return));
            }
            Assert.Equal("1", accountingMenuList.code);
            Assert.Equal("فروشگاه نمونه", accountingMenuList.title);
        }

        [Fact]
        public void FinancialYearBuildsTheYearAndRefusesAnExistingCatalog()
        {
            using (var form = new financialYear())
            {
                form.Show();
                Put(form, "textBox1", "1399"); Put(form, "textBox2", "سال 1399"); Put(form, "textBox3", "1399/01/01"); Put(form, "textBox4", "1399/12/29");
                Dialogs.Run(Field<Button>(form, "button1").PerformClick);
            }
            Assert.Equal("1399/12/29", Scalar("FinancialYears", "select toYear from financialAppYears where databaseApp='accounting' and year='1399' and storeCode='1'"));
            // The new year's catalog gets an admin with password 1234 and exactly one settings
            // row.
            Assert.Equal("1234", Scalar("accounting1399", "select password from users where username='admin'"));
            Assert.Equal(1L, Convert.ToInt64(Scalar("accounting1399", "select count(*) from settings")));
            using (var form = new financialYear())
            {
                form.Show();
                Put(form, "textBox1", "1403"); Put(form, "textBox2", "سال 1403"); Put(form, "textBox3", "1403/01/01"); Put(form, "textBox4", "1403/12/29");
                // Year 1403's catalog already exists, so the form refuses it and adds no second
                // registry row.
                Assert.Contains(".بانک اطلاعاتی سال مالی 1403 قبلاً ایجاد شده است", Dialogs.Run(Field<Button>(form, "button1").PerformClick));
            }
            Assert.Equal(1L, Convert.ToInt64(Scalar("FinancialYears", "select count(*) from financialAppYears where year='1403'")));
        }

        [Fact]
        public void FirstRunSeedsTheStoreTheSettingsAndAnAdminWithEveryCode()
        {
            // The application's catalog name and connection are switched to a fresh name, so
            // initialization builds h4afirst1402 instead of touching accounting. The finally block
            // switches them back.
            server.databaseName = "h4afirst";
            data.con = new SqlConnection(Database.ConnectionString("FinancialYears"));
            try
            {
                using (var form = new financialYearInitialization())
                {
                    form.Show();
                    Put(form, "textBox1", "1402"); Put(form, "textBox2", "سال 1402"); Put(form, "textBox3", "1402/01/01"); Put(form, "textBox4", "1402/12/29");
                    Put(form, "textBox5", "S1"); Put(form, "textBox6", "فروشگاه اول");
                    Put(form, "textBox7", "مدیر کل"); Put(form, "textBox8", "boss"); Put(form, "textBox9", "pw");
                    Dialogs.Run(Field<Button>(form, "button1").PerformClick);
                }
                Assert.Equal("S1", Scalar("FinancialYears", "select storeCode from financialAppYears where databaseApp='h4afirst' and year='1402'"));
                Assert.Equal("فروشگاه اول", Scalar("h4afirst1402", "select name from story where code='S1'"));
                Assert.Equal(1L, Convert.ToInt64(Scalar("h4afirst1402", "select count(*) from settings")));
                // Admin code 1 must receive one active access row for every row of accessCodes.
                Assert.Equal((long)userAccessControl.accessCodes.GetLength(0), Convert.ToInt64(Scalar("h4afirst1402", "select count(*) from usersAccess where userCode='1' and status=1")));
                // The connection is pointed at the new catalog so that login and the access lookup
                // read its seeded rows.
                data.con = new SqlConnection(Database.ConnectionString("h4afirst1402"));
                Assert.Equal("", userAccount.loginUser("S1", "boss", "pw"));
                Assert.Equal("1", data.userAccess(userAccount.userId, "0201"));
            }
            finally { server.databaseName = "accounting"; Database.Login(); }
        }

        [Fact]
        public void CrateNewDatabaseBuildsTheDemoCatalogWithoutTheYear()
        {
            // Same switch as the first-run test, with the expectation that the demo catalog is
            // named h4ademo without the year.
            server.databaseName = "h4ademo";
            data.con = new SqlConnection(Database.ConnectionString("FinancialYears"));
            try
            {
                using (var form = new crateNewDatabase())
                {
                    form.Show();
                    Put(form, "textBox1", "1403"); Put(form, "textBox2", "دمو"); Put(form, "textBox3", "1403/01/01"); Put(form, "textBox4", "1403/12/29");
                    Put(form, "textBox5", "1"); Put(form, "textBox6", "دمو");
                    Put(form, "textBox7", "مدیر"); Put(form, "textBox8", "demo"); Put(form, "textBox9", "demo");
                    Dialogs.Run(Field<Button>(form, "button1").PerformClick);
                }
                Assert.Equal("1403", Scalar("FinancialYears", "select year from financialAppYears where databaseApp='h4ademo'"));
                // The admin entered on the form (username demo) is stored as user code 1 in that
                // catalog.
                Assert.Equal("demo", Scalar("h4ademo", "select username from users where code='1'"));
            }
            finally { server.databaseName = "accounting"; Database.Login(); }
        }
    }
}
