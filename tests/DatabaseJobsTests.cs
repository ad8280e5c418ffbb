/*
 * Checks the program's database helpers directly against the shared catalog. Each test seeds rows
 * with plain SQL and reads back either return values or the static fields the helpers fill. Tests
 * that change settings, tax settings or the connection undo it in finally, so later tests in the
 * collection see the fixture's state.
 */
using System;
using System.Data.SqlClient;
using Xunit;

namespace accounting.Tests
{
    // The first commit's helpers that read and write the database, called as the program calls
    // them. Rows written here use codes starting with 37 so that other tests' rows stay apart.
    [Collection("db")]
    public class DatabaseJobsTests
    {
        [Fact]
        public void LoginUserChecksPasswordAndStatus()
        {
            // A user with status 0 whose password is right.
            Database.Run(Database.Catalog, "insert into users (code, storeCode, username, password, fullName, status) values ('71', '1', 'off', '1', N'غیرفعال', 0)");
            // The wrong password and the inactive user get different messages.
            Assert.Equal(".نام کاربری و رمز عبور وارد شده صحیح نمی باشد", userAccount.loginUser("1", "admin", "wrong"));
            Assert.Equal("کاربر مورد نظر مجوز ورود به سیستم را ندارد", userAccount.loginUser("1", "off", "1"));
            // Success is an empty string, and it fills userId and fullName from the users row.
            Assert.Equal("", userAccount.loginUser("1", "admin", "1234"));
            Assert.Equal("1", userAccount.userId);
            Assert.Equal("مدیر", userAccount.fullName);
        }

        [Fact]
        public void StoreReadsTheStoryRowAndSaysSoWhenThereIsNone()
        {
            new store();
            Assert.Equal("1", store.storeCode);
            Assert.Equal("فروشگاه نمونه", store.storeName);
            Assert.Equal("021-1234", store.phone);
            Assert.Equal("0912-1234", store.mobile);

            // A separate database whose story table has no rows, so store finds nothing.
            Database.Run(null, "CREATE DATABASE [h3nostory]");
            Database.Run("h3nostory", "create table story (code nvarchar(10))");
            // data.con is switched only for this call; store reports through a message box, which
            // Dialogs.Run captures.
            data.con = new SqlConnection(Database.ConnectionString("h3nostory"));
            // The finally block calls Login to point data.con back at the year catalog and reload
            // store and setting, even when the assertion fails.
            try
            {
                Assert.Equal(new[] { ".فروشگاهی جهت ثبت فروش و سایر موارد ایجاد یا ثبت نشد" }, Dialogs.Run(() => new store()));
            }
            finally { Database.Login(); }
        }

        [Fact]
        public void SettingReadsTheSettingsRow()
        {
            // Changes three settings so that setting must read them rather than keep earlier
            // values.
            Database.Run(Database.Catalog, "update settings set showPreviewPrint = 1, formsColor = N'Honeydew', countOfRowsInCommodityMenu = 37");
            try
            {
                new setting();
                Assert.True(setting.showPreviewPrint);
                Assert.Equal("Honeydew", setting.formsColor);
                Assert.Equal(37, setting.countOfRowsInCommodityMenu);
                // superMarkitDefult is not set above, so it is false from the default row.
                Assert.False(setting.superMarkitDefult);
            }
            finally
            {
                // Writes 0, Azure and 50 back and reloads setting so later tests see those values.
                Database.Run(Database.Catalog, "update settings set showPreviewPrint = 0, formsColor = N'Azure', countOfRowsInCommodityMenu = 50");
                new setting();
            }
        }

        [Fact]
        public void UserAccessNeedsTheCodeWithStatusOn()
        {
            // User 37 has access 3701 on and 3702 off.
            Database.Run(Database.Catalog, "insert into usersAccess (userCode, accessCode, status) values ('37', '3701', 1), ('37', '3702', 0)");
            Assert.Equal("1", data.userAccess("37", "3701"));
            Assert.Equal("0", data.userAccess("37", "3702"));
            // A code with no row, and another user without that row, both give "0".
            Assert.Equal("0", data.userAccess("37", "3703"));
            Assert.Equal("0", data.userAccess("1", "3701"));
        }

        [Fact]
        public void ExistItemReturnsTheFieldOrZero()
        {
            Database.Run(Database.Catalog, "insert into cash (code, storeCode, titleCash, status) values ('3701', '1', N'صندوق 3701', 1)");
            Database.Run(Database.Catalog, "insert into detailDocumentAccounting (storeCode, documentCode, history, generateStatus, confirmStatus, headingCode, detailCode, floatStatus, debtor, creditor) values ('1', 3701, '1403/01/01', '0', 0, '10101', '3701', '3', 0, 0)");
            // Four-argument form: table, column to match, column to return, and the value. It
            // returns the field, or "0" when nothing matches.
            Assert.Equal("صندوق 3701", data.existItem("cash", "code", "titleCash", "3701"));
            Assert.Equal("0", data.existItem("cash", "code", "titleCash", "3799"));
            // Eight-argument form: three columns to match, the column to return, then the three
            // values. With floatStatus 5 no row matches.
            Assert.Equal("3701", data.existItem("detailDocumentAccounting", "storeCode", "detailCode", "floatStatus", "detailCode", "1", "3701", "3"));
            Assert.Equal("0", data.existItem("detailDocumentAccounting", "storeCode", "detailCode", "floatStatus", "detailCode", "1", "3701", "5"));
        }

