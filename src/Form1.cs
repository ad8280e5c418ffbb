/*
 * Form1 is a partial Windows Forms window class, and these are its private fields: a string flag,
 * a menu strip with a large tree of menu items and separators, a status strip with text labels, a
 * tool strip of buttons, two data grids, a combo box, labels and a group box. Each control field
 * is a reference that stays null until it is assigned a control, so every field used by the class
 * must be assigned before it is used. Because the class is partial, every declaration of Form1 can
 * read and assign these private fields.
 */
using System.Data.OleDb;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Management;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Net.NetworkInformation;
using System.Windows.Forms;

using FastReport;

namespace accounting
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Holds its state as text that starts as "0", not as a number or bool, so any check on it
        /// must compare strings: a test against the character sequence "0" works, while a test
        /// against the integer 0 does not compile.
        /// </summary>
        string exist = "0";

        /// <summary>
        /// The top menu bar. A menu item shows up here only after it has been added to this strip's
        /// Items collection or to another item's DropDownItems collection. The order of the field
        /// declarations below has no effect on the order or nesting of the menu.
        /// </summary>
        private MenuStrip menuStrip1;
        /// <summary>
        /// Each ToolStripMenuItem can hold its own DropDownItems, so the menu tree is built from
        /// those collections, not from how these fields are grouped. Renaming a field here means
        /// every reference to it in Form1 must be renamed too, or the class will not compile.
        /// </summary>
        private ToolStripMenuItem اطلاعاتاولیهToolStripMenuItem;
        private ToolStripMenuItem تبتمشتریToolStripMenuItem;
        private ToolStripMenuItem ایجادکاربریToolStripMenuItem;
        private ToolStripMenuItem ویرایشاتToolStripMenuItem;
        private ToolStripMenuItem ویرایشمشتریToolStripMenuItem;
        private ToolStripMenuItem ویرایشکارمندToolStripMenuItem;
        private ToolStripMenuItem عملیاتToolStripMenuItem;
        private ToolStripMenuItem حسابداریToolStripMenuItem;
        private ToolStripMenuItem ثبتفروشToolStripMenuItem;
        private ToolStripMenuItem ثبتخریدToolStripMenuItem;
        private ToolStripMenuItem سندحسابداریToolStripMenuItem;
        private ToolStripMenuItem گزارشاتToolStripMenuItem;
        private ToolStripMenuItem گزارشجامعفروشToolStripMenuItem;
        private ToolStripMenuItem ایجاددسترسیToolStripMenuItem;
        private ToolStripMenuItem خروجToolStripMenuItem;
        private ToolStripMenuItem ویرایشکاربریToolStripMenuItem;
        private ToolStripMenuItem مدیریتکاربرانToolStripMenuItem;
        private ToolStripMenuItem جستجویمشتریانToolStripMenuItem;
        private ToolStripMenuItem تنظیماتToolStripMenuItem;
        private ToolStripMenuItem پشتیبانگیریToolStripMenuItem;
        private ToolStripMenuItem بازیابیدیتابیسToolStripMenuItem;
        private ToolStripMenuItem تنظیمسرورToolStripMenuItem;
        private ToolStripMenuItem دربارهماToolStripMenuItem;
        private ToolStripMenuItem معرفیمحصولToolStripMenuItem;
        private ToolStripMenuItem شرکتسازندهToolStripMenuItem;
        private ToolStripMenuItem تیکتToolStripMenuItem;
        private ToolStripMenuItem ثبToolStripMenuItem;
        private ToolStripMenuItem ثبتبرکشتازفروشToolStripMenuItem;
        private ToolStripMenuItem ثبتبرگشتازخریدToolStripMenuItem;
        private ToolStripMenuItem ویرایشسندحسابداریToolStripMenuItem;
        private ToolStripMenuItem گزارشسندحسابداریToolStripMenuItem;
        private ToolStripMenuItem گزارشچکهایدریافتیToolStripMenuItem;
        private ToolStripMenuItem گزارشچکهایصادرهToolStripMenuItem;
        private ToolStripMenuItem ارسالپیامگروهیToolStripMenuItem;
        private ToolStripMenuItem تنظیمپیاممناسبتیToolStripMenuItem;
        private ToolStripMenuItem تنظیمسامانهپیامToolStripMenuItem;
        private ToolStripMenuItem پیامهایدریافتیToolStripMenuItem;
        private ToolStripMenuItem گزارشپیامهاToolStripMenuItem;
        private ToolStripMenuItem مدیریتتیکتToolStripMenuItem;
        private ToolStripMenuItem ثبتتیکتToolStripMenuItem;
        private ToolStripMenuItem گزارشتیکتToolStripMenuItem;
        private ToolStripMenuItem بایگانیاسنادToolStripMenuItem;
        private ToolStripMenuItem اتوماسیوناداریToolStripMenuItem;
        private ToolStripMenuItem ثبتنامToolStripMenuItem;
        private ToolStripMenuItem پاسخبهنامههاToolStripMenuItem;
        private ToolStripMenuItem گزارشجامعنامههاToolStripMenuItem;
        private ToolStripMenuItem حقوقدستمزدToolStripMenuItem;
        /// <summary>
        /// This item and the separator that follows have generic numbered names. Like the
        /// Persian-named fields, each one refers to its own separate object.
        /// </summary>
        private ToolStripMenuItem toolStripMenuItem1;
        /// <summary>
        /// A ToolStripSeparator draws a divider line and cannot be selected, so it never acts as a
        /// command. It only marks a gap between neighbouring items in whatever collection holds it.
        /// </summary>
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripSeparator toolStripSeparator2;
        private ToolStripMenuItem تعریفکالاخدماتToolStripMenuItem;
        private ToolStripMenuItem ثبتاولیهکالاToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator4;
        private ToolStripSeparator toolStripSeparator3;
        private ToolStripMenuItem ویرایشکالاوخدماتToolStripMenuItem;
        private ToolStripMenuItem مشتریToolStripMenuItem;
        private ToolStripMenuItem تامینکنندهToolStripMenuItem;
        private ToolStripMenuItem کارمندToolStripMenuItem;
        private ToolStripMenuItem واسطهToolStripMenuItem;
        private ToolStripMenuItem تعریفانبارToolStripMenuItem;
        private ToolStripMenuItem ثبتاطلاعاتفروشگاهToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator5;
        private ToolStripMenuItem toolStripMenuItem2;
        private ToolStripSeparator toolStripSeparator6;
        private ToolStripSeparator toolStripSeparator12;
        private ToolStripSeparator toolStripSeparator11;
        private ToolStripSeparator toolStripSeparator9;
        private ToolStripSeparator toolStripSeparator13;
        private ToolStripMenuItem گزارشماندهصندوقToolStripMenuItem;
        private ToolStripMenuItem گزارشماندهحسابToolStripMenuItem;
        private ToolStripMenuItem گزارشماندهطرفحسابToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator14;
        private ToolStripMenuItem ریستبرنامهToolStripMenuItem;
        private ToolStripMenuItem تعرفبانکToolStripMenuItem;
        private ToolStripMenuItem ایجادصندوقToolStripMenuItem;
        private ToolStripMenuItem toolStripMenuItem4;
        private ToolStripMenuItem گزارشکالاهاToolStripMenuItem;
        private ToolStripMenuItem تعریفحساببانکیToolStripMenuItem;
        private ToolStripMenuItem تعریفپایانهToolStripMenuItem;
        private ToolStripMenuItem ادامهثبتفروشToolStripMenuItem;
        private ToolStripMenuItem ادامهثبتخریدToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator15;
        private ToolStripMenuItem کدینگحسابداریToolStripMenuItem;
        private ToolStripMenuItem toolStripMenuItem3;
        private ToolStripMenuItem دریافتToolStripMenuItem;
        private ToolStripMenuItem پرداختToolStripMenuItem1;
        private ToolStripMenuItem انتقالیToolStripMenuItem1;
        private ToolStripSeparator toolStripSeparator8;
        private ToolStripMenuItem چکToolStripMenuItem;
        private ToolStripMenuItem بهایتمامشدهکالایخریداریشدهToolStripMenuItem1;
        private ToolStripMenuItem خرجچکToolStripMenuItem;
        private ToolStripMenuItem برگشتخرجچکToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator7;
        private ToolStripMenuItem ارسالبهبانکToolStripMenuItem;
        private ToolStripMenuItem تعیینوتکلیفچکToolStripMenuItem;
        private ToolStripMenuItem عودتچکبرگشتیبهصندوقToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator16;
        private ToolStripMenuItem عودتچکبهطرفحسابToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator17;
        private ToolStripMenuItem چکهایحقوقیشدهToolStripMenuItem;
        private ToolStripMenuItem عودتچکهایحقوقیشدهبهصندوقToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator19;
        private ToolStripMenuItem صدورپیشفاکتورToolStripMenuItem;
        private ToolStripMenuItem قطعیکردنپیشفاکتورToolStripMenuItem;
        private ToolStripMenuItem ثبتعملیاتچکصادرهToolStripMenuItem;
        private ToolStripMenuItem toolStripMenuItem9;
        private ToolStripSeparator toolStripSeparator20;
        private ToolStripSeparator toolStripSeparator21;
        private ToolStripSeparator toolStripSeparator22;
        private ToolStripSeparator toolStripSeparator23;
        private ToolStripMenuItem گزارشچکهایپرداختیToolStripMenuItem1;
        /// <summary>
        /// This field and the one with the same name but no number suffix are separate fields that
        /// refer to separate menu items. A Click handler, Enabled value or Text set on one has no
        /// effect on the other.
        /// </summary>
        private ToolStripMenuItem گزارشچکهایدریافتیToolStripMenuItem2;
        private ToolStripMenuItem ثبتفاکتورامانیToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator18;
        private ToolStripMenuItem ویرایشخدماتToolStripMenuItem;
        private ToolStripMenuItem ثبتکالابهصورتامانیToolStripMenuItem;
        private ToolStripMenuItem تسویهحسابکالاامانیارسالیToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator24;
        private ToolStripMenuItem ثبتدریافتکالابصورتدریافتیToolStripMenuItem;
        private ToolStripMenuItem تسویهحسابکالاامانیدریافتیToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator25;
        private ToolStripMenuItem برگشتعودتکالاامانیارسالیToolStripMenuItem;
        private ToolStripMenuItem برگشتعودتکالاامانیدریافتیToolStripMenuItem;
        /// <summary>
        /// This field has no numeric suffix and is separate from toolStripMenuItem1 through
        /// toolStripMenuItem21. The numbers in these names say nothing about where the items appear
        /// or how they are ordered.
        /// </summary>
        private ToolStripMenuItem toolStripMenuItem;
        private ToolStripMenuItem toolStripMenuItem6;
        private ToolStripMenuItem toolStripMenuItem5;
        private ToolStripMenuItem toolStripMenuItem7;
        private ToolStripMenuItem toolStripMenuItem8;
        private ToolStripMenuItem toolStripMenuItem10;
        private ToolStripMenuItem toolStripMenuItem11;
        private ToolStripMenuItem toolStripMenuItem12;
        private ToolStripSeparator toolStripSeparator26;
        private ToolStripSeparator toolStripSeparator27;
        private ToolStripSeparator toolStripSeparator28;
        private ToolStripMenuItem حوالهبینانبارهاToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator30;
        private ToolStripSeparator toolStripSeparator29;
        private ToolStripMenuItem کالاهایاسقاطیToolStripMenuItem;
        private ToolStripMenuItem گزارشکاردکسعددیوریالیکالاToolStripMenuItem;
        private ToolStripMenuItem تعریفمرکزهزینهToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator35;
        private ToolStripSeparator toolStripSeparator36;
        private ToolStripMenuItem ویرایشدریافتیهاToolStripMenuItem;
        private ToolStripMenuItem ویرایشپرداختیهاToolStripMenuItem;
        /// <summary>
        /// The status bar at the bottom of the window. The labels below show up in it only once
        /// they are in its Items collection, and their left-to-right order follows that collection.
        /// </summary>
        private StatusStrip statusStrip1;
        /// <summary>
        /// The status labels are numbered 1, 2, 4, 5, 6 and 8. The gaps in the numbering do not
        /// change the labels' order or meaning. Each label shows whatever is assigned to its Text
        /// property.
        /// </summary>
        private ToolStripStatusLabel toolStripStatusLabel1;
        private ToolStripStatusLabel toolStripStatusLabel2;
        private ToolStripStatusLabel toolStripStatusLabel4;
        private ToolStripStatusLabel toolStripStatusLabel5;
        private ToolStripStatusLabel toolStripStatusLabel6;
        private ToolStripStatusLabel toolStripStatusLabel8;
        private ToolStripMenuItem ایجادسالمالیToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator37;
        /// <summary>
        /// Not the same field as the one with the same name plus the suffix 1 further down, which
        /// refers to a different menu item object.
        /// </summary>
        private ToolStripMenuItem انبارگردانیToolStripMenuItem;
        private ToolStripMenuItem ثبتشمارشانبارToolStripMenuItem;
        private ToolStripMenuItem تائیدشمارشانبارToolStripMenuItem;
        private ToolStripMenuItem گزارشانبارگردانیToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator38;
        private ToolStripSeparator toolStripSeparator39;
        private ToolStripMenuItem ویرایشفاکتورهایخریدToolStripMenuItem;
        private ToolStripMenuItem ویرایشفاکتورفروشToolStripMenuItem;
        private ToolStripMenuItem ویرایشToolStripMenuItem;
        private ToolStripMenuItem ویرایشفاکتوربرگشتازخریدToolStripMenuItem;
        private ToolStripMenuItem ویرایشفاکتوربرگشتازفروشToolStripMenuItem;
        private ToolStripMenuItem ثبتفروشخدماتToolStripMenuItem;
        private ToolStripMenuItem گزارشفروشخدماتToolStripMenuItem;
        private ToolStripMenuItem ویرایشفاکتورفروشخدماتToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator40;
        private ToolStripMenuItem ثبتخریدخدماتToolStripMenuItem;
        private ToolStripMenuItem گزارشدریافتیهاToolStripMenuItem;
        private ToolStripMenuItem گزارشپرداختیهاToolStripMenuItem;
        private ToolStripMenuItem گزارشانتقالیهاToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator41;
        private ToolStripMenuItem گزارشچکهایانتقالیداخلیToolStripMenuItem;
        private ToolStripMenuItem ویرایشانتقالیهاToolStripMenuItem;
        private ToolStripMenuItem تعریفتنخواهToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator42;
        private ToolStripMenuItem سیستمبهایابیخوکارToolStripMenuItem;
        private ToolStripMenuItem برگشتازبهایابیخودکارToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator43;
        private ToolStripMenuItem ثبتهزینهToolStripMenuItem;
        private ToolStripMenuItem ویرایشهزینهToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator44;
        private ToolStripMenuItem بروزرسانیToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator45;
        private ToolStripMenuItem toolStripMenuItem13;
        private ToolStripSeparator toolStripSeparator46;
        private ToolStripMenuItem صدورسندبهایتمامشدهToolStripMenuItem;
        private ToolStripMenuItem برگشتسندبهایتمامشدهToolStripMenuItem;
        private ToolStripMenuItem تخصیصسرفصلهابهجدولسودوزیانToolStripMenuItem;
        private ToolStripMenuItem تخصیصسرفصلهابهجدولصورتوضعیتمالیToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator47;
        private ToolStripMenuItem گزارشسفارشاتToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator48;
        private ToolStripMenuItem حذفعملیاتچکToolStripMenuItem;
        /// <summary>
        /// The first of two data grids. Its rows come from its own DataSource or Rows collection,
        /// so binding or clearing it leaves dataGridView2 unchanged.
        /// </summary>
        private DataGridView dataGridView1;
        private Label label1;
        private ToolStripSeparator toolStripSeparator49;
        private ToolStripMenuItem صدورسندحسابداریاستقرارToolStripMenuItem;
        private ToolStripMenuItem برگشتازسندحسابداریاستقرارToolStripMenuItem;
        private ToolStripMenuItem نقدکردنچکToolStripMenuItem;
        private ToolStripMenuItem toolStripMenuItem14;
        private ToolStripMenuItem toolStripMenuItem15;
        private ToolStripMenuItem toolStripMenuItem17;
        private ToolStripMenuItem toolStripMenuItem19;
        private ToolStripSeparator toolStripSeparator33;
        private ToolStripMenuItem toolStripMenuItem21;
        private ToolStripSeparator toolStripSeparator31;
        private ToolStripMenuItem تنظیمسامانهمودیانToolStripMenuItem;
        private ToolStripMenuItem قیمتگذاریکالاToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator32;
        private ToolStripMenuItem ایجادگروهتخفیفToolStripMenuItem;
        private ToolStripMenuItem ایجادگروهکالاToolStripMenuItem;
        private ToolStripMenuItem ایجادToolStripMenuItem;
        private ToolStripMenuItem ایجادگروهمشتریToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator34;
        private ToolStripMenuItem استقرارماندهبانکهاToolStripMenuItem;
        private ToolStripMenuItem استقرارماندهصندوقToolStripMenuItem;
        private ToolStripMenuItem استقرارماندهتنخواهToolStripMenuItem;
        private ToolStripMenuItem استقرارداراییهایثابتToolStripMenuItem;
        private ToolStripMenuItem انتقالچکبینصندوقهاToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator50;
        private ToolStripMenuItem ایجادزیرمجموعهتخیفاتToolStripMenuItem;
        private ToolStripMenuItem ارسالتیکتToolStripMenuItem;
        private ToolStripMenuItem گزارشتیکتهاToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator51;
        private ToolStripSeparator toolStripSeparator52;
        private ToolStripSeparator toolStripSeparator53;
        private ToolStripMenuItem متممبوجهToolStripMenuItem;
        private ToolStripMenuItem ویرایشوضعیتچکهایپرداختیToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator54;
        private ToolStripMenuItem گزارشجامعخریدخدماتToolStripMenuItem;
        private ToolStripMenuItem ویرایشفاکتورخریدخدماتToolStripMenuItem;
        private ToolStripMenuItem گزارشجامعانتقالیهایبینانبارهاToolStripMenuItem;
        private ToolStripMenuItem ریستکلیبرنامهToolStripMenuItem;
        private ToolStripMenuItem تغییررمزToolStripMenuItem;
        private ToolStripMenuItem گزارشجامعمرکزهزینهToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator55;
        private ToolStripMenuItem گزارشکاردکسعددیوریالیخدماتToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator56;
        private ToolStripMenuItem ادامهثبتفروشخدماتToolStripMenuItem;
        private ToolStripMenuItem ادامهثبتخریدخدماتToolStripMenuItem;
        private ToolStripMenuItem سندهاییاداشتیToolStripMenuItem;
        private ToolStripMenuItem تاییداسنادحسابداریToolStripMenuItem;
        private ToolStripMenuItem گزارشاسنادتاییدشدهToolStripMenuItem;
        private ToolStripMenuItem برگشتازتاییداسنادحسابداریToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator57;
        private ToolStripSeparator toolStripSeparator58;
        private ToolStripMenuItem ایجادفرمولتولیدToolStripMenuItem;
        private ToolStripMenuItem تولیدمحصولبافرمولToolStripMenuItem;
        private ToolStripMenuItem ویرایشمحصولبافرمولToolStripMenuItem;
        private ToolStripMenuItem ادامهتولیدبهنگامToolStripMenuItem;
        private ToolStripMenuItem پیشبینیتولیدToolStripMenuItem;
        private ToolStripMenuItem ویرایشفرمولتولیدToolStripMenuItem;
        private ToolStripMenuItem لیستفرمولهایتولیدToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator59;
        private ToolStripSeparator toolStripSeparator60;
        private ToolStripMenuItem قیمتگذاریتولیدToolStripMenuItem;
        private ToolStripMenuItem ویرایشقیمتگذاریتولیدToolStripMenuItem;
        private ToolStripMenuItem تعیینقیمتفروشکالابهصورتگروهیToolStripMenuItem;
        private ToolStripMenuItem چاپبارکدکالاToolStripMenuItem;
        /// <summary>
        /// While nothing is selected, the combo box reports SelectedIndex -1 and a null
        /// SelectedItem, so code that reads the selection has to handle that empty case first.
        /// </summary>
        private ComboBox comboBox1;
        private Label label2;
        private Label label3;
        private ToolStripMenuItem گزارشدفترروزانهToolStripMenuItem;
        private ToolStripMenuItem گزارشدفترکلToolStripMenuItem;
        private ToolStripMenuItem گزارشToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator61;
        /// <summary>
        /// The second data grid. Its rows, columns and current cell are independent of the first
        /// grid's.
        /// </summary>
        private DataGridView dataGridView2;
        private ToolStripSeparator toolStripSeparator62;
        private ToolStripMenuItem گزارشجامعپیشفاکتورفروشکالاToolStripMenuItem;
        private ToolStripMenuItem گزارشجامعپیشفاکتورفروشخدماتToolStripMenuItem;
        private ToolStripMenuItem ویرایشپیشفاکتورفروشکالاToolStripMenuItem;
        private ToolStripMenuItem ویرایشپیشفاکتورفروشخدماتToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator63;
        private ToolStripMenuItem برگشتازقطعیپیشفاکتورToolStripMenuItem;
        private ToolStripMenuItem گزارشمعینطرفحسابهاToolStripMenuItem;
        private ToolStripMenuItem ادامهثبتکالایامانیارسالیToolStripMenuItem;
        private ToolStripMenuItem ادامهثبتفاکتورکالایامانیدریافتیToolStripMenuItem;
        private ToolStripMenuItem گزارشمرورحسابToolStripMenuItem;
        private ToolStripMenuItem گزارشاسنادحسابداریToolStripMenuItem;
        private ToolStripMenuItem گزارشصورتوضعیتمالیToolStripMenuItem;
        /// <summary>
        /// The name contains stretching tatweel characters. Identifiers are matched by their exact
        /// characters, so a reference typed without those characters names an undeclared field and
        /// fails to compile.
        /// </summary>
        private ToolStripMenuItem گزارشصورتســودوزیانToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator64;
        private ToolStripMenuItem گزارشهایپیشرفتهToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator10;
        private ToolStripMenuItem نمونهدفترروزنامهبرایمالیاتToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator65;
        private ToolStripMenuItem ثبتدرآمدToolStripMenuItem;
        private ToolStripMenuItem گزارشجامعمرکزدرآمدToolStripMenuItem;
        private ToolStripMenuItem ویرایشدرآمدToolStripMenuItem;
        private ToolStripMenuItem ثبتاستعلامقیمتToolStripMenuItem;
        /// <summary>
        /// These buttons belong to toolStrip1, which is declared after them. Declaration order does
        /// not matter, but a button only appears once it has been added to that strip's Items
        /// collection.
        /// </summary>
        private ToolStripButton toolStripButton1;
        private ToolStripButton toolStripButton2;
        private ToolStripButton toolStripButton3;
        private ToolStripButton toolStripButton4;
        private ToolStripButton toolStripButton5;
        /// <summary>
        /// The tool strip that holds the numbered buttons, split into groups by the numbered
        /// separators, in the order of its Items collection.
        /// </summary>
        private ToolStrip toolStrip1;
        private ToolStripSeparator toolStripSeparator66;
        private ToolStripButton toolStripButton6;
        private ToolStripButton toolStripButton7;
        private ToolStripButton toolStripButton8;
        private ToolStripButton toolStripButton9;
        private ToolStripButton toolStripButton10;
        private ToolStripButton toolStripButton11;
        private ToolStripSeparator toolStripSeparator67;
        private ToolStripButton toolStripButton12;
        private ToolStripButton toolStripButton13;
        private ToolStripButton toolStripButton14;
        private ToolStripButton toolStripButton15;
        private ToolStripSeparator toolStripSeparator68;
        private ToolStripButton toolStripButton16;
        private ToolStripButton toolStripButton17;
        private ToolStripSeparator toolStripSeparator69;
        private ToolStripButton toolStripButton18;
        private ToolStripButton toolStripButton19;
        private ToolStripButton toolStripButton20;
        private ToolStripButton toolStripButton21;
        private ToolStripSeparator toolStripSeparator70;
        private ToolStripButton toolStripButton22;
        private ToolStripButton toolStripButton23;
        private ToolStripButton toolStripButton24;
        private ToolStripButton toolStripButton25;
        private ToolStripButton toolStripButton26;
        private ToolStripButton toolStripButton27;
        private ToolStripButton toolStripButton28;
        private ToolStripSeparator toolStripSeparator71;
        private ToolStripButton toolStripButton29;
        private ToolStripMenuItem ویرایشطرفحسابهاToolStripMenuItem;
        private ToolStripMenuItem گزارشجمعبهایانبارToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator72;
        private ToolStripMenuItem ثبتدستهچکToolStripMenuItem;
        private ToolStripMenuItem گزارشجامعتلفیقفاکتورهایفروشکالاToolStripMenuItem;
        private ToolStripMenuItem گزارشجامعتلفیقفاکتورهایخریدکالاToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator73;
        private ToolStripMenuItem صدوردفترچهاقساطToolStripMenuItem;
        private ToolStripMenuItem دریافتاقساطToolStripMenuItem;
        private ToolStripMenuItem گزارشاقساطدریافتیToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator74;
        private ToolStripMenuItem ویرایشاقساطToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator75;
        private ToolStripMenuItem محاسبهراسچکToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator76;
        private ToolStripSeparator toolStripSeparator77;
        private ToolStripMenuItem گزارشماندهسرفصلهاToolStripMenuItem;
        private ToolStripMenuItem گزارشماندهتنخواههاToolStripMenuItem;
        private ToolStripMenuItem طرفحسابهاToolStripMenuItem;
        private ToolStripMenuItem سودوزیانحاصلازفروشToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator78;
        private ToolStripMenuItem گزارشجامعتلفیقفاکتورهایفروشخدماتToolStripMenuItem;
        private ToolStripMenuItem گزارشجامعتلفیقفاکتورهایخریدخدماتToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator79;
        private ToolStripMenuItem حوالهانبارToolStripMenuItem;
        private ToolStripMenuItem رسیدانبارToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator80;
        private ToolStripMenuItem انتقالبینانبارToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator81;
        /// <summary>
        /// Separate from the menu item whose field has the same name without the suffix 1. The
        /// three fields that follow are likewise separate from their un-suffixed namesakes, so each
        /// pair has to be enabled, labelled and handled one item at a time.
        /// </summary>
        private ToolStripMenuItem انبارگردانیToolStripMenuItem1;
        private ToolStripMenuItem ثبتشمارشانبارToolStripMenuItem1;
        private ToolStripMenuItem تائیدشمارشانبارToolStripMenuItem1;
        private ToolStripMenuItem گزارشانبارگردانیToolStripMenuItem1;
        private ToolStripSeparator toolStripSeparator82;
        private ToolStripMenuItem گزارشرسیدانبارToolStripMenuItem;
        /// <summary>
        /// Like the item above, this name contains tatweel characters, so it must be typed with
        /// them exactly for a reference to compile.
        /// </summary>
        private ToolStripMenuItem گزارشحـوالـهانبارToolStripMenuItem;
        private ToolStripMenuItem گزارشموجویانبارToolStripMenuItem;
        /// <summary>
        /// Plain text labels that show whatever their Text property holds. They have no link to the
        /// grids or the combo box unless that link is set up in code.
        /// </summary>
        private Label label4;
        private Label label5;
        /// <summary>
        /// A container control: any control whose Parent is set to it is positioned relative to the
        /// group box and is hidden or disabled along with it.
        /// </summary>
        private GroupBox groupBox1;
        private Label label7;
        private Label label6;
        /// <summary>
        /// One more menu item with the same pattern as the others. It only becomes reachable once
        /// it has been added to some item's DropDownItems collection.
        /// </summary>
        private ToolStripMenuItem گزارشحوالههایتلفیقیToolStripMenuItem;
        private ToolStripMenuItem گزارشرسیدهایتلقیقیToolStripMenuItem;
        private ToolStripMenuItem گزارشحوالهتلفیقیریالیToolStripMenuItem;
        private ToolStripMenuItem گزارشرسیدتلفیقیریالیToolStripMenuItem;
        private ToolStripMenuItem ویرایشرسیدانبارToolStripMenuItem;
        private ToolStripMenuItem ویرایشحوالهانبارToolStripMenuItem;
        private ToolStripMenuItem toolStripMenuItem16;
        private ToolStripSeparator toolStripSeparator87;
        private ToolStripMenuItem ریالیکردنرسیدانبارToolStripMenuItem;
        private ToolStripMenuItem برگشتازریالیکردنرسیدانبارToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator88;
        private ToolStripMenuItem گزارشکالاهاToolStripMenuItem1;
        private ToolStripSeparator toolStripSeparator83;
        private ToolStripMenuItem گزارشحوالههایخروجیToolStripMenuItem;
        private ToolStripMenuItem گزارشحوالهتلفیقیخروجیToolStripMenuItem;
        private ToolStripMenuItem بررسیمغایرتهاسندهایحسابداریToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator84;
        private ToolStripMenuItem ارسالفاکتورهایفروشخدماتبهسامانهمودیانToolStripMenuItem;
        private ToolStripMenuItem ارسالفاکتورهایاصلاحیفروشخدماتبهسامانهمودیانToolStripMenuItem;
        private ToolStripMenuItem ارسالفاکتورهایابطالیفروشخدماتبهسامانهمودیانToolStripMenuItem;
        /// <summary>
        /// Another text label. Like the others, it is independent of the group box unless its
        /// Parent is set to groupBox1.
        /// </summary>
        private Label label8;
        private ToolStripSeparator toolStripSeparator85;
        /// <summary>
        /// The last field of the menu tree. Like every menu item here, it does nothing when clicked
        /// until a Click handler is attached to it.
        /// </summary>
        private ToolStripMenuItem بررسیخطاهایبرنامهToolStripMenuItem;
    }
}
