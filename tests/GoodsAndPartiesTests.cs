/*
 * Drives the party, store-profile and goods screens of accounting.basicInformation as a user
 * would: each test opens a real form, fills its private controls through Dialogs.Field, fires
 * private click handlers by reflection and collects the message-box texts, then checks the rows
 * written to the shared database. Fixture rows go straight in with Database.Run, and every name
 * carries an h5a tag so queries by name match only these tests' rows. Tests in the db collection
 * do not run in parallel, and static settings changed here are set back before the test ends.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using accounting.basicInformation;
using Xunit;

namespace accounting.Tests
{
    // Account parties, the store profile and the goods screens, driven through their controls.
    [Collection("db")]
    public class GoodsAndPartiesTests
    {
        /// <summary>
        /// Shows the form and pumps pending window messages once, so load-time work such as filling
        /// combo boxes and proposing codes has run before the test reads any control.
        /// </summary>
        static T Open<T>() where T : Form, new()
        {
            var form = new T();
            form.Show();
            Application.DoEvents();
            return form;
        }

        /// <summary>
        /// Short alias that reads a private control field of the form by name, typed as T.
        /// </summary>
        static T F<T>(object form, string name) => Dialogs.Field<T>(form, name);

        // Calls a private handler (button1_Click etc.) and answers the message boxes it shows.
        static System.Collections.Generic.List<string> Click(object form, string handler, DialogResult answer = DialogResult.Yes) =>
            Dialogs.Run(() => form.GetType().GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new object[] { null, EventArgs.Empty }), answer);

        /// <summary>
        /// Calls a private instance method with the given arguments and does not capture message
        /// boxes; used for grid events, loadLogo and calls whose dialog text is not checked.
        /// </summary>
        static void Invoke(object form, string method, params object[] args) =>
            form.GetType().GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, args);

        /// <summary>
        /// Inserts goods straight into the commodity table for store '1'. The code doubles as the
        /// subcode, the price fills both newPriceOne and newPriceTwo, priceOne starts at 0, and the
        /// goods are salable and active with all tax and toll flags off; e.g. Commodity(9101, ...,
        /// 1000) gives newPriceOne = newPriceTwo = 1000 and priceOne = 0.
        /// </summary>
        static void Commodity(int code, string name, string group, long price, string barcode = "") =>
            Database.Run(Database.Catalog, "insert into commodity (code, storeCode, subcode, name, groupCode, newPriceOne, newPriceTwo, newPriceThree, priceOne, barcodeOne, taxStatusSale, tollStatusSale, taxStatusBuy, tollStatusBuy, salable, status) values (@p0, '1', @p0, @p1, @p2, @p3, @p3, 0, 0, @p4, 0, 0, 0, 0, 1, 1)", code, name, group, price, barcode);

        [Fact]
        public void AccountSideRegistersPartyThatThePickerFinds()
        {
            var form = Open<accountSide>();
            // Index 1 is stored as type '2', as the query below checks; the edit test shows the
            // same index + 1 mapping, with type '3' at index 2.
            F<ComboBox>(form, "comboBox1").SelectedIndex = 1;
            F<TextBox>(form, "textBox1").Text = "تامین کننده h5a";
            F<TextBox>(form, "textBox4").Text = "0912-5500";
            // Exactly one message box is expected, and it must name the id the database gave the
            // new row.
            var texts = Click(form, "button1_Click");
            form.Close();
            object id = Database.Scalar("select id from accountSide where fullName=N'تامین کننده h5a' and type='2' and mobile='0912-5500' and status=1 and storeCode='1'");
            Assert.NotNull(id);
            Assert.Contains("با کد " + id, texts.Single());

            // The picker opens without DoEvents; typing the exact name into its search box must by
            // itself narrow the grid to this one party.
            var picker = new menu.manualFlatHeaderCodeAccountingMenu();
            picker.Show();
            F<TextBox>(picker, "textBox1").Text = "تامین کننده h5a";
            var grid = F<DataGridView>(picker, "dataGridView1");
            Assert.Equal(1, grid.Rows.Count);
            // A left double click on cell (0,0) publishes the pick through static fields of
            // accountingMenuList: the party id as code and a flat status of "0".
            Invoke(picker, "dataGridView1_CellMouseDoubleClick", grid, new DataGridViewCellMouseEventArgs(0, 0, 0, 0, new MouseEventArgs(MouseButtons.Left, 2, 0, 0, 0)));
            Assert.Equal(id.ToString(), accountingMenuList.code);
            Assert.Equal("0", accountingMenuList.flatStatus);
        }

        [Fact]
        public void AccountSideRefusesMissingKindOrNameAndDuplicateName()
        {
            // Seeds an active type '1' party so the third attempt below reaches the duplicate-name
            // check.
            Database.Run(Database.Catalog, "insert into accountSide (storeCode, type, fullName, status) values ('1', '1', N'مشتری تکراری h5a', 1)");
            var form = Open<accountSide>();
            // No kind is chosen yet, so this first click must be refused as incomplete even though
            // the name is filled.
            F<TextBox>(form, "textBox1").Text = "مشتری تکراری h5a";
            Assert.Contains("تکمیل نشده", Click(form, "button1_Click").Single());
            F<ComboBox>(form, "comboBox1").SelectedIndex = 0;
            F<TextBox>(form, "textBox1").Text = "";
            // Kind chosen but name empty: refused again as incomplete.
            Assert.Contains("تکمیل نشده", Click(form, "button1_Click").Single());
            F<TextBox>(form, "textBox1").Text = "مشتری تکراری h5a";
            Assert.Contains("قبلاً ثبت شده", Click(form, "button1_Click").Single());
            form.Close();
            // Only the seeded row exists, so none of the three refused clicks wrote anything.
            Assert.Equal(1L, Convert.ToInt64(Database.Scalar("select count(*) from accountSide where fullName=N'مشتری تکراری h5a'")));
        }

        [Fact]
        public void EditAccountSidesEditsAndDeactivates()
        {
            Database.Run(Database.Catalog, "insert into accountSide (storeCode, type, fullName, mobile, status) values ('1', '3', N'کارمند h5a', '0912-0000', 1)");
            var form = Open<editAccountSides>();
            // Typing in the search box filters the grid; the cell click then loads row 0 into the
            // edit fields, and type '3' shows as combo index 2.
            F<TextBox>(form, "textBox7").Text = "کارمند h5a";
            Invoke(form, "dataGridView1_CellClick", null, new DataGridViewCellEventArgs(0, 0));
            Assert.Equal(2, F<ComboBox>(form, "comboBox1").SelectedIndex);
            F<TextBox>(form, "textBox4").Text = "0912-9999";
            // Unchecking checkBox1 is what saves status 0, the deactivation checked below.
            F<CheckBox>(form, "checkBox1").Checked = false;
            var texts = Click(form, "button1_Click");
            form.Close();
            // Last is used because saving may show more than one box, each answered Yes by
            // default; the final one reports success.
            Assert.Contains("با موفقیت", texts.Last());
            Assert.Equal(1L, Convert.ToInt64(Database.Scalar("select count(*) from accountSide where fullName=N'کارمند h5a' and mobile='0912-9999' and status=0 and type='3'")));
        }

        [Fact]
        public void EntryStoryInformationsSavesProfileAndLogo()
        {
            // A 20×10 PNG in the temp folder serves as the logo; its bytes are later compared with
            // the stored image byte for byte.
            string png = Path.Combine(Path.GetTempPath(), "h5a-logo.png");
            using (var bitmap = new Bitmap(20, 10)) bitmap.Save(png, System.Drawing.Imaging.ImageFormat.Png);
            var form = Open<entryStoryInformations>();
            // The form opens already filled from the seeded profile of store code '1'.
            Assert.Equal("فروشگاه نمونه", F<TextBox>(form, "textBox2").Text);
            Assert.Equal("0912-1234", F<TextBox>(form, "textBox9").Text);
            F<TextBox>(form, "textBox11").Text = "تهران";
            F<TextBox>(form, "textBox3").Text = "مدیر h5a";
            Invoke(form, "loadLogo", png);
            Click(form, "button1_Click");
            // Blanking the store name after the save must be refused without undoing that save,
            // which the assertions below rely on.
            F<TextBox>(form, "textBox2").Text = "";
            Assert.Contains("تکمیل نشده", Click(form, "button1_Click").Single());
            form.Close();
            Assert.Equal("تهران", Database.Scalar("select city from story where code='1'"));
            // Saving also refreshes the static store fields in memory, not only the story table.
            Assert.Equal("تهران", store.city);
            Assert.Equal("فروشگاه نمونه", store.storeName);
            Assert.Equal(File.ReadAllBytes(png), (byte[])Database.Scalar("select image from storeImage where storeCode='1'"));
        }

        [Fact]
        public void DeclareCommodityUnitSavesUnit()
        {
            var form = Open<declareCommodityUnit>();
            F<TextBox>(form, "textBox1").Text = "71";
            F<TextBox>(form, "textBox2").Text = "کارتن h5a";
            Click(form, "button1_Click");
            // After a save the form proposes the next unit code, which must be above the one just
            // used.
            Assert.True(int.Parse(F<TextBox>(form, "textBox1").Text) > 71);
            form.Close();
            Assert.Equal("کارتن h5a", Database.Scalar("select title from commodityUnit where storeCode='1' and code='71' and status=1"));
        }

        [Fact]
        public void CommodityGroupSavesGroup()
        {
            var form = Open<commodityGroup>();
            F<TextBox>(form, "textBox1").Text = "71";
            F<TextBox>(form, "textBox2").Text = "لبنیات h5a";
            Click(form, "button1_Click");
            form.Close();
            Assert.Equal("لبنیات h5a", Database.Scalar("select title from commodityGroup where storeCode='1' and code='71' and status=1"));
        }

        [Fact]
        public void DeclareRepositoryProposesCodesFrom1001AndSaves()
        {
            var form = Open<declareRepository>();
            // The proposal rule is one above the store's highest repository code, or 1001 when it
            // has none; e.g. a highest code of 1072 gives 1073.
            string proposed = F<TextBox>(form, "textBox1").Text;
            object max = Database.Scalar("select max(code) from repository where storeCode='1'");
            Assert.Equal(max == null || max == DBNull.Value ? "1001" : (int.Parse(max.ToString()) + 1).ToString(), proposed);
            F<TextBox>(form, "textBox2").Text = "انبار h5a " + proposed;
            Click(form, "button1_Click");
            form.Close();
            Assert.Equal("انبار h5a " + proposed, Database.Scalar("select title from repository where storeCode='1' and code=@p0", proposed));
        }

        [Fact]
        public void DeclareServicesSavesService()
        {
            var form = Open<declareServices>();
            F<TextBox>(form, "textBox1").Text = "71";
            F<TextBox>(form, "textBox2").Text = "نصب h5a";
            F<TextBox>(form, "textBox3").Text = "250000";
            Click(form, "button1_Click");
            form.Close();
            Assert.Equal(250000L, Convert.ToInt64(Database.Scalar("select price from services where storeCode='1' and code='71' and name=N'نصب h5a'")));
        }

        [Fact]
        public void CodeScreensRefuseDuplicateCodeOrTitleAndEmptyFields()
        {
            // One fixture per screen, so each duplicate check has a row to collide with.
            Database.Run(Database.Catalog, "insert into commodityUnit (code, storeCode, title, status) values ('72', '1', N'بسته h5a', 1)");
            Database.Run(Database.Catalog, "insert into repository (code, storeCode, title, status) values ('1072', '1', N'انبار تکراری h5a', 1)");
            Database.Run(Database.Catalog, "insert into services (code, storeCode, name, price, status) values ('72', '1', N'خدمت تکراری h5a', 0, 1)");
            var unit = Open<declareCommodityUnit>();
            F<TextBox>(unit, "textBox1").Text = "72";
            F<TextBox>(unit, "textBox2").Text = "جعبه h5a";
            // Code 72 is taken, so this refusal is for the code.
            Assert.Contains("کد واحد وارد شده قبلاً ثبت شده", Click(unit, "button1_Click").Single());
            F<TextBox>(unit, "textBox1").Text = "73";
            // Code 73 is free but the title matches the seeded unit, so this refusal is for the
            // title.
            F<TextBox>(unit, "textBox2").Text = "بسته h5a";
            Assert.Contains("قبلاً ثبت شده", Click(unit, "button1_Click").Single());
            // A title of a single space counts as not filled in.
            F<TextBox>(unit, "textBox2").Text = " ";
            Assert.Contains("تکمیل نشده", Click(unit, "button1_Click").Single());
            unit.Close();
            var repository = Open<declareRepository>();
            F<TextBox>(repository, "textBox1").Text = "1072";
            F<TextBox>(repository, "textBox2").Text = "انبار دیگر h5a";
            Assert.Contains("قبلاً ثبت شده", Click(repository, "button1_Click").Single());
            repository.Close();
            var services = Open<declareServices>();
            F<TextBox>(services, "textBox1").Text = "73";
            // New code with an existing service name: refused for the name.
            F<TextBox>(services, "textBox2").Text = "خدمت تکراری h5a";
            Assert.Contains("قبلاً ثبت شده", Click(services, "button1_Click").Single());
            F<TextBox>(services, "textBox2").Text = "خدمت تازه h5a";
            F<TextBox>(services, "textBox3").Text = "";
            Assert.Contains("تکمیل نشده", Click(services, "button1_Click").Single());
            services.Close();
            // Neither screen wrote anything under code 73 after its refusals.
            Assert.Equal(0L, Convert.ToInt64(Database.Scalar("select count(*) from commodityUnit where code='73'")));
            Assert.Equal(0L, Convert.ToInt64(Database.Scalar("select count(*) from services where code='73'")));
        }

        /// <summary>
        /// Returns a filled but unsaved goods form, and the caller clicks save. The unit, group and
        /// repository fixtures are deleted and reinserted first, so repeated calls never collide on
        /// keys. Combo boxes are set through SelectedValue with string codes: unit 81 first and
        /// unit 82 second with ratio 12, group 81, repository 1081, and a first price of 15000.
        /// </summary>
        internal static declareCommodity FilledCommodity(string subcode, string name, string barcode)
        {
            Database.Run(Database.Catalog, "delete commodityUnit where code in ('81','82'); delete commodityGroup where code='81'; delete repository where code='1081'");
            Database.Run(Database.Catalog, "insert into commodityUnit (code, storeCode, title, status) values ('81', '1', N'عدد h5a', 1), ('82', '1', N'کارتن بزرگ h5a', 1)");
            Database.Run(Database.Catalog, "insert into commodityGroup (code, storeCode, title, status) values ('81', '1', N'نوشیدنی h5a', 1)");
            Database.Run(Database.Catalog, "insert into repository (code, storeCode, title, status) values ('1081', '1', N'انبار کالا h5a', 1)");
            var form = Open<declareCommodity>();
            F<TextBox>(form, "textBox1").Text = subcode;
            F<TextBox>(form, "textBox2").Text = name;
            F<ComboBox>(form, "comboBox1").SelectedValue = "81";
            F<ComboBox>(form, "comboBox2").SelectedValue = "82";
            F<TextBox>(form, "textBox5").Text = "12";
            F<ComboBox>(form, "comboBox3").SelectedValue = "81";
            F<ComboBox>(form, "comboBox4").SelectedValue = "1081";
            F<TextBox>(form, "textBox8").Text = "15000";
            F<TextBox>(form, "textBox13").Text = barcode;
            return form;
        }

        [Fact]
        public void DeclareCommodityDefinesGoodsWithStockRowFoundByBarcode()
        {
            // Reads the id the next goods will get before saving; the success message must name
            // it, and the counter must then have moved on by exactly one.
            int code = data.idNumber("commodity");
            var form = FilledCommodity("h5a-1", "آب معدنی h5a", "6260000000011");
            var texts = Click(form, "button1_Click");
            Assert.Contains("با کد " + code, texts.Single());
            bool opened = false;
            // button2 may show importCommodityFromExcel with its own message loop, so a 50 ms
            // timer runs during the call, closes any such form and records that it appeared;
            // without it the call could wait for a user.
            var timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) => { foreach (var f in Application.OpenForms.OfType<importCommodityFromExcel>().ToList()) { opened = true; f.Close(); } };
            timer.Start();
            Invoke(form, "button2_Click", null, EventArgs.Empty);
            timer.Dispose();
            form.Close();
            Assert.True(opened);
            // The saved row resolves unit and group titles from their codes and keeps ratio 12 and
            // price 15000.
            Assert.Equal(1L, Convert.ToInt64(Database.Scalar("select count(*) from commodity where code=@p0 and storeCode='1' and subcode='h5a-1' and kindCode='81' and kind=N'عدد h5a' and kindCode2='82' and RatioKinds=12 and groupCode='81' and groupName=N'نوشیدنی h5a' and newPriceOne=15000 and salable=1 and status=1", code)));
            // Saving also creates an empty stock row for the chosen repository.
            Assert.Equal(1L, Convert.ToInt64(Database.Scalar("select count(*) from middleCommodityAndRepositoryAndCount where commodityCode=@p0 and repositoryCode='1081' and remaining=0", code)));
            Assert.Equal(code + 1, data.idNumber("commodity"));
            // Looking up the barcode fills commoditysMenu's static fields with the new goods'
            // code, name and first price.
            new commoditysMenu().barcodeCammodity("6260000000011");
            Assert.Equal(code.ToString(), commoditysMenu.code);
            Assert.Equal("آب معدنی h5a", commoditysMenu.title);
            Assert.Equal("15000", commoditysMenu.newPriceOne);
        }

        [Fact]
        public void DeclareCommodityRefusesDuplicatesAndMissingFields()
        {
            // The first save succeeds and takes subcode h5a-2 and the barcode.
            var form = FilledCommodity("h5a-2", "دوغ h5a", "6260000000022");
            Click(form, "button1_Click");
            form.Close();
            // Refilling resets only the fixtures and keeps the saved goods, so the same subcode is
            // refused with a message naming the existing code.
            form = FilledCommodity("h5a-2", "دوغ دیگر h5a", "");
            Assert.Contains("قبلا به شماره کد", Click(form, "button1_Click").Single());
            F<TextBox>(form, "textBox1").Text = "h5a-3";
            F<TextBox>(form, "textBox13").Text = "6260000000022";
            // A new subcode with the taken barcode is refused, and the message quotes the barcode.
            Assert.Contains("بارکد 6260000000022", Click(form, "button1_Click").Single());
            // The barcode is cleared so that only the missing name can cause this refusal.
            F<TextBox>(form, "textBox13").Text = "";
            F<TextBox>(form, "textBox2").Text = "";
            Assert.Contains("تکمیل نشده", Click(form, "button1_Click").Single());
            form.Close();
            Assert.Equal(0L, Convert.ToInt64(Database.Scalar("select count(*) from commodity where subcode='h5a-3'")));
        }

        [Fact]
        public void CommodityPricingSetsSalePrices()
        {
            Commodity(9101, "پنیر h5a", "91", 1000);
            var form = Open<commodityPricing>();
            // Choosing the goods fills its first price, shown with a thousands separator.
            F<ComboBox>(form, "comboBox1").SelectedValue = 9101;
            Assert.Equal("1,000", F<TextBox>(form, "textBox1").Text);
            F<TextBox>(form, "textBox1").Text = "1200";
            F<TextBox>(form, "textBox2").Text = "1100";
            Click(form, "button1_Click");
            form.Close();
            // Saving moves the old first price, 1000, into priceOne, stores both new prices and
            // stamps historys.historyFull.
            Assert.Equal(1L, Convert.ToInt64(Database.Scalar("select count(*) from commodity where code=9101 and newPriceOne=1200 and newPriceTwo=1100 and priceOne=1000 and updatePriceHistory=@p0", historys.historyFull)));
        }

        [Fact]
        public void CommodityPricingByGroupRaisesTheGroupOnly()
        {
            // Two goods in group 92, with one in 93 as a control that must not change.
            Commodity(9201, "ماست h5a", "92", 1000);
            Commodity(9202, "کره h5a", "92", 2550);
            Commodity(9203, "نان h5a", "93", 1000);
            Database.Run(Database.Catalog, "insert into commodityGroup (code, storeCode, title, status) values ('92', '1', N'گروه قیمت h5a', 1)");
            var form = Open<commodityPricingByGroup>();
            F<ComboBox>(form, "comboBox1").SelectedValue = "92";
            // No percentage has been entered yet, so the first click is refused.
            Assert.Contains("تکمیل نشده", Click(form, "button1_Click").Single());
            F<TextBox>(form, "textBox1").Text = "10";
            Click(form, "button1_Click");
            // The grid lists only the two goods of group 92.
            Assert.Equal(2, F<DataGridView>(form, "dataGridView1").Rows.Count);
            form.Close();
            // Raise of 10: 1000 becomes 1100 and 2550 becomes 2805, the old 2550 is kept in
            // priceOne, and group 93's 1000 is unchanged.
            Assert.Equal(1100L, Convert.ToInt64(Database.Scalar("select newPriceOne from commodity where code=9201")));
            Assert.Equal(2805L, Convert.ToInt64(Database.Scalar("select newPriceOne from commodity where code=9202")));
            Assert.Equal(2550L, Convert.ToInt64(Database.Scalar("select priceOne from commodity where code=9202")));
            Assert.Equal(1000L, Convert.ToInt64(Database.Scalar("select newPriceOne from commodity where code=9203")));
        }

        [Fact]
        public void PriceInquiryEntryRecordsQuote()
        {
            Commodity(9301, "شکر h5a", "93", 500);
            Database.Run(Database.Catalog, "insert into accountSide (storeCode, type, fullName, status) values ('1', '2', N'پخش h5a', 1)");
            var form = Open<priceInquiryEntry>();
            F<ComboBox>(form, "comboBox1").SelectedValue = 9301;
            F<TextBox>(form, "textBox1").Text = "450";
            // No supplier is chosen yet, so saving the quote is refused.
            Assert.Contains("تکمیل نشده", Click(form, "button1_Click").Single());
            // Picks the seeded supplier by its exact display text, and the price is entered again
            // before the second save.
            F<ComboBox>(form, "comboBox2").SelectedIndex = F<ComboBox>(form, "comboBox2").FindStringExact("پخش h5a");
            F<TextBox>(form, "textBox1").Text = "450";
            Click(form, "button1_Click");
            Assert.Equal(1, F<DataGridView>(form, "dataGridView1").Rows.Count);
            form.Close();
            Assert.Equal(1L, Convert.ToInt64(Database.Scalar("select count(*) from priceInquiry p join accountSide a on a.id = p.accountSide where p.commodityCode=9301 and p.price=450 and a.fullName=N'پخش h5a' and p.history=@p0", historys.historyFull)));
        }

        [Fact]
        public void CommodityBarcodPrintPrintsBarcodeCountCopies()
        {
            // 9401 has a barcode and 9402 has none.
            Commodity(9401, "چای h5a", "94", 98000, "6260000000944");
            Commodity(9402, "قهوه h5a", "94", 1000);
            // Three copies per print, and no preview, so the page is written straight to the print
            // folder.
            setting.barcodeCount = 3;
            setting.showPreviewPrint = false;
            string folder = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "print");
            // Files already in the print folder are noted so the single new page can be picked out
            // afterwards.
            var before = Directory.Exists(folder) ? Directory.GetFiles(folder) : new string[0];
            var form = Open<commodityBarcodPrint>();
            // The copies box starts from setting.barcodeCount.
            Assert.Equal("3", F<TextBox>(form, "textBox1").Text);
            F<ComboBox>(form, "comboBox1").SelectedValue = 9402;
            // Goods without a barcode are refused.
            Assert.Contains("انتخاب کنید", Click(form, "button1_Click").Single());
            F<ComboBox>(form, "comboBox1").SelectedValue = 9401;
            // Choosing goods that have a barcode draws it into pictureBox1.
            Assert.NotNull(F<PictureBox>(form, "pictureBox1").Image);
            Click(form, "button1_Click");
            form.Close();
            // Set back to 0 so later tests do not inherit a count of 3.
            setting.barcodeCount = 0;
            string page = File.ReadAllText(Directory.GetFiles(folder).Except(before).Single());
            Assert.Contains("6260000000944", page);
            Assert.Contains("98,000", page);
            Assert.Contains("Picture1: image", page);
            // The page must hold the barcode, the price as 98,000 and an image entry; with a count
            // of 3 it must contain exactly two form-feed characters.
            Assert.Equal(2, page.Count(c => c == '\f'));
        }
    }
}