        [Fact]
        public void IdNumberCountsOnFromTheLastRecordedId()
        {
            // h3table has no idNumbers row yet, so the next id is 1.
            Assert.Equal(1, data.idNumber("h3table"));
            data.idNumberUpdate("h3table", 1);
            // idNumber returns lastId + 1 and writes nothing: after lastId 7 it returns 8 while
            // the row still holds 7.
            Assert.Equal(2, data.idNumber("h3table"));
            data.idNumberUpdate("h3table", 7);
            Assert.Equal(8, data.idNumber("h3table"));
            Assert.Equal(7, Convert.ToInt32(Database.Scalar("select lastId from idNumbers where tableName = 'h3table'")));
        }

        [Fact]
        public void InstallmentIsPaidOnlyWhenThePaymentsMatchTheAmount()
        {
            // Creates a plan, its paid parts and one unpaid part of 100. It then asks for the
            // status through the first paid part's tracking code and returns the plan's id.
            int Plan(long amount, params long[] pays)
            {
                Database.Run(Database.Catalog, "insert into Installment (storeCode, amount, status) values ('1', @p0, 1)", amount);
                int id = Convert.ToInt32(Database.Scalar("select max(id) from Installment"));
                for (int i = 0; i < pays.Length; i++)
                    Database.Run(Database.Catalog, "insert into detailInstallment (storeCode, installmentCode, trackingCode, eachPay, status) values ('1', @p0, @p1, @p2, 1)", id, "37-inst-" + id + "-" + i, pays[i]);
                // A payment not yet made (status 0) does not count.
                Database.Run(Database.Catalog, "insert into detailInstallment (storeCode, installmentCode, trackingCode, eachPay, status) values ('1', @p0, 'x', 100, 0)", id);
                getInstallment.getStatusInstallment("37-inst-" + id + "-0");
                return id;
            }
            // 600 + 400 = 1000 matches, 600 falls short, and 600 + 500 = 1100 exceeds; only the
            // exact plan is marked paid.
            int exact = Plan(1000, 600, 400), partly = Plan(1000, 600), over = Plan(1000, 600, 500);
            Assert.True((bool)Database.Scalar("select status from Installment where id = @p0", exact));
            Assert.False((bool)Database.Scalar("select status from Installment where id = @p0", partly));
            Assert.False((bool)Database.Scalar("select status from Installment where id = @p0", over));
            // Left over from the last call, the over plan: 600 + 500 = 1100, without its unpaid
            // 100.
            Assert.Equal(1100, getInstallment.detailInstallmentAmount);
        }

        [Fact]
        public void BarcodeCommodityFindsTheGoodsByAnyOfItsBarcodes()
        {
            Database.Run(Database.Catalog, "insert into commodity (code, storeCode, subcode, name, kindCode, kind, newPriceOne, taxStatusSale, tollStatusSale, taxStatusBuy, tollStatusBuy, barcodeOne, barcodeFour, salable, status) " +
                "values (3701, '1', '3701', N'کالای 3701', '01', N'عدد', 25000, 1, 0, 0, 0, '37-bc-1', '37-bc-4', 1, 1)");
            // Found by its fourth barcode; the statics then hold the goods' fields, including its
            // first barcode.
            new commoditysMenu().barcodeCammodity("37-bc-4");
            Assert.Equal("3701", commoditysMenu.code);
            Assert.Equal("کالای 3701", commoditysMenu.title);
            Assert.Equal("25000", commoditysMenu.newPriceOne);
            Assert.True(commoditysMenu.taxStatusSale);
            Assert.False(commoditysMenu.tollStatusSale);
            Assert.Equal("37-bc-1", commoditysMenu.barcodeOne);
            // A barcode of no goods leaves nothing of the goods found before.
            new commoditysMenu().barcodeCammodity("37-bc-none");
            // The code and price go back to empty and taxStatusSale to false.
            Assert.Equal("", commoditysMenu.code);
            Assert.Equal("", commoditysMenu.newPriceOne);
            Assert.False(commoditysMenu.taxStatusSale);
        }

