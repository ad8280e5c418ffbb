/*
 * Drives the budget, supplement, budget report, taxpayer-system and ticket screens end to end.
 * They run against a taxpayer process that the class fixture starts once, and the shared database
 * of the "db" collection. Settings saves the connection details through the settings screen,
 * Packet, Send and Status call taxpayerSystem directly, and Sale and Choose put invoices through
 * the list screens, so a test must save settings before it sends anything. Checks read the
 * messages the screens show, database rows, or the files the process keeps under its folder in
 * invoices and tickets. The constructor reseeds two cost headings, and Dispose closes every form
 * and empties both tax settings tables, so no test sees another's settings.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Windows.Forms;
using accounting.accountings;
using accounting.basicInformation;
using accounting.budget;
using accounting.notice;
using accounting.operations;
using accounting.Taxpayer;
using Newtonsoft.Json.Linq;
using Xunit;

namespace accounting.Tests;

// The taxpayer-system stand-in (stubs/TaxpayerSystem) on a free port with a fresh folder,
// started with the provider's credentials cid / secret / user19 / pass19.
public class TaxpayerStandIn : IDisposable
{
	readonly Process process;
	/// <summary>
	/// Folder gets a fresh GUID name per instance and is handed to the process, which keeps its
	/// files there. Address is the last space-separated word of the process's first output line;
	/// Settings appends "provider/" and "support/" to it.
	/// </summary>
	public readonly string Folder = Path.Combine(Path.GetTempPath(), "taxpayer-" + Guid.NewGuid().ToString("N")), Address;

	public TaxpayerStandIn()
	{
		// The DLL is found four levels above the test output directory, so the TaxpayerSystem
		// project must already be built in Debug before these tests run.
		string dll = Path.GetFullPath(Path.Combine(Application.StartupPath, "../../../../stubs/TaxpayerSystem/bin/Debug/net10.0/TaxpayerSystem.dll"));
		// The arguments are the DLL, a free port, the quoted folder and four credential words, the
		// same ones Settings types in, so a different password typed there is refused.
		process = Process.Start(new ProcessStartInfo("dotnet", "\"" + dll + "\" " + Database.FreePort() + " \"" + Folder + "\" cid secret user19 pass19") { UseShellExecute = false, RedirectStandardOutput = true });
		// ReadLine blocks until the process prints its first line, so the constructor returns only
		// once the process is up; if it exits without output, ReadLine gives null and Split
		// throws.
		Address = process.StandardOutput.ReadLine().Split(' ').Last();
	}

	public void Dispose()
	{
		// The process is killed before the folder is removed so it no longer holds or writes files
		// there; the recursive Delete throws if the folder is missing.
		process.Kill();
		Directory.Delete(Folder, true);
	}
}

/// <summary>
/// Joining the "db" collection shares its single Database and keeps these tests from running
/// alongside other classes that use the same static connection; IClassFixture gives one taxpayer
/// process to all tests here.
/// </summary>
[Collection("db")]
public class BudgetTaxTicketTests : IClassFixture<TaxpayerStandIn>, IDisposable
{
	readonly TaxpayerStandIn system;

	/// <summary>
	/// The Database parameter is never read; asking for it makes xUnit build the collection fixture
	/// first. xUnit makes a new instance per test, so the level-3 headings 50291 and 50292 under
	/// 502 are deleted and inserted again before each test, and the insert never meets leftover
	/// rows.
	/// </summary>
	public BudgetTaxTicketTests(Database db, TaxpayerStandIn system)
	{
		this.system = system;
		Database.Run(Database.Catalog, "delete from codingAccounting where code in ('50291','50292'); insert into codingAccounting (code,title,level,parentCode,accountSide,cash,bankAccount,costCenter,fund) values ('50291',N'هزینه آزمون بودجه',3,'502',0,0,0,0,0),('50292',N'هزینه دوم آزمون بودجه',3,'502',0,0,0,0,0)");
	}

	public void Dispose()
	{
		// ToList copies OpenForms first because disposing a form removes it from that collection,
		// which would break enumerating it directly. Clearing both tax settings tables keeps one
		// test's saved route and key from reaching the next.
		foreach (Form f in Application.OpenForms.Cast<Form>().ToList()) f.Dispose();
		Database.Run(Database.Catalog, "delete from taxSettings; delete from taxSharitSettings");
	}

	/// <summary>
	/// Each triple is a menu click handler, an access code and the screen type it opens; the ticket
	/// screen is listed with an empty code.
	/// </summary>
	[Fact]
	public void ScreensOpenFromTheirMenuItems() => Ui.OpensFromMenu(
		"ثبتتیکتToolStripMenuItem_Click", "0901", typeof(budgetAllocation),
		"متممبوجهToolStripMenuItem_Click", "0902", typeof(supplementHistoryAllocation),
		"گزارشتیکتToolStripMenuItem_Click", "0903", typeof(budgetReport),
		"ارسالتیکتToolStripMenuItem_Click", "", typeof(sendingNotice),
		"تنظیمسامانهمودیانToolStripMenuItem_Click", "1005", typeof(taxSettings),
		"toolStripMenuItem15_Click", "1001", typeof(listOfFactorToSendTaxPayerSystem),
		"toolStripMenuItem17_Click", "1002", typeof(editFactorToSendTaxPayerSystemReport),
		"toolStripMenuItem19_Click", "1003", typeof(listOfReturnedFactorToSendTaxPayerSystem),
		"toolStripMenuItem21_Click", "1004", typeof(FactorToSendTaxPayerSystemReport));

	/// <summary>
	/// T is budgetAllocation or supplementHistoryAllocation. The supplement screen takes an
	/// allocation id in comboBox1 instead of a heading code and no start, hence a null from. The
	/// returned list is what Ui.Click gives for button1, which callers compare with the screen's
	/// messages.
	/// </summary>
	static List<string> Allocate<T>(object choice, string from, string to, string amount) where T : budgetAllocation, new()
	{
		var form = Ui.Open<T>();
		Ui.Field<ComboBox>(form, "comboBox1").SelectedValue = choice;
		if (from != null) Ui.Put(form, "textBox1", from);
		Ui.Put(form, "textBox2", to);
		Ui.Put(form, "textBox3", amount);
		return Ui.Click(form, "button1");
	}

	/// <summary>
	/// Posts a document that debits the heading and credits cash by the same amount on the given
	/// date. register's result must be nonzero, so a refused document fails the test at once.
	/// </summary>
	static void Cost(string heading, long amount, string history) =>
		Assert.NotEqual(0, accountingDocument.register(new List<accountingDocument.line> { accountingDocument.debit(heading, amount), accountingDocument.credit(accountingDocument.cash, amount, "3", "1919") }, history, "هزینه آزمون بودجه", ""));

	[Fact]
	public void ABudgetOfTwoHeadingsShowsWhatACostSpentAgainstIt()
	{
		// Both headings start with no allocation and no document lines, so the report totals come
		// only from this test.
		Database.Run(Database.Catalog, "delete from budgetAllocation where headingCode in ('50291','50292'); delete from detailDocumentAccounting where headingCode in ('50291','50292')");
		Assert.Equal(new[] { ".تخصیص بودجه با موفقیت ثبت شد" }, Allocate<budgetAllocation>("50291", "1403/01/01", "1403/06/31", "1000000"));
		// The result is not checked; 50292 gets a whole-year allocation that nothing is spent
		// against.
		Allocate<budgetAllocation>("50292", "1403/01/01", "1403/12/29", "500000");
		// The first cost falls inside the original period of 50291. The second falls after that
		// period's end but before the end the supplement sets.
		Cost("50291", 300000, "1403/03/10");
		Cost("50291", 100000, "1403/08/01");
		int id = int.Parse(Ui.Read("select id from budgetAllocation where headingCode='50291'")[0]);
		// The supplement is chosen by the allocation's id, adds 200000 and moves the end of the
		// period later.
		Assert.Equal(new[] { ".متمم بودجه با موفقیت ثبت شد" }, Allocate<supplementHistoryAllocation>(id, null, "1403/09/30", "200000"));

		var report = Ui.Open<budgetReport>();
		// The filter is a phrase both headings' titles share, so the report lists exactly these
		// two rows.
		Ui.Put(report, "textBox3", "آزمون بودجه");
		Ui.Click(report, "button1");
		// Each column is read as an array, and the arrays are zipped pairwise into one "|"-joined
		// string per row. For example, headingCode then amount gives "50291|1200000", and spent
		// and remaining are appended after.
		string[] rows = new[] { "headingCode", "amount", "spent", "remaining" }.Select(c => Ui.Column(report, "dataGridView1", c)).Aggregate((a, b) => a.Zip(b, (x, y) => x + "|" + y).ToArray());
		// For 50291, 1000000 + 200000 = 1200000 is allocated, 300000 + 100000 = 400000 is spent
		// and 1200000 − 400000 = 800000 is left; 50292 spends nothing.
		Assert.Equal(new[] { "50291|1200000|400000|800000", "50292|500000|0|500000" }, rows);
	}

	[Fact]
	public void BudgetRules()
	{
		// 50292 is cleared so that the first allocation, for 100, is the only one the rules below
		// are checked against.
		Database.Run(Database.Catalog, "delete from budgetAllocation where headingCode='50292'");
		Allocate<budgetAllocation>("50292", "1403/01/01", "1403/03/31", "100");
		// A period that overlaps the existing one by a month is refused, with a message pointing
		// to the supplement screen.
		Assert.Equal(new[] { ".برای این سرفصل در این دوره بودجه تخصیص داده شده است؛ افزودن به آن با متمم بودجه است" }, Allocate<budgetAllocation>("50292", "1403/03/01", "1403/05/31", "100"));
		// A 1404 period lies outside the financial year the Database fixture sets, so it is
		// refused.
		Assert.Equal(new[] { ".لطفاً دقت کنید ! سرفصل، مبلغ و دوره ای در سال مالی لازم است" }, Allocate<budgetAllocation>("50292", "1404/01/01", "1404/05/31", "100"));
		// An empty amount is refused even for a period that overlaps nothing.
		Assert.Equal(new[] { ".مبلغ بودجه را وارد کنید" }, Allocate<budgetAllocation>("50292", "1403/07/01", "1403/08/31", ""));
		int id = int.Parse(Ui.Read("select id from budgetAllocation where headingCode='50292'")[0]);
		// A supplement cannot move the period's end earlier than it already is.
		Assert.Equal(new[] { ".پایان دوره بودجه را نمی توان زودتر کرد" }, Allocate<supplementHistoryAllocation>(id, null, "1403/02/31", "5"));
	}

	// Saves the settings through the settings screen, with the route that is on.
	List<string> Settings(bool direct, string password = "pass19", string key = null)
	{
		var form = Ui.Open<taxSettings>();
		// The values go into textBox1 to textBox13 in this order. The credential words match those
		// the process was started with unless password is overridden, and key defaults to
		// private.xml in the process's folder. Both URLs are the process address plus a path, so
		// either route and the ticket desk reach the same process.
		string[] values = { "A19MEM", key ?? Path.Combine(system.Folder, "private.xml"), Path.Combine(system.Folder, "certificate.crt"), system.Address,
			"19191919", "cid", "secret", "password", "user19", password, "", system.Address + "provider/", system.Address + "support/" };
		for (int i = 0; i < values.Length; i++) Ui.Put(form, "textBox" + (i + 1), values[i]);
		// radioButton1 is the route the tests call direct and radioButton2 the other. The returned
		// messages come from saving with button3.
		Ui.Field<RadioButton>(form, direct ? "radioButton1" : "radioButton2").Checked = true;
		return Ui.Click(form, "button3");
	}

	static JObject Packet(string number, int type = 1, string reference = "") => taxpayerSystem.packet(number, "1403/05/01", type, reference, "خریدار آزمون", "0012345678", new[] {
		new taxpayerSystem.line { sstid = "2710000138624", sstt = "کالای آزمون", count = 2.5m, fee = 120000, discount = 10000, tax = 29000 },
		new taxpayerSystem.line { sstid = "2710000138631", sstt = "کالای دوم", count = 1, fee = 50000, tax = 5000 } });

	static (JObject answer, List<string> texts) Send(JObject packet)
	{
		JObject answer = null;
		// send runs inside Dialogs.Run so any message box it raises is captured as text instead of
		// blocking. answer stays null when send returns null.
		var texts = Dialogs.Run(() => answer = taxpayerSystem.send(null, packet));
		return (answer, texts);
	}

	static string Status(string reference)
	{
		string status = null;
		// A status query must raise no message at all.
		Assert.Empty(Dialogs.Run(() => status = taxpayerSystem.status(null, reference)));
		return status;
	}

	[Fact]
	public void APacketSentThroughEachRouteGetsAReferenceNumberAndItsStatus()
	{
		foreach (bool direct in new[] { true, false })
		{
			Assert.Equal(new[] { ".تنظیمات سامانه مودیان با موفقیت ثبت شد" }, Settings(direct));
			// The number carries the route and a GUID, so neither loop pass nor a later run reuses
			// it.
			string number = "19-" + direct + "-" + Guid.NewGuid().ToString("N");
			var (first, texts) = Send(Packet(number));
			Assert.Empty(texts);
			Assert.Equal("SUCCESS", first["status"].ToString());
			string reference = first["referenceNumber"].ToString();
			// The second packet refers to the first one's reference: type 2 on the direct route,
			// type 3 on the other.
			var (second, _) = Send(Packet(number + "-2", direct ? 2 : 3, reference));
			Assert.Equal("SUCCESS", second["status"].ToString());
			// Type 2 leaves the original as CORRECTED and type 3 leaves it as CANCELLED.
			Assert.Equal(direct ? "CORRECTED" : "CANCELLED", Status(reference));
		}
	}

	[Fact]
	public void AWrongProviderPasswordIsRefused()
	{
		// Uses the other route with a password that differs from the one the process accepts.
		Settings(false, "wrong");
		var (answer, texts) = Send(Packet("19-wrong"));
		// The refused login yields no answer and exactly one message.
		Assert.Null(answer);
		Assert.Equal(new[] { ".نام کاربری یا رمز عبور سامانه مودیان نادرست است" }, texts);
	}

	[Fact]
	public void TheSystemRefusesWhatDoesNotHold()
	{
		Settings(true);
		var packet = Packet("19-totals");
		// Overwriting the header total with 1 after the packet was built makes it disagree with
		// its lines.
		packet["header"]["total"] = 1;
		Assert.Equal(new[] { "درخواست پذیرفته نشد: جمع صورتحساب با ردیف های آن نمی خواند" }, Send(packet).texts);
		// Type 3 against a reference the process never issued.
		Assert.Equal(new[] { "درخواست پذیرفته نشد: شماره مرجع یافت نشد" }, Send(Packet("19-unknown", 3, "0000")).texts);
		string other = Path.Combine(system.Folder, "other.xml");
		// A fresh 2048-bit key written with its private part, so packets get signed with a key
		// that does not match the certificate in the process's folder.
		using (var key = new RSACryptoServiceProvider(2048)) File.WriteAllText(other, key.ToXmlString(true));
		Settings(true, key: other);
		Assert.Equal(new[] { "درخواست پذیرفته نشد: امضای صورتحساب با گواهی مودی نمی خواند" }, Send(Packet("19-key")).texts);
		// A key path that does not exist makes saving itself fail, so nothing is stored for that
		// route.
		Assert.Equal(new[] { ".لطفاً دقت کنید ! برخی فیلد های روش ارسال روشن تکمیل نشده است" }, Settings(true, key: "/nowhere.xml"));
	}

	// A saved sale of the party with one line of goods 1901 (sstid 2710000191901) or 1902 (none).
	static void Sale(string party, int goods = 1901)
	{
		// A new GUID tracking code ties the header row to its line.
		string tc = Guid.NewGuid().ToString("N");
		// factorCode is one more than the highest sale factorCode, or 1 when there is none.
		Database.Run(Database.Catalog, "insert into factors (storeCode,type,trackingCode,factorCode,history,accountSideName,totalPrice,status) select '1','sale',@p0,coalesce(max(factorCode),0)+1,'1403/05/01',@p1,272500,'1' from factors where type='sale'", tc, party);
		// The line is 2.5 × 100000 = 250000, plus tax 20000 and toll 2500, giving 272500, the same
		// total as the header.
		Database.Run(Database.Catalog, "insert into detileSaleFactor (trackingCode,factorCode,history,commodityCode,commodity,counts,fee,total,discount,carrierPrice,taxPrice,tollPrice,totalPrice,storeCode) values (@p0,'0','1403/05/01',@p1,N'کالای مودیان',2.5,100000,250000,0,0,20000,2500,272500,'1')", tc, goods);
	}

	// Shows the screen's rows of the filter, chooses them all and clicks its button.
	static List<string> Choose<T>(string filter) where T : Form, new()
	{
		var form = Ui.Open<T>();
		Ui.Put(form, "textBox3", filter);
		Ui.Click(form, "button1");
		// Selects every row the filter left, so one click of button4 sends them all.
		Ui.Field<DataGridView>(form, "dataGridView1").SelectAll();
		var texts = Ui.Click(form, "button4");
		form.Close();
		return texts;
	}

	[Fact]
	public void InvoicesSentThroughEachRouteAreCorrectedCancelledAndReported()
	{
		// Goods 1901 carry an id and 1902 has none; both are recreated so each run starts the
		// same.
		Database.Run(Database.Catalog, "delete from commodity where code in (1901,1902); insert into commodity (code,storeCode,name,sstid,sstt,taxStatusSale,tollStatusSale,taxStatusBuy,tollStatusBuy,salable,status) values (1901,'1',N'کالای مودیان','2710000191901',N'کالای مودیان',1,1,0,0,1,1),(1902,'1',N'کالای بی شناسه',null,null,1,1,0,0,1,1)");
		foreach (bool direct in new[] { true, false })
		{
			Settings(direct);
			// The party names include the route as True or False, so the second pass's filter
			// never finds the first pass's invoices.
			string party = "خریدار مودیان " + direct;
			Sale(party + "1");
			Sale(party + "2");
			// The third sale uses goods 1902, which has no id.
			Sale(party + "3", 1902);
			// The filter matches all three sales: the one with goods 1902 is refused and the other
			// two are sent.
			Assert.Equal(new[] { "درخواست پذیرفته نشد: مبلغ یا شناسه کالای یک ردیف نادرست است", ".2 فاکتور به سامانه مودیان ارسال شد" }, Choose<listOfFactorToSendTaxPayerSystem>(party));
			// Invoices already sent are not listed again, so only the refused one is tried and
			// nothing is sent.
			Assert.Equal(new[] { "درخواست پذیرفته نشد: مبلغ یا شناسه کالای یک ردیف نادرست است", ".0 فاکتور به سامانه مودیان ارسال شد" }, Choose<listOfFactorToSendTaxPayerSystem>(party));
			// The correction screen resends party 1's invoice, and the return screen then sends
			// party 2's.
			Assert.Equal(new[] { ".1 فاکتور به سامانه مودیان ارسال شد" }, Choose<editFactorToSendTaxPayerSystemReport>(party + "1"));
			Assert.Equal(new[] { ".1 فاکتور به سامانه مودیان ارسال شد" }, Choose<listOfReturnedFactorToSendTaxPayerSystem>(party + "2"));
			// A return that was already sent no longer shows on the return list, so nothing is
			// selected.
			Assert.Equal(new[] { ".لطفاً دقت کنید ! رکوردی انتخاب نشده است" }, Choose<listOfReturnedFactorToSendTaxPayerSystem>(party + "2"));

			// Status is asked for all four sends: two originals, one correction and one return.
			Assert.Equal(new[] { ".وضعیت 4 ارسال از سامانه مودیان استعلام شد" }, Choose<FactorToSendTaxPayerSystemReport>(party));
			var report = Ui.Open<FactorToSendTaxPayerSystemReport>();
			Ui.Put(report, "textBox3", party);
			Ui.Click(report, "button1");
			string[] references = Ui.Column(report, "dataGridView1", "referenceNumber");
			// The process kept every sent invoice under invoices, named by its reference.
			Assert.All(references, r => Assert.True(File.Exists(Path.Combine(system.Folder, "invoices", r + ".json"))));
			// Rows 1 and 3 point back at rows 0 and 2, whose statuses become CORRECTED and
			// CANCELLED.
			Assert.Equal(new[] { "", references[0], "", references[2] }, Ui.Column(report, "dataGridView1", "reference"));
			Assert.Equal(new[] { "CORRECTED", "SUCCESS", "CANCELLED", "SUCCESS" }, Ui.Column(report, "dataGridView1", "status"));
			// The last word of textBox4, with commas removed, is the sum of payable: 4 × 272500 =
			// 1090000.
			Assert.Equal("272500|1090000", Ui.Column(report, "dataGridView1", "payable")[0] + "|" + Ui.Field<TextBox>(report, "textBox4").Text.Split(' ').Last().Replace(",", ""));
		}
	}

	// Goods given their id on their definition screen, bought and sold through the invoice screens.
	[Fact]
	public void AnInvoiceOfGoodsGivenAnIdIsAcceptedAndItsSubmissionKept()
	{
		Settings(true);
		// Read before the goods screen saves, as the code the new goods is expected to get.
		int code = data.idNumber("commodity");
		var goods = GoodsAndPartiesTests.FilledCommodity("22-1", "کالای شناسه دار", "");
		// textBox18 and textBox19 take the id and title that the sent line must carry.
		Ui.Put(goods, "textBox18", "2710000222201");
		Ui.Put(goods, "textBox19", "کالای شناسه دار مودیان");
		Ui.Click(goods, "button1");
		// Constructed only for what its constructor does; the instance is discarded.
		new InvoicesTests();
		var buy = InvoicesTests.Header<entryBuyCommadity>();
		// Buying 5 at 1000 first gives stock for the sale of 2.
		InvoicesTests.Line(buy, code.ToString(), "5", "1000");
		Ui.Click(buy, "button5");
		var sale = InvoicesTests.Header<sellingFactor>();
		Ui.Put(sale, "textBox2", "خریدار کالای شناسه دار");
		InvoicesTests.Line(sale, code.ToString(), "2");
		Ui.Click(sale, "button5");
		Assert.Equal(new[] { ".1 فاکتور به سامانه مودیان ارسال شد" }, Choose<listOfFactorToSendTaxPayerSystem>("خریدار کالای شناسه دار"));
		// Exactly one submission row must exist for the party; Read joins its two columns with
		// "|".
		string[] kept = Ui.Read("select referenceNumber, status from taxpayerSubmission where accountSideName=@p0", "خریدار کالای شناسه دار").Single().Split('|');
		// The invoice file the process kept under that reference must hold a single line.
		var line = JObject.Parse(File.ReadAllText(Path.Combine(system.Folder, "invoices", kept[0] + ".json")))["lines"].Single();
		Assert.Equal("SUCCESS|2710000222201|کالای شناسه دار مودیان", kept[1] + "|" + line["sstid"] + "|" + line["sstt"]);
	}

	[Fact]
	public void ATicketReachesTheSupportDesk()
	{
		Settings(true);
		var form = Ui.Open<sendingNotice>();
		// An empty subject and text are refused before anything is sent.
		Assert.Equal(new[] { ".لطفاً موضوع و متن تیکت را بنویسید" }, Ui.Click(form, "button1"));
		Ui.Put(form, "textBox1", "مشکل چاپ");
		Ui.Put(form, "textBox2", "فاکتور چاپ نمی شود");
		string[] texts = Ui.Click(form, "button1").ToArray();
		// Single fails unless the tickets folder holds exactly one file, the ticket just sent.
		string file = Directory.GetFiles(Path.Combine(system.Folder, "tickets")).Single();
		Assert.Equal(new[] { ".تیکت با شماره 1 ارسال شد" }, texts);
		var ticket = JObject.Parse(File.ReadAllText(file));
		// storeCode and userCode 1 come from the store and admin user that the Database fixture
		// seeds and logs in.
		Assert.Equal("مشکل چاپ|فاکتور چاپ نمی شود|1|1", string.Join("|", ticket["subject"], ticket["text"], ticket["storeCode"], ticket["userCode"]));
	}
}
