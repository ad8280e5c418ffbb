/*
 * Handles clicks on the main form's toolbar buttons and menu items by opening report, repository,
 * treasury, installment, establishment and settings windows, and releases the form's designer
 * components on disposal. Most handlers create a new form instance on every click and show it
 * modelessly with this form as owner, so repeated clicks open additional windows rather than
 * reusing one. Some handlers first call data.userAccess with the current userAccount.userId and a
 * fixed code string, open the window only when the returned text is not "0", and otherwise show a
 * blocking message box. The handlers share no state with each other beyond the global user id and
 * the designer components container.
 */
using System;
using System.Windows.Forms;

namespace accounting
{
    public partial class Form1 : Form
    {

        /// <summary>
        /// Opens the received report only after an access check, following the gate-then-show
        /// pattern that the other guarded handlers in this file repeat with their own code strings.
        /// </summary>
        private void toolStripButton26_Click(object sender, EventArgs e)
        {
            // The check compares the returned value as a string, so only the exact text "0" denies
            // access; for example a result of "1" or "2" both open the window. The code string is
            // passed through as-is and is not interpreted here.
            if (data.userAccess(userAccount.userId, "1118") != "0")
            {
                accounting.reports.receivedReport o = new reports.receivedReport();
                // Show(this) makes the report an owned, modeless window: it stays above the main
                // form and is minimized and closed with it, while the main form remains usable.
                o.Show(this);

            }
            else
            {
                // Passing this as owner makes the denial box modal over the main form; the handler
                // returns after the user presses OK and nothing else is opened or changed.
                MessageBox.Show(this, ".شما اجازه دسترسی به این بخش را ندارید", "پیام برنامه",
                                 MessageBoxButtons.OK, MessageBoxIcon.Hand); 
            }
        }
        private void toolStripButton27_Click(object sender, EventArgs e)
        {
            // Same gate as the received report, but with its own code, so the two reports can be
            // granted separately.
            if (data.userAccess(userAccount.userId, "1119") != "0")
            {
                accounting.reports.paymentReport o = new reports.paymentReport();
                o.Show(this);

            }
            else
            {
                MessageBox.Show(this, ".شما اجازه دسترسی به این بخش را ندارید", "پیام برنامه",
                                 MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }
        private void toolStripButton28_Click(object sender, EventArgs e)
        {
            // Guards the cardex commodity report with a separate code; denial takes the same
            // message path as the other guarded handlers.
            if (data.userAccess(userAccount.userId, "1126") != "0")
            {
                accounting.reports.cardexCommodityReport o = new reports.cardexCommodityReport();
                o.Show(this);

            }
            else
            {
                MessageBox.Show(this, ".شما اجازه دسترسی به این بخش را ندارید", "پیام برنامه",
                                 MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        private void toolStripButton29_Click(object sender, EventArgs e)
        {
            // Unlike the other handlers, the search bar opens modally through ShowDialog, so this
            // handler does not return until that window is closed.
            searchBar search = new searchBar();
            search.ShowDialog();
        }

        private void ویرایشطرفحسابهاToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // This handler and most of the handlers after it call Show directly with no userAccess
            // check, so no permission code is consulted before they open.
            basicInformation.editAccountSides o = new accounting.basicInformation.editAccountSides();
            o.Show(this);
        }

        private void گزارشجمعبهایانبارToolStripMenuItem_Click(object sender, EventArgs e)
        {
            accounting.reports.costOfCommodityInRepositoryAndStore o = new reports.costOfCommodityInRepositoryAndStore();
            o.Show(this);
        }

        private void ثبتدستهچکToolStripMenuItem_Click(object sender, EventArgs e)
        {
            basicInformation.declareCheck o = new accounting.basicInformation.declareCheck();
            o.Show(this);
        }

        private void گزارشجامعتلفیقفاکتورهایفروشکالاToolStripMenuItem_Click(object sender, EventArgs e)
        {
            accounting.reports.ComprehensiveDetailSalesReport o = new reports.ComprehensiveDetailSalesReport();
            o.Show(this);
        }

        private void گزارشجامعتلفیقفاکتورهایخریدکالاToolStripMenuItem_Click(object sender, EventArgs e)
        {
            accounting.reports.vComprehensiveDetailBuysReport o = new reports.vComprehensiveDetailBuysReport();
            o.Show(this);
        }

        private void صدوردفترچهاقساطToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Each installment-related item opens its own independent window; creating a booklet,
            // listing installments to receive, editing and reporting are not linked or sequenced
            // by this code.
            treasury.installment.InstallmentBooklet o = new accounting.treasury.installment.InstallmentBooklet();
            o.Show(this);
        }

        private void گزارشاقساطدریافتیToolStripMenuItem_Click(object sender, EventArgs e)
        {
            treasury.installment.installmentReport o = new accounting.treasury.installment.installmentReport();
            o.Show(this);
        }

        private void ویرایشاقساطToolStripMenuItem_Click(object sender, EventArgs e)
        {
            accounting.edit.installment.listOfInstallment o = new accounting.edit.installment.listOfInstallment();
            o.Show(this);
        }

        private void دریافتاقساطToolStripMenuItem_Click(object sender, EventArgs e)
        {
            treasury.installment.listOfInstallmentToRecive o = new accounting.treasury.installment.listOfInstallmentToRecive();
            o.Show(this);
        }

        private void محاسبهراسچکToolStripMenuItem_Click(object sender, EventArgs e)
        {
            treasury.averageDayOfChecks o = new treasury.averageDayOfChecks();
            o.Show(this);
        }

        private void گزارشماندهسرفصلهاToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Gated by its own code; whichever code is denied, the message text and icon are the
            // same fixed values as every other denial.
            if (data.userAccess(userAccount.userId, "1121") != "0")
            {
                accounting.reports.reportHeadingsRemaining o = new reports.reportHeadingsRemaining();
                o.Show(this);

            }
            else
            {
                MessageBox.Show(this, ".شما اجازه دسترسی به این بخش را ندارید", "پیام برنامه",
                                 MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        private void گزارشماندهتنخواههاToolStripMenuItem_Click(object sender, EventArgs e)
        {
            accounting.reports.fundRemainngReport o = new reports.fundRemainngReport();
            o.Show(this);
        }

        private void طرفحسابهاToolStripMenuItem_Click(object sender, EventArgs e)
        {
            accounting.reports.accountSideReports o = new reports.accountSideReports();
            // type is assigned before Show so the value is already in place when the report form's
            // Load and first paint run; this menu item always passes "0".
            o.type = "0";
            o.Show(this);
        }

        private void سودوزیانحاصلازفروشToolStripMenuItem_Click(object sender, EventArgs e)
        {
            accountings.profitOfSaleAndBuy o = new accounting.accountings.profitOfSaleAndBuy();
            o.Show(this);
        }

        private void گزارشجامعتلفیقفاکتورهایفروشخدماتToolStripMenuItem_Click(object sender, EventArgs e)
        {
            accounting.reports.ComprehensiveDetailSalesServiceReport o = new reports.ComprehensiveDetailSalesServiceReport();
            o.Show(this);
        }

        private void گزارشجامعتلفیقفاکتورهایخریدخدماتToolStripMenuItem_Click(object sender, EventArgs e)
        {
            accounting.reports.ComprehensiveDetailBuyServiceReport o = new reports.ComprehensiveDetailBuyServiceReport();
            o.Show(this);
        }

        private void رسیدانبارToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // This handler and the nearby repository items create forms from the repository
            // namespace; each click builds a fresh instance, so several draft or receipt windows
            // can be open at once.
            repository.repositoryDraft o=new repository.repositoryDraft();
            o.Show(this);
        }

        private void groupBox1_Enter(object sender, EventArgs e)
        {

        }

        private void گزارشموجویانبارToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The inventory remaining report is gated, while the neighbouring draft and receipt
            // reports below open without any check.
            if (data.userAccess(userAccount.userId, "1127") != "0")
            {
                accounting.reports.reportRepositoryRemaining o = new reports.reportRepositoryRemaining();
                o.Show(this);

            }
            else
            {
                MessageBox.Show(this, ".شما اجازه دسترسی به این بخش را ندارید", "پیام برنامه",
                                 MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        private void گزارشحـوالـهانبارToolStripMenuItem_Click(object sender, EventArgs e)
        {
            repository.repositoryDraftReport o = new repository.repositoryDraftReport();
            o.Show(this);
        }

        private void گزارشرسیدهایتلقیقیToolStripMenuItem_Click(object sender, EventArgs e)
        {
            repository.ComprehensiveRepositoryReceiptReport o = new repository.ComprehensiveRepositoryReceiptReport();
            o.Show(this);
        }

        private void گزارشحوالههایتلفیقیToolStripMenuItem_Click(object sender, EventArgs e)
        {
            repository.ComprehensiveRepositoryDraftReport o = new repository.ComprehensiveRepositoryDraftReport();
            o.Show(this);
        }

        private void گزارشحوالهتلفیقیریالیToolStripMenuItem_Click(object sender, EventArgs e)
        {
            repository.ComprehensiveRepositoryDraftWithFeeReport o = new repository.ComprehensiveRepositoryDraftWithFeeReport();
            o.Show(this);
        }

        private void حوالهانبارToolStripMenuItem_Click(object sender, EventArgs e)
        {
            repository.repositoryReceipt o = new repository.repositoryReceipt();
            o.Show(this);
        }

        private void گزارشرسیدانبارToolStripMenuItem_Click(object sender, EventArgs e)
        {
            repository.repositoryReceiptReport o = new repository.repositoryReceiptReport();
            o.Show(this);
        }

        private void ویرایشرسیدانبارToolStripMenuItem_Click(object sender, EventArgs e)
        {
            repository.listOfRepositoryReceiptForEdit o = new repository.listOfRepositoryReceiptForEdit();
            o.Show(this);
        }

        private void toolStripMenuItem16_Click(object sender, EventArgs e)
        {
            // Opens the closed-accounting window from the establishment namespace with no access
            // check and no modal wait.
            establishment.closedAccounting o = new establishment.closedAccounting();
            o.Show(this);
        }

        private void گزارشرسیدتلفیقیریالیToolStripMenuItem_Click(object sender, EventArgs e)
        {
            repository.ComprehensiveRepositoryReceiptWithFeeReport o = new repository.ComprehensiveRepositoryReceiptWithFeeReport();
            o.Show(this);
        }

        private void ریالیکردنرسیدانبارToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Converting receipts and returning them from that conversion are two separate list
            // windows; this code does not stop both from being open at the same time.
            repository.listOfReceiptToRialy o = new repository.listOfReceiptToRialy();
            o.Show(this);
        }

        private void برگشتازریالیکردنرسیدانبارToolStripMenuItem_Click(object sender, EventArgs e)
        {
            repository.listOfReialyReceiptToReturned o = new repository.listOfReialyReceiptToReturned();
            o.Show(this);
        }

        private void ویرایشحوالهانبارToolStripMenuItem_Click(object sender, EventArgs e)
        {
            repository.listOfRepositoryDraftForEdit o = new repository.listOfRepositoryDraftForEdit();
            o.Show(this);
        }

        private void گزارشکالاهاToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            // The commodities report is gated by its own code before it is created.
            if (data.userAccess(userAccount.userId, "1128") != "0")
            {
                accounting.reports.commodityReport o = new reports.commodityReport();
                o.Show(this);

            }
            else
            {
                MessageBox.Show(this, ".شما اجازه دسترسی به این بخش را ندارید", "پیام برنامه",
                                 MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        private void انتقالبینانبارToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Warehouse operations use code strings from a different numeric series than the
            // report items; the check itself is identical, comparing the result against "0".
            if (data.userAccess(userAccount.userId, "0513") != "0")
            {
                operations.transferBetweenRepository o = new operations.transferBetweenRepository();
                o.Show(this);

            }
            else
            {
                MessageBox.Show(this, ".شما اجازه دسترسی به این بخش را ندارید", "پیام برنامه",
                                 MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        private void ثبتشمارشانبارToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            // Entering a warehouse count and confirming it are gated by two different codes, so a
            // user may be allowed one without the other; this handler does not enforce that an
            // entry exists before confirmation.
            if (data.userAccess(userAccount.userId, "0518") != "0")
            {
                operations.warehouseHandling.warehouseHandlingEntry o = new operations.warehouseHandling.warehouseHandlingEntry();
                o.Show(this);

            }
            else
            {
                MessageBox.Show(this, ".شما اجازه دسترسی به این بخش را ندارید", "پیام برنامه",
                                 MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        private void تائیدشمارشانبارToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            // The confirmation window opens independently of the entry window above; any ordering
            // between entering and confirming counts is left to those forms.
            if (data.userAccess(userAccount.userId, "0519") != "0")
            {
                operations.warehouseHandling.ConfirmWarehouseHandling o = new operations.warehouseHandling.ConfirmWarehouseHandling();
                o.Show(this);

            }
            else
            {
                MessageBox.Show(this, ".شما اجازه دسترسی به این بخش را ندارید", "پیام برنامه",
                                 MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        private void گزارشانبارگردانیToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            if (data.userAccess(userAccount.userId, "0520") != "0")
            {

            }
            else
            {
                // When the code is denied, the user sees the same denial message as every other
                // gated item.
                MessageBox.Show(this, ".شما اجازه دسترسی به این بخش را ندارید", "پیام برنامه",
                                 MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        private void گزارشحوالههایخروجیToolStripMenuItem_Click(object sender, EventArgs e)
        {
            repository.repositoryDraftEntryReport o = new repository.repositoryDraftEntryReport();
            o.Show(this);
        }

        private void گزارشحوالهتلفیقیخروجیToolStripMenuItem_Click(object sender, EventArgs e)
        {
            repository.ComprhensiveRepositoryDraftEntryReport o = new repository.ComprhensiveRepositoryDraftEntryReport();
            o.Show(this);
        }

        private void بررسیمغایرتهاسندهایحسابداریToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Opens the accounting-records discrepancy check as an ordinary owned window with no
            // access check.
            accountings.DiscrepanciesInAccountingRecords o= new accountings.DiscrepanciesInAccountingRecords();
            o.Show(this);
        }

        private void button1_Click(object sender, EventArgs e)
        {

        }

        private void Form1_ResizeEnd(object sender, EventArgs e)
        {


        }

        private void Form1_MaximumSizeChanged(object sender, EventArgs e)
        {

        }

        private void بررسیخطاهایبرنامهToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The error review window from the settings namespace opens the same way, owned by the
            // main form and with no access check.
            settings.reviewErrors o = new settings.reviewErrors();
            o.Show(this);
        }

        /// <summary>
        /// Standard Form disposal: runs when the form is closed or disposed and releases the
        /// designer-created components container along with the form itself.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // disposing is true only on an explicit Dispose call, not during finalization, so
            // managed components are released only when it is still valid to touch them; the null
            // check covers a form that never created the container.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            // The base call must still run in every case, because Form uses it to destroy its
            // window handle and dispose its child controls.
            base.Dispose(disposing);
        }
    }
}