        [Fact]
        public void ExistCommodityByBarcodsReadsTheAmountsOfTheLine()
        {
            // No table of the first commit has these columns; the caller names the table.
            Database.Run(Database.Catalog, "create table h3Lines (trackingCode nvarchar(50), barcode nvarchar(20), commodityCode int, counts float, counts2 float, fee bigint, totalAmount bigint, discount bigint, tax bigint, toll bigint, remainingAmount bigint, payAmount bigint)");
            // One line with 2.5 counts, totalAmount 10000 and payAmount 10500.
            Database.Run(Database.Catalog, "insert into h3Lines values ('37-line', '37-bc', 3702, 2.5, 1, 4000, 10000, 500, 900, 100, 0, 10500)");
            // The arguments are the table, tracking column, barcode column and returned column,
            // then the tracking code and barcode to match.
            Assert.Equal("3702", CommodityToListByBarcode.existCommodityByBarcods("h3Lines", "trackingCode", "barcode", "commodityCode", "37-line", "37-bc"));
            Assert.Equal(2.5, CommodityToListByBarcode.count);
            Assert.Equal(10000, CommodityToListByBarcode.totalSum);
            Assert.Equal(10500, CommodityToListByBarcode.totalAllsum);
            // A barcode not on the line gives "0".
            Assert.Equal("0", CommodityToListByBarcode.existCommodityByBarcods("h3Lines", "trackingCode", "barcode", "commodityCode", "37-line", "other"));
        }

        [Fact]
        public void CopyPeymentCheckAndBankTransferToRecentCopiesTheRowsOfTheTrackingCode()
        {
            Database.Run(Database.Catalog, "insert into peymentCheckFromAccountSide (storeCode, trackingCode, checkCode, amount, statusCode) values ('1', '37-pay', '37-chk-p', 5000, '1'), ('1', '37-other', '37-chk-q', 1, '1')");
            Database.Run(Database.Catalog, "insert into peymentBankTransferReceiptFromAccountSide (storeCode, trackingCode, amount) values ('1', '37-pay', 7000)");
            // Copies only the rows of tracking code 37-pay into the Recent tables; the second
            // argument is passed as "0".
            copyPeymentCheckAndBankTransferToRecent.copy("37-pay", "0");
            // bigint amounts come back as long.
            Assert.Equal(5000L, Database.Scalar("select amount from peymentCheckFromAccountSideRecent where checkCode = '37-chk-p'"));
            // The 37-other row is not copied, so no row is found and Scalar gives null.
            Assert.Null(Database.Scalar("select amount from peymentCheckFromAccountSideRecent where checkCode = '37-chk-q'"));
            Assert.Equal(7000L, Database.Scalar("select amount from peymentBankTransferReceiptFromAccountSideRecent where trackingCode = '37-pay'"));
        }

        [Fact]
        public void CopyReciveedCheckAndBankTransferToRecentCopiesTheRowsOfTheTrackingCode()
        {
            Database.Run(Database.Catalog, "insert into receivedCheckFromAccountSide (storeCode, trackingCode, checkCode, amount, statusCode) values ('1', '37-rec', '37-chk-r', 6000, '1'), ('1', '37-other', '37-chk-s', 1, '1')");
            Database.Run(Database.Catalog, "insert into bankTransferReceiptFromAccountSide (storeCode, trackingCode, amount) values ('1', '37-rec', 8000)");
            // Only rows of 37-rec reach the Recent tables, checked the same way for received
            // checks and transfers.
            copyReciveedCheckAndBankTransferToRecent.copy("37-rec", "0");
            Assert.Equal(6000L, Database.Scalar("select amount from receivedCheckFromAccountSideRecent where checkCode = '37-chk-r'"));
            Assert.Null(Database.Scalar("select amount from receivedCheckFromAccountSideRecent where checkCode = '37-chk-s'"));
            Assert.Equal(8000L, Database.Scalar("select amount from bankTransferReceiptFromAccountSideRecent where trackingCode = '37-rec'"));
        }

        [Fact]
        public void TaxInfoReadsTheTaxSettings()
        {
            // A taxSettings row that taxInfo loads into its static fields; finally deletes it so
            // other tests start without it.
            Database.Run(Database.Catalog, "insert into taxSettings (code, privateCode, stamp, status) values ('37-memory', 'key.pem', 'cert.crt', 1)");
            try
            {
                new taxInfo();
                Assert.Equal("37-memory", taxInfo.memoryId);
                Assert.Equal("key.pem", taxInfo.privateKeyFile);
                Assert.Equal("cert.crt", taxInfo.certificateFile);
                Assert.True(taxInfo.status);
            }
            finally { Database.Run(Database.Catalog, "delete from taxSettings where code = '37-memory'"); }
        }

        [Fact]
        public void TaxSharifInfoReadsTheSharifSettings()
        {
            // A taxSharitSettings row that taxSharifInfo loads into its statics; it is deleted
            // afterwards for the same reason.
            Database.Run(Database.Catalog, "insert into taxSharitSettings (taxCode, client_id, client_secret, grant_type, username, password, scope, status) values ('37-tax', 'id', 'secret', 'password', 'user', 'pw', 'scope', 1)");
            try
            {
                new taxSharifInfo();
                Assert.Equal("37-tax", taxSharifInfo.taxCode);
                Assert.Equal("secret", taxSharifInfo.client_secret);
                Assert.Equal("scope", taxSharifInfo.scope);
                Assert.True(taxSharifInfo.status);
            }
            finally { Database.Run(Database.Catalog, "delete from taxSharitSettings where taxCode = '37-tax'"); }
        }
    }
}
