/*
 * Menu click handlers for the main window, kept in one part of the partial Form1 class. Most
 * handlers follow one pattern. They pass the current userAccount.userId and a four-character
 * permission code to data.userAccess. If the answer is anything other than the string "0", they
 * construct a new instance of the matching form and show it modeless with Form1 as owner. If the
 * answer is "0", they show a stop-icon permission-denied message owned by Form1 and open nothing.
 * The user id is read at click time, so the check always uses whoever is logged in when the item
 * is clicked.
 */
using accounting.accountings;
using accounting.basicInformation;
using accounting.edit;
using accounting.edit.cost;
using accounting.edit.factorReturnFormSelling;
using accounting.edit.factorReturnFormShopping;
using accounting.edit.factorSelling;
using accounting.edit.factorSellingService;
using accounting.edit.peyment;
using accounting.edit.received;
using accounting.edit.transfer;
using accounting.edit.transferRepositoryToRepository;
using accounting.establishment;
using accounting.operations;
using accounting.operations.cost;
using accounting.operations.trust;
using accounting.operations.warehouseHandling;
using accounting.reports;
using accounting.treasury;
using accounting.userManagement;
using System;
using System.Management;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Windows.Forms;
using Newtonsoft.Json;
using ZXing.Rendering;

namespace accounting
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Opens declareServices behind permission code "0111". The check comes before the
        /// constructor, so a denied user never causes the form to be built; moving the new above
        /// the if would run that construction for everyone.
        /// </summary>
        private void تعریفکالاخدماتToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Only the exact string "0" denies. The comparison is ordinal string equality, so any
            // other returned value opens the form. The code is a string literal rather than a
            // number, so its leading zero reaches userAccess intact.
            if (data.userAccess(userAccount.userId, "0111") != "0")
            {
                // A new instance is made on every click, so clicking twice opens two independent
                // windows of this form.
                declareServices obj = new declareServices();
                // Show(this) is modeless: the handler returns at once and Form1 stays usable.
                // Passing this makes Form1 the owner, so the child stays in front of the main
                // window and is minimized and closed along with it.
                obj.Show(this);
            }
            else
            {
                // The message box is owned by Form1 and is modal, so it blocks the main window
                // until it is dismissed. Nothing else happens on this path, and the denied form is
                // never constructed.
                MessageBox.Show(this, @".شما اجازه دسترسی به این بخش را ندارید", @"پیام برنامه", MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }
        }

        /// <summary>
        /// Same gate-then-open pattern, keyed on "0315" and opening resetUserPassword. The check
        /// runs again on each click rather than being cached, so a change of logged-in user is
        /// picked up without restarting Form1.
        /// </summary>
        private void مدیریتکاربرانToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (data.userAccess(userAccount.userId, "0315") != "0")
            {
                resetUserPassword obj = new resetUserPassword();
                // No reference to obj is kept after Show. A modeless form closed by the user
                // disposes itself, so this handler needs no cleanup.
                obj.Show(this);
            }
            else
            {
                MessageBox.Show(this, @".شما اجازه دسترسی به این بخش را ندارید", @"پیام برنامه", MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }
        }

        /// <summary>
        /// Guarded by "0317", a separate code from the one above. Holding one of these rights
        /// neither grants nor implies the other, because each handler makes its own independent
        /// call.
        /// </summary>
        private void ویرایشکاربریToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (data.userAccess(userAccount.userId, "0317") != "0")
            {
                editUsersAccount obj = new editUsersAccount();
                obj.Show(this);
            }
            else
            {
                MessageBox.Show(this, @".شما اجازه دسترسی به این بخش را ندارید", @"پیام برنامه", MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }
        }

        /// <summary>
        /// Opens editCommadity under "0318". The decision rests only on the single string returned
        /// for this user and code; no other role or group logic is applied here.
        /// </summary>
        private void ویرایشکالاوخدماتToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (data.userAccess(userAccount.userId, "0318") != "0")
            {
                editCommadity obj = new editCommadity();
                obj.Show(this);
            }
            else
            {
                MessageBox.Show(this, @".شما اجازه دسترسی به این بخش را ندارید", @"پیام برنامه", MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }
        }

        private void ریسترمزToolStripMenuItem_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Opens returnFromSale under "0509". Only the literal passed to userAccess ties this menu
        /// item to a right, so changing which right guards it means editing just that string.
        /// </summary>
        private void ثبتبرکشتازفروشToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (data.userAccess(userAccount.userId, "0509") != "0")
            {
                returnFromSale obj = new returnFromSale();
                obj.Show(this);
            }
            else
            {
                MessageBox.Show(this, @".شما اجازه دسترسی به این بخش را ندارید", @"پیام برنامه", MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }
        }

        /// <summary>
        /// Opens ReportDocuments under "0805", the same form class used elsewhere for listing, here
        /// presented with an editing caption.
        /// </summary>
        private void ویرایشسندحسابداریToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (data.userAccess(userAccount.userId, "0805") != "0")
            {
                ReportDocuments obj = new ReportDocuments();
                // Set after the constructor, so it overrides whatever caption the form gives
                // itself. It is also set before Show, so the window first appears with this title.
                // Only the caption changes here, not the form's behaviour.
                obj.Text = "انتخاب سند حسابداری  برای ویرایش";
                obj.Show(this);
            }
            else
            {
                MessageBox.Show(this, @".شما اجازه دسترسی به این بخش را ندارید", @"پیام برنامه", MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }
        }

        /// <summary>
        /// Opens reportCheckPeymentToAccountSide under "0616". Report forms are gated the same way
        /// as entry forms, and a denied user sees the same generic message with no hint of which
        /// code was refused.
        /// </summary>
        private void گزارشچکهایپرداختیToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            if (data.userAccess(userAccount.userId, "0616") != "0")
            {
                reportCheckPeymentToAccountSide obj = new reportCheckPeymentToAccountSide();
                obj.Show(this);
            }
            else
            {
                MessageBox.Show(this, @".شما اجازه دسترسی به این بخش را ندارید", @"پیام برنامه", MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }
        }

        /// <summary>
        /// Guarded by "0615", adjacent to the previous handler's code but checked on its own, so
        /// access to one check report says nothing about the other.
        /// </summary>
        private void گزارشچکهایدریافتیToolStripMenuItem2_Click(object sender, EventArgs e)
        {
            if (data.userAccess(userAccount.userId, "0615") != "0")
            {
                reportCheckReceivedFromAccountSide obj = new reportCheckReceivedFromAccountSide();
                obj.Show(this);
            }
            else
            {
                MessageBox.Show(this, @".شما اجازه دسترسی به این بخش را ندارید", @"پیام برنامه", MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }
        }

        /// <summary>
        /// Opens returnFormShopping under "0510". It is shown modeless, so several entry windows
        /// can be open beside the main form at once.
        /// </summary>
        private void ثبتبرگشتازخریدToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (data.userAccess(userAccount.userId, "0510") != "0")
            {
                returnFormShopping obj = new returnFormShopping();
                obj.Show(this);
            }
            else
            {
                MessageBox.Show(this, @".شما اجازه دسترسی به این بخش را ندارید", @"پیام برنامه", MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }
        }

        /// <summary>
        /// Opens editServices under "0319". The form instance is local to this handler, and Form1
        /// holds no field for it, so nothing here can reach the form after Show.
        /// </summary>
        private void ویرایشخدماتToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (data.userAccess(userAccount.userId, "0319") != "0")
            {
                editServices obj = new editServices();
                obj.Show(this);
            }
            else
            {
                MessageBox.Show(this, @".شما اجازه دسترسی به این بخش را ندارید", @"پیام برنامه", MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }
        }

        /// <summary>
        /// Opens sendedTrustCommadity under "0514". The denial branch is identical to the others,
        /// so a change to the message text has to be made in each handler separately.
        /// </summary>
        private void ثبتکالابهصورتامانیToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (data.userAccess(userAccount.userId, "0514") != "0")
            {
                sendedTrustCommadity obj = new sendedTrustCommadity();
                obj.Show(this);
            }
            else
            {
                MessageBox.Show(this, @".شما اجازه دسترسی به این بخش را ندارید", @"پیام برنامه", MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }
        }

        private void تنظیماتToolStripMenuItem_Click(object sender, EventArgs e)
        {
        }
        /// <summary>
        /// Opens transferBetweenRepository under "0513". It is a new window per click; Form1 does
        /// not check whether one is already open.
        /// </summary>
        private void حوالهبینانبارهاToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (data.userAccess(userAccount.userId, "0513") != "0")
            {
                transferBetweenRepository obj = new transferBetweenRepository();
                obj.Show(this);
            }
            else
            {
                MessageBox.Show(this, @".شما اجازه دسترسی به این بخش را ندارید", @"پیام برنامه", MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }
        }
        /// <summary>
        /// Opens commadityDataEntry under "0205". The declared type is written with its namespace
        /// and the constructor with the short name. Both resolve to
        /// accounting.establishment.commadityDataEntry through the using directive at the top.
        /// </summary>
        private void toolStripMenuItem6_Click(object sender, EventArgs e)
        {
            if (data.userAccess(userAccount.userId, "0205") != "0")
            {
                accounting.establishment.commadityDataEntry c = new commadityDataEntry();
                c.Show(this);
            }
            else
            {
                MessageBox.Show(this, @".شما اجازه دسترسی به این بخش را ندارید", @"پیام برنامه", MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }
        }

        /// <summary>
        /// This handler and the five after it open the RegisteringBeginningBalance forms, each
        /// behind its own code from "0207" to "0212". This one opens
        /// RegisteringBeginningBalanceAccountsReceivable.
        /// </summary>
        private void toolStripMenuItem5_Click(object sender, EventArgs e)
        {
            if (data.userAccess(userAccount.userId, "0207") != "0")
            {
                RegisteringBeginningBalanceAccountsReceivable obj = new RegisteringBeginningBalanceAccountsReceivable();
                obj.Show(this);
            }
            else
            {
                MessageBox.Show(this, @".شما اجازه دسترسی به این بخش را ندارید", @"پیام برنامه", MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }
        }

        /// <summary>
        /// Opens RegisteringBeginningBalanceAccountsPeyable under "0208". The type name is spelled
        /// as declared, so any rename of that class has to be matched here.
        /// </summary>
        private void toolStripMenuItem7_Click(object sender, EventArgs e)
        {
            if (data.userAccess(userAccount.userId, "0208") != "0")
            {
                RegisteringBeginningBalanceAccountsPeyable obj = new RegisteringBeginningBalanceAccountsPeyable();
                obj.Show(this);
            }
            else
            {
                MessageBox.Show(this, @".شما اجازه دسترسی به این بخش را ندارید", @"پیام برنامه", MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }
        }

        /// <summary>
        /// Opens RegisteringBeginningBalanceDocumentsReceivable under "0209", with the same owner
        /// and modeless behaviour as the other handlers.
        /// </summary>
        private void toolStripMenuItem8_Click(object sender, EventArgs e)
        {
            if (data.userAccess(userAccount.userId, "0209") != "0")
            {
                RegisteringBeginningBalanceDocumentsReceivable obj = new RegisteringBeginningBalanceDocumentsReceivable();
                obj.Show(this);
            }
            else
            {
                MessageBox.Show(this, @".شما اجازه دسترسی به این بخش را ندارید", @"پیام برنامه", MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }
        }

        /// <summary>
        /// Opens RegisteringBeginningBalanceDocumentsPeyable under "0210". Menu item names in this
        /// group are designer-generated and numbered, so the mapping from item to form lives only
        /// in these handler bodies.
        /// </summary>
        private void toolStripMenuItem10_Click(object sender, EventArgs e)
        {
            if (data.userAccess(userAccount.userId, "0210") != "0")
            {
                RegisteringBeginningBalanceDocumentsPeyable obj = new RegisteringBeginningBalanceDocumentsPeyable();
                obj.Show(this);
            }
            else
            {
                MessageBox.Show(this, @".شما اجازه دسترسی به این بخش را ندارید", @"پیام برنامه", MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }
        }

        /// <summary>
        /// Opens RegisteringBeginningBalanceOtherDocumentsReceivable under "0211". The right is
        /// checked at click time, not when the menu is built, so the item stays visible and
        /// clickable for denied users.
        /// </summary>
        private void toolStripMenuItem11_Click(object sender, EventArgs e)
        {
            if (data.userAccess(userAccount.userId, "0211") != "0")
            {
                RegisteringBeginningBalanceOtherDocumentsReceivable obj = new RegisteringBeginningBalanceOtherDocumentsReceivable();
                obj.Show(this);
            }
            else
            {
                MessageBox.Show(this, @".شما اجازه دسترسی به این بخش را ندارید", @"پیام برنامه", MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }
        }

        /// <summary>
        /// Opens RegisteringBeginningBalanceOtherDocumentsPayable under "0212", the last of the
        /// opening-balance group.
        /// </summary>
        private void toolStripMenuItem12_Click(object sender, EventArgs e)
        {
            if (data.userAccess(userAccount.userId, "0212") != "0")
            {
                RegisteringBeginningBalanceOtherDocumentsPayable obj = new RegisteringBeginningBalanceOtherDocumentsPayable();
                obj.Show(this);
            }
            else
            {
                MessageBox.Show(this, @".شما اجازه دسترسی به این بخش را ندارید", @"پیام برنامه", MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }
        }
        /// <summary>
        /// Opens cardexCommodityReport under "1126". Report codes in this file are passed exactly
        /// like the other codes; userAccess receives the raw string.
        /// </summary>
        private void گزارشکاردکسعددیوریالیکالاToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (data.userAccess(userAccount.userId, "1126") != "0")
            {
                cardexCommodityReport obj = new cardexCommodityReport();
                obj.Show(this);
            }
            else
            {
                MessageBox.Show(this, @".شما اجازه دسترسی به این بخش را ندارید", @"پیام برنامه", MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }
        }

        /// <summary>
        /// Opens discardedCommoditys under "0521". It follows the same gate, and a denial leaves no
        /// trace beyond the message box.
        /// </summary>
        private void کالاهایاسقاطیToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (data.userAccess(userAccount.userId, "0521") != "0")
            {
                discardedCommoditys obj = new discardedCommoditys();
                obj.Show(this);
            }
            else
            {
                MessageBox.Show(this, @".شما اجازه دسترسی به این بخش را ندارید", @"پیام برنامه", MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }
        }

        /// <summary>
        /// Opens the cost form from accounting.basicInformation under "0116".
        /// </summary>
        private void تعریفمرکزهزینهToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (data.userAccess(userAccount.userId, "0116") != "0")
            {
                // Written with its full namespace: several imported namespaces also end in cost,
                // such as accounting.edit.cost and accounting.operations.cost. The qualified name
                // pins the type to accounting.basicInformation and keeps the line readable
                // regardless of those imports.
                accounting.basicInformation.cost obj = new accounting.basicInformation.cost();
                obj.Show(this);
            }
            else
            {
                MessageBox.Show(this, @".شما اجازه دسترسی به این بخش را ندارید", @"پیام برنامه", MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }
        }
        private void toolStripSplitButton1_ButtonClick(object sender, EventArgs e)
        {
        }

        private void toolStripStatusLabel4_Click(object sender, EventArgs e)
        {
        }

        private void toolStripStatusLabel6_Click(object sender, EventArgs e)
        {
        }

        private void toolStripStatusLabel1_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Opens financialYear under "0201". As elsewhere, the form is constructed only after the
        /// right is confirmed, so its setup never runs for a denied user.
        /// </summary>
        private void ایجادسالمالیToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (data.userAccess(userAccount.userId, "0201") != "0")
            {
                financialYear obj = new financialYear();
                obj.Show(this);
            }
            else
            {
                MessageBox.Show(this, @".شما اجازه دسترسی به این بخش را ندارید", @"پیام برنامه", MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }
        }
        /// <summary>
        /// Opens warehouseHandlingEntry under "0518". Recording a count and confirming it (next
        /// handler) are separate items with separate codes, so a user can be allowed one without
        /// the other.
        /// </summary>
        private void ثبتشمارشانبارToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (data.userAccess(userAccount.userId , "0518") != "0")
            {
                warehouseHandlingEntry obj = new warehouseHandlingEntry();
                obj.Show(this);
            }
            else
            {
                MessageBox.Show(this, @".شما اجازه دسترسی به این بخش را ندارید", @"پیام برنامه", MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }
        }

        /// <summary>
        /// Opens ConfirmWarehouseHandling under "0519". It is modeless like the entry form, so both
        /// can be open at the same time if the user holds both rights.
        /// </summary>
        private void تائیدشمارشانبارToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (data.userAccess(userAccount.userId , "0519") != "0")
            {
                ConfirmWarehouseHandling obj = new ConfirmWarehouseHandling();
                obj.Show(this);
            }
            else
            {
                MessageBox.Show(this, @".شما اجازه دسترسی به این بخش را ندارید", @"پیام برنامه", MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }
        }

        /// <summary>
        /// Opens listOfShoppingForEditing under "0308". The edit handlers that follow each open a
        /// list form of their own rather than an editor directly.
        /// </summary>
        private void ویرایشفاکتورهایخریدToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (data.userAccess(userAccount.userId, "0308") != "0")
            {
                listOfShoppingForEditing obj = new listOfShoppingForEditing();
                obj.Show(this);
            }
            else
            {
                MessageBox.Show(this, @".شما اجازه دسترسی به این بخش را ندارید", @"پیام برنامه", MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }
        }



        /// <summary>
        /// Opens listOfSellingForEditing under "0307". The code differs from the purchase list's
        /// code, so selling and purchase edits are granted separately.
        /// </summary>
        private void ویرایشفاکتورفروشToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (data.userAccess(userAccount.userId, "0307") != "0")
            {
                listOfSellingForEditing obj = new listOfSellingForEditing();
                obj.Show(this);
            }
            else
            {
                MessageBox.Show(this, @".شما اجازه دسترسی به این بخش را ندارید", @"پیام برنامه", MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }
        }

        /// <summary>
        /// Opens listOfTransferRepositoryToRepositoryForEditing under "0314", a separate right from
        /// "0513", which guards the transfer entry form above.
        /// </summary>
        private void ویرایشToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (data.userAccess(userAccount.userId, "0314") != "0")
            {
                listOfTransferRepositoryToRepositoryForEditing obj = new listOfTransferRepositoryToRepositoryForEditing();
                obj.Show(this);
            }
            else
            {
                MessageBox.Show(this, @".شما اجازه دسترسی به این بخش را ندارید", @"پیام برنامه", MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }
        }

        /// <summary>
        /// Opens listOfReturnFormShoppingForEdit under "0312". The owner is Form1, so closing the
        /// main window also closes this list.
        /// </summary>
        private void ویرایشفاکتوربرگشتازخریدToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (data.userAccess(userAccount.userId, "0312") != "0")
            {
                listOfReturnFormShoppingForEdit obj = new listOfReturnFormShoppingForEdit();
                obj.Show(this);
            }
            else
            {
                MessageBox.Show(this, @".شما اجازه دسترسی به این بخش را ندارید", @"پیام برنامه", MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }
        }
        /// <summary>
        /// Opens listOfReturnFormSellingForEdit under "0311", with the same gate and the same
        /// denial message as the rest.
        /// </summary>
        private void ویرایشفاکتوربرگشتازفروشToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (data.userAccess(userAccount.userId, "0311") != "0")
            {
                listOfReturnFormSellingForEdit obj = new listOfReturnFormSellingForEdit();
                obj.Show(this);
            }
            else
            {
                MessageBox.Show(this, @".شما اجازه دسترسی به این بخش را ندارید", @"پیام برنامه", MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }
        }

        /// <summary>
        /// Opens listOfReceivedForEdit under "0304". The returned access string is only compared
        /// and never stored, so nothing carries over between clicks.
        /// </summary>
        private void ویرایشدریافتیهاToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (data.userAccess(userAccount.userId, "0304") != "0")
            {
                listOfReceivedForEdit obj = new listOfReceivedForEdit();
                obj.Show(this);
            }
            else
            {
                MessageBox.Show(this, @".شما اجازه دسترسی به این بخش را ندارید", @"پیام برنامه", MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }
        }

        /// <summary>
        /// Opens listOfPeymentForEdit under "0305", checked independently of the received-edit
        /// right just above.
        /// </summary>
        private void ویرایشپرداختیهاToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (data.userAccess(userAccount.userId, "0305") != "0")
            {
                listOfPeymentForEdit obj = new listOfPeymentForEdit();
                obj.Show(this);
            }
            else
            {
                MessageBox.Show(this, @".شما اجازه دسترسی به این بخش را ندارید", @"پیام برنامه", MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }
        }

        /// <summary>
        /// Opens serviceSellingFactor under "0503". A new instance per click means each window
        /// starts from its constructor's initial state.
        /// </summary>
        private void ثبتفروشخدماتToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (data.userAccess(userAccount.userId, "0503") != "0")
            {
                serviceSellingFactor obj = new serviceSellingFactor();
                obj.Show(this);
            }
            else
            {
                MessageBox.Show(this, @".شما اجازه دسترسی به این بخش را ندارید", @"پیام برنامه", MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }
        }

        /// <summary>
        /// Opens comprehensiveSalesServiceReport under "1115". Viewing this report needs its own
        /// code, separate from the one that allows entering service sales.
        /// </summary>
        private void گزارشفروشخدماتToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (data.userAccess(userAccount.userId, "1115") != "0")
            {
                comprehensiveSalesServiceReport obj = new comprehensiveSalesServiceReport();
                obj.Show(this);
            }
            else
            {
                MessageBox.Show(this, @".شما اجازه دسترسی به این بخش را ندارید", @"پیام برنامه", MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }
        }

        /// <summary>
        /// Opens listOfServiceSellingForEditing under "0309". Editing service sales needs a code
        /// distinct from both entering them and reporting on them.
        /// </summary>
        private void ویرایشفاکتورفروشخدماتToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (data.userAccess(userAccount.userId, "0309") != "0")
            {
                listOfServiceSellingForEditing obj = new listOfServiceSellingForEditing();
                obj.Show(this);
            }
            else
            {
                MessageBox.Show(this, @".شما اجازه دسترسی به این بخش را ندارید", @"پیام برنامه", MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }
        }

        /// <summary>
        /// Opens serviceShoppingFactor under "0504". The pattern is unchanged: check, construct,
        /// show with Form1 as owner.
        /// </summary>
        private void ثبتخریدخدماتToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (data.userAccess(userAccount.userId, "0504") != "0")
            {
                serviceShoppingFactor obj = new serviceShoppingFactor();
                obj.Show(this);
            }
            else
            {
                MessageBox.Show(this, @".شما اجازه دسترسی به این بخش را ندارید", @"پیام برنامه", MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }
        }

        /// <summary>
        /// Opens reportTransfers under "1120". Denial shows the same message with Form1 as owner,
        /// so it appears over the main window.
        /// </summary>
        private void گزارشانتقالیهاToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (data.userAccess(userAccount.userId, "1120") != "0")
            {
                reportTransfers obj = new reportTransfers();
                obj.Show(this);
            }
            else
            {
                MessageBox.Show(this, @".شما اجازه دسترسی به این بخش را ندارید", @"پیام برنامه", MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }
        }

        /// <summary>
        /// Opens transferCheckReport under "1111". Reports are all modeless, so the user can keep
        /// several open side by side.
        /// </summary>
        private void گزارشچکهایانتقالیداخلیToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (data.userAccess(userAccount.userId, "1111") != "0")
            {
                transferCheckReport obj = new transferCheckReport();
                obj.Show(this);
            }
            else
            {
                MessageBox.Show(this, @".شما اجازه دسترسی به این بخش را ندارید", @"پیام برنامه", MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }
        }

        /// <summary>
        /// Opens paymentReport under "1119". The handler does nothing after Show, and any further
        /// work happens inside the report form.
        /// </summary>
        private void گزارشپرداختیهاToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (data.userAccess(userAccount.userId, "1119") != "0")
            {
                paymentReport obj = new paymentReport();
                obj.Show(this);
            }
            else
            {
                MessageBox.Show(this, @".شما اجازه دسترسی به این بخش را ندارید", @"پیام برنامه", MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }
        }

        /// <summary>
        /// Opens receivedReport under "1118", gated separately from the payment report above.
        /// </summary>
        private void گزارشدریافتیهاToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (data.userAccess(userAccount.userId, "1118") != "0")
            {
                receivedReport obj = new receivedReport();
                obj.Show(this);
            }
            else
            {
                MessageBox.Show(this, @".شما اجازه دسترسی به این بخش را ندارید", @"پیام برنامه", MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }
        }

        /// <summary>
        /// Opens listOfTransferForEdit under "0306". Like the other edit lists, it is reached only
        /// through this check, so the code here is the only guard this menu item applies.
        /// </summary>
        private void ویرایشانتقالیهاToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (data.userAccess(userAccount.userId, "0306") != "0")
            {
                listOfTransferForEdit obj = new listOfTransferForEdit();
                obj.Show(this);
            }
            else
            {
                MessageBox.Show(this, @".شما اجازه دسترسی به این بخش را ندارید", @"پیام برنامه", MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }
        }

        /// <summary>
        /// Opens fund under "0119". The form is created fresh on each permitted click and is not
        /// reused across clicks.
        /// </summary>
        private void تعریفتنخواهToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (data.userAccess(userAccount.userId, "0119") != "0")
            {
                fund obj = new fund();
                obj.Show(this);
            }
            else
            {
                MessageBox.Show(this, @".شما اجازه دسترسی به این بخش را ندارید", @"پیام برنامه", MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }
        }

        /// <summary>
        /// Opens GetOfCostOfCommodity_message under "0811". Its counterpart, costOfListForDelete in
        /// the next handler, uses "0812", so running and reverting are granted separately.
        /// </summary>
        private void سیستمبهایابیخوکارToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (data.userAccess(userAccount.userId, "0811") != "0")
            {
                GetOfCostOfCommodity_message obj = new GetOfCostOfCommodity_message();
                obj.Show(this);
            }
            else
            {
                MessageBox.Show(this, @".شما اجازه دسترسی به این بخش را ندارید", @"پیام برنامه", MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }
        }

        /// <summary>
        /// Opens costOfListForDelete under "0812". The check guards only the opening of the form;
        /// what the form then does is decided inside it.
        /// </summary>
        private void برگشتازبهایابیخودکارToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (data.userAccess(userAccount.userId, "0812") != "0")
            {
                costOfListForDelete obj = new costOfListForDelete();
                obj.Show(this);
            }
            else
            {
                MessageBox.Show(this, @".شما اجازه دسترسی به این بخش را ندارید", @"پیام برنامه", MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }
        }

        /// <summary>
        /// Opens costEntry under "0522". The instance is a local and goes out of scope when the
        /// handler returns, while the window itself stays open.
        /// </summary>
        private void ثبتهزینهToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (data.userAccess(userAccount.userId, "0522") != "0")
            {
                costEntry obj = new costEntry();
                obj.Show(this);
            }
            else
            {
                MessageBox.Show(this, @".شما اجازه دسترسی به این بخش را ندارید", @"پیام برنامه", MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }
        }

        /// <summary>
        /// Opens listOfCostForEditing under "0313", a separate right from cost entry, so a user may
        /// record costs without being able to edit them.
        /// </summary>
        private void ویرایشهزینهToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (data.userAccess(userAccount.userId, "0313") != "0")
            {
                listOfCostForEditing obj = new listOfCostForEditing();
                obj.Show(this);
            }
            else
            {
                MessageBox.Show(this, @".شما اجازه دسترسی به این بخش را ندارید", @"پیام برنامه", MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }
        }

        /// <summary>
        /// Opens GetOfCostOfCommodityAccounting_message under "0813".
        /// </summary>
        private void صدورسندبهایتمامشدهToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (data.userAccess(userAccount.userId, "0813") != "0")
            {
                // Fully qualified with accounting.accountings on both sides. That namespace is
                // already imported, so the prefix only makes the origin explicit and does not
                // change which type is created.
                accounting.accountings.GetOfCostOfCommodityAccounting_message obj = new accounting.accountings.GetOfCostOfCommodityAccounting_message();
                obj.Show(this);
            }
            else
            {
                MessageBox.Show(this, @".شما اجازه دسترسی به این بخش را ندارید", @"پیام برنامه", MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }
        }
    }
}
