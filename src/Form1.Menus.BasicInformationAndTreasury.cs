/*
 * Connects the main window's menu items to the forms they open. Most handlers follow one pattern.
 * They pass userAccount.userId and a four-digit permission code string to data.userAccess, open a
 * fresh instance of the target form owned by this window when the result is anything other than
 * "0", and otherwise show a right-to-left denial message box. A few handlers open their form with
 * no check, one is gated by versionControl.demostatus instead of a permission code, and one shared
 * report form receives a type string before it is shown. No state is kept between clicks; every
 * click builds a new form object.
 */
using accounting.accountings;
using accounting.basicInformation;
using accounting.budget;
using accounting.edit;
using accounting.operations;
using accounting.operations.received;
using accounting.operations.transfer;
using accounting.reports;
using accounting.settings;
using accounting.treasury;
using System;
using System.Windows.Forms;

namespace accounting
{
    public partial class Form1 : Form
    {
        #region Menu

        private void تیکتToolStripMenuItem_Click(object sender, EventArgs e)
        {

        }

        private void معرفیمحصولToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // A new instance is built on every click, so clicking the item twice opens two
            // separate windows; nothing here looks for one that is already open.
            about.aboutProduct ab = new about.aboutProduct();
            // Show(this) opens the window modeless and owned by the main form, so it stays above
            // the main form and is minimized and closed along with it, while the main form stays
            // usable.
            ab.Show(this);
        }

