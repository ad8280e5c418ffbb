/*
 * Handles clicks on the main window's menu items and the main window's closing event, opening
 * forms from the establishment, treasury, reports, basicInformation, operations, Taxpayer, budget,
 * notice, edit, settings, accountings and production namespaces. Most handlers follow one pattern.
 * Each passes the current userAccount.userId and a four-digit permission code to data.userAccess,
 * opens the matching form owned by Form1 when the answer is anything other than the string "0",
 * and otherwise shows an error message box. The establishment-return handler adds a chain of
 * store-level lookups through data.existItem that share Form1's sortTimeStream and exist fields.
 * Form1_FormClosing can cancel shutdown and open a backup form, depending on exitStatus.status and
 * the user's answer.
 */
using System;
using System.Windows.Forms;
using System.Management;
using System.Dynamic;
using System.Diagnostics;
using System.Net.NetworkInformation;

using accounting.repository;
using accounting.basicInformation;

namespace accounting
{
    public partial class Form1 : Form
    {

        /// <summary>
        /// Opens returnedEstablishmentDocuments only after a fixed chain of gates passes in order:
        /// permission 0214, then an establishmentDocument row for store.storeCode, then no row for
        /// that store in repositoryClosed, documentsClosed or accountingRecentClosed. The first
        /// gate that fails shows its own error message and stops, so later lookups never run. For
        /// example, if both repositoryClosed and documentsClosed have rows for the store, only the
        /// repositoryClosed message appears.
        /// </summary>
        private void برگشتازسندحسابداریاستقرارToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The string "0" from data.userAccess is the only value treated as denial; any other
            // returned string grants access, and the same rule holds for every permission check in
            // this file.
            if (data.userAccess(userAccount.userId, "0214") != "0")
            {
                // The result is kept in the Form1 field sortTimeStream rather than a local. "0" is
                // what the code treats as no establishment document for this store, and any other
                // value is handed to the opened form below.
                sortTimeStream = data.existItem("establishmentDocument", "storeCode", "sortTimeStream", store.storeCode);
                if (sortTimeStream != "0")
                {
                    // The Form1 field exist is overwritten by each of the three closing lookups,
                    // so after this chain it only reflects the last table checked. Every lookup
                    // must come back "0" for the handler to continue.
                    exist = data.existItem("repositoryClosed", "storeCode", "trackingCode", store.storeCode);
                    if (exist == "0")
                    {
                        exist = data.existItem("documentsClosed", "storeCode", "trackingCode", store.storeCode);
                        if (exist == "0")
                        {
                            // Unlike the two lookups before it, this one reads documentCode
                            // instead of trackingCode, but it is still compared only against "0".
                            exist = data.existItem("accountingRecentClosed", "storeCode", "documentCode", store.storeCode);
                            if (exist == "0")
                            {
                                accounting.establishment.returnedEstablishmentDocuments x = new establishment.returnedEstablishmentDocuments();
                                // Assigned after construction and before Show. The form's
                                // constructor cannot see this value, but code in the form that
                                // runs when it is shown, or later, can.
                                x.sortTimeStream = sortTimeStream;
                                x.Show(this);
                            }
                            else
                                MessageBox.Show(this, ".لطفاً دقت کنید!  به دلیل بسته بودن سند های موقت حذف سند استقرار امکان پذیر نمی باشد", "پیام برنامه", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                        else

                            MessageBox.Show(this, ".لطفاً دقت کنید!  به دلیل بسته بودن اسناد خزانه داری حذف سند استقرار امکان پذیر نمی باشد", "پیام برنامه", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    else
                        MessageBox.Show(this, ".لطفاً دقت کنید!  به دلیل بسته بودن انبار حذف سند استقرار امکان پذیر نمی باشد", "پیام برنامه", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                else
                    MessageBox.Show(this, ".لطفاً دقت کنید!  برای استقرا سند حسابداری صادر نشده است", "پیام برنامه", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            else
                MessageBox.Show(this, ".شما اجازه دسترسی به این بخش را ندارید", "پیام برنامه", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        private void شرکتسازندهToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Builds a ProcessStartInfo from a fixed address string and passes it to
            // Process.Start. Unlike most items in this file, no data.userAccess check runs first.
            System.Diagnostics.ProcessStartInfo sp = new System.Diagnostics.ProcessStartInfo("www.softwarevendor.example");
            System.Diagnostics.Process.Start(sp);

        }

        private void نقدکردنچکToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Treasury forms in this file use codes starting with 06: 0604 here, 0607 for moving
            // cheques between cash boxes and 0618 for editing payable cheque status.
            if (data.userAccess(userAccount.userId, "0604") != "0")
            {
                accounting.treasury.checkCashing x = new accounting.treasury.checkCashing();
                x.Show(this);
            }
            else
                MessageBox.Show(this, ".شما اجازه دسترسی به این بخش را ندارید", "پیام برنامه", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        private void گزارشماندهصندوقToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Report forms from the reports namespace use codes in the 11xx range in this file:
            // 1114, 1116, 1117, 1122, 1123 and 1125.
            if (data.userAccess(userAccount.userId, "1122") != "0")
            {
                accounting.reports.cashsRemainingReport x = new accounting.reports.cashsRemainingReport();
                x.Show(this);
            }
            else
                MessageBox.Show(this, ".شما اجازه دسترسی به این بخش را ندارید", "پیام برنامه", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        private void تسویهحسابکالاامانیارسالیToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (data.userAccess(userAccount.userId, "0515") != "0")
            {
            }
            else
                MessageBox.Show(this, ".شما اجازه دسترسی به این بخش را ندارید", "پیام برنامه", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        private void ثبتدریافتکالابصورتدریافتیToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Code 0516 sits with the other 05xx codes that guard the trust and the
            // continue-service-sales and continue-service-buying items.
            if (data.userAccess(userAccount.userId, "0516") != "0")
            {
                accounting.operations.trust.getTrustCommodity x = new accounting.operations.trust.getTrustCommodity();
                x.Show(this);
            }
            else
                MessageBox.Show(this, ".شما اجازه دسترسی به این بخش را ندارید", "پیام برنامه", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        private void تسویهحسابکالاامانیدریافتیToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (data.userAccess(userAccount.userId, "0517") != "0")
            {
            }
            else
                MessageBox.Show(this, ".شما اجازه دسترسی به این بخش را ندارید", "پیام برنامه", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        private void برگشتعودتکالاامانیارسالیToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (data.userAccess(userAccount.userId, "0523") != "0")
            {
            }
            else
                MessageBox.Show(this, ".شما اجازه دسترسی به این بخش را ندارید", "پیام برنامه", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        private void برگشتعودتکالاامانیدریافتیToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (data.userAccess(userAccount.userId, "0524") != "0")
            {
            }
            else
                MessageBox.Show(this, ".شما اجازه دسترسی به این بخش را ندارید", "پیام برنامه", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        private void گزارشانبارگردانیToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (data.userAccess(userAccount.userId, "0520") != "0")
            {
            }
            else
                MessageBox.Show(this, ".شما اجازه دسترسی به این بخش را ندارید", "پیام برنامه", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        private void گزارشماندهحسابToolStripMenuItem_Click(object sender, EventArgs e)
        {

            // Code 1123 directly follows 1122, which guards the cashsRemainingReport item above.
            // The two reports are granted by separate lookups.
            if (data.userAccess(userAccount.userId, "1123") != "0")
            {
                accounting.reports.reportBanksRemaining x = new accounting.reports.reportBanksRemaining();
                x.Show(this);
            }
            else
                MessageBox.Show(this, ".شما اجازه دسترسی به این بخش را ندارید", "پیام برنامه", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }


        private void toolStripMenuItem15_Click(object sender, EventArgs e)
        {
            // The menu item's generated name gives no hint of its purpose. The code opens
            // listOfFactorToSendTaxPayerSystem under permission 1001, in the same 10xx range as
            // the tax settings item below.
            if (data.userAccess(userAccount.userId, "1001") != "0")
            {
                accounting.Taxpayer.listOfFactorToSendTaxPayerSystem x = new Taxpayer.listOfFactorToSendTaxPayerSystem();
                x.Show(this);
            }
            else
                MessageBox.Show(this, ".شما اجازه دسترسی به این بخش را ندارید", "پیام برنامه", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

     
        private void تنظیمسامانهمودیانToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (data.userAccess(userAccount.userId, "1005") != "0")
            {
                taxSettings x = new taxSettings();
                // ShowDialog without an owner makes taxSettings modal. This handler does not
                // return, and Form1 takes no input, until the dialog closes. This differs from the
                // modeless Show(this) calls used everywhere else in this file.
                x.ShowDialog();
            }
            else
                MessageBox.Show(this, ".شما اجازه دسترسی به این بخش را ندارید", "پیام برنامه", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        private void قیمتگذاریکالاToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The basicInformation forms use 01xx codes: 0104 for customer groups, 0105 for units,
            // 0106 for commodity groups, 0107 for discount groups, 0108 for discount allocation
            // and 0110 for pricing.
            if (data.userAccess(userAccount.userId, "0110") != "0")
            {
                // Show(this) makes Form1 the owner, so the pricing form stays above the main
                // window and is minimized and closed with it. The same holds for every form opened
                // with Show(this) in this file.
                accounting.basicInformation.commodityPricing x = new commodityPricing();
                x.Show(this);
            }
            else
                MessageBox.Show(this, ".شما اجازه دسترسی به این بخش را ندارید", "پیام برنامه", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        private void ایجادگروهتخفیفToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (data.userAccess(userAccount.userId, "0107") != "0")
            {
                accounting.basicInformation.declareDiscount x = new declareDiscount();
                x.Show(this);
            }
            else
                MessageBox.Show(this, ".شما اجازه دسترسی به این بخش را ندارید", "پیام برنامه", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        private void ایجادگروهکالاToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (data.userAccess(userAccount.userId, "0106") != "0")
            {
                accounting.basicInformation.commodityGroup x = new basicInformation.commodityGroup();
                x.Show(this);
            }

            else
                MessageBox.Show(this, ".شما اجازه دسترسی به این بخش را ندارید", "پیام برنامه", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        private void ایجادToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (data.userAccess(userAccount.userId, "0105") != "0")
            {
                accounting.basicInformation.declareCommodityUnit x = new declareCommodityUnit();
                x.Show(this);
            }


            else
                MessageBox.Show(this, ".شما اجازه دسترسی به این بخش را ندارید", "پیام برنامه", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        private void ایجادگروهمشتریToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (data.userAccess(userAccount.userId, "0104") != "0")
            {
                accounting.basicInformation.decalerCustomersGroup x = new decalerCustomersGroup();
                x.Show(this);
            }
            else
                MessageBox.Show(this, ".شما اجازه دسترسی به این بخش را ندارید", "پیام برنامه", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        private void انتقالچکبینصندوقهاToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Uses treasury code 0607, a separate permission from 0604, which guards cheque
            // cashing.
            if (data.userAccess(userAccount.userId, "0607") != "0")
            {
                accounting.treasury.transferCheckBetweenCash x = new treasury.transferCheckBetweenCash();
                x.Show(this);
            }
            else
                MessageBox.Show(this, ".شما اجازه دسترسی به این بخش را ندارید", "پیام برنامه", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        private void ایجادزیرمجموعهتخیفاتToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (data.userAccess(userAccount.userId, "0108") != "0")
            {
                accounting.basicInformation.listOfDiscountForAllocation x = new listOfDiscountForAllocation();
                x.Show(this);
            }
            else
                MessageBox.Show(this, ".شما اجازه دسترسی به این بخش را ندارید", "پیام برنامه", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        private void گزارشتیکتToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Opens budget.budgetReport under 0903. The budget supplement item below uses 0902, so
            // the two share the 09xx range.
            if (data.userAccess(userAccount.userId, "0903") != "0")
            {
                accounting.budget.budgetReport x = new budget.budgetReport();
                x.Show(this);
            }
            else
                MessageBox.Show(this, ".شما اجازه دسترسی به این بخش را ندارید", "پیام برنامه", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        private void ارسالتیکتToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Creates and shows notice.sendingNotice without calling data.userAccess, so this
            // handler itself puts no permission limit on reaching the form.
            accounting.notice.sendingNotice x = new notice.sendingNotice();

            x.Show(this);
        } 

        private void متممبوجهToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Code 0902 guards supplementHistoryAllocation and is checked independently of 0903
            // for the budget report.
            if (data.userAccess(userAccount.userId, "0902") != "0")
            {
                accounting.budget.supplementHistoryAllocation x = new budget.supplementHistoryAllocation();
                x.Show(this);
            }
            else
                MessageBox.Show(this, ".شما اجازه دسترسی به این بخش را ندارید", "پیام برنامه", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        private void ویرایشوضعیتچکهایپرداختیToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Code 0618 guards removeOfStatusPayableChecks. It is the last of the 06xx treasury
            // codes used in this file.
            if (data.userAccess(userAccount.userId, "0618") != "0")
            {
                accounting.treasury.removeOfStatusPayableChecks x = new treasury.removeOfStatusPayableChecks();
                x.Show(this);
            }
            else
                MessageBox.Show(this, ".شما اجازه دسترسی به این بخش را ندارید", "پیام برنامه", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        private void صدورحوالهبینانبارToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Opens transferBetweenRepository directly. No permission code is consulted here,
            // unlike the transfer report item that checks 1114.
            accounting.operations.transferBetweenRepository x = new operations.transferBetweenRepository();
            x.Show(this);
        }


        private void toolStripMenuItem_Click(object sender, EventArgs e)
        {
        }

        private void ویرایشاتToolStripMenuItem_Click(object sender, EventArgs e)
        {
        }


        private void جستجویمشتریانToolStripMenuItem_Click(object sender, EventArgs e)
        {
        }


        private void بازیابیدیتابیسToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Gated on versionControl.demostatus instead of a permission code. When it is false
            // the restore form opens; when it is true an error message box is shown and nothing is
            // opened.
            if (versionControl.demostatus == false)
            {
                accounting.settings.restoreDataBase restore = new settings.restoreDataBase();
                restore.Show(this);
            }
            else
                MessageBox.Show(this, ".در نسخه آموزش ( دمو ) امکان فوق مقدور نیست ", "پیام برنامه", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
     
        private void ویرایشفاکتورخریدخدماتToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Code 0310 guards the service-purchase edit list. The password item below uses 0317
            // from the same 03xx range.
            if (data.userAccess(userAccount.userId, "0310") != "0")
            {
                accounting.edit.factorShoppingService.listOfServiceShoppingForEditing x = new edit.factorShoppingService.listOfServiceShoppingForEditing();
                x.Show(this);
            }
            else
                MessageBox.Show(this, ".شما اجازه دسترسی به این بخش را ندارید", "پیام برنامه", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        private void گزارشجامعانتقالیهایبینانبارهاToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Code 1114 guards the inter-repository transfer report, which is checked separately
            // from opening transferBetweenRepository itself.
            if (data.userAccess(userAccount.userId, "1114") != "0")
            {
                accounting.reports.transferRepositoryToRepositoryReport x = new reports.transferRepositoryToRepositoryReport();
                x.Show(this);
            }
            else
                MessageBox.Show(this, ".شما اجازه دسترسی به این بخش را ندارید", "پیام برنامه", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        private void انبارگردانیToolStripMenuItem_Click(object sender, EventArgs e)
        {
        }


        /// <summary>
        /// Runs for every attempt to close Form1. Because Form1 owns the forms opened with
        /// Show(this) in this file, letting the close go ahead also closes those forms.
        /// </summary>
        private void Form1_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Only exitStatus.status equal to 1 triggers the question; any other value lets the
            // window close with no prompt.
            if (exitStatus.status == 1)
            {
                // MessageBoxDefaultButton.Button2 makes No the default, so pressing Enter answers
                // No and keeps the program open. Answering Yes skips the block and the close
                // proceeds.
                if (DialogResult.No == MessageBox.Show(this, "آیا می خواهید از برنامه خارج شوید ؟ آیا نسخه پشتیبان تهیه کرده اید؟", "پیام برنامه", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2, MessageBoxOptions.RightAlign))
                {
                    // Setting e.Cancel stops the close before the backup form is shown. The user
                    // must close the main window again afterwards, and while status is still 1 the
                    // same question appears again.
                    e.Cancel = true;
                    accounting.settings.backupDatabase backup = new settings.backupDatabase();
                    backup.Show(this);
                }
            }

        }

        private void گزارشجامعخریدخدماتToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (data.userAccess(userAccount.userId, "1116") != "0")
            {
                accounting.reports.buyServiceFactorReport x = new reports.buyServiceFactorReport();
                x.Show(this);
            }
            else
                MessageBox.Show(this, ".شما اجازه دسترسی به این بخش را ندارید", "پیام برنامه", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        private void ریستکلیبرنامهToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Opens resetApplication directly, without a data.userAccess check in this handler.
            resetApplication x = new resetApplication();
            x.Show(this);
        }

        private void تغییررمزToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Code 0317 guards editPassword, so changing a password is subject to the same
            // grant-unless-"0" rule as every other permissioned item.
            if (data.userAccess(userAccount.userId, "0317") != "0")
            {
                accounting.edit.editPassword edit = new accounting.edit.editPassword();
                edit.Show(this);
            }
            else
                MessageBox.Show(this, ".شما اجازه دسترسی به این بخش را ندارید", "پیام برنامه", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        private void گزارشجامعمرکزهزینهToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Code 1117 guards costReport and is independent of the other 11xx report codes.
            if (data.userAccess(userAccount.userId, "1117") != "0")
            {
                accounting.reports.costReport x = new reports.costReport();
                x.Show(this);
            }
            else
                MessageBox.Show(this, ".شما اجازه دسترسی به این بخش را ندارید", "پیام برنامه", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        private void گزارشکاردکسعددیوریالیخدماتToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Code 1125 guards serviceCardexReport. It is the highest report code used in this
            // file.
            if (data.userAccess(userAccount.userId, "1125") != "0")
            {
                accounting.reports.serviceCardexReport x = new reports.serviceCardexReport();
                x.Show(this);
            }
            else
                MessageBox.Show(this, ".شما اجازه دسترسی به این بخش را ندارید", "پیام برنامه", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        private void ادامهثبتفروشخدماتToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Code 0507 guards continueServiceFactorSales, and 0508 below guards the matching
            // buying form, so sales and purchases are granted separately.
            if (data.userAccess(userAccount.userId, "0507") != "0")
            {
                accounting.operations.continueServiceFactorSales x = new operations.continueServiceFactorSales();
                x.Show(this);
            }
            else
                MessageBox.Show(this, ".شما اجازه دسترسی به این بخش را ندارید", "پیام برنامه", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        private void ادامهثبتخریدخدماتToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Code 0508 is checked on its own, so holding 0507 does not open this buying form.
            if (data.userAccess(userAccount.userId, "0508") != "0")
            {
                accounting.operations.continueServiceFactorBuying x = new operations.continueServiceFactorBuying();
                x.Show(this);
            }
            else
                MessageBox.Show(this, ".شما اجازه دسترسی به این بخش را ندارید", "پیام برنامه", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        private void سندهاییاداشتیToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The accountings forms use 08xx codes: 0806 for the nota document list, 0807 for
            // confirming, 0808 for returning from confirmation and 0809 for the confirmations
            // report.
            if (data.userAccess(userAccount.userId, "0806") != "0")
            {
                accounting.accountings.listOfNotaDocumentos x = new accounting.accountings.listOfNotaDocumentos();
                x.Show(this);
            }
            else
                MessageBox.Show(this, ".شما اجازه دسترسی به این بخش را ندارید", "پیام برنامه", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        private void تاییداسنادحسابداریToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Confirming documents is checked under 0807 only. Undoing a confirmation needs the
            // separate 0808 lookup below.
            if (data.userAccess(userAccount.userId, "0807") != "0")
            {
                accounting.accountings.listOfDocumentForConfirm x = new accounting.accountings.listOfDocumentForConfirm();
                x.Show(this);
            }
            else
                MessageBox.Show(this, ".شما اجازه دسترسی به این بخش را ندارید", "پیام برنامه", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        private void گزارشاسنادتاییدشدهToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Code 0809 guards documentConfirmsReport, so viewing confirmations is granted apart
            // from performing them.
            if (data.userAccess(userAccount.userId, "0809") != "0")
            {
                accounting.accountings.documentConfirmsReport x = new accounting.accountings.documentConfirmsReport();
                x.Show(this);
            }
            else
                MessageBox.Show(this, ".شما اجازه دسترسی به این بخش را ندارید", "پیام برنامه", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        private void برگشتازتاییداسنادحسابداریToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Checked under its own code 0808 rather than 0807, so confirming and returning from
            // confirmation are granted by separate permission lookups.
            if (data.userAccess(userAccount.userId, "0808") != "0")
            {
                accounting.accountings.ReturnedOfDocumentConfirms x = new accounting.accountings.ReturnedOfDocumentConfirms();
                x.Show(this);
            }
            else
                MessageBox.Show(this, ".شما اجازه دسترسی به این بخش را ندارید", "پیام برنامه", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        private void ثبتنامToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The production forms all use 07xx codes: 0701, 0703, 0704, 0707, 0708, 0709, 0710
            // and 0712.
            if (data.userAccess(userAccount.userId, "0707") != "0")
            {
                accounting.production.productionCommodity x = new accounting.production.productionCommodity();
                x.Show(this);
            }
            else
                MessageBox.Show(this, ".شما اجازه دسترسی به این بخش را ندارید", "پیام برنامه", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        private void ادامهتولیدبهنگامToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Code 0708 guards listOfProductionCommodityForContinue, which is separate from 0707,
            // the code that guards productionCommodity above.
            if (data.userAccess(userAccount.userId, "0708") != "0")
            {
                accounting.production.listOfProductionCommodityForContinue x = new accounting.production.listOfProductionCommodityForContinue();
                x.Show(this);
            }
            else
                MessageBox.Show(this, ".شما اجازه دسترسی به این بخش را ندارید", "پیام برنامه", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        private void گزارشجامعنامههاToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Code 0712 guards productionReport. It is the highest production code used here.
            if (data.userAccess(userAccount.userId, "0712") != "0")
            {
                accounting.production.productionReport x = new accounting.production.productionReport();
                x.Show(this);
            }
            else
                MessageBox.Show(this, ".شما اجازه دسترسی به این بخش را ندارید", "پیام برنامه", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        private void پاسخبهنامههاToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Code 0709 guards listOfProductionsForEdit and is checked independently of the
            // continue list under 0708.
            if (data.userAccess(userAccount.userId, "0709") != "0")
            {
                accounting.production.listOfProductionsForEdit x = new accounting.production.listOfProductionsForEdit();
                x.Show(this);
            }
            else
                MessageBox.Show(this, ".شما اجازه دسترسی به این بخش را ندارید", "پیام برنامه", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        private void ایجادفرمولتولیدToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Code 0701 guards productionFormula, while listing formulas (0703) and producing with
            // a formula (0704) are granted by their own codes.
            if (data.userAccess(userAccount.userId, "0701") != "0")
            {
                accounting.production.productionFormula x = new accounting.production.productionFormula();
                x.Show(this);
            }
            else
                MessageBox.Show(this, ".شما اجازه دسترسی به این بخش را ندارید", "پیام برنامه", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        private void لیستفرمولهایتولیدToolStripMenuItem_Click(object sender, EventArgs e)
        {
            
            // Code 0703 is checked on its own, so a user may be able to list formulas without
            // being able to create them under 0701.
            if (data.userAccess(userAccount.userId, "0703") != "0")
            {
             accounting.production.listOfProductionFormula x = new accounting.production.listOfProductionFormula();
             x.Show(this);
            }
            else
                MessageBox.Show(this, ".شما اجازه دسترسی به این بخش را ندارید", "پیام برنامه", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        private void تولیدمحصولبافرمولToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Code 0704 guards productionWithFormula, and it is looked up separately from both
            // formula-management codes above.
            if (data.userAccess(userAccount.userId, "0704") != "0")
            {
            accounting.production.productionWithFormula x = new accounting.production.productionWithFormula();
            x.Show(this);
            }
            else
                MessageBox.Show(this, ".شما اجازه دسترسی به این بخش را ندارید", "پیام برنامه", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        private void قیمتگذاریتولیدToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Code 0710 guards listOfProductionForCostOf. As in every permissioned handler here,
            // any userAccess result other than "0" opens the form, owned by Form1.
            if (data.userAccess(userAccount.userId, "0710") != "0")
            {
            accounting.production.listOfProductionForCostOf x = new accounting.production.listOfProductionForCostOf();
            x.Show(this);
            }
            else
                MessageBox.Show(this, ".شما اجازه دسترسی به این بخش را ندارید", "پیام برنامه", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
    }
}
