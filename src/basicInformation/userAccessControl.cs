/*
 * Edits which access codes a user holds. Load lists every code of accessCodes as an unticked grid
 * row and then binds the user list. Choosing a user ticks the codes that user holds with status 1
 * in usersAccess. Saving replaces all of that user's usersAccess rows with one status-1 row per
 * ticked code, so the ticks as shown become the user's whole set. Both handlers read cells by the
 * grid column names access and code.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;

namespace accounting.basicInformation
{
    /// <summary>
    /// «ایجاد دسترسی»: the user is picked, every access code is listed with its caption and a
    /// check box, and saving writes the ticked codes of that user to usersAccess.
    /// </summary>
    public class userAccessControl : Form
    {
        /// <summary>
        /// Every access code that Form1 checks with data.userAccess, with the caption of its menu
        /// item ‹ menu. The first run grants all of them to the first user.
        /// </summary>
        public static readonly string[,] accessCodes =
        {
            { "0101", "ثبت طرف حساب ‹ اطلاعات اولیه" },
            { "0102", "ایجاد کاربری ‹ اطلاعات اولیه" },
            { "0103", "ایجاد دسترسی ‹ اطلاعات اولیه" },
            { "0104", "ایجاد گروه مشتری ‹ اطلاعات اولیه" },
            { "0105", "ایجاد واحد کالا ‹ اطلاعات اولیه" },
            { "0106", "ایجاد گروه کالا ‹ اطلاعات اولیه" },
            { "0107", "ایجاد گروه تخفیف ‹ اطلاعات اولیه" },
            { "0108", "تخصیص تخفیف به کالا ‹ اطلاعات اولیه" },
            { "0109", "تعریف اولیه کالا ‹ اطلاعات اولیه" },
            { "0110", "تعیین قیمت فروش کالا ‹ اطلاعات اولیه" },
            { "0111", "تعریف اولیه خدمات ‹ اطلاعات اولیه" },
            { "0112", "تعریف فروشگاه ‹ اطلاعات اولیه" },
            { "0113", "تعریف انبار ‹ اطلاعات اولیه" },
            { "0114", "تعرف بانک ‹ اطلاعات اولیه" },
            { "0115", "تعریف حساب بانکی ‹ اطلاعات اولیه" },
            { "0116", "تعریف مرکز هزینه ‹ اطلاعات اولیه" },
            { "0117", "تعریف پایانه ‹ اطلاعات اولیه" },
            { "0118", "تعریف صندوق ‹ اطلاعات اولیه" },
            { "0119", "تعریف تنخواه ‹ اطلاعات اولیه" },
            { "0120", "تعیین قیمت فروش گروهی ‹ اطلاعات اولیه" },
            { "0201", "ایجاد سال مالی ‹ استقرار" },
            { "0202", "استقرار مانده بانک ها ‹ استقرار" },
            { "0203", "استقرار مانده صندوق ‹ استقرار" },
            { "0204", "استقرار مانده تنخواه ‹ استقرار" },
            { "0205", "استقرار موجودی کالا ‹ استقرار" },
            { "0206", "استقرار دارایی های ثابت ‹ استقرار" },
            { "0207", "استقرار حسابهای دریافتنی ‹ استقرار" },
            { "0208", "استقرار حسابهای پرداختنی ‹ استقرار" },
            { "0209", "استقرار اسناد دریافتنی ‹ استقرار" },
            { "0210", "استقرار اسناد پرداختنی ‹ استقرار" },
            { "0211", "استقرار سایر حسابهای دریافتنی ‹ استقرار" },
            { "0212", "استقرار سایر حسابهای پرداختنی ‹ استقرار" },
            { "0213", "صدور سند حسابداری استقرار ‹ استقرار" },
            { "0214", "حذف سند حسابداری استقرار ‹ استقرار" },
            { "0301", "ویرایش مشتری ‹ ویرایشات" },
            { "0302", "ویرایش کارمند ‹ ویرایشات" },
            { "0303", "ویرایش تامین کننده ‹ ویرایشات" },
            { "0304", "ویرایش دریافتی ها ‹ ویرایشات" },
            { "0305", "ویرایش پرداختی ها ‹ ویرایشات" },
            { "0306", "ویرایش انتقالـی ها ‹ ویرایشات" },
            { "0307", "ویرایش فاکتور فــــــروش کالا ‹ ویرایشات" },
            { "0308", "ویرایش فاکتور خــــــــرید کالا ‹ ویرایشات" },
            { "0309", "ویرایش فاکتور فروش خدمات ‹ ویرایشات" },
            { "0310", "ویرایش فاکتور خـــرید خدمات ‹ ویرایشات" },
            { "0311", "ویرایش فاکتور برگشت از فروش کالا ‹ ویرایشات" },
            { "0312", "ویرایش فاکتور برگشت از خـــرید کالا ‹ ویرایشات" },
            { "0313", "ویرایش هزینه ‹ ویرایشات" },
            { "0314", "ویرایش حواله بین انبار ها ‹ ویرایشات" },
            { "0315", "ریست رمز کاربران ‹ ویرایشات" },
            { "0317", "مدیریت کاربران / تغییر رمز کاربری ‹ ویرایشات" },
            { "0318", "ویرایش کـــالا ‹ ویرایشات" },
            { "0319", "ویرایش خدمات ‹ ویرایشات" },
            { "0401", "بایگانی فروش ها ‹ بایگانی" },
            { "0402", "بایگانی خرید ها ‹ بایگانی" },
            { "0403", "بایگانی مدارک پرسنلی ‹ بایگانی" },
            { "0404", "بایگانی نامه های دریافتی ‹ بایگانی" },
            { "0405", "بایگانی نامه های ارسالی ‹ بایگانی" },
            { "0501", "فــــــروش کالا ‹ عملیات" },
            { "0502", "خــــــــرید کالا ‹ عملیات" },
            { "0503", "فروش خدمات ‹ عملیات" },
            { "0504", "خـــرید خدمات ‹ عملیات" },
            { "0505", "ادامه ثبت فروش کالا ‹ عملیات" },
            { "0506", "ادامه ثبت خرید کالا ‹ عملیات" },
            { "0507", "ادامه ثبت فروش خدمات ‹ عملیات" },
            { "0508", "ادامه ثبت خرید خدمات ‹ عملیات" },
            { "0509", "برگشت از فروش کالا ‹ عملیات" },
            { "0510", "برگشت از خرید کالا ‹ عملیات" },
            { "0511", "صدور پیش فاکتور ‹ عملیات" },
            { "0512", "قطعی کردن پیش فاکتور ‹ عملیات" },
            { "0513", "حواله بین انبارها ‹ عملیات" },
            { "0514", "ثبت فاکتور کالای امانی ارسالی ‹ کالا های امانی" },
            { "0515", "تسویه فاکتور کالای امانی ارسالی ‹ کالا های امانی" },
            { "0516", "ثبت فاکتور کالای امانی دریافتی ‹ کالا های امانی" },
            { "0517", "تسویه فاکتور کالای امانی دریافتی ‹ کالا های امانی" },
            { "0518", "ثبت شمارش انبار ‹ انبارگردانی" },
            { "0519", "تائید شمارش انبار ‹ انبارگردانی" },
            { "0520", "گزارش انبار گردانی ‹ انبارگردانی" },
            { "0521", "کالاهای اسقاطی ( ضایعاتی ) ‹ عملیات" },
            { "0522", "ثبت هزینه ‹ عملیات" },
            { "0523", "برگشت ( عودت ) کالا امانی ارسالی ‹ کالا های امانی" },
            { "0524", "برگشت ( عودت ) کالا امانی دریافتی ‹ کالا های امانی" },
            { "0601", "ثبت دریافت ‹ خزانه داری" },
            { "0602", "ثبت پرداخت ‹ خزانه داری" },
            { "0603", "ثبت انتقالی ‹ خزانه داری" },
            { "0604", "نقد کردن چک ‹ ثبت عملیات چک دریافتی" },
            { "0605", "خرج چک ‹ ثبت عملیات چک دریافتی" },
            { "0606", "برگشت خرج چک ‹ ثبت عملیات چک دریافتی" },
            { "0607", "انتقال چک بین صندوق ها ‹ ثبت عملیات چک دریافتی" },
            { "0608", "ارسال به بانک ‹ ثبت عملیات چک دریافتی" },
            { "0609", "تعیین و تکلیف چک ‹ ثبت عملیات چک دریافتی" },
            { "0610", "عودت چک برگشتی به صندوق ‹ ثبت عملیات چک دریافتی" },
            { "0611", "عودت چک به طرف حساب ‹ ثبت عملیات چک دریافتی" },
            { "0612", "چک های حقوقی شده ‹ ثبت عملیات چک دریافتی" },
            { "0613", "عودت چک های حقوقی شده به صندوق ‹ ثبت عملیات چک دریافتی" },
            { "0614", "ثبت عملیات چک پرداختی ‹ خزانه داری" },
            { "0615", "گزارش چک های دریافتی ‹ خزانه داری" },
            { "0616", "گزارش چک های پرداختی ‹ خزانه داری" },
            { "0617", "حذف وضعیت چک های دریافتی ‹ خزانه داری" },
            { "0618", "حذف وضعیت چک های پرداختی ‹ خزانه داری" },
            { "0701", "ایجاد فرمول تولید ‹ تولید" },
            { "0702", "ویرایش فرمول تولید ‹ تولید" },
            { "0703", "لیست فرمول های تولید ‹ تولید" },
            { "0704", "تولید محصول با فرمول ‹ تولید" },
            { "0705", "پیش بینی تولید محصول ‹ تولید" },
            { "0706", "ویرایش تولید محصول با فرمول ‹ تولید" },
            { "0707", "تولید بهنگام محصول ‹ تولید" },
            { "0708", "ادامه تولید بهنگام محصول ‹ تولید" },
            { "0709", "ویرایش تولید بهنگام محصول ‹ تولید" },
            { "0710", "قیمت گذاری تولید محصول ‹ تولید" },
            { "0711", "ویرایش/برگشت قیمت گذاری ‹ تولید" },
            { "0712", "گزارش تولید محصول ‹ تولید" },
            { "0801", "کدینگ حسابداری ‹ حسابداری" },
            { "0802", "تخصیص سرفصل ها به جدول سود و زیان ‹ حسابداری" },
            { "0803", "تخصیص سرفصل ها به جدول صورت وضعیت مالی ‹ حسابداری" },
            { "0804", "سند حسابداری ‹ حسابداری" },
            { "0805", "ویرایش سند حسابداری ‹ حسابداری" },
            { "0806", "لیست سند های یاداشتی ‹ حسابداری" },
            { "0807", "تایید اسناد حسابداری ‹ حسابداری" },
            { "0808", "برگشت از تایید اسناد حسابداری ‹ حسابداری" },
            { "0809", "گزارش اسناد تایید شده ‹ حسابداری" },
            { "0810", "گزارش سند حسابداری ‹ حسابداری" },
            { "0811", "سیستم بهایابی خودکار ‹ حسابداری" },
            { "0812", "برگشت از بهایابی خودکار ‹ حسابداری" },
            { "0813", "صدور سند بهای تمام شده ‹ حسابداری" },
            { "0814", "برگشت سند بهای تمام شده ‹ حسابداری" },
            { "0901", "تخصیص بودجه ‹ بودجه" },
            { "0902", "متمم بودجه ‹ بودجه" },
            { "0903", "گزارش تطبیق بودجه ‹ بودجه" },
            { "1001", "ارسال فاکتور های فروش کالا به سامانه مودیان ‹ سامانه مودیان" },
            { "1002", "ارسال فاکتور های اصلاحی فروش کالا به سامانه مودیان ‹ سامانه مودیان" },
            { "1003", "ارسال فاکتور های ابطالی فروش کالا به سامانه مودیان ‹ سامانه مودیان" },
            { "1004", "گزارش جامع ارسال فاکتور ها به سامانه مودیان ‹ سامانه مودیان" },
            { "1005", "تنظیم سامانه مودیان ‹ سامانه مودیان" },
            { "1101", "گزارش مــرور حساب ها ‹ حسابداری" },
            { "1102", "گزارش اسناد حسابداری ‹ حسابداری" },
            { "1103", "گزارش صورت وضعیت مالی ‹ حسابداری" },
            { "1104", "گزارش صورت ســود و زیان ‹ حسابداری" },
            { "1105", "مشتری ‹ لیست طرف حساب ها" },
            { "1106", "تامین کننده ‹ لیست طرف حساب ها" },
            { "1107", "کارمند ‹ لیست طرف حساب ها" },
            { "1108", "واسطه ‹ لیست طرف حساب ها" },
            { "1109", "گـــزارش چک های وارده ‹ گزارشات" },
            { "1110", "گزارش چک های صــادره ‹ گزارشات" },
            { "1111", "گزارش چک های انتقالی ‹ گزارشات" },
            { "1112", "گزارش جامع فاکتور فروش و برگشت از فروش ‹ گزارشات" },
            { "1113", "گزارش جامع فاکتور خـــرید و برگشت از خـــرید ‹ گزارشات" },
            { "1114", "گزارش جامع حواله های انتقالی کالا بین انبار ها ‹ گزارشات" },
            { "1115", "گزارش جامع فاکتور فروش خدمات ‹ گزارشات" },
            { "1116", "گزارش جامع فاکتور خـــرید خدمات ‹ گزارشات" },
            { "1117", "گزارش جامع مرکز هزینه ‹ گزارشات" },
            { "1118", "گزارش دریافتـی ها ‹ گزارشات" },
            { "1119", "گزارش پرداختی ها ‹ گزارشات" },
            { "1120", "گزارش انتقالــی ها ‹ گزارشات" },
            { "1121", "گزارش مانده سرفصل ها ‹ حسابداری" },
            { "1122", "گزارش مانده صندوق ها ‹ گزارشات" },
            { "1123", "گزارش مانده حسابهای بانکی ‹ گزارشات" },
            { "1124", "گزارش مانده طرف حساب ‹ گزارشات" },
            { "1125", "گزارش کاردکس عددی و ریالی خدمات ‹ گزارشات" },
            { "1126", "گزارش کاردکس عددی و ریالی کالا ‹ گزارشات" },
            { "1127", "گزارش موجودی کالا و انبار ‹ گزارشات" },
            { "1128", "گزارش کالا ها ‹ گزارشات" },
            { "1129", "بهای تمام شده کالای خریداری شده ‹ گزارشات" },
            { "1130", "گزارش سفارشات ‹ گزارشات" }
        };

        private Label label1;
        private ComboBox comboBox1;
        /// <summary>
        /// Lists one row per access code. Adding and deleting rows is switched off, so the rows
        /// stay exactly the codes of accessCodes.
        /// </summary>
        private DataGridView dataGridView1;
        /// <summary>
        /// Check box column named access. Its Name, not its caption, is the key that both the
        /// selection handler and the save handler use, so renaming it breaks both.
        /// </summary>
        private DataGridViewCheckBoxColumn access;
        /// <summary>
        /// Read-only column holding the access code as text. It is compared with
        /// usersAccess.accessCode on selection and written back on save.
        /// </summary>
        private DataGridViewTextBoxColumn code;
        private DataGridViewTextBoxColumn title;
        private Button button1;
        private Button button2;
        private IContainer components = null;

        public userAccessControl()
        {
            InitializeComponent();
        }

        private void userAccessControl_Load(object sender, EventArgs e)
        {
            // A configured colour name replaces the designer colour; an empty setting keeps it.
            if (setting.formsColor != "")
            {
                BackColor = Color.FromName(setting.formsColor);
            }
            // Rows are added before the user list is bound, because binding selects the first user
            // and raises SelectedIndexChanged, which can only tick rows that already exist.
            // GetLength(0) is the number of code pairs; column 0 holds the code and column 1 the
            // caption.
            for (int i = 0; i < accessCodes.GetLength(0); i++)
            {
                // The values go in column order access, code, title, so each row starts unticked.
                dataGridView1.Rows.Add(false, accessCodes[i, 0], accessCodes[i, 1]);
            }
            // ValueMember is set before DataSource, so the selection raised by the binding already
            // yields a users.code value rather than a whole row. dAdapter refills the same shared
            // table named userAccessControlUsers each time the form opens.
            comboBox1.DisplayMember = "username";
            comboBox1.ValueMember = "code";
            comboBox1.DataSource = data.dAdapter("userAccessControlUsers", "select code,username from users");
        }

        /// <summary>
        /// Ticks the codes the chosen user holds.
        /// </summary>
        private void comboBox1_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Only a text value passes. Null when no user is chosen, or a value of any other type,
            // leaves the ticks as they are.
            if (!(comboBox1.SelectedValue is string))
            {
                return;
            }
            DataTable rows = new DataTable();
            // Only rows with status 1 count as held, which matches data.userAccess. The shared
            // data.da is replaced, and it fills through data.con.
            data.da = new SqlDataAdapter("select accessCode from usersAccess where userCode=@userCode and status=1", data.con);
            // SelectedValue is passed as it is, so its text decides the lookup.
            data.da.SelectCommand.Parameters.AddWithValue("@userCode", comboBox1.SelectedValue);
            data.da.Fill(rows);
            foreach (DataGridViewRow row in dataGridView1.Rows)
            {
                // Every row is set, not only the held ones, so ticks left over from the previously
                // chosen user are cleared. The filter compares accessCode with the cell's code in
                // quotes, for example accessCode='0101'. A user holding 0101 and 0502 gets exactly
                // those two rows ticked; a stored code that has no grid row is ignored.
                row.Cells["access"].Value = rows.Select("accessCode='" + row.Cells["code"].Value + "'").Length > 0;
            }
        }

        private void button1_Click(object sender, EventArgs e)
        {
            // This is the same test as on selection: without a text user code, nothing is deleted
            // or written.
            if (!(comboBox1.SelectedValue is string))
            {
                MessageBox.Show(this, ".لطفاً دقت کنید ! کاربر انتخاب نشده است", "پیام برنامه", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }
            // Commits a check box that is still being edited, so the tick the user just clicked is
            // read below rather than its old value.
            dataGridView1.EndEdit();
            // The connection is opened once here and stays open for the delete and every insert,
            // then is closed after the loop.
            data.open();
            // Removes all of the user's rows whatever their status, so the inserts below leave
            // only the ticked codes, each with status 1. A user with nothing ticked ends up with
            // no rows.
            data.com = new SqlCommand("delete usersAccess where userCode=@userCode", data.con);
            data.com.Parameters.AddWithValue("@userCode", comboBox1.SelectedValue);
            data.com.ExecuteNonQuery();
            foreach (DataGridViewRow row in dataGridView1.Rows)
            {
                // Convert.ToBoolean turns the cell's true or false into the test, and a null cell
                // counts as false. Each ticked row gets its own command carrying the user code,
                // the row's code text and status true.
                if (Convert.ToBoolean(row.Cells["access"].Value))
                {
                    data.com = new SqlCommand("insert into usersAccess (userCode,accessCode,status) values (@userCode,@accessCode,@status)", data.con);
                    data.com.Parameters.AddWithValue("@userCode", comboBox1.SelectedValue);
                    data.com.Parameters.AddWithValue("@accessCode", row.Cells["code"].Value);
                    data.com.Parameters.AddWithValue("@status", true);
                    data.com.ExecuteNonQuery();
                }
            }
            data.close();
            // The message names the user by the username shown in the combo box.
            MessageBox.Show(this, ".ثبت دسترسی کاربر " + comboBox1.Text + " با موفقیت انجام شده است", "پیام برنامه", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }

        private void button2_Click(object sender, EventArgs e)
        {
            // Closes without saving, so any ticks not yet saved are dropped.
            Close();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The grid columns are added in the order access, code, title, which is the order of the
        /// values Rows.Add receives in Load. Their Name properties are the cell keys the handlers
        /// use.
        /// </summary>
        private void InitializeComponent()
        {
            label1 = new Label();
            comboBox1 = new ComboBox();
            dataGridView1 = new DataGridView();
            access = new DataGridViewCheckBoxColumn();
            code = new DataGridViewTextBoxColumn();
            title = new DataGridViewTextBoxColumn();
            button1 = new Button();
            button2 = new Button();
            ((ISupportInitialize)dataGridView1).BeginInit();
            SuspendLayout();
            label1.AutoSize = true;
            label1.Location = new Point(510, 12);
            label1.Name = "label1";
            label1.Text = "کاربر:";
            comboBox1.DropDownStyle = ComboBoxStyle.DropDownList;
            comboBox1.Location = new Point(300, 9);
            comboBox1.Name = "comboBox1";
            comboBox1.Size = new Size(200, 21);
            comboBox1.TabIndex = 0;
            comboBox1.SelectedIndexChanged += comboBox1_SelectedIndexChanged;
            access.HeaderText = "دسترسی";
            access.Name = "access";
            access.Width = 60;
            code.HeaderText = "کد";
            code.Name = "code";
            code.ReadOnly = true;
            code.Width = 60;
            title.HeaderText = "عنوان";
            title.Name = "title";
            title.ReadOnly = true;
            title.Width = 400;
            dataGridView1.AllowUserToAddRows = false;
            dataGridView1.AllowUserToDeleteRows = false;
            dataGridView1.BackgroundColor = Color.White;
            dataGridView1.Columns.AddRange(new DataGridViewColumn[] { access, code, title });
            dataGridView1.Location = new Point(9, 36);
            dataGridView1.Name = "dataGridView1";
            dataGridView1.RightToLeft = RightToLeft.Yes;
            dataGridView1.RowHeadersVisible = false;
            dataGridView1.Size = new Size(540, 400);
            dataGridView1.TabIndex = 1;
            button1.Location = new Point(130, 442);
            button1.Name = "button1";
            button1.Size = new Size(419, 25);
            button1.TabIndex = 2;
            button1.Text = "ثبت دسترسی";
            button1.UseVisualStyleBackColor = true;
            button1.Click += button1_Click;
            button2.Location = new Point(9, 442);
            button2.Name = "button2";
            button2.Size = new Size(115, 25);
            button2.TabIndex = 3;
            button2.Text = "انصراف/خروج";
            button2.UseVisualStyleBackColor = true;
            button2.Click += button2_Click;
            AutoScaleDimensions = new SizeF(6f, 13f);
            AutoScaleMode = AutoScaleMode.Font;
            BackColor = Color.Azure;
            ClientSize = new Size(558, 475);
            Controls.Add(label1);
            Controls.Add(comboBox1);
            Controls.Add(dataGridView1);
            Controls.Add(button1);
            Controls.Add(button2);
            Font = new Font("Tahoma", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            FormBorderStyle = FormBorderStyle.FixedSingle;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "userAccessControl";
            RightToLeft = RightToLeft.Yes;
            ShowIcon = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterScreen;
            Text = "ایجاد دسترسی";
            Load += userAccessControl_Load;
            ((ISupportInitialize)dataGridView1).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
