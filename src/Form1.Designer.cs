namespace accounting {
    public partial class Form1 : System.Windows.Forms.Form {
        private void InitializeComponent() {
            menuStrip1 = new System.Windows.Forms.MenuStrip();
            اطلاعاتاولیهToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            تبتمشتریToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            ایجادکاربریToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            ایجاددسترسیToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            toolStripSeparator34 = new System.Windows.Forms.ToolStripSeparator();
            ایجادگروهمشتریToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            ایجادToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            ایجادگروهکالاToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            toolStripSeparator50 = new System.Windows.Forms.ToolStripSeparator();
            ایجادگروهتخفیفToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            ایجادزیرمجموعهتخیفاتToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            ثبتاولیهکالاToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            چاپبارکدکالاToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            ثبتاستعلامقیمتToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            قیمتگذاریکالاToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            تعیینقیمتفروشکالابهصورتگروهیToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            toolStripSeparator32 = new System.Windows.Forms.ToolStripSeparator();
            تعریفکالاخدماتToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            ثبتاطلاعاتفروشگاهToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            تعریفانبارToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            ایجادصندوقToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            تعریفتنخواهToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            تعریفمرکزهزینهToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            toolStripSeparator72 = new System.Windows.Forms.ToolStripSeparator();
            تعرفبانکToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            تعریفحساببانکیToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            ثبتدستهچکToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            تعریفپایانهToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            خروجToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            toolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            ایجادسالمالیToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            toolStripSeparator37 = new System.Windows.Forms.ToolStripSeparator();
            استقرارماندهبانکهاToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            استقرارماندهصندوقToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            استقرارماندهتنخواهToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            toolStripMenuItem6 = new System.Windows.Forms.ToolStripMenuItem();
            استقرارداراییهایثابتToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            toolStripSeparator26 = new System.Windows.Forms.ToolStripSeparator();
            toolStripMenuItem5 = new System.Windows.Forms.ToolStripMenuItem();
            toolStripMenuItem7 = new System.Windows.Forms.ToolStripMenuItem();
            toolStripSeparator27 = new System.Windows.Forms.ToolStripSeparator();
            toolStripMenuItem8 = new System.Windows.Forms.ToolStripMenuItem();
            toolStripMenuItem10 = new System.Windows.Forms.ToolStripMenuItem();
            toolStripSeparator28 = new System.Windows.Forms.ToolStripSeparator();
            toolStripMenuItem11 = new System.Windows.Forms.ToolStripMenuItem();
            toolStripMenuItem12 = new System.Windows.Forms.ToolStripMenuItem();
            toolStripSeparator49 = new System.Windows.Forms.ToolStripSeparator();
            صدورسندحسابداریاستقرارToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            برگشتازسندحسابداریاستقرارToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            toolStripSeparator87 = new System.Windows.Forms.ToolStripSeparator();
            toolStripMenuItem16 = new System.Windows.Forms.ToolStripMenuItem();
            ویرایشاتToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            ویرایشمشتریToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            ویرایشکارمندToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            toolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            ویرایشطرفحسابهاToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            toolStripSeparator35 = new System.Windows.Forms.ToolStripSeparator();
            ویرایشدریافتیهاToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            ویرایشپرداختیهاToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            ویرایشانتقالیهاToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            toolStripSeparator39 = new System.Windows.Forms.ToolStripSeparator();
            ویرایشاقساطToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            toolStripSeparator75 = new System.Windows.Forms.ToolStripSeparator();
            ویرایشفاکتورفروشToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            ویرایشفاکتورهایخریدToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            ویرایشفاکتورفروشخدماتToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            ویرایشفاکتورخریدخدماتToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            toolStripSeparator40 = new System.Windows.Forms.ToolStripSeparator();
            ویرایشفاکتوربرگشتازفروشToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            ویرایشفاکتوربرگشتازخریدToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            toolStripSeparator36 = new System.Windows.Forms.ToolStripSeparator();
            ویرایشپیشفاکتورفروشکالاToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            ویرایشپیشفاکتورفروشخدماتToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            toolStripSeparator63 = new System.Windows.Forms.ToolStripSeparator();
            ویرایشهزینهToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            ویرایشدرآمدToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            toolStripSeparator44 = new System.Windows.Forms.ToolStripSeparator();
            ویرایشToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            مدیریتکاربرانToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            ویرایشکاربریToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            تغییررمزToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            ویرایشکالاوخدماتToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            ویرایشخدماتToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            بایگانیاسنادToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            حوالهانبارToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            ریالیکردنرسیدانبارToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            برگشتازریالیکردنرسیدانبارToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            ویرایشرسیدانبارToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            گزارشرسیدانبارToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            گزارشرسیدهایتلقیقیToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            گزارشرسیدتلفیقیریالیToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            toolStripSeparator88 = new System.Windows.Forms.ToolStripSeparator();
            رسیدانبارToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            ویرایشحوالهانبارToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            گزارشحـوالـهانبارToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            گزارشحوالههایتلفیقیToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            گزارشحوالهتلفیقیریالیToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            toolStripSeparator83 = new System.Windows.Forms.ToolStripSeparator();
            گزارشحوالههایخروجیToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            گزارشحوالهتلفیقیخروجیToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            toolStripSeparator80 = new System.Windows.Forms.ToolStripSeparator();
            انتقالبینانبارToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            toolStripSeparator81 = new System.Windows.Forms.ToolStripSeparator();
            انبارگردانیToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            ثبتشمارشانبارToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            تائیدشمارشانبارToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            گزارشانبارگردانیToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            toolStripSeparator82 = new System.Windows.Forms.ToolStripSeparator();
            گزارشموجویانبارToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            گزارشکالاهاToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            عملیاتToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            ثبتفروشToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            ثبتخریدToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            ثبتفروشخدماتToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            ثبتخریدخدماتToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            toolStripSeparator18 = new System.Windows.Forms.ToolStripSeparator();
            ادامهثبتفروشToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            ادامهثبتخریدToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            ادامهثبتفروشخدماتToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            ادامهثبتخریدخدماتToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            toolStripSeparator15 = new System.Windows.Forms.ToolStripSeparator();
            ثبتبرکشتازفروشToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            ثبتبرگشتازخریدToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            toolStripSeparator19 = new System.Windows.Forms.ToolStripSeparator();
            صدورپیشفاکتورToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            قطعیکردنپیشفاکتورToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            برگشتازقطعیپیشفاکتورToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
            حوالهبینانبارهاToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            toolStripSeparator30 = new System.Windows.Forms.ToolStripSeparator();
            ثبتفاکتورامانیToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            ثبتکالابهصورتامانیToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            تسویهحسابکالاامانیارسالیToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            ادامهثبتکالایامانیارسالیToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            toolStripSeparator24 = new System.Windows.Forms.ToolStripSeparator();
            ثبتدریافتکالابصورتدریافتیToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            تسویهحسابکالاامانیدریافتیToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            ادامهثبتفاکتورکالایامانیدریافتیToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            toolStripSeparator25 = new System.Windows.Forms.ToolStripSeparator();
            برگشتعودتکالاامانیارسالیToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            برگشتعودتکالاامانیدریافتیToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            toolStripSeparator29 = new System.Windows.Forms.ToolStripSeparator();
            انبارگردانیToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            ثبتشمارشانبارToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            تائیدشمارشانبارToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            گزارشانبارگردانیToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            toolStripSeparator38 = new System.Windows.Forms.ToolStripSeparator();
            کالاهایاسقاطیToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            toolStripSeparator43 = new System.Windows.Forms.ToolStripSeparator();
            ثبتهزینهToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            ثبتدرآمدToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            toolStripMenuItem3 = new System.Windows.Forms.ToolStripMenuItem();
            دریافتToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            پرداختToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            انتقالیToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            toolStripSeparator8 = new System.Windows.Forms.ToolStripSeparator();
            محاسبهراسچکToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            toolStripSeparator76 = new System.Windows.Forms.ToolStripSeparator();
            صدوردفترچهاقساطToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            دریافتاقساطToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            گزارشاقساطدریافتیToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            toolStripSeparator74 = new System.Windows.Forms.ToolStripSeparator();
            چکToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            نقدکردنچکToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            خرجچکToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            برگشتخرجچکToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            toolStripSeparator7 = new System.Windows.Forms.ToolStripSeparator();
            انتقالچکبینصندوقهاToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            ارسالبهبانکToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            تعیینوتکلیفچکToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            عودتچکبرگشتیبهصندوقToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            toolStripSeparator16 = new System.Windows.Forms.ToolStripSeparator();
            عودتچکبهطرفحسابToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            toolStripSeparator17 = new System.Windows.Forms.ToolStripSeparator();
            چکهایحقوقیشدهToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            عودتچکهایحقوقیشدهبهصندوقToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            ثبتعملیاتچکصادرهToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            toolStripSeparator23 = new System.Windows.Forms.ToolStripSeparator();
            گزارشچکهایدریافتیToolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            گزارشچکهایپرداختیToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            toolStripSeparator48 = new System.Windows.Forms.ToolStripSeparator();
            حذفعملیاتچکToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            ویرایشوضعیتچکهایپرداختیToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            حقوقدستمزدToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            اتوماسیوناداریToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            ایجادفرمولتولیدToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            ویرایشفرمولتولیدToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            لیستفرمولهایتولیدToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            toolStripSeparator59 = new System.Windows.Forms.ToolStripSeparator();
            تولیدمحصولبافرمولToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            پیشبینیتولیدToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            ویرایشمحصولبافرمولToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            toolStripSeparator58 = new System.Windows.Forms.ToolStripSeparator();
            ثبتنامToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            ادامهتولیدبهنگامToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            پاسخبهنامههاToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            toolStripSeparator60 = new System.Windows.Forms.ToolStripSeparator();
            قیمتگذاریتولیدToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            ویرایشقیمتگذاریتولیدToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            toolStripSeparator57 = new System.Windows.Forms.ToolStripSeparator();
            گزارشجامعنامههاToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            حسابداریToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            کدینگحسابداریToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            تخصیصسرفصلهابهجدولسودوزیانToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            تخصیصسرفصلهابهجدولصورتوضعیتمالیToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            toolStripSeparator12 = new System.Windows.Forms.ToolStripSeparator();
            سندحسابداریToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            ویرایشسندحسابداریToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            سندهاییاداشتیToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            تاییداسنادحسابداریToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            برگشتازتاییداسنادحسابداریToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            گزارشاسنادتاییدشدهToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            گزارشسندحسابداریToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            toolStripSeparator61 = new System.Windows.Forms.ToolStripSeparator();
            گزارشمرورحسابToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            گزارشاسنادحسابداریToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            گزارشصورتوضعیتمالیToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            گزارشصورتســودوزیانToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            toolStripSeparator77 = new System.Windows.Forms.ToolStripSeparator();
            گزارشماندهسرفصلهاToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            toolStripSeparator64 = new System.Windows.Forms.ToolStripSeparator();
            گزارشToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            گزارشدفترروزانهToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            گزارشدفترکلToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            toolStripSeparator65 = new System.Windows.Forms.ToolStripSeparator();
            نمونهدفترروزنامهبرایمالیاتToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            toolStripSeparator42 = new System.Windows.Forms.ToolStripSeparator();
            سودوزیانحاصلازفروشToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            toolStripSeparator78 = new System.Windows.Forms.ToolStripSeparator();
            سیستمبهایابیخوکارToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            برگشتازبهایابیخودکارToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            toolStripSeparator46 = new System.Windows.Forms.ToolStripSeparator();
            صدورسندبهایتمامشدهToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            برگشتسندبهایتمامشدهToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            toolStripSeparator54 = new System.Windows.Forms.ToolStripSeparator();
            بررسیمغایرتهاسندهایحسابداریToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            مدیریتتیکتToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            ثبتتیکتToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            متممبوجهToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            گزارشتیکتToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            toolStripMenuItem14 = new System.Windows.Forms.ToolStripMenuItem();
            toolStripMenuItem15 = new System.Windows.Forms.ToolStripMenuItem();
            toolStripMenuItem17 = new System.Windows.Forms.ToolStripMenuItem();
            toolStripMenuItem19 = new System.Windows.Forms.ToolStripMenuItem();
            toolStripSeparator84 = new System.Windows.Forms.ToolStripSeparator();
            ارسالفاکتورهایفروشخدماتبهسامانهمودیانToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            ارسالفاکتورهایاصلاحیفروشخدماتبهسامانهمودیانToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            ارسالفاکتورهایابطالیفروشخدماتبهسامانهمودیانToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            toolStripSeparator33 = new System.Windows.Forms.ToolStripSeparator();
            toolStripMenuItem21 = new System.Windows.Forms.ToolStripMenuItem();
            toolStripSeparator31 = new System.Windows.Forms.ToolStripSeparator();
            تنظیمسامانهمودیانToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            گزارشاتToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            گزارشهایپیشرفتهToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            toolStripSeparator10 = new System.Windows.Forms.ToolStripSeparator();
            جستجویمشتریانToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            طرفحسابهاToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            مشتریToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            تامینکنندهToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            کارمندToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            واسطهToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            toolStripSeparator11 = new System.Windows.Forms.ToolStripSeparator();
            گزارشچکهایدریافتیToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            گزارشچکهایصادرهToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            گزارشچکهایانتقالیداخلیToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            toolStripSeparator9 = new System.Windows.Forms.ToolStripSeparator();
            گزارشجامعفروشToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            toolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            گزارشجامعانتقالیهایبینانبارهاToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            گزارشفروشخدماتToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            گزارشجامعخریدخدماتToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            toolStripSeparator62 = new System.Windows.Forms.ToolStripSeparator();
            گزارشجامعپیشفاکتورفروشکالاToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            گزارشجامعپیشفاکتورفروشخدماتToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            toolStripSeparator13 = new System.Windows.Forms.ToolStripSeparator();
            گزارشجامعتلفیقفاکتورهایفروشکالاToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            گزارشجامعتلفیقفاکتورهایخریدکالاToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            toolStripSeparator73 = new System.Windows.Forms.ToolStripSeparator();
            گزارشجامعتلفیقفاکتورهایفروشخدماتToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            گزارشجامعتلفیقفاکتورهایخریدخدماتToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            toolStripSeparator79 = new System.Windows.Forms.ToolStripSeparator();
            گزارشجامعمرکزهزینهToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            گزارشجامعمرکزدرآمدToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            toolStripSeparator55 = new System.Windows.Forms.ToolStripSeparator();
            گزارشدریافتیهاToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            گزارشپرداختیهاToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            گزارشانتقالیهاToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            toolStripSeparator41 = new System.Windows.Forms.ToolStripSeparator();
            گزارشماندهحسابToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            گزارشماندهصندوقToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            گزارشماندهتنخواههاToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            گزارشماندهطرفحسابToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            گزارشمعینطرفحسابهاToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            toolStripSeparator14 = new System.Windows.Forms.ToolStripSeparator();
            گزارشکاردکسعددیوریالیخدماتToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            toolStripSeparator56 = new System.Windows.Forms.ToolStripSeparator();
            گزارشکاردکسعددیوریالیکالاToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            toolStripMenuItem4 = new System.Windows.Forms.ToolStripMenuItem();
            گزارشجمعبهایانبارToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            گزارشکالاهاToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            بهایتمامشدهکالایخریداریشدهToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            toolStripSeparator47 = new System.Windows.Forms.ToolStripSeparator();
            گزارشسفارشاتToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            تیکتToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            ارسالتیکتToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            گزارشتیکتهاToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            toolStripSeparator51 = new System.Windows.Forms.ToolStripSeparator();
            ثبToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            ارسالپیامگروهیToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            گزارشپیامهاToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            toolStripSeparator52 = new System.Windows.Forms.ToolStripSeparator();
            پیامهایدریافتیToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            toolStripSeparator53 = new System.Windows.Forms.ToolStripSeparator();
            تنظیمپیاممناسبتیToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            تنظیمسامانهپیامToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            تنظیماتToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            بروزرسانیToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            toolStripSeparator45 = new System.Windows.Forms.ToolStripSeparator();
            پشتیبانگیریToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            بازیابیدیتابیسToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            toolStripSeparator20 = new System.Windows.Forms.ToolStripSeparator();
            toolStripMenuItem9 = new System.Windows.Forms.ToolStripMenuItem();
            toolStripSeparator22 = new System.Windows.Forms.ToolStripSeparator();
            تنظیمسرورToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            toolStripSeparator21 = new System.Windows.Forms.ToolStripSeparator();
            ریستبرنامهToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            ریستکلیبرنامهToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            toolStripSeparator85 = new System.Windows.Forms.ToolStripSeparator();
            بررسیخطاهایبرنامهToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            دربارهماToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            معرفیمحصولToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            شرکتسازندهToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            toolStripMenuItem13 = new System.Windows.Forms.ToolStripMenuItem();
            statusStrip1 = new System.Windows.Forms.StatusStrip();
            toolStripStatusLabel1 = new System.Windows.Forms.ToolStripStatusLabel();
            toolStripStatusLabel2 = new System.Windows.Forms.ToolStripStatusLabel();
            toolStripStatusLabel4 = new System.Windows.Forms.ToolStripStatusLabel();
            toolStripStatusLabel5 = new System.Windows.Forms.ToolStripStatusLabel();
            toolStripStatusLabel6 = new System.Windows.Forms.ToolStripStatusLabel();
            toolStripStatusLabel8 = new System.Windows.Forms.ToolStripStatusLabel();
            comboBox1 = new System.Windows.Forms.ComboBox();
            dataGridView1 = new System.Windows.Forms.DataGridView();
            label1 = new System.Windows.Forms.Label();
            label2 = new System.Windows.Forms.Label();
            label3 = new System.Windows.Forms.Label();
            dataGridView2 = new System.Windows.Forms.DataGridView();
            toolStrip1 = new System.Windows.Forms.ToolStrip();
            toolStripButton1 = new System.Windows.Forms.ToolStripButton();
            toolStripButton2 = new System.Windows.Forms.ToolStripButton();
            toolStripButton3 = new System.Windows.Forms.ToolStripButton();
            toolStripButton4 = new System.Windows.Forms.ToolStripButton();
            toolStripButton5 = new System.Windows.Forms.ToolStripButton();
            toolStripSeparator66 = new System.Windows.Forms.ToolStripSeparator();
            toolStripButton6 = new System.Windows.Forms.ToolStripButton();
            toolStripButton7 = new System.Windows.Forms.ToolStripButton();
            toolStripButton8 = new System.Windows.Forms.ToolStripButton();
            toolStripButton9 = new System.Windows.Forms.ToolStripButton();
            toolStripButton10 = new System.Windows.Forms.ToolStripButton();
            toolStripButton11 = new System.Windows.Forms.ToolStripButton();
            toolStripSeparator67 = new System.Windows.Forms.ToolStripSeparator();
            toolStripButton12 = new System.Windows.Forms.ToolStripButton();
            toolStripButton13 = new System.Windows.Forms.ToolStripButton();
            toolStripButton14 = new System.Windows.Forms.ToolStripButton();
            toolStripButton15 = new System.Windows.Forms.ToolStripButton();
            toolStripSeparator68 = new System.Windows.Forms.ToolStripSeparator();
            toolStripButton16 = new System.Windows.Forms.ToolStripButton();
            toolStripButton17 = new System.Windows.Forms.ToolStripButton();
            toolStripSeparator69 = new System.Windows.Forms.ToolStripSeparator();
            toolStripButton18 = new System.Windows.Forms.ToolStripButton();
            toolStripButton19 = new System.Windows.Forms.ToolStripButton();
            toolStripButton20 = new System.Windows.Forms.ToolStripButton();
            toolStripButton21 = new System.Windows.Forms.ToolStripButton();
            toolStripSeparator70 = new System.Windows.Forms.ToolStripSeparator();
            toolStripButton22 = new System.Windows.Forms.ToolStripButton();
            toolStripButton23 = new System.Windows.Forms.ToolStripButton();
            toolStripButton24 = new System.Windows.Forms.ToolStripButton();
            toolStripButton25 = new System.Windows.Forms.ToolStripButton();
            toolStripButton26 = new System.Windows.Forms.ToolStripButton();
            toolStripButton27 = new System.Windows.Forms.ToolStripButton();
            toolStripButton28 = new System.Windows.Forms.ToolStripButton();
            toolStripSeparator71 = new System.Windows.Forms.ToolStripSeparator();
            toolStripButton29 = new System.Windows.Forms.ToolStripButton();
            label4 = new System.Windows.Forms.Label();
            label5 = new System.Windows.Forms.Label();
            groupBox1 = new System.Windows.Forms.GroupBox();
            label7 = new System.Windows.Forms.Label();
            label6 = new System.Windows.Forms.Label();
            label8 = new System.Windows.Forms.Label();
            menuStrip1.SuspendLayout();
            statusStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)dataGridView1).BeginInit();
            ((System.ComponentModel.ISupportInitialize)dataGridView2).BeginInit();
            toolStrip1.SuspendLayout();
            groupBox1.SuspendLayout();
            this.SuspendLayout();
            menuStrip1.BackColor = System.Drawing.Color.Azure;
            menuStrip1.Font = new System.Drawing.Font("Tahoma", 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            menuStrip1.GripMargin = new System.Windows.Forms.Padding(2);
            menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
                اطلاعاتاولیهToolStripMenuItem,
                toolStripMenuItem,
                ویرایشاتToolStripMenuItem,
                بایگانیاسنادToolStripMenuItem,
                عملیاتToolStripMenuItem,
                toolStripMenuItem3,
                حقوقدستمزدToolStripMenuItem,
                اتوماسیوناداریToolStripMenuItem,
                حسابداریToolStripMenuItem,
                مدیریتتیکتToolStripMenuItem,
                toolStripMenuItem14,
                گزارشاتToolStripMenuItem,
                تیکتToolStripMenuItem,
                تنظیماتToolStripMenuItem,
                دربارهماToolStripMenuItem,
                toolStripMenuItem13});
            menuStrip1.Location = new System.Drawing.Point(0, 0);
            menuStrip1.Name = "menuStrip1";
            menuStrip1.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            menuStrip1.Size = new System.Drawing.Size(1134, 27);
            menuStrip1.TabIndex = 1;
            menuStrip1.Text = "menuStrip1";
            اطلاعاتاولیهToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
                تبتمشتریToolStripMenuItem,
                ایجادکاربریToolStripMenuItem,
                ایجاددسترسیToolStripMenuItem,
                toolStripSeparator34,
                ایجادگروهمشتریToolStripMenuItem,
                ایجادToolStripMenuItem,
                ایجادگروهکالاToolStripMenuItem,
                toolStripSeparator50,
                ایجادگروهتخفیفToolStripMenuItem,
                ایجادزیرمجموعهتخیفاتToolStripMenuItem,
                toolStripSeparator2,
                ثبتاولیهکالاToolStripMenuItem,
                چاپبارکدکالاToolStripMenuItem,
                ثبتاستعلامقیمتToolStripMenuItem,
                قیمتگذاریکالاToolStripMenuItem,
                تعیینقیمتفروشکالابهصورتگروهیToolStripMenuItem,
                toolStripSeparator32,
                تعریفکالاخدماتToolStripMenuItem,
                toolStripSeparator4,
                ثبتاطلاعاتفروشگاهToolStripMenuItem,
                تعریفانبارToolStripMenuItem,
                ایجادصندوقToolStripMenuItem,
                تعریفتنخواهToolStripMenuItem,
                تعریفمرکزهزینهToolStripMenuItem,
                toolStripSeparator72,
                تعرفبانکToolStripMenuItem,
                تعریفحساببانکیToolStripMenuItem,
                ثبتدستهچکToolStripMenuItem,
                تعریفپایانهToolStripMenuItem,
                toolStripSeparator5,
                خروجToolStripMenuItem});
            اطلاعاتاولیهToolStripMenuItem.Name = "اطلاعاتاولیهToolStripMenuItem";
            اطلاعاتاولیهToolStripMenuItem.Padding = new System.Windows.Forms.Padding(4, 0, 4, 5);
            اطلاعاتاولیهToolStripMenuItem.Size = new System.Drawing.Size(86, 23);
            اطلاعاتاولیهToolStripMenuItem.Text = "اطلاعات اولیه";
            اطلاعاتاولیهToolStripMenuItem.Click += new System.EventHandler(اطلاعاتاولیهToolStripMenuItem_Click);
            تبتمشتریToolStripMenuItem.BackColor = System.Drawing.Color.Azure;
            تبتمشتریToolStripMenuItem.Name = "تبتمشتریToolStripMenuItem";
            تبتمشتریToolStripMenuItem.Size = new System.Drawing.Size(205, 22);
            تبتمشتریToolStripMenuItem.Text = "ثبت طرف حساب";
            تبتمشتریToolStripMenuItem.Click += new System.EventHandler(تبتمشتریToolStripMenuItem_Click);
            ایجادکاربریToolStripMenuItem.BackColor = System.Drawing.Color.Azure;
            ایجادکاربریToolStripMenuItem.Name = "ایجادکاربریToolStripMenuItem";
            ایجادکاربریToolStripMenuItem.Size = new System.Drawing.Size(205, 22);
            ایجادکاربریToolStripMenuItem.Text = "ایجاد کاربری";
            ایجادکاربریToolStripMenuItem.Click += new System.EventHandler(ایجادکاربریToolStripMenuItem_Click);
            ایجاددسترسیToolStripMenuItem.BackColor = System.Drawing.Color.Azure;
            ایجاددسترسیToolStripMenuItem.Name = "ایجاددسترسیToolStripMenuItem";
            ایجاددسترسیToolStripMenuItem.Size = new System.Drawing.Size(205, 22);
            ایجاددسترسیToolStripMenuItem.Text = "ایجاد دسترسی";
            ایجاددسترسیToolStripMenuItem.Click += new System.EventHandler(ایجاددسترسیToolStripMenuItem_Click);
            toolStripSeparator34.Name = "toolStripSeparator34";
            toolStripSeparator34.Size = new System.Drawing.Size(202, 6);
            ایجادگروهمشتریToolStripMenuItem.BackColor = System.Drawing.Color.Azure;
            ایجادگروهمشتریToolStripMenuItem.Name = "ایجادگروهمشتریToolStripMenuItem";
            ایجادگروهمشتریToolStripMenuItem.Size = new System.Drawing.Size(205, 22);
            ایجادگروهمشتریToolStripMenuItem.Text = "ایجاد گروه مشتری";
            ایجادگروهمشتریToolStripMenuItem.Click += new System.EventHandler(ایجادگروهمشتریToolStripMenuItem_Click);
            ایجادToolStripMenuItem.BackColor = System.Drawing.Color.Azure;
            ایجادToolStripMenuItem.Name = "ایجادToolStripMenuItem";
            ایجادToolStripMenuItem.Size = new System.Drawing.Size(205, 22);
            ایجادToolStripMenuItem.Text = "ایجاد واحد کالا";
            ایجادToolStripMenuItem.Click += new System.EventHandler(ایجادToolStripMenuItem_Click);
            ایجادگروهکالاToolStripMenuItem.BackColor = System.Drawing.Color.Azure;
            ایجادگروهکالاToolStripMenuItem.Name = "ایجادگروهکالاToolStripMenuItem";
            ایجادگروهکالاToolStripMenuItem.Size = new System.Drawing.Size(205, 22);
            ایجادگروهکالاToolStripMenuItem.Text = "ایجاد گروه کالا";
            ایجادگروهکالاToolStripMenuItem.Click += new System.EventHandler(ایجادگروهکالاToolStripMenuItem_Click);
            toolStripSeparator50.Name = "toolStripSeparator50";
            toolStripSeparator50.Size = new System.Drawing.Size(202, 6);
            ایجادگروهتخفیفToolStripMenuItem.BackColor = System.Drawing.Color.Azure;
            ایجادگروهتخفیفToolStripMenuItem.Name = "ایجادگروهتخفیفToolStripMenuItem";
            ایجادگروهتخفیفToolStripMenuItem.Size = new System.Drawing.Size(205, 22);
            ایجادگروهتخفیفToolStripMenuItem.Text = "ایجاد گروه تخفیف";
            ایجادگروهتخفیفToolStripMenuItem.Click += new System.EventHandler(ایجادگروهتخفیفToolStripMenuItem_Click);
            ایجادزیرمجموعهتخیفاتToolStripMenuItem.BackColor = System.Drawing.Color.Azure;
            ایجادزیرمجموعهتخیفاتToolStripMenuItem.Name = "ایجادزیرمجموعهتخیفاتToolStripMenuItem";
            ایجادزیرمجموعهتخیفاتToolStripMenuItem.Size = new System.Drawing.Size(205, 22);
            ایجادزیرمجموعهتخیفاتToolStripMenuItem.Text = "تخصیص تخفیف به کالا";
            ایجادزیرمجموعهتخیفاتToolStripMenuItem.Click += new System.EventHandler(ایجادزیرمجموعهتخیفاتToolStripMenuItem_Click);
            toolStripSeparator2.BackColor = System.Drawing.Color.Azure;
            toolStripSeparator2.Name = "toolStripSeparator2";
            toolStripSeparator2.Size = new System.Drawing.Size(202, 6);
            ثبتاولیهکالاToolStripMenuItem.BackColor = System.Drawing.Color.Azure;
            ثبتاولیهکالاToolStripMenuItem.Name = "ثبتاولیهکالاToolStripMenuItem";
            ثبتاولیهکالاToolStripMenuItem.Size = new System.Drawing.Size(205, 22);
            ثبتاولیهکالاToolStripMenuItem.Text = "تعریف اولیه کالا";
            ثبتاولیهکالاToolStripMenuItem.Click += new System.EventHandler(ثبتاولیهکالاToolStripMenuItem_Click);
            چاپبارکدکالاToolStripMenuItem.BackColor = System.Drawing.Color.Azure;
            چاپبارکدکالاToolStripMenuItem.Name = "چاپبارکدکالاToolStripMenuItem";
            چاپبارکدکالاToolStripMenuItem.Size = new System.Drawing.Size(205, 22);
            چاپبارکدکالاToolStripMenuItem.Text = "چاپ بارکد کالا";
            چاپبارکدکالاToolStripMenuItem.Click += new System.EventHandler(چاپبارکدکالاToolStripMenuItem_Click);
            ثبتاستعلامقیمتToolStripMenuItem.BackColor = System.Drawing.Color.Azure;
            ثبتاستعلامقیمتToolStripMenuItem.Name = "ثبتاستعلامقیمتToolStripMenuItem";
            ثبتاستعلامقیمتToolStripMenuItem.Size = new System.Drawing.Size(205, 22);
            ثبتاستعلامقیمتToolStripMenuItem.Text = "ثبت استعلام قیمت";
            ثبتاستعلامقیمتToolStripMenuItem.Click += new System.EventHandler(ثبتاستعلامقیمتToolStripMenuItem_Click);
            قیمتگذاریکالاToolStripMenuItem.BackColor = System.Drawing.Color.Azure;
            قیمتگذاریکالاToolStripMenuItem.Name = "قیمتگذاریکالاToolStripMenuItem";
            قیمتگذاریکالاToolStripMenuItem.Size = new System.Drawing.Size(205, 22);
            قیمتگذاریکالاToolStripMenuItem.Text = "تعیین قیمت فروش کالا";
            قیمتگذاریکالاToolStripMenuItem.Click += new System.EventHandler(قیمتگذاریکالاToolStripMenuItem_Click);
            تعیینقیمتفروشکالابهصورتگروهیToolStripMenuItem.BackColor = System.Drawing.Color.Azure;
            تعیینقیمتفروشکالابهصورتگروهیToolStripMenuItem.Name = "تعیینقیمتفروشکالابهصورتگروهیToolStripMenuItem";
            تعیینقیمتفروشکالابهصورتگروهیToolStripMenuItem.Size = new System.Drawing.Size(205, 22);
            تعیینقیمتفروشکالابهصورتگروهیToolStripMenuItem.Text = "تعیین قیمت فروش گروهی";
            تعیینقیمتفروشکالابهصورتگروهیToolStripMenuItem.Click += new System.EventHandler(تعیینقیمتفروشکالابهصورتگروهیToolStripMenuItem_Click);
            toolStripSeparator32.Name = "toolStripSeparator32";
            toolStripSeparator32.Size = new System.Drawing.Size(202, 6);
            تعریفکالاخدماتToolStripMenuItem.BackColor = System.Drawing.Color.Azure;
            تعریفکالاخدماتToolStripMenuItem.Name = "تعریفکالاخدماتToolStripMenuItem";
            تعریفکالاخدماتToolStripMenuItem.Size = new System.Drawing.Size(205, 22);
            تعریفکالاخدماتToolStripMenuItem.Text = "تعریف اولیه خدمات";
            تعریفکالاخدماتToolStripMenuItem.Click += new System.EventHandler(تعریفکالاخدماتToolStripMenuItem_Click);
            toolStripSeparator4.BackColor = System.Drawing.Color.Azure;
            toolStripSeparator4.Name = "toolStripSeparator4";
            toolStripSeparator4.Size = new System.Drawing.Size(202, 6);
            ثبتاطلاعاتفروشگاهToolStripMenuItem.BackColor = System.Drawing.Color.Azure;
            ثبتاطلاعاتفروشگاهToolStripMenuItem.Name = "ثبتاطلاعاتفروشگاهToolStripMenuItem";
            ثبتاطلاعاتفروشگاهToolStripMenuItem.Size = new System.Drawing.Size(205, 22);
            ثبتاطلاعاتفروشگاهToolStripMenuItem.Text = "تعریف فروشگاه";
            ثبتاطلاعاتفروشگاهToolStripMenuItem.Click += new System.EventHandler(ثبتاطلاعاتفروشگاهToolStripMenuItem_Click);
            تعریفانبارToolStripMenuItem.BackColor = System.Drawing.Color.Azure;
            تعریفانبارToolStripMenuItem.Name = "تعریفانبارToolStripMenuItem";
            تعریفانبارToolStripMenuItem.Size = new System.Drawing.Size(205, 22);
            تعریفانبارToolStripMenuItem.Text = "تعریف انبار";
            تعریفانبارToolStripMenuItem.Click += new System.EventHandler(تعریفانبارToolStripMenuItem_Click);
            ایجادصندوقToolStripMenuItem.BackColor = System.Drawing.Color.Azure;
            ایجادصندوقToolStripMenuItem.Name = "ایجادصندوقToolStripMenuItem";
            ایجادصندوقToolStripMenuItem.Size = new System.Drawing.Size(205, 22);
            ایجادصندوقToolStripMenuItem.Text = "تعریف صندوق";
            ایجادصندوقToolStripMenuItem.Click += new System.EventHandler(ایجادصندوقToolStripMenuItem_Click);
            تعریفتنخواهToolStripMenuItem.BackColor = System.Drawing.Color.Azure;
            تعریفتنخواهToolStripMenuItem.Name = "تعریفتنخواهToolStripMenuItem";
            تعریفتنخواهToolStripMenuItem.Size = new System.Drawing.Size(205, 22);
            تعریفتنخواهToolStripMenuItem.Text = "تعریف تنخواه";
            تعریفتنخواهToolStripMenuItem.Click += new System.EventHandler(تعریفتنخواهToolStripMenuItem_Click);
            تعریفمرکزهزینهToolStripMenuItem.BackColor = System.Drawing.Color.Azure;
            تعریفمرکزهزینهToolStripMenuItem.Name = "تعریفمرکزهزینهToolStripMenuItem";
            تعریفمرکزهزینهToolStripMenuItem.Size = new System.Drawing.Size(205, 22);
            تعریفمرکزهزینهToolStripMenuItem.Text = "تعریف مرکز هزینه";
            تعریفمرکزهزینهToolStripMenuItem.Click += new System.EventHandler(تعریفمرکزهزینهToolStripMenuItem_Click);
            toolStripSeparator72.Name = "toolStripSeparator72";
            toolStripSeparator72.Size = new System.Drawing.Size(202, 6);
            تعرفبانکToolStripMenuItem.BackColor = System.Drawing.Color.Azure;
            تعرفبانکToolStripMenuItem.Name = "تعرفبانکToolStripMenuItem";
            تعرفبانکToolStripMenuItem.Size = new System.Drawing.Size(205, 22);
            تعرفبانکToolStripMenuItem.Text = "تعرف بانک";
            تعرفبانکToolStripMenuItem.Click += new System.EventHandler(تعرفبانکToolStripMenuItem_Click);
            تعریفحساببانکیToolStripMenuItem.BackColor = System.Drawing.Color.Azure;
            تعریفحساببانکیToolStripMenuItem.Name = "تعریفحساببانکیToolStripMenuItem";
            تعریفحساببانکیToolStripMenuItem.Size = new System.Drawing.Size(205, 22);
            تعریفحساببانکیToolStripMenuItem.Text = "تعریف حساب بانکی";
            تعریفحساببانکیToolStripMenuItem.Click += new System.EventHandler(تعریفحساببانکیToolStripMenuItem_Click);
            ثبتدستهچکToolStripMenuItem.BackColor = System.Drawing.Color.Azure;
            ثبتدستهچکToolStripMenuItem.Name = "ثبتدستهچکToolStripMenuItem";
            ثبتدستهچکToolStripMenuItem.Size = new System.Drawing.Size(205, 22);
            ثبتدستهچکToolStripMenuItem.Text = "ثبت دسته چک";
            ثبتدستهچکToolStripMenuItem.Click += new System.EventHandler(ثبتدستهچکToolStripMenuItem_Click);
            تعریفپایانهToolStripMenuItem.BackColor = System.Drawing.Color.Azure;
            تعریفپایانهToolStripMenuItem.Name = "تعریفپایانهToolStripMenuItem";
            تعریفپایانهToolStripMenuItem.Size = new System.Drawing.Size(205, 22);
            تعریفپایانهToolStripMenuItem.Text = "تعریف پایانه";
            تعریفپایانهToolStripMenuItem.Click += new System.EventHandler(تعریفپایانهToolStripMenuItem_Click);
            toolStripSeparator5.Name = "toolStripSeparator5";
            toolStripSeparator5.Size = new System.Drawing.Size(202, 6);
            خروجToolStripMenuItem.BackColor = System.Drawing.Color.Azure;
            خروجToolStripMenuItem.Name = "خروجToolStripMenuItem";
            خروجToolStripMenuItem.Size = new System.Drawing.Size(205, 22);
            خروجToolStripMenuItem.Text = "خروج از برنامه";
            خروجToolStripMenuItem.Click += new System.EventHandler(خروجToolStripMenuItem_Click);
            toolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
                ایجادسالمالیToolStripMenuItem,
                toolStripSeparator37,
                استقرارماندهبانکهاToolStripMenuItem,
                استقرارماندهصندوقToolStripMenuItem,
                استقرارماندهتنخواهToolStripMenuItem,
                toolStripMenuItem6,
                استقرارداراییهایثابتToolStripMenuItem,
                toolStripSeparator26,
                toolStripMenuItem5,
                toolStripMenuItem7,
                toolStripSeparator27,
                toolStripMenuItem8,
                toolStripMenuItem10,
                toolStripSeparator28,
                toolStripMenuItem11,
                toolStripMenuItem12,
                toolStripSeparator49,
                صدورسندحسابداریاستقرارToolStripMenuItem,
                برگشتازسندحسابداریاستقرارToolStripMenuItem,
                toolStripSeparator87,
                toolStripMenuItem16});
            toolStripMenuItem.Name = "toolStripMenuItem";
            toolStripMenuItem.Size = new System.Drawing.Size(56, 23);
            toolStripMenuItem.Text = "استقرار";
            toolStripMenuItem.Click += new System.EventHandler(toolStripMenuItem_Click);
            ایجادسالمالیToolStripMenuItem.BackColor = System.Drawing.Color.Azure;
            ایجادسالمالیToolStripMenuItem.Name = "ایجادسالمالیToolStripMenuItem";
            ایجادسالمالیToolStripMenuItem.Size = new System.Drawing.Size(241, 22);
            ایجادسالمالیToolStripMenuItem.Text = "ایجاد سال مالی";
            ایجادسالمالیToolStripMenuItem.Click += new System.EventHandler(ایجادسالمالیToolStripMenuItem_Click);
            toolStripSeparator37.Name = "toolStripSeparator37";
            toolStripSeparator37.Size = new System.Drawing.Size(238, 6);
            استقرارماندهبانکهاToolStripMenuItem.BackColor = System.Drawing.Color.Azure;
            استقرارماندهبانکهاToolStripMenuItem.Name = "استقرارماندهبانکهاToolStripMenuItem";
            استقرارماندهبانکهاToolStripMenuItem.Size = new System.Drawing.Size(241, 22);
            استقرارماندهبانکهاToolStripMenuItem.Text = "استقرار مانده بانک ها";
            استقرارماندهبانکهاToolStripMenuItem.Click += new System.EventHandler(استقرارماندهبانکهاToolStripMenuItem_Click);
            استقرارماندهصندوقToolStripMenuItem.BackColor = System.Drawing.Color.Azure;
            استقرارماندهصندوقToolStripMenuItem.Name = "استقرارماندهصندوقToolStripMenuItem";
            استقرارماندهصندوقToolStripMenuItem.Size = new System.Drawing.Size(241, 22);
            استقرارماندهصندوقToolStripMenuItem.Text = "استقرار مانده صندوق";
            استقرارماندهصندوقToolStripMenuItem.Click += new System.EventHandler(استقرارماندهصندوقToolStripMenuItem_Click);
            استقرارماندهتنخواهToolStripMenuItem.BackColor = System.Drawing.Color.Azure;
            استقرارماندهتنخواهToolStripMenuItem.Name = "استقرارماندهتنخواهToolStripMenuItem";
            استقرارماندهتنخواهToolStripMenuItem.Size = new System.Drawing.Size(241, 22);
            استقرارماندهتنخواهToolStripMenuItem.Text = "استقرار مانده تنخواه";
            استقرارماندهتنخواهToolStripMenuItem.Click += new System.EventHandler(استقرارماندهتنخواهToolStripMenuItem_Click);
            toolStripMenuItem6.BackColor = System.Drawing.Color.Azure;
            toolStripMenuItem6.Name = "toolStripMenuItem6";
            toolStripMenuItem6.Size = new System.Drawing.Size(241, 22);
            toolStripMenuItem6.Text = "استقرار موجودی کالا";
            toolStripMenuItem6.Click += new System.EventHandler(toolStripMenuItem6_Click);
            استقرارداراییهایثابتToolStripMenuItem.BackColor = System.Drawing.Color.Azure;
            استقرارداراییهایثابتToolStripMenuItem.Enabled = false;
            استقرارداراییهایثابتToolStripMenuItem.Name = "استقرارداراییهایثابتToolStripMenuItem";
            استقرارداراییهایثابتToolStripMenuItem.Size = new System.Drawing.Size(241, 22);
            استقرارداراییهایثابتToolStripMenuItem.Text = "استقرار دارایی های ثابت";
            استقرارداراییهایثابتToolStripMenuItem.Click += new System.EventHandler(استقرارداراییهایثابتToolStripMenuItem_Click);
            toolStripSeparator26.Name = "toolStripSeparator26";
            toolStripSeparator26.Size = new System.Drawing.Size(238, 6);
            toolStripMenuItem5.BackColor = System.Drawing.Color.Azure;
            toolStripMenuItem5.Name = "toolStripMenuItem5";
            toolStripMenuItem5.Size = new System.Drawing.Size(241, 22);
            toolStripMenuItem5.Text = "استقرار حسابهای دریافتنی";
            toolStripMenuItem5.Click += new System.EventHandler(toolStripMenuItem5_Click);
            toolStripMenuItem7.BackColor = System.Drawing.Color.Azure;
            toolStripMenuItem7.Name = "toolStripMenuItem7";
            toolStripMenuItem7.Size = new System.Drawing.Size(241, 22);
            toolStripMenuItem7.Text = "استقرار حسابهای پرداختنی";
            toolStripMenuItem7.Click += new System.EventHandler(toolStripMenuItem7_Click);
            toolStripSeparator27.Name = "toolStripSeparator27";
            toolStripSeparator27.Size = new System.Drawing.Size(238, 6);
            toolStripMenuItem8.BackColor = System.Drawing.Color.Azure;
            toolStripMenuItem8.Name = "toolStripMenuItem8";
            toolStripMenuItem8.Size = new System.Drawing.Size(241, 22);
            toolStripMenuItem8.Text = "استقرار اسناد دریافتنی";
            toolStripMenuItem8.Click += new System.EventHandler(toolStripMenuItem8_Click);
            toolStripMenuItem10.BackColor = System.Drawing.Color.Azure;
            toolStripMenuItem10.Name = "toolStripMenuItem10";
            toolStripMenuItem10.Size = new System.Drawing.Size(241, 22);
            toolStripMenuItem10.Text = "استقرار اسناد پرداختنی";
            toolStripMenuItem10.Click += new System.EventHandler(toolStripMenuItem10_Click);
            toolStripSeparator28.Name = "toolStripSeparator28";
            toolStripSeparator28.Size = new System.Drawing.Size(238, 6);
            toolStripMenuItem11.BackColor = System.Drawing.Color.Azure;
            toolStripMenuItem11.Name = "toolStripMenuItem11";
            toolStripMenuItem11.Size = new System.Drawing.Size(241, 22);
            toolStripMenuItem11.Text = "استقرار سایر حسابهای دریافتنی";
            toolStripMenuItem11.Click += new System.EventHandler(toolStripMenuItem11_Click);
            toolStripMenuItem12.BackColor = System.Drawing.Color.Azure;
            toolStripMenuItem12.Name = "toolStripMenuItem12";
            toolStripMenuItem12.Size = new System.Drawing.Size(241, 22);
            toolStripMenuItem12.Text = "استقرار سایر حسابهای پرداختنی";
            toolStripMenuItem12.Click += new System.EventHandler(toolStripMenuItem12_Click);
            toolStripSeparator49.Name = "toolStripSeparator49";
            toolStripSeparator49.Size = new System.Drawing.Size(238, 6);
            صدورسندحسابداریاستقرارToolStripMenuItem.BackColor = System.Drawing.Color.Azure;
            صدورسندحسابداریاستقرارToolStripMenuItem.Name = "صدورسندحسابداریاستقرارToolStripMenuItem";
            صدورسندحسابداریاستقرارToolStripMenuItem.Size = new System.Drawing.Size(241, 22);
            صدورسندحسابداریاستقرارToolStripMenuItem.Text = "صدور سند حسابداری استقرار";
            صدورسندحسابداریاستقرارToolStripMenuItem.Click += new System.EventHandler(صدورسندحسابداریاستقرارToolStripMenuItem_Click);
            برگشتازسندحسابداریاستقرارToolStripMenuItem.BackColor = System.Drawing.Color.Azure;
            برگشتازسندحسابداریاستقرارToolStripMenuItem.Name = "برگشتازسندحسابداریاستقرارToolStripMenuItem";
            برگشتازسندحسابداریاستقرارToolStripMenuItem.Size = new System.Drawing.Size(241, 22);
            برگشتازسندحسابداریاستقرارToolStripMenuItem.Text = "حذف سند حسابداری استقرار";
            برگشتازسندحسابداریاستقرارToolStripMenuItem.Click += new System.EventHandler(برگشتازسندحسابداریاستقرارToolStripMenuItem_Click);
            toolStripSeparator87.Name = "toolStripSeparator87";
            toolStripSeparator87.Size = new System.Drawing.Size(238, 6);
            InitializeComponentPart2();
            InitializeComponentPart3();
            InitializeComponentPart4();
        }
    }
}
