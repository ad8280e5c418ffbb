/*
 * Opens the program's working windows from the main form's menu items and toolbar buttons. Most
 * handlers first pass the signed-in user's id from userAccount.userId and a four-character
 * permission code to data.userAccess. They open the target window unless the answer is exactly
 * "0"; on "0" they show an access-denied message instead. Several other handlers open their window
 * with no permission check at all. Each click builds a new form instance and shows it modelessly
 * with Form1 as owner, so handlers return at once and do not depend on each other or on call
 * order.
 */
using System;
using System.Windows.Forms;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

using System.Net.Http;
using System.Net.Http.Headers;
using System.Management;



using FastReport;
using FastReport.Preview;
using FastReport.Design.StandardDesigner;

namespace accounting
{
    public partial class Form1 : Form
    {
        


        /// <summary>
        /// Gated by permission code "0702"; on success it opens the production-formula editing list
        /// as an owned, non-blocking window.
        /// </summary>
        private void ویرایشفرمولتولیدToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The check runs on every click, not once at startup. Only the exact string "0" denies
            // access, so any other result, null included, lets the window open.
            if (data.userAccess(userAccount.userId, "0702") != "0")
            {
                // A new instance is built on each click, so clicking twice gives two independent
                // windows rather than bringing an existing one to the front.
                accounting.production.listOfProductionFormulaForEdit frm = new production.listOfProductionFormulaForEdit();
                // Show(this) makes Form1 the owner: the child stays above it and is minimized and
                // closed along with it. Unlike ShowDialog, this call returns immediately and
                // leaves both windows usable.
                frm.Show(this);
            }
            else
            {
                // Passing this makes the message box modal to the main form until OK is pressed;
                // the denied path does nothing else, and no window is created.
                MessageBox.Show(this, ".شما اجازه دسترسی به این بخش را ندارید", "پیام برنامه", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Uses its own code "0706", separate from the formula editor's "0702", so a user can be
        /// allowed one production list but not the other.
        /// </summary>
        private void ویرایشمحصولبافرمولToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (data.userAccess(userAccount.userId, "0706") != "0")
            {
                // Same open pattern as the formula editor: a fresh listOfProductionWithFormula per
                // click, owned by Form1.
                accounting.production.listOfProductionWithFormula frm = new production.listOfProductionWithFormula();
                frm.Show(this);
            }
            else
            {
                MessageBox.Show(this, ".شما اجازه دسترسی به این بخش را ندارید", "پیام برنامه", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Permission code "0711" guards the production-costing edit list; the shape is identical
        /// to the two production handlers above.
        /// </summary>
        private void ویرایشقیمتگذاریتولیدToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (data.userAccess(userAccount.userId, "0711") != "0")
            {
                // A new, independent costing-edit window opens on each granted click; earlier ones
                // stay open.
                accounting.production.listOfGetCostOfProductionForEdit frm = new production.listOfGetCostOfProductionForEdit();
                frm.Show(this);
            }
            else
            {
                MessageBox.Show(this, ".شما اجازه دسترسی به این بخش را ندارید", "پیام برنامه", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void پیشبینیتولیدToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (data.userAccess(userAccount.userId, "0705") != "0")
            {

            }
            else
            {
                MessageBox.Show(this, ".شما اجازه دسترسی به این بخش را ندارید", "پیام برنامه", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Group pricing is checked under "0120", while single-commodity pricing behind
        /// toolStripButton5 uses "0110", so each of the two pricing screens can be granted on its
        /// own.
        /// </summary>
        private void تعیینقیمتفروشکالابهصورتگروهیToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (data.userAccess(userAccount.userId, "0120") != "0")
            {
                // Opens commodityPricingByGroup modelessly; the main form stays usable while
                // prices are edited.
                accounting.basicInformation.commodityPricingByGroup frm = new basicInformation.commodityPricingByGroup();
                frm.Show(this);
            }
            else
            {
                MessageBox.Show(this, ".شما اجازه دسترسی به این بخش را ندارید", "پیام برنامه", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Bank opening balances use code "0202". The cash and fund handlers below use "0203" and
        /// "0204", so each balance screen has its own permission.
        /// </summary>
        private void استقرارماندهبانکهاToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (data.userAccess(userAccount.userId, "0202") != "0")
            {
                // The bank-account opening-balance form is created fresh and shown owned by Form1.
                accounting.establishment.RegisteringBeginningBalanceAccountsBankAccount frm = new establishment.RegisteringBeginningBalanceAccountsBankAccount();
                frm.Show(this);
            }
            else
            {
                MessageBox.Show(this, ".شما اجازه دسترسی به این بخش را ندارید", "پیام برنامه", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Cash opening balances are gated by "0203"; a user with only "0202" is refused here.
        /// </summary>
        private void استقرارماندهصندوقToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (data.userAccess(userAccount.userId, "0203") != "0")
            {
                // Fresh RegisteringBeginningBalanceAccountsCash instance, shown non-modally.
                accounting.establishment.RegisteringBeginningBalanceAccountsCash frm = new establishment.RegisteringBeginningBalanceAccountsCash();
                frm.Show(this);
            }
            else
            {
                MessageBox.Show(this, ".شما اجازه دسترسی به این بخش را ندارید", "پیام برنامه", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Fund opening balances are gated by "0204", the last of the three establishment codes
        /// checked in this class.
        /// </summary>
        private void استقرارماندهتنخواهToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (data.userAccess(userAccount.userId, "0204") != "0")
            {
                // Fresh RegisteringBeginningBalanceAccountsFund instance, owned by the main form.
                accounting.establishment.RegisteringBeginningBalanceAccountsFund frm = new establishment.RegisteringBeginningBalanceAccountsFund();
                frm.Show(this);
            }
            else
            {
                MessageBox.Show(this, ".شما اجازه دسترسی به این بخش را ندارید", "پیام برنامه", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void استقرارداراییهایثابتToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (data.userAccess(userAccount.userId, "0206") != "0")
            {

            }
            else
            {
                MessageBox.Show(this, ".شما اجازه دسترسی به این بخش را ندارید", "پیام برنامه", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void اطلاعاتاولیهToolStripMenuItem_Click(object sender, EventArgs e)
        {

        }

        private void بایگانیفروشهاToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (data.userAccess(userAccount.userId, "0401") != "0")
            {

            }
            else
            {
                MessageBox.Show(this, ".شما اجازه دسترسی به این بخش را ندارید", "پیام برنامه", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Gated by "1002"; the taxpayer handlers on toolStripMenuItem17, 19 and 21 use "1002",
        /// "1003" and "1004" respectively.
        /// </summary>
        private void toolStripMenuItem17_Click(object sender, EventArgs e)
        {
            if (data.userAccess(userAccount.userId, "1002") != "0")
            {
                // Opens the taxpayer-system invoice editing report as an owned window.
                accounting.Taxpayer.editFactorToSendTaxPayerSystemReport frm = new Taxpayer.editFactorToSendTaxPayerSystemReport();
                frm.Show(this);
            }
            else
            {
                MessageBox.Show(this, ".شما اجازه دسترسی به این بخش را ندارید", "پیام برنامه", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Code "1003" guards the list of returned invoices for the taxpayer system.
        /// </summary>
        private void toolStripMenuItem19_Click(object sender, EventArgs e)
        {
            if (data.userAccess(userAccount.userId, "1003") != "0")
            {
                // A new listOfReturnedFactorToSendTaxPayerSystem is created on every granted
                // click.
                accounting.Taxpayer.listOfReturnedFactorToSendTaxPayerSystem frm = new Taxpayer.listOfReturnedFactorToSendTaxPayerSystem();
                frm.Show(this);
            }
            else
            {
                MessageBox.Show(this, ".شما اجازه دسترسی به این بخش را ندارید", "پیام برنامه", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void بایگانیخریدهاToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (data.userAccess(userAccount.userId, "0402") != "0")
            {

            }
            else
            {
                MessageBox.Show(this, ".شما اجازه دسترسی به این بخش را ندارید", "پیام برنامه", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void بایگانیمدارکپرسنلیToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (data.userAccess(userAccount.userId, "0403") != "0")
            {

            }
            else
            {
                MessageBox.Show(this, ".شما اجازه دسترسی به این بخش را ندارید", "پیام برنامه", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void بایگانینامههایدریافتیToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (data.userAccess(userAccount.userId, "0404") != "0")
            {

            }
            else
            {
                MessageBox.Show(this, ".شما اجازه دسترسی به این بخش را ندارید", "پیام برنامه", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void بایگانینامههایارسالیToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (data.userAccess(userAccount.userId, "0405") != "0")
            {

            }
            else
            {
                MessageBox.Show(this, ".شما اجازه دسترسی به این بخش را ندارید", "پیام برنامه", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void حسابداریToolStripMenuItem_Click(object sender, EventArgs e)
        {

        }


        /// <summary>
        /// Code "1004" guards the taxpayer-system invoice report. This handler differs from
        /// toolStripMenuItem17 in both the code and the form it opens.
        /// </summary>
        private void toolStripMenuItem21_Click(object sender, EventArgs e)
        {
            if (data.userAccess(userAccount.userId, "1004") != "0")
            {
                // FactorToSendTaxPayerSystemReport, not the editing variant, is opened here.
                accounting.Taxpayer.FactorToSendTaxPayerSystemReport frm = new Taxpayer.FactorToSendTaxPayerSystemReport();
                frm.Show(this);
            }
            else
            {
                MessageBox.Show(this, ".شما اجازه دسترسی به این بخش را ندارید", "پیام برنامه", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Barcode printing has no permission check, so anyone who can reach this menu item opens
        /// it.
        /// </summary>
        private void چاپبارکدکالاToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Created per click and shown owned by Form1, like the gated handlers.
            accounting.basicInformation.commodityBarcodPrint frm = new basicInformation.commodityBarcodPrint();
            frm.Show(this);
        }





        /// <summary>
        /// The daily journal report opens without consulting data.userAccess.
        /// </summary>
        private void گزارشدفترروزانهToolStripMenuItem_Click(object sender, EventArgs e)
        {
            accounting.accountings.newspaperOffice frm = new accountings.newspaperOffice();
            frm.Show(this);
        }

        /// <summary>
        /// The general ledger report also opens with no permission check.
        /// </summary>
        private void گزارشدفترکلToolStripMenuItem_Click(object sender, EventArgs e)
        {
            accounting.accountings.generalLedger frm = new accountings.generalLedger();
            frm.Show(this);
        }

        /// <summary>
        /// The comprehensive pre-invoice sales report opens without a permission check.
        /// </summary>
        private void گزارشجامعپیشفاکتورفروشکالاToolStripMenuItem_Click(object sender, EventArgs e)
        {
            accounting.reports.comprehensivePerInvoceSalesReport frm = new reports.comprehensivePerInvoceSalesReport();
            frm.Show(this);
        }

        /// <summary>
        /// Opens the pre-invoice editing list directly, with no access code.
        /// </summary>
        private void ویرایشپیشفاکتورفروشکالاToolStripMenuItem_Click(object sender, EventArgs e)
        {
            accounting.edit.factorPerInvoice.listOfPerInvoice frm = new edit.factorPerInvoice.listOfPerInvoice();
            frm.Show(this);
        }

        /// <summary>
        /// Opens the list of pre-invoices for returning from finalization, with no access check.
        /// </summary>
        private void برگشتازقطعیپیشفاکتورToolStripMenuItem_Click(object sender, EventArgs e)
        {
            accounting.operations.listOfPerInvoicForReturnedFromFinalizing frm = new operations.listOfPerInvoicForReturnedFromFinalizing();
            frm.Show(this);
        }

        /// <summary>
        /// Opens delegateOfAccountSideReport without a check. toolStripButton22 opens the same form
        /// the same way, so the form is reachable from both the menu and the toolbar.
        /// </summary>
        private void گزارشمعینطرفحسابهاToolStripMenuItem_Click(object sender, EventArgs e)
        {
            accounting.reports.delegateOfAccountSideReport frm = new reports.delegateOfAccountSideReport();
            frm.Show(this);
        }

        /// <summary>
        /// Uses "1101", the same code and form as toolStripButton21. If the code in one handler
        /// changes and the other does not, users could reach the form through the other path.
        /// </summary>
        private void گزارشمرورحسابToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (data.userAccess(userAccount.userId, "1101") != "0")
            {
                // reviewToAccountsReport is created here and in toolStripButton21, each click
                // producing its own window.
                accounting.reports.reviewToAccountsReport frm = new reports.reviewToAccountsReport();
                frm.Show(this);
            }
            else
            {
                MessageBox.Show(this, ".شما اجازه دسترسی به این بخش را ندارید", "پیام برنامه", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Opens ReportDocuments under "1102". The same form is also opened by toolStripButton19
        /// ("0805") and toolStripButton20 ("0810"), so holding any one of these three codes reaches
        /// it.
        /// </summary>
        private void گزارشاسنادحسابداریToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (data.userAccess(userAccount.userId, "1102") != "0")
            {
                // Default caption is kept here. Only toolStripButton19 renames this form before
                // showing it.
                accounting.reports.ReportDocuments frm = new reports.ReportDocuments();
                frm.Show(this);
            }
            else
            {
                MessageBox.Show(this, ".شما اجازه دسترسی به این بخش را ندارید", "پیام برنامه", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Financial statements report, gated by "1103".
        /// </summary>
        private void گزارشصورتوضعیتمالیToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (data.userAccess(userAccount.userId, "1103") != "0")
            {
                accounting.reports.FinancialStatementsReport frm = new reports.FinancialStatementsReport();
                frm.Show(this);
            }
            else
            {
                MessageBox.Show(this, ".شما اجازه دسترسی به این بخش را ندارید", "پیام برنامه", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Profit-and-loss report, gated by "1104"; the report codes 1101 to 1104 run in sequence
        /// through these four menu handlers.
        /// </summary>
        private void گزارشصورتســودوزیانToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (data.userAccess(userAccount.userId, "1104") != "0")
            {
                accounting.reports.ProfitAndLossReport frm = new reports.ProfitAndLossReport();
                frm.Show(this);
            }
            else
            {
                MessageBox.Show(this, ".شما اجازه دسترسی به این بخش را ندارید", "پیام برنامه", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// The advanced reports window opens without any permission check.
        /// </summary>
        private void گزارشهایپیشرفتهToolStripMenuItem_Click(object sender, EventArgs e)
        {
            accounting.reports.advancedReport frm = new reports.advancedReport();
            frm.Show(this);
        }

        private void ویرایشپیشفاکتورفروشخدماتToolStripMenuItem_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// The tax sample of the journal opens without a check, as does the general journal report
        /// above.
        /// </summary>
        private void نمونهدفترروزنامهبرایمالیاتToolStripMenuItem_Click(object sender, EventArgs e)
        {
            accounting.accountings.newsOfficeDocumentForTax frm = new accountings.newsOfficeDocumentForTax();
            frm.Show(this);
        }

        /// <summary>
        /// Opens TrialBalanceReport directly, with no access code.
        /// </summary>
        private void گزارشToolStripMenuItem_Click(object sender, EventArgs e)
        {
            accounting.accountings.TrialBalanceReport frm = new accountings.TrialBalanceReport();
            frm.Show(this);
        }

        private void گزارشجامعپیشفاکتورفروشخدماتToolStripMenuItem_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Income entry opens without a permission check.
        /// </summary>
        private void ثبتدرآمدToolStripMenuItem_Click(object sender, EventArgs e)
        {
            accounting.operations.income.incomeEntry frm = new operations.income.incomeEntry();
            frm.Show(this);
        }

        /// <summary>
        /// The income centre report is likewise unguarded.
        /// </summary>
        private void گزارشجامعمرکزدرآمدToolStripMenuItem_Click(object sender, EventArgs e)
        {
            accounting.reports.incomingReport frm = new reports.incomingReport();
            frm.Show(this);
        }

        /// <summary>
        /// Income editing opens without consulting data.userAccess, unlike the received and payment
        /// editors on the toolbar.
        /// </summary>
        private void ویرایشدرآمدToolStripMenuItem_Click(object sender, EventArgs e)
        {
            accounting.edit.incoming.listOfIncomingForEditing frm = new edit.incoming.listOfIncomingForEditing();
            frm.Show(this);
        }

        /// <summary>
        /// Price inquiry entry has no check here or on toolStripButton4, which opens the same form.
        /// </summary>
        private void ثبتاستعلامقیمتToolStripMenuItem_Click(object sender, EventArgs e)
        {
            accounting.basicInformation.priceInquiryEntry frm = new basicInformation.priceInquiryEntry();
            frm.Show(this);
        }

        /// <summary>
        /// The first toolbar button repeats the menu pattern with code "0101" for the account-side
        /// definition form.
        /// </summary>
        private void toolStripButton1_Click(object sender, EventArgs e)
        {
            if (data.userAccess(userAccount.userId, "0101") != "0")
            {
                // Opens accountSide as an owned, modeless window.
                accounting.basicInformation.accountSide frm = new basicInformation.accountSide();
                frm.Show(this);
            }
            else
            {
                MessageBox.Show(this, ".شما اجازه دسترسی به این بخش را ندارید", "پیام برنامه", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Service definition is gated by "0111".
        /// </summary>
        private void toolStripButton2_Click(object sender, EventArgs e)
        {
            if (data.userAccess(userAccount.userId, "0111") != "0")
            {
                accounting.basicInformation.declareServices frm = new basicInformation.declareServices();
                frm.Show(this);
            }
            else
            {
                MessageBox.Show(this, ".شما اجازه دسترسی به این بخش را ندارید", "پیام برنامه", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Commodity definition is gated by "0109"; the toolbar codes are not in numeric order
        /// relative to their buttons.
        /// </summary>
        private void toolStripButton3_Click(object sender, EventArgs e)
        {
            if (data.userAccess(userAccount.userId, "0109") != "0")
            {
                accounting.basicInformation.declareCommodity frm = new basicInformation.declareCommodity();
                frm.Show(this);
            }
            else
            {
                MessageBox.Show(this, ".شما اجازه دسترسی به این بخش را ندارید", "پیام برنامه", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Same form as the price-inquiry menu item, opened without a check.
        /// </summary>
        private void toolStripButton4_Click(object sender, EventArgs e)
        {
            accounting.basicInformation.priceInquiryEntry frm = new basicInformation.priceInquiryEntry();
            frm.Show(this);
        }

        /// <summary>
        /// Single-commodity pricing under "0110", separate from the group pricing code "0120".
        /// </summary>
        private void toolStripButton5_Click(object sender, EventArgs e)
        {
            if (data.userAccess(userAccount.userId, "0110") != "0")
            {
                // A fresh commodityPricing window per granted click.
                accounting.basicInformation.commodityPricing frm = new basicInformation.commodityPricing();
                frm.Show(this);
            }
            else
            {
                MessageBox.Show(this, ".شما اجازه دسترسی به این بخش را ندارید", "پیام برنامه", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Account-side editing opens with no check, although creating account sides via
        /// toolStripButton1 requires "0101".
        /// </summary>
        private void toolStripButton6_Click(object sender, EventArgs e)
        {
            accounting.basicInformation.editAccountSides frm = new basicInformation.editAccountSides();
            frm.Show(this);
        }

        /// <summary>
        /// Editing received entries is gated by "0304".
        /// </summary>
        private void toolStripButton7_Click(object sender, EventArgs e)
        {
            if (data.userAccess(userAccount.userId, "0304") != "0")
            {
                // Opens listOfReceivedForEdit owned by Form1.
                accounting.edit.received.listOfReceivedForEdit frm = new edit.received.listOfReceivedForEdit();
                frm.Show(this);
            }
            else
            {
                MessageBox.Show(this, ".شما اجازه دسترسی به این بخش را ندارید", "پیام برنامه", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Editing payments is gated by "0305".
        /// </summary>
        private void toolStripButton8_Click(object sender, EventArgs e)
        {
            if (data.userAccess(userAccount.userId, "0305") != "0")
            {
                // Opens listOfPeymentForEdit as a new owned window.
                accounting.edit.peyment.listOfPeymentForEdit frm = new edit.peyment.listOfPeymentForEdit();
                frm.Show(this);
            }
            else
            {
                MessageBox.Show(this, ".شما اجازه دسترسی به این بخش را ندارید", "پیام برنامه", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Editing sales invoices uses "0307".
        /// </summary>
        private void toolStripButton9_Click(object sender, EventArgs e)
        {
            if (data.userAccess(userAccount.userId, "0307") != "0")
            {
                accounting.edit.factorSelling.listOfSellingForEditing frm = new edit.factorSelling.listOfSellingForEditing();
                frm.Show(this);
            }
            else
            {
                MessageBox.Show(this, ".شما اجازه دسترسی به این بخش را ندارید", "پیام برنامه", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Editing service sales invoices uses "0309".
        /// </summary>
        private void toolStripButton10_Click(object sender, EventArgs e)
        {
            if (data.userAccess(userAccount.userId, "0309") != "0")
            {
                accounting.edit.factorSellingService.listOfServiceSellingForEditing frm = new edit.factorSellingService.listOfServiceSellingForEditing();
                frm.Show(this);
            }
            else
            {
                MessageBox.Show(this, ".شما اجازه دسترسی به این بخش را ندارید", "پیام برنامه", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        

        /// <summary>
        /// Commodity editing is gated by "0318".
        /// </summary>
        private void toolStripButton11_Click(object sender, EventArgs e)
        {
            if (data.userAccess(userAccount.userId, "0318") != "0")
            {
                accounting.edit.editCommadity frm = new edit.editCommadity();
                frm.Show(this);
            }
            else
            {
                MessageBox.Show(this, ".شما اجازه دسترسی به این بخش را ندارید", "پیام برنامه", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// New sales invoice entry is gated by "0501"; the toolbar's entry forms use codes 0501 to
        /// 0504.
        /// </summary>
        private void toolStripButton12_Click(object sender, EventArgs e)
        {
            if (data.userAccess(userAccount.userId, "0501") != "0")
            {
                // Each click opens a separate sellingFactor window, so several invoices can be
                // open at once.
                accounting.operations.sellingFactor frm = new operations.sellingFactor();
                frm.Show(this);
            }
            else
            {
                MessageBox.Show(this, ".شما اجازه دسترسی به این بخش را ندارید", "پیام برنامه", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Purchase entry under "0502" opens a form from the basicInformation namespace.
        /// </summary>
        private void toolStripButton13_Click(object sender, EventArgs e)
        {
            if (data.userAccess(userAccount.userId, "0502") != "0")
            {
                accounting.basicInformation.entryBuyCommadity frm = new basicInformation.entryBuyCommadity();
                frm.Show(this);
            }
            else
            {
                MessageBox.Show(this, ".شما اجازه دسترسی به این بخش را ندارید", "پیام برنامه", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Service sales invoice entry, gated by "0503".
        /// </summary>
        private void toolStripButton14_Click(object sender, EventArgs e)
        {
            if (data.userAccess(userAccount.userId, "0503") != "0")
            {
                accounting.operations.serviceSellingFactor frm = new operations.serviceSellingFactor();
                frm.Show(this);
            }
            else
            {
                MessageBox.Show(this, ".شما اجازه دسترسی به این بخش را ندارید", "پیام برنامه", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Service purchase invoice entry, gated by "0504".
        /// </summary>
        private void toolStripButton15_Click(object sender, EventArgs e)
        {
            if (data.userAccess(userAccount.userId, "0504") != "0")
            {
                accounting.operations.serviceShoppingFactor frm = new operations.serviceShoppingFactor();
                frm.Show(this);
            }
            else
            {
                MessageBox.Show(this, ".شما اجازه دسترسی به این بخش را ندارید", "پیام برنامه", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Receipt entry is gated by "0601".
        /// </summary>
        private void toolStripButton16_Click(object sender, EventArgs e)
        {
            if (data.userAccess(userAccount.userId, "0601") != "0")
            {
                accounting.operations.received.received frm = new operations.received.received();
                frm.Show(this);
            }
            else
            {
                MessageBox.Show(this, ".شما اجازه دسترسی به این بخش را ندارید", "پیام برنامه", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Payment entry is gated by "0602".
        /// </summary>
        private void toolStripButton17_Click(object sender, EventArgs e)
        {
            if (data.userAccess(userAccount.userId, "0602") != "0")
            {
                accounting.operations.peyment.peyment frm = new operations.peyment.peyment();
                frm.Show(this);
            }
            else
            {
                MessageBox.Show(this, ".شما اجازه دسترسی به این بخش را ندارید", "پیام برنامه", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Accounting document registration is gated by "0804".
        /// </summary>
        private void toolStripButton18_Click(object sender, EventArgs e)
        {
            if (data.userAccess(userAccount.userId, "0804") != "0")
            {
                // A new accountingDocumentRegistration window opens per granted click.
                accounting.accountings.accountingDocumentRegistration frm = new accountings.accountingDocumentRegistration();
                frm.Show(this);
            }
            else
            {
                MessageBox.Show(this, ".شما اجازه دسترسی به این بخش را ندارید", "پیام برنامه", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Code "0805" opens ReportDocuments under a different caption from the other two handlers
        /// that open it.
        /// </summary>
        private void toolStripButton19_Click(object sender, EventArgs e)
        {
            if (data.userAccess(userAccount.userId, "0805") != "0")
            {
                accounting.reports.ReportDocuments frm = new reports.ReportDocuments();
                // The caption is assigned after construction and before Show, so the window
                // appears titled for choosing an accounting document to edit.
                frm.Text = "انتخاب سند حسابداری  برای ویرایش";
                frm.Show(this);
            }
            else
            {
                MessageBox.Show(this, ".شما اجازه دسترسی به این بخش را ندارید", "پیام برنامه", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Code "0810" opens the same ReportDocuments form with its default caption.
        /// </summary>
        private void toolStripButton20_Click(object sender, EventArgs e)
        {
            if (data.userAccess(userAccount.userId, "0810") != "0")
            {
                accounting.reports.ReportDocuments frm = new reports.ReportDocuments();
                frm.Show(this);
            }
            else
            {
                MessageBox.Show(this, ".شما اجازه دسترسی به این بخش را ندارید", "پیام برنامه", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Duplicates the review-to-accounts menu handler, including code "1101".
        /// </summary>
        private void toolStripButton21_Click(object sender, EventArgs e)
        {
            if (data.userAccess(userAccount.userId, "1101") != "0")
            {
                accounting.reports.reviewToAccountsReport frm = new reports.reviewToAccountsReport();
                frm.Show(this);
            }
            else
            {
                MessageBox.Show(this, ".شما اجازه دسترسی به این بخش را ندارید", "پیام برنامه", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Toolbar counterpart of the account-side delegate report menu item, also without a
        /// permission check.
        /// </summary>
        private void toolStripButton22_Click(object sender, EventArgs e)
        {
            accounting.reports.delegateOfAccountSideReport frm = new reports.delegateOfAccountSideReport();
            frm.Show(this);
        }

        /// <summary>
        /// The comprehensive sales report is gated by "1112".
        /// </summary>
        private void toolStripButton23_Click(object sender, EventArgs e)
        {
            if (data.userAccess(userAccount.userId, "1112") != "0")
            {
                accounting.reports.comprehensiveSalesReport frm = new reports.comprehensiveSalesReport();
                frm.Show(this);
            }
            else
            {
                MessageBox.Show(this, ".شما اجازه دسترسی به این بخش را ندارید", "پیام برنامه", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// The purchase invoice report is gated by "1113".
        /// </summary>
        private void toolStripButton24_Click(object sender, EventArgs e)
        {
            if (data.userAccess(userAccount.userId, "1113") != "0")
            {
                accounting.reports.buyFactorReport frm = new reports.buyFactorReport();
                frm.Show(this);
            }
            else
            {
                MessageBox.Show(this, ".شما اجازه دسترسی به این بخش را ندارید", "پیام برنامه", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// The account-side report is gated by "1105", a code that none of the menu handlers here
        /// use.
        /// </summary>
        private void toolStripButton25_Click(object sender, EventArgs e)
        {
            if (data.userAccess(userAccount.userId, "1105") != "0")
            {
                accounting.reports.accountSideReports frm = new reports.accountSideReports();
                // type is set to the string "0" before Show, so the value is already in place when
                // the form first opens.
                frm.type = "0";
                frm.Show(this);
            }
            else
            {
                MessageBox.Show(this, ".شما اجازه دسترسی به این بخش را ندارید", "پیام برنامه", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
    }
}