        private void خروجToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Application.Exit asks every open form to close and then ends the message loops; a
            // FormClosing handler that sets Cancel can stop this and keep the application running.
            Application.Exit();
        }

        private void تنظیمسرورToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // No permission code is tested before this window opens, so the click alone decides
            // it, unlike the gated handlers below.
            settingServer settingserver = new settingServer();
            settingserver.Show(this);
        }

        #region اطلاعات پایه
        private void ایجادکاربریToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Only the exact string "0" blocks. A result of "1", any other text, an empty string
            // or null all let the form open, because null != "0" is true for C# strings. Code
            // "0102" is specific to this item.
            if (data.userAccess(userAccount.userId, "0102") != "0")
            {
                // The form object is created only inside the allowed branch, so a denied user
                // never causes the form's constructor to run.
                createUsers newuser = new createUsers();
                newuser.Show(this);
            }
            else
            {
                // Passing this as owner makes the box modal to the main form. The Hand icon shows
                // the error symbol, and the leading period is placed so it reads at the sentence
                // end when the Persian text is shown right to left.
                MessageBox.Show(this, ".شما اجازه دسترسی به این بخش را ندارید", "پیام برنامه", MessageBoxButtons.OK,
                 MessageBoxIcon.Hand);
            }
        }

        #endregion

        #region ویرایش طرف حساب

        private void ویرایشمشتریToolStripMenuItem_Click(object sender, EventArgs e)
        {

            // Each edit handler asks about its own code (0301, 0302 and 0303 here), so whether one
            // edit form opens depends only on what data.userAccess returns for that one code.
            if (data.userAccess(userAccount.userId, "0301") != "0")
            {

                // customerEdit is constructed with no arguments, so any customer choice happens
                // inside that form after it opens.
                customerEdit cusEdit = new customerEdit();
                cusEdit.Show(this);
            }
            else
            {
                MessageBox.Show(this, ".شما اجازه دسترسی به این بخش را ندارید", "پیام برنامه", MessageBoxButtons.OK,
                 MessageBoxIcon.Hand);
            }
        }

        private void ویرایشکارمندToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Same gate with code "0302"; a changed code here affects only whether employeeEdit
            // opens.
            if (data.userAccess(userAccount.userId, "0302") != "0")
            {
                employeeEdit editEmployee = new employeeEdit();
                editEmployee.Show(this);
            }
            else
            {
                MessageBox.Show(this, ".شما اجازه دسترسی به این بخش را ندارید", "پیام برنامه", MessageBoxButtons.OK,
                 MessageBoxIcon.Hand);
            }
        }

        private void toolStripMenuItem1_Click(object sender, EventArgs e)
        {
            // The designer-style handler name says nothing about its target; the body shows it
            // opens providerEdit under code "0303".
            if (data.userAccess(userAccount.userId, "0303") != "0")
            {
                providerEdit proEdit = new providerEdit();
                proEdit.Show(this);
            }
            else
            {
                MessageBox.Show(this, ".شما اجازه دسترسی به این بخش را ندارید", "پیام برنامه", MessageBoxButtons.OK,
                 MessageBoxIcon.Hand);
            }
        }

        #endregion

        private void ریسترمزکاربرانToolStripMenuItem_Click(object sender, EventArgs e)
        {

        }

        #region گزارشات حساب ها
        private void مشتریToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The same accountSideReports class serves three handlers. This one uses code "1105"
            // and sends type "1", and the next two send "2" and "3".
            if (data.userAccess(userAccount.userId, "1105") != "0")
            {
                accountSideReports accAccount = new accountSideReports();
                // type is a string assigned after construction but before Show, so the value is
                // already set when the form's Load event fires; assigning it after Show would come
                // too late for anything read during loading.
                accAccount.type = "1";
                accAccount.Show(this);
            }
            else
            {
                MessageBox.Show(this, ".شما اجازه دسترسی به این بخش را ندارید", "پیام برنامه", MessageBoxButtons.OK,
                 MessageBoxIcon.Hand);
            }
        }

        private void تامینکنندهToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Identical flow to the previous handler with only two values changed: permission
            // "1106" and type "2". Both must be kept in step when this item is edited.
            if (data.userAccess(userAccount.userId, "1106") != "0")
            {
                accountSideReports accAccount = new accountSideReports();
                accAccount.type = "2";
                accAccount.Show(this);
            }
            else
            {
                MessageBox.Show(this, ".شما اجازه دسترسی به این بخش را ندارید", "پیام برنامه", MessageBoxButtons.OK,
                 MessageBoxIcon.Hand);
            }
        }

        private void کارمندToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (data.userAccess(userAccount.userId, "1107") != "0")
            {
                accountSideReports accAccount = new accountSideReports();
                // Third variant of the shared report: code "1107" paired with type "3".
                accAccount.type = "3";
                accAccount.Show(this);
            }
            else
            {
                MessageBox.Show(this, ".شما اجازه دسترسی به این بخش را ندارید", "پیام برنامه", MessageBoxButtons.OK,
                 MessageBoxIcon.Hand);
            }
        }
        #endregion

        #region اطلاعات اصلی

        private void ثبتاولیهکالاToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Gate for declareCommodity uses code "0109"; a denial shows the same message box as
            // every other gated item.
            if (data.userAccess(userAccount.userId, "0109") != "0")
            {
                declareCommodity declareCommodity = new declareCommodity();
                declareCommodity.Show(this);
            }
            else
            {
                MessageBox.Show(this, ".شما اجازه دسترسی به این بخش را ندارید", "پیام برنامه", MessageBoxButtons.OK,
                 MessageBoxIcon.Hand);
            }
        }

        private void ثبتاطلاعاتفروشگاهToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Code "0112" controls entryStoryInformations. The call is made on every click, so a
            // change in the user's access takes effect at the next click without restarting.
            if (data.userAccess(userAccount.userId, "0112") != "0")
            {
                entryStoryInformations entryInformation = new entryStoryInformations();
                entryInformation.Show(this);
            }
            else
            {
                MessageBox.Show(this, ".شما اجازه دسترسی به این بخش را ندارید", "پیام برنامه", MessageBoxButtons.OK,
                 MessageBoxIcon.Hand);
            }
        }

        private void تعریفانبارToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // declareRepository opens under code "0113".
            if (data.userAccess(userAccount.userId, "0113") != "0")
            {
                declareRepository declarerepository = new declareRepository();
                declarerepository.Show(this);
            }
            else
            {
                MessageBox.Show(this, ".شما اجازه دسترسی به این بخش را ندارید", "پیام برنامه", MessageBoxButtons.OK,
                 MessageBoxIcon.Hand);
            }
        }

        private void ثبتکالاToolStripMenuItem_Click(object sender, EventArgs e)
        {

        }

        #endregion

        private void پشتیبانگیریToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // This item is gated by the demo flag, not by a permission code. When demostatus is
            // false backupDatabase opens; when it is true the notice below appears, and
            // data.userAccess is never called either way.
            if (versionControl.demostatus == false)
            {

                backupDatabase bd = new backupDatabase();
                bd.Show(this);
            }
            else
            {
                // This message differs from the permission denial: it says the feature is not
                // available in the training (demo) edition, so a user can tell the two refusals
                // apart.
                MessageBox.Show(this, ".در نسخه آموزش ( دمو ) امکان فوق مقدور نیست ", "پیام برنامه", MessageBoxButtons.OK,
             MessageBoxIcon.Hand);
            }
        }

        #region گزارشات خرید

        private void toolStripMenuItem2_Click(object sender, EventArgs e)
        {
            // The generic handler name hides the target; the body opens buyFactorReport under code
            // "1113".
            if (data.userAccess(userAccount.userId, "1113") != "0")
            {
                buyFactorReport buyFactorReport = new buyFactorReport();
                buyFactorReport.Show(this);
            }
            else
            {
                MessageBox.Show(this, ".شما اجازه دسترسی به این بخش را ندارید", "پیام برنامه", MessageBoxButtons.OK,
                 MessageBoxIcon.Hand);
            }
        }

        #endregion

        private void فاکتورخریدToolStripMenuItem_Click(object sender, EventArgs e)
        {

        }

        private void گزارشماندهسرفصلToolStripMenuItem_Click(object sender, EventArgs e)
        {

        }

        #region حسابداری

        private void سندحسابداریToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // accountingDocumentRegistration opens only when code "0804" does not return "0".
            if (data.userAccess(userAccount.userId, "0804") != "0")
            {
                accountingDocumentRegistration accDocumentRegistration = new accountingDocumentRegistration();
                accDocumentRegistration.Show(this);
            }
            else
            {
                MessageBox.Show(this, ".شما اجازه دسترسی به این بخش را ندارید", "پیام برنامه", MessageBoxButtons.OK,
                 MessageBoxIcon.Hand);
            }
        }

        private void گزارشماندهطرفحسابToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // reportCustomerRemaining is gated by code "1124" and takes no setup values before
            // Show, unlike the accountSideReports handlers.
            if (data.userAccess(userAccount.userId, "1124") != "0")
            {
                reportCustomerRemaining reportCustomerRemaining = new reportCustomerRemaining();
                reportCustomerRemaining.Show(this);
            }
            else
            {
                MessageBox.Show(this, ".شما اجازه دسترسی به این بخش را ندارید", "پیام برنامه", MessageBoxButtons.OK,
                 MessageBoxIcon.Hand);
            }
        }

        private void ثبتتیکتToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The body opens budgetAllocation under code "0901"; go by what is constructed here
            // rather than by the handler's name.
            if (data.userAccess(userAccount.userId, "0901") != "0")
            {
                budgetAllocation bgetAllocation = new budgetAllocation();
                bgetAllocation.Show(this);
            }
            else
            {
                MessageBox.Show(this, ".شما اجازه دسترسی به این بخش را ندارید", "پیام برنامه", MessageBoxButtons.OK,
                 MessageBoxIcon.Hand);
            }
        }

        #endregion

        private void ریستبرنامهToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // No permission or demo check comes before resetSomeTables opens; every click on this
            // item shows it.
            resetSomeTables reset = new resetSomeTables();
            reset.Show(this);
        }

        #region تعاریف اولیه
        private void ایجادصندوقToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // cash opens under code "0118". The local variable shares the type's name, which C#
            // allows because the type is still resolved in the constructor call.
            if (data.userAccess(userAccount.userId, "0118") != "0")
            {
                cash cash = new cash();
                cash.Show(this);
            }
            else
            {
                MessageBox.Show(this, ".شما اجازه دسترسی به این بخش را ندارید", "پیام برنامه", MessageBoxButtons.OK,
                 MessageBoxIcon.Hand);
            }
        }

        private void تعرفبانکToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Code "0114" for bank; as with cash, the variable name matches the type name.
            if (data.userAccess(userAccount.userId, "0114") != "0")
            {
                bank bank = new bank();
                bank.Show(this);
            }
            else
            {
                MessageBox.Show(this, ".شما اجازه دسترسی به این بخش را ندارید", "پیام برنامه", MessageBoxButtons.OK,
                 MessageBoxIcon.Hand);
            }
        }

        #endregion

        #region عملیات

        private void ثبتفروشToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // sellingFactor is gated by "0501". Each click opens an independent window, so several
            // can be open at once.
            if (data.userAccess(userAccount.userId, "0501") != "0")
            {
                sellingFactor sellingFactor = new sellingFactor();
                sellingFactor.Show(this);
            }
            else
            {
                MessageBox.Show(this, ".شما اجازه دسترسی به این بخش را ندارید", "پیام برنامه", MessageBoxButtons.OK,
                 MessageBoxIcon.Hand);
            }
        }

        private void ثبتخریدToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // entryBuyCommadity opens under "0502"; the code string is the only difference from
            // the selling handler's gate.
            if (data.userAccess(userAccount.userId, "0502") != "0")
            {
                entryBuyCommadity entryBuyCommadity = new entryBuyCommadity();
                entryBuyCommadity.Show(this);
            }
            else
            {
                MessageBox.Show(this, ".شما اجازه دسترسی به این بخش را ندارید", "پیام برنامه", MessageBoxButtons.OK,
                 MessageBoxIcon.Hand);
            }
        }

        #endregion

        #region موجودی انبار

        private void toolStripMenuItem4_Click(object sender, EventArgs e)
        {
            // Another designer-named handler: the body opens reportRepositoryRemaining under code
            // "1127".
            if (data.userAccess(userAccount.userId, "1127") != "0")
            {
                reportRepositoryRemaining reportRepositoryRemaining = new reportRepositoryRemaining();
                reportRepositoryRemaining.Show(this);
            }
            else
            {
                MessageBox.Show(this, ".شما اجازه دسترسی به این بخش را ندارید", "پیام برنامه", MessageBoxButtons.OK,
                 MessageBoxIcon.Hand);
            }
        }

        private void گزارشکالاهاToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // commodityReport is gated by "1128".
            if (data.userAccess(userAccount.userId, "1128") != "0")
            {
                commodityReport commodityReport = new commodityReport();
                commodityReport.Show(this);
            }
            else
            {
                MessageBox.Show(this, ".شما اجازه دسترسی به این بخش را ندارید", "پیام برنامه", MessageBoxButtons.OK,
                 MessageBoxIcon.Hand);
            }
        }

        #endregion

        private void نقدیToolStripMenuItem_Click(object sender, EventArgs e)
        {

        }

        private void بهحسابToolStripMenuItem_Click(object sender, EventArgs e)
        {

        }

        private void چکToolStripMenuItem_Click(object sender, EventArgs e)
        {

        }

        #region تعاریف بانکی

        private void تعریفحساببانکیToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // declaerBankAccount opens under "0115"; the class name is spelled as declared and
            // must be used exactly so.
            if (data.userAccess(userAccount.userId, "0115") != "0")
            {
                declaerBankAccount declarationBankAccount = new declaerBankAccount();
                declarationBankAccount.Show(this);
            }
            else
            {
                MessageBox.Show(this, ".شما اجازه دسترسی به این بخش را ندارید", "پیام برنامه", MessageBoxButtons.OK,
                 MessageBoxIcon.Hand);
            }
        }

        private void تعریفپایانهToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // declarePOS is gated by "0117".
            if (data.userAccess(userAccount.userId, "0117") != "0")
            {
                declarePOS declarePOS = new declarePOS();
                declarePOS.Show(this);
            }
            else
            {
                MessageBox.Show(this, ".شما اجازه دسترسی به این بخش را ندارید", "پیام برنامه", MessageBoxButtons.OK,
                 MessageBoxIcon.Hand);
            }
        }

        #endregion

        private void انتقالیToolStripMenuItem_Click(object sender, EventArgs e)
        {

        }

        private void دریافتToolStripMenuItem1_Click(object sender, EventArgs e)
        {

        }

        private void بهایتمامشدهکالایخریداریشدهToolStripMenuItem_Click(object sender, EventArgs e)
        {

        }

        #region ادامه ثبت خرید

        private void ادامهثبتخریدToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // continueFactoryBuying opens under "0506". It is created with no arguments, so any
            // choice of which record to continue happens inside that form.
            if (data.userAccess(userAccount.userId, "0506") != "0")
            {
                continueFactoryBuying continueBuy = new continueFactoryBuying();
                continueBuy.Show(this);
            }
            else
            {
                MessageBox.Show(this, ".شما اجازه دسترسی به این بخش را ندارید", "پیام برنامه", MessageBoxButtons.OK,
                 MessageBoxIcon.Hand);
            }
        }
        #endregion

        #region گزارش جامع فروش

        private void گزارشجامعفروشToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // comprehensiveSalesReport is gated by "1112".
            if (data.userAccess(userAccount.userId, "1112") != "0")
            {
                comprehensiveSalesReport salesReport = new comprehensiveSalesReport();
                salesReport.Show(this);
            }
            else
            {
                MessageBox.Show(this, ".شما اجازه دسترسی به این بخش را ندارید", "پیام برنامه", MessageBoxButtons.OK,
                 MessageBoxIcon.Hand);
            }
        }

        #endregion

        #region ادامه ثبت فروش

        private void ادامهثبتفروشToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // continueFactorSales opens under "0505", a different code from the buying
            // continuation's "0506", so each is granted on its own.
            if (data.userAccess(userAccount.userId, "0505") != "0")
            {
                continueFactorSales continueSell = new continueFactorSales();
                continueSell.Show(this);
            }
            else
            {
                MessageBox.Show(this, ".شما اجازه دسترسی به این بخش را ندارید", "پیام برنامه", MessageBoxButtons.OK,
                 MessageBoxIcon.Hand);
            }
        }
        #endregion

        #region کدینگ حسابداری

        private void کدینگحسابداریToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // viewAndCreateAccountingCoding is gated by code "0801".
            if (data.userAccess(userAccount.userId, "0801") != "0")
            {
                viewAndCreateAccountingCoding accountingCoding = new viewAndCreateAccountingCoding();
                accountingCoding.Show(this);
            }
            else
            {
                MessageBox.Show(this, ".شما اجازه دسترسی به این بخش را ندارید", "پیام برنامه", MessageBoxButtons.OK,
                 MessageBoxIcon.Hand);
            }
        }

        #endregion

        private void دریافتToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The type received comes from accounting.operations.received and is gated by "0601";
            // the local variable reuses the type's name.
            if (data.userAccess(userAccount.userId, "0601") != "0")
            {
                received received = new received();
                received.Show(this);
            }
            else
            {
                MessageBox.Show(this, ".شما اجازه دسترسی به این بخش را ندارید", "پیام برنامه", MessageBoxButtons.OK,
                 MessageBoxIcon.Hand);
            }
        }

        private void پرداختToolStripMenuItem_Click(object sender, EventArgs e)
        {

        }

        private void انتقالیToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            if (data.userAccess(userAccount.userId, "0603") != "0")
            {
                // FinancialTransfer opens under "0603". The type is found through the
                // accounting.operations.transfer using directive.
                FinancialTransfer financialTransfers = new FinancialTransfer();
                financialTransfers.Show(this);
            }
            else
            {
                MessageBox.Show(this, ".شما اجازه دسترسی به این بخش را ندارید", "پیام برنامه", MessageBoxButtons.OK,
                 MessageBoxIcon.Hand);
            }
        }

        private void ثبتچکToolStripMenuItem_Click(object sender, EventArgs e)
        {

        }

        private void بهایتمامشدهکالایخریداریشدهToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            // costOfCommodity is gated by "1129"; it is the populated one of the two similarly
            // named handlers.
            if (data.userAccess(userAccount.userId, "1129") != "0")
            {
                costOfCommodity costOfcommodit = new costOfCommodity();
                costOfcommodit.Show(this);
            }
            else
            {
                MessageBox.Show(this, ".شما اجازه دسترسی به این بخش را ندارید", "پیام برنامه", MessageBoxButtons.OK,
                 MessageBoxIcon.Hand);
            }
        }

        #region خزانه داری

        private void خرجچکToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Treasury check handlers each use their own code in the 06xx strings. Here
            // checkExpence opens under "0605".
            if (data.userAccess(userAccount.userId, "0605") != "0")
            {
                checkExpence checkExpence = new checkExpence();
                checkExpence.Show(this);
            }
            else
            {
                MessageBox.Show(this, ".شما اجازه دسترسی به این بخش را ندارید", "پیام برنامه", MessageBoxButtons.OK,
                 MessageBoxIcon.Hand);
            }
        }

        private void برگشتخرجچکToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // comeBackToCheckExpence is gated by "0606".
            if (data.userAccess(userAccount.userId, "0606") != "0")
            {
                comeBackToCheckExpence comeBackToCheckExpence = new comeBackToCheckExpence();
                comeBackToCheckExpence.Show(this);
            }
            else
            {
                MessageBox.Show(this, ".شما اجازه دسترسی به این بخش را ندارید", "پیام برنامه", MessageBoxButtons.OK,
                 MessageBoxIcon.Hand);
            }
        }

        private void ارسالبهبانکToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // sendToBankCheck opens under "0608".
            if (data.userAccess(userAccount.userId, "0608") != "0")
            {
                sendToBankCheck sendToBankCheck = new sendToBankCheck();
                sendToBankCheck.Show(this);
            }
            else
            {
                MessageBox.Show(this, ".شما اجازه دسترسی به این بخش را ندارید", "پیام برنامه", MessageBoxButtons.OK,
                 MessageBoxIcon.Hand);
            }
        }

        private void تعیینوتکلیفچکToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // checkStatusRegistory is gated by "0609"; the class name is spelled as declared.
            if (data.userAccess(userAccount.userId, "0609") != "0")
            {
                checkStatusRegistory checkStatusRegistory = new checkStatusRegistory();
                checkStatusRegistory.Show(this);
            }
            else
            {
                MessageBox.Show(this, ".شما اجازه دسترسی به این بخش را ندارید", "پیام برنامه", MessageBoxButtons.OK,
                 MessageBoxIcon.Hand);
            }
        }

        private void عودتچکبرگشتیبهصندوقToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // returnToChashReturnedCheck opens under "0610".
            if (data.userAccess(userAccount.userId, "0610") != "0")
            {
                returnToChashReturnedCheck returnToChashReturnedCheck = new returnToChashReturnedCheck();
                returnToChashReturnedCheck.Show(this);
            }
            else
            {
                MessageBox.Show(this, ".شما اجازه دسترسی به این بخش را ندارید", "پیام برنامه", MessageBoxButtons.OK,
                 MessageBoxIcon.Hand);
            }
        }

        private void عودتچکبهطرفحسابToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // comingBackCheckToAccountSide is gated by "0611".
            if (data.userAccess(userAccount.userId, "0611") != "0")
            {
                comingBackCheckToAccountSide comingBackCheckToAccountSide = new comingBackCheckToAccountSide();
                comingBackCheckToAccountSide.Show(this);
            }
            else
            {
                MessageBox.Show(this, ".شما اجازه دسترسی به این بخش را ندارید", "پیام برنامه", MessageBoxButtons.OK,
                 MessageBoxIcon.Hand);
            }
        }

        private void چکهایحقوقیشدهToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // lawedChecks opens under "0612".
            if (data.userAccess(userAccount.userId, "0612") != "0")
            {
                lawedChecks lawedChecks = new lawedChecks();
                lawedChecks.Show(this);
            }
            else
            {
                MessageBox.Show(this, ".شما اجازه دسترسی به این بخش را ندارید", "پیام برنامه", MessageBoxButtons.OK,
                 MessageBoxIcon.Hand);
            }
        }

        private void عودتچکهایحقوقیشدهبهصندوقToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // returnLawedChecksToChash is gated by "0613".
            if (data.userAccess(userAccount.userId, "0613") != "0")
            {
                returnLawedChecksToChash returnLawedChecksToChash = new returnLawedChecksToChash();
                returnLawedChecksToChash.Show(this);
            }
            else
            {
                MessageBox.Show(this, ".شما اجازه دسترسی به این بخش را ندارید", "پیام برنامه", MessageBoxButtons.OK,
                 MessageBoxIcon.Hand);
            }
        }

        #region گزارش چک
        private void گزارشچکهایپرداختیToolStripMenuItem_Click(object sender, EventArgs e)
        {

        }

        private void گزارشچکهایدریافتیToolStripMenuItem1_Click(object sender, EventArgs e)
        {

        }

        private void گزارشچکهایدریافتیToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // reportCheckReceivedFromAccountSide opens under "1109"; the similarly named handler
            // just above this one is the other item with a near-identical name.
            if (data.userAccess(userAccount.userId, "1109") != "0")
            {
                reportCheckReceivedFromAccountSide reportCheckReceivedFromAccountSide = new reportCheckReceivedFromAccountSide();
                reportCheckReceivedFromAccountSide.Show(this);
            }
            else
            {
                MessageBox.Show(this, ".شما اجازه دسترسی به این بخش را ندارید", "پیام برنامه", MessageBoxButtons.OK,
                 MessageBoxIcon.Hand);
            }
        }

        private void گزارشچکهایصادرهToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // reportCheckPeymentToAccountSide is gated by "1110".
            if (data.userAccess(userAccount.userId, "1110") != "0")
            {
                reportCheckPeymentToAccountSide reportCheckPeymentToAccountSide = new reportCheckPeymentToAccountSide();
                reportCheckPeymentToAccountSide.Show(this);
            }
            else
            {
                MessageBox.Show(this, ".شما اجازه دسترسی به این بخش را ندارید", "پیام برنامه", MessageBoxButtons.OK,
                 MessageBoxIcon.Hand);
            }
        }
        #endregion

        #endregion

        private void پرداختToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            if (data.userAccess(userAccount.userId, "0602") != "0")
            {
                // The type is written as operations.peyment.peyment because its namespace is not
                // among the using directives; inside namespace accounting, the prefix operations
                // resolves to accounting.operations. The code is "0602".
                operations.peyment.peyment peyment = new operations.peyment.peyment();
                peyment.Show(this);
            }
            else
            {
                MessageBox.Show(this, ".شما اجازه دسترسی به این بخش را ندارید", "پیام برنامه", MessageBoxButtons.OK,
                 MessageBoxIcon.Hand);
            }
        }

        private void صدورپیشفاکتورToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (data.userAccess(userAccount.userId, "0511") != "0")
            {
                // preInvoice is named through its namespace and gated by "0511".
                operations.preInvoice preInvoice = new operations.preInvoice();
                preInvoice.Show(this);
            }
            else
            {
                MessageBox.Show(this, ".شما اجازه دسترسی به این بخش را ندارید", "پیام برنامه", MessageBoxButtons.OK,
                 MessageBoxIcon.Hand);
            }
        }

        private void قطعیکردنپیشفاکتورToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (data.userAccess(userAccount.userId, "0512") != "0")
            {
                // finalizingTheInvoice opens under "0512", a separate grant from issuing the
                // pre-invoice under "0511".
                operations.finalizingTheInvoice finalizingTheInvoice = new operations.finalizingTheInvoice();
                finalizingTheInvoice.Show(this);
            }
            else
            {
                MessageBox.Show(this, ".شما اجازه دسترسی به این بخش را ندارید", "پیام برنامه", MessageBoxButtons.OK,
                 MessageBoxIcon.Hand);
            }
        }

        private void ثبتعملیاتچکصادرهToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (data.userAccess(userAccount.userId, "0614") != "0")
            {
                // determiningAndAssigningPaidChecks is gated by "0614".
                determiningAndAssigningPaidChecks determiningAndAssigningPaidChecks = new determiningAndAssigningPaidChecks();
                determiningAndAssigningPaidChecks.Show(this);
            }
            else
            {
                MessageBox.Show(this, ".شما اجازه دسترسی به این بخش را ندارید", "پیام برنامه", MessageBoxButtons.OK,
                 MessageBoxIcon.Hand);
            }
        }

        private void toolStripMenuItem9_Click(object sender, EventArgs e)
        {
            // notificationsSettings opens with no permission or demo check.
            notificationsSettings notification = new notificationsSettings();
            notification.Show(this);
        }

        private void گزارشسندحسابداریToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (data.userAccess(userAccount.userId, "0810") != "0")
            {
                // The form is named by its full namespace path,
                // accounting.reports.ReportDocuments, and gated by "0810".
                accounting.reports.ReportDocuments re = new accounting.reports.ReportDocuments();
                re.Show(this);
            }
            else
            {
                MessageBox.Show(this, ".شما اجازه دسترسی به این بخش را ندارید", "پیام برنامه", MessageBoxButtons.OK,
                 MessageBoxIcon.Hand);
            }
        }

        private void ایجاددسترسیToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // userAccessControl opens under code "0103". Code "0102" gates createUsers above, so
            // granting one does not grant the other.
            if (data.userAccess(userAccount.userId, "0103") != "0")
            {
                userAccessControl userAccessControl = new userAccessControl();
                userAccessControl.Show(this);
            }
            else
            {
                MessageBox.Show(this, ".شما اجازه دسترسی به این بخش را ندارید", "پیام برنامه", MessageBoxButtons.OK,
                 MessageBoxIcon.Hand);
            }
        }
        #endregion
    }
}
