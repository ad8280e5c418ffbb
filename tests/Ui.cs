using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace accounting.Tests
{
    // What the screens' tests do as a user would: open a screen, fill and click its controls,
    // answer its messages, and read the database afterwards.
    static class Ui
    {
        static int users = 9000;

        public static T Open<T>() where T : Form, new()
        {
            var form = new T();
            form.Show();
            Application.DoEvents();
            return form;
        }

        public static T Field<T>(object owner, string name) => Dialogs.Field<T>(owner, name);

        public static void Put(Form form, string box, string text) => Field<Control>(form, box).Text = text;

        // Clicks the button and returns the messages it showed.
        public static List<string> Click(Form form, string button, DialogResult answer = DialogResult.Yes) =>
            Dialogs.Run(() => Field<Button>(form, button).PerformClick(), answer);

        // Calls a handler or method of the form and returns the messages it showed.
        public static List<string> Call(object owner, string method, params object[] args)
        {
            var type = owner.GetType();
            while (type.GetMethod(method, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance) == null) type = type.BaseType;
            return Dialogs.Run(() => type.GetMethod(method, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).Invoke(owner, args));
        }

        // Double-clicks the first row of the grid whose column holds value; returns the messages.
        public static List<string> DoubleClick(Form form, string grid, string column, string value)
        {
            var view = Field<DataGridView>(form, grid);
            int row = view.Rows.Cast<DataGridViewRow>().First(r => Convert.ToString(r.Cells[column].Value, CultureInfo.InvariantCulture) == value).Index;
            return Call(form, grid + "_CellMouseDoubleClick", view, new DataGridViewCellMouseEventArgs(0, row, 0, 0, new MouseEventArgs(MouseButtons.Left, 2, 0, 0, 0)));
        }

        // The grid's column, each cell as text.
        public static string[] Column(Form form, string grid, string column) =>
            Field<DataGridView>(form, grid).Rows.Cast<DataGridViewRow>().Select(r => Convert.ToString(r.Cells[column].Value, CultureInfo.InvariantCulture)).ToArray();

        // Runs action on the first visible form of type T, from inside the modal loop that shows it.
        public static void WhenShown<T>(Action<T> action) where T : Form
        {
            var timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                T form = Application.OpenForms.OfType<T>().FirstOrDefault(x => x.Visible);
                if (form == null) return;
                timer.Dispose();
                action(form);
            };
            timer.Start();
        }

        // The rows of a query, each row's values joined with "|".
        public static string[] Read(string sql, params object[] values)
        {
            using (var con = new SqlConnection(Database.ConnectionString(Database.Catalog)))
            using (var com = new SqlCommand(sql, con))
            {
                for (int i = 0; i < values.Length; i++) com.Parameters.AddWithValue("@p" + i, values[i]);
                con.Open();
                var rows = new List<string>();
                using (var reader = com.ExecuteReader())
                    while (reader.Read())
                        rows.Add(string.Join("|", Enumerable.Range(0, reader.FieldCount).Select(i => Convert.ToString(reader.GetValue(i), CultureInfo.InvariantCulture))));
                return rows.ToArray();
            }
        }

        // Each Form1 handler opens its screen for a user who holds its access code, and only then.
        // A row is: handler, access code, the screen's type.
        public static void OpensFromMenu(params object[] rows)
        {
            for (int i = 0; i < rows.Length; i += 3)
            {
                string handler = (string)rows[i], code = (string)rows[i + 1];
                var screen = (Type)rows[i + 2];
                string user = (users++).ToString();
                // Another class's screen may have taken the next code (createUsers numbers on from the highest).
                while (Convert.ToInt32(Database.Scalar("select count(*) from users where code=@p0", user)) > 0)
                    user = (users++).ToString();
                Database.Run(Database.Catalog, "insert into users (code, storeCode, username, password, fullName, status) values (@p0, '1', @p1, 'pw', N'کاربر آزمون', 1)", user, "u" + user);
                Assert.Equal("", userAccount.loginUser("1", "u" + user, "pw"));
                using (var main = new Form1())
                {
                    if (code != "")
                    {
                        Assert.Equal(new[] { ".شما اجازه دسترسی به این بخش را ندارید" }, Call(main, handler, null, EventArgs.Empty));
                        Database.Run(Database.Catalog, "insert into usersAccess (userCode, accessCode, status) values (@p0, @p1, 1)", user, code);
                    }
                    // A modal screen is closed as soon as it shows, so that the handler returns.
                    Form seen = null;
                    var timer = new Timer { Interval = 50 };
                    timer.Tick += (s, e) =>
                    {
                        Form modal = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType() == screen && f.Modal);
                        if (modal != null) { seen = modal; modal.Close(); }
                    };
                    timer.Start();
                    var texts = Call(main, handler, null, EventArgs.Empty);
                    timer.Dispose();
                    seen = seen ?? Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType() == screen);
                    Assert.True(seen != null, handler + " did not open " + screen.Name + "; " + string.Join(" ", texts));
                    seen.Close();
                }
            }
            Database.Login();
        }
    }
}
