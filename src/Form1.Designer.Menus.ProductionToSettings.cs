namespace accounting
{
    partial class Form1
    {
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponentPart3()
        {
            this.ویرایشفرمولتولیدToolStripMenuItem.Name = "ویرایشفرمولتولیدToolStripMenuItem";
            this.ویرایشفرمولتولیدToolStripMenuItem.Size = new System.Drawing.Size(219, 22);
            this.ویرایشفرمولتولیدToolStripMenuItem.Text = "ویرایش فرمول تولید";
            this.ویرایشفرمولتولیدToolStripMenuItem.Click += new System.EventHandler(this.ویرایشفرمولتولیدToolStripMenuItem_Click);
            // 
            // لیستفرمولهایتولیدToolStripMenuItem
            // 
            this.لیستفرمولهایتولیدToolStripMenuItem.BackColor = System.Drawing.Color.Azure;
            this.لیستفرمولهایتولیدToolStripMenuItem.Name = "لیستفرمولهایتولیدToolStripMenuItem";
            this.لیستفرمولهایتولیدToolStripMenuItem.Size = new System.Drawing.Size(219, 22);
            this.لیستفرمولهایتولیدToolStripMenuItem.Text = "لیست فرمول های تولید ";
            this.لیستفرمولهایتولیدToolStripMenuItem.Click += new System.EventHandler(this.لیستفرمولهایتولیدToolStripMenuItem_Click);
            // 
            // toolStripSeparator59
            // 
            this.toolStripSeparator59.Name = "toolStripSeparator59";
            this.toolStripSeparator59.Size = new System.Drawing.Size(216, 6);
            // 
            // تولیدمحصولبافرمولToolStripMenuItem
            // 
            this.تولیدمحصولبافرمولToolStripMenuItem.BackColor = System.Drawing.Color.Azure;
            this.تولیدمحصولبافرمولToolStripMenuItem.Name = "تولیدمحصولبافرمولToolStripMenuItem";
            this.تولیدمحصولبافرمولToolStripMenuItem.Size = new System.Drawing.Size(219, 22);
            this.تولیدمحصولبافرمولToolStripMenuItem.Text = "تولید محصول با فرمول ";
            this.تولیدمحصولبافرمولToolStripMenuItem.Click += new System.EventHandler(this.تولیدمحصولبافرمولToolStripMenuItem_Click);
            // 
            // پیشبینیتولیدToolStripMenuItem
            // 
            this.پیشبینیتولیدToolStripMenuItem.BackColor = System.Drawing.Color.Azure;
            this.پیشبینیتولیدToolStripMenuItem.Name = "پیشبینیتولیدToolStripMenuItem";
            this.پیشبینیتولیدToolStripMenuItem.Size = new System.Drawing.Size(219, 22);
            this.پیشبینیتولیدToolStripMenuItem.Text = "پیش بینی تولید محصول ";
            this.پیشبینیتولیدToolStripMenuItem.Click += new System.EventHandler(this.پیشبینیتولیدToolStripMenuItem_Click);
            // 
            // ویرایشمحصولبافرمولToolStripMenuItem
            // 
            this.ویرایشمحصولبافرمولToolStripMenuItem.BackColor = System.Drawing.Color.Azure;
            this.ویرایشمحصولبافرمولToolStripMenuItem.Name = "ویرایشمحصولبافرمولToolStripMenuItem";
            this.ویرایشمحصولبافرمولToolStripMenuItem.Size = new System.Drawing.Size(219, 22);
            this.ویرایشمحصولبافرمولToolStripMenuItem.Text = "ویرایش تولید محصول با فرمول";
            this.ویرایشمحصولبافرمولToolStripMenuItem.Click += new System.EventHandler(this.ویرایشمحصولبافرمولToolStripMenuItem_Click);
            // 
            // toolStripSeparator58
            // 
            this.toolStripSeparator58.Name = "toolStripSeparator58";
            this.toolStripSeparator58.Size = new System.Drawing.Size(216, 6);
            // 
            // ثبتنامToolStripMenuItem
            // 
            this.ثبتنامToolStripMenuItem.BackColor = System.Drawing.Color.Azure;
            this.ثبتنامToolStripMenuItem.Name = "ثبتنامToolStripMenuItem";
            this.ثبتنامToolStripMenuItem.Size = new System.Drawing.Size(219, 22);
            this.ثبتنامToolStripMenuItem.Text = "تولید بهنگام محصول ";
            this.ثبتنامToolStripMenuItem.Click += new System.EventHandler(this.ثبتنامToolStripMenuItem_Click);
            // 
            // ادامهتولیدبهنگامToolStripMenuItem
            // 
            this.ادامهتولیدبهنگامToolStripMenuItem.BackColor = System.Drawing.Color.Azure;
            this.ادامهتولیدبهنگامToolStripMenuItem.Name = "ادامهتولیدبهنگامToolStripMenuItem";
            this.ادامهتولیدبهنگامToolStripMenuItem.Size = new System.Drawing.Size(219, 22);
            this.ادامهتولیدبهنگامToolStripMenuItem.Text = "ادامه تولید بهنگام محصول ";
            this.ادامهتولیدبهنگامToolStripMenuItem.Click += new System.EventHandler(this.ادامهتولیدبهنگامToolStripMenuItem_Click);
            // 
            // پاسخبهنامههاToolStripMenuItem
            // 
            this.پاسخبهنامههاToolStripMenuItem.BackColor = System.Drawing.Color.Azure;
            this.پاسخبهنامههاToolStripMenuItem.Name = "پاسخبهنامههاToolStripMenuItem";
            this.پاسخبهنامههاToolStripMenuItem.Size = new System.Drawing.Size(219, 22);
            this.پاسخبهنامههاToolStripMenuItem.Text = "ویرایش تولید بهنگام محصول ";
            this.پاسخبهنامههاToolStripMenuItem.Click += new System.EventHandler(this.پاسخبهنامههاToolStripMenuItem_Click);
            // 
            // toolStripSeparator60
            // 
            this.toolStripSeparator60.Name = "toolStripSeparator60";
            this.toolStripSeparator60.Size = new System.Drawing.Size(216, 6);
            // 
            // قیمتگذاریتولیدToolStripMenuItem
            // 
            this.قیمتگذاریتولیدToolStripMenuItem.BackColor = System.Drawing.Color.Azure;
            this.قیمتگذاریتولیدToolStripMenuItem.Name = "قیمتگذاریتولیدToolStripMenuItem";
            this.قیمتگذاریتولیدToolStripMenuItem.Size = new System.Drawing.Size(219, 22);
            this.قیمتگذاریتولیدToolStripMenuItem.Text = "قیمت گذاری تولید محصول ";
            this.قیمتگذاریتولیدToolStripMenuItem.Click += new System.EventHandler(this.قیمتگذاریتولیدToolStripMenuItem_Click);
            // 
            // ویرایشقیمتگذاریتولیدToolStripMenuItem
            // 
            this.ویرایشقیمتگذاریتولیدToolStripMenuItem.BackColor = System.Drawing.Color.Azure;
            this.ویرایشقیمتگذاریتولیدToolStripMenuItem.Name = "ویرایشقیمتگذاریتولیدToolStripMenuItem";
            this.ویرایشقیمتگذاریتولیدToolStripMenuItem.Size = new System.Drawing.Size(219, 22);
            this.ویرایشقیمتگذاریتولیدToolStripMenuItem.Text = "ویرایش/برگشت قیمت گذاری";
            this.ویرایشقیمتگذاریتولیدToolStripMenuItem.Click += new System.EventHandler(this.ویرایشقیمتگذاریتولیدToolStripMenuItem_Click);
            // 
            // toolStripSeparator57
            // 
            this.toolStripSeparator57.Name = "toolStripSeparator57";
            this.toolStripSeparator57.Size = new System.Drawing.Size(216, 6);
            // 
            // گزارشجامعنامههاToolStripMenuItem
            // 
            this.گزارشجامعنامههاToolStripMenuItem.BackColor = System.Drawing.Color.Azure;
            this.گزارشجامعنامههاToolStripMenuItem.Name = "گزارشجامعنامههاToolStripMenuItem";
            this.گزارشجامعنامههاToolStripMenuItem.Size = new System.Drawing.Size(219, 22);
            this.گزارشجامعنامههاToolStripMenuItem.Text = "گزارش تولید محصول ";
            this.گزارشجامعنامههاToolStripMenuItem.Click += new System.EventHandler(this.گزارشجامعنامههاToolStripMenuItem_Click);
            // 
            // حسابداریToolStripMenuItem
            // 
            this.حسابداریToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.کدینگحسابداریToolStripMenuItem,
            this.تخصیصسرفصلهابهجدولسودوزیانToolStripMenuItem,
            this.تخصیصسرفصلهابهجدولصورتوضعیتمالیToolStripMenuItem,
            this.toolStripSeparator12,
            this.سندحسابداریToolStripMenuItem,
            this.ویرایشسندحسابداریToolStripMenuItem,
            this.سندهاییاداشتیToolStripMenuItem,
            this.تاییداسنادحسابداریToolStripMenuItem,
            this.برگشتازتاییداسنادحسابداریToolStripMenuItem,
            this.گزارشاسنادتاییدشدهToolStripMenuItem,
            this.گزارشسندحسابداریToolStripMenuItem,
            this.toolStripSeparator61,
            this.گزارشمرورحسابToolStripMenuItem,
            this.گزارشاسنادحسابداریToolStripMenuItem,
            this.گزارشصورتوضعیتمالیToolStripMenuItem,
            this.گزارشصورتســودوزیانToolStripMenuItem,
            this.toolStripSeparator77,
            this.گزارشماندهسرفصلهاToolStripMenuItem,
            this.toolStripSeparator64,
            this.گزارشToolStripMenuItem,
            this.گزارشدفترروزانهToolStripMenuItem,
            this.گزارشدفترکلToolStripMenuItem,
            this.toolStripSeparator65,
            this.نمونهدفترروزنامهبرایمالیاتToolStripMenuItem,
            this.toolStripSeparator42,
            this.سودوزیانحاصلازفروشToolStripMenuItem,
            this.toolStripSeparator78,
            this.سیستمبهایابیخوکارToolStripMenuItem,
            this.برگشتازبهایابیخودکارToolStripMenuItem,
            this.toolStripSeparator46,
            this.صدورسندبهایتمامشدهToolStripMenuItem,
            this.برگشتسندبهایتمامشدهToolStripMenuItem,
            this.toolStripSeparator54,
            this.بررسیمغایرتهاسندهایحسابداریToolStripMenuItem});
            this.حسابداریToolStripMenuItem.Name = "حسابداریToolStripMenuItem";
            this.حسابداریToolStripMenuItem.Size = new System.Drawing.Size(71, 23);
            this.حسابداریToolStripMenuItem.Text = "حسابداری";
            this.حسابداریToolStripMenuItem.Click += new System.EventHandler(this.حسابداریToolStripMenuItem_Click);
            // 
            // کدینگحسابداریToolStripMenuItem
            // 
            this.کدینگحسابداریToolStripMenuItem.BackColor = System.Drawing.Color.Azure;
            this.کدینگحسابداریToolStripMenuItem.Name = "کدینگحسابداریToolStripMenuItem";
            this.کدینگحسابداریToolStripMenuItem.Size = new System.Drawing.Size(318, 22);
            this.کدینگحسابداریToolStripMenuItem.Text = "کدینگ حسابداری";
            this.کدینگحسابداریToolStripMenuItem.Click += new System.EventHandler(this.کدینگحسابداریToolStripMenuItem_Click);
            // 
            // تخصیصسرفصلهابهجدولسودوزیانToolStripMenuItem
            // 
            this.تخصیصسرفصلهابهجدولسودوزیانToolStripMenuItem.BackColor = System.Drawing.Color.Azure;
            this.تخصیصسرفصلهابهجدولسودوزیانToolStripMenuItem.Name = "تخصیصسرفصلهابهجدولسودوزیانToolStripMenuItem";
            this.تخصیصسرفصلهابهجدولسودوزیانToolStripMenuItem.Size = new System.Drawing.Size(318, 22);
            this.تخصیصسرفصلهابهجدولسودوزیانToolStripMenuItem.Text = "تخصیص سرفصل ها به جدول سود و زیان";
            this.تخصیصسرفصلهابهجدولسودوزیانToolStripMenuItem.Click += new System.EventHandler(this.تخصیصسرفصلهابهجدولسودوزیانToolStripMenuItem_Click);
            // 
            // تخصیصسرفصلهابهجدولصورتوضعیتمالیToolStripMenuItem
            // 
            this.تخصیصسرفصلهابهجدولصورتوضعیتمالیToolStripMenuItem.BackColor = System.Drawing.Color.Azure;
            this.تخصیصسرفصلهابهجدولصورتوضعیتمالیToolStripMenuItem.Name = "تخصیصسرفصلهابهجدولصورتوضعیتمالیToolStripMenuItem";
            this.تخصیصسرفصلهابهجدولصورتوضعیتمالیToolStripMenuItem.Size = new System.Drawing.Size(318, 22);
            this.تخصیصسرفصلهابهجدولصورتوضعیتمالیToolStripMenuItem.Text = "تخصیص سرفصل ها به جدول صورت وضعیت مالی";
            this.تخصیصسرفصلهابهجدولصورتوضعیتمالیToolStripMenuItem.Click += new System.EventHandler(this.تخصیصسرفصلهابهجدولصورتوضعیتمالیToolStripMenuItem_Click);
            // 
            // toolStripSeparator12
            // 
            this.toolStripSeparator12.BackColor = System.Drawing.Color.Azure;
            this.toolStripSeparator12.Name = "toolStripSeparator12";
            this.toolStripSeparator12.Size = new System.Drawing.Size(315, 6);
            // 
            // سندحسابداریToolStripMenuItem
            // 
            this.سندحسابداریToolStripMenuItem.BackColor = System.Drawing.Color.Azure;
            this.سندحسابداریToolStripMenuItem.Name = "سندحسابداریToolStripMenuItem";
            this.سندحسابداریToolStripMenuItem.Size = new System.Drawing.Size(318, 22);
            this.سندحسابداریToolStripMenuItem.Text = "سند حسابداری";
            this.سندحسابداریToolStripMenuItem.Click += new System.EventHandler(this.سندحسابداریToolStripMenuItem_Click);
            // 
            // ویرایشسندحسابداریToolStripMenuItem
            // 
            this.ویرایشسندحسابداریToolStripMenuItem.BackColor = System.Drawing.Color.Azure;
            this.ویرایشسندحسابداریToolStripMenuItem.Name = "ویرایشسندحسابداریToolStripMenuItem";
            this.ویرایشسندحسابداریToolStripMenuItem.Size = new System.Drawing.Size(318, 22);
            this.ویرایشسندحسابداریToolStripMenuItem.Text = "ویرایش سند حسابداری";
            this.ویرایشسندحسابداریToolStripMenuItem.Click += new System.EventHandler(this.ویرایشسندحسابداریToolStripMenuItem_Click);
            // 
            // سندهاییاداشتیToolStripMenuItem
            // 
            this.سندهاییاداشتیToolStripMenuItem.BackColor = System.Drawing.Color.Azure;
            this.سندهاییاداشتیToolStripMenuItem.Name = "سندهاییاداشتیToolStripMenuItem";
            this.سندهاییاداشتیToolStripMenuItem.Size = new System.Drawing.Size(318, 22);
            this.سندهاییاداشتیToolStripMenuItem.Text = "لیست سند های یاداشتی";
            this.سندهاییاداشتیToolStripMenuItem.Click += new System.EventHandler(this.سندهاییاداشتیToolStripMenuItem_Click);
            // 
            // تاییداسنادحسابداریToolStripMenuItem
            // 
            this.تاییداسنادحسابداریToolStripMenuItem.BackColor = System.Drawing.Color.Azure;
            this.تاییداسنادحسابداریToolStripMenuItem.Name = "تاییداسنادحسابداریToolStripMenuItem";
            this.تاییداسنادحسابداریToolStripMenuItem.Size = new System.Drawing.Size(318, 22);
            this.تاییداسنادحسابداریToolStripMenuItem.Text = "تایید اسناد حسابداری";
            this.تاییداسنادحسابداریToolStripMenuItem.Click += new System.EventHandler(this.تاییداسنادحسابداریToolStripMenuItem_Click);
            // 
            // برگشتازتاییداسنادحسابداریToolStripMenuItem
            // 
            this.برگشتازتاییداسنادحسابداریToolStripMenuItem.BackColor = System.Drawing.Color.Azure;
            this.برگشتازتاییداسنادحسابداریToolStripMenuItem.Name = "برگشتازتاییداسنادحسابداریToolStripMenuItem";
            this.برگشتازتاییداسنادحسابداریToolStripMenuItem.Size = new System.Drawing.Size(318, 22);
            this.برگشتازتاییداسنادحسابداریToolStripMenuItem.Text = "برگشت از تایید اسناد حسابداری";
            this.برگشتازتاییداسنادحسابداریToolStripMenuItem.Click += new System.EventHandler(this.برگشتازتاییداسنادحسابداریToolStripMenuItem_Click);
            // 
            // گزارشاسنادتاییدشدهToolStripMenuItem
            // 
            this.گزارشاسنادتاییدشدهToolStripMenuItem.BackColor = System.Drawing.Color.Azure;
            this.گزارشاسنادتاییدشدهToolStripMenuItem.Name = "گزارشاسنادتاییدشدهToolStripMenuItem";
            this.گزارشاسنادتاییدشدهToolStripMenuItem.Size = new System.Drawing.Size(318, 22);
            this.گزارشاسنادتاییدشدهToolStripMenuItem.Text = "گزارش اسناد تایید شده";
            this.گزارشاسنادتاییدشدهToolStripMenuItem.Click += new System.EventHandler(this.گزارشاسنادتاییدشدهToolStripMenuItem_Click);
            // 
            // گزارشسندحسابداریToolStripMenuItem
            // 
            this.گزارشسندحسابداریToolStripMenuItem.BackColor = System.Drawing.Color.Azure;
            this.گزارشسندحسابداریToolStripMenuItem.Name = "گزارشسندحسابداریToolStripMenuItem";
            this.گزارشسندحسابداریToolStripMenuItem.Size = new System.Drawing.Size(318, 22);
            this.گزارشسندحسابداریToolStripMenuItem.Text = "گزارش سند حسابداری";
            this.گزارشسندحسابداریToolStripMenuItem.Click += new System.EventHandler(this.گزارشسندحسابداریToolStripMenuItem_Click);
            // 
            // toolStripSeparator61
            // 
            this.toolStripSeparator61.Name = "toolStripSeparator61";
            this.toolStripSeparator61.Size = new System.Drawing.Size(315, 6);
            // 
            // گزارشمرورحسابToolStripMenuItem
            // 
            this.گزارشمرورحسابToolStripMenuItem.BackColor = System.Drawing.Color.Azure;
            this.گزارشمرورحسابToolStripMenuItem.Name = "گزارشمرورحسابToolStripMenuItem";
            this.گزارشمرورحسابToolStripMenuItem.Size = new System.Drawing.Size(318, 22);
            this.گزارشمرورحسابToolStripMenuItem.Text = "گزارش مــرور حساب ها";
            this.گزارشمرورحسابToolStripMenuItem.Click += new System.EventHandler(this.گزارشمرورحسابToolStripMenuItem_Click);
            // 
            // گزارشاسنادحسابداریToolStripMenuItem
            // 
            this.گزارشاسنادحسابداریToolStripMenuItem.BackColor = System.Drawing.Color.Azure;
            this.گزارشاسنادحسابداریToolStripMenuItem.Name = "گزارشاسنادحسابداریToolStripMenuItem";
            this.گزارشاسنادحسابداریToolStripMenuItem.Size = new System.Drawing.Size(318, 22);
            this.گزارشاسنادحسابداریToolStripMenuItem.Text = "گزارش اسناد حسابداری";
            this.گزارشاسنادحسابداریToolStripMenuItem.Click += new System.EventHandler(this.گزارشاسنادحسابداریToolStripMenuItem_Click);
            // 
            // گزارشصورتوضعیتمالیToolStripMenuItem
            // 
            this.گزارشصورتوضعیتمالیToolStripMenuItem.BackColor = System.Drawing.Color.Azure;
            this.گزارشصورتوضعیتمالیToolStripMenuItem.Name = "گزارشصورتوضعیتمالیToolStripMenuItem";
            this.گزارشصورتوضعیتمالیToolStripMenuItem.Size = new System.Drawing.Size(318, 22);
            this.گزارشصورتوضعیتمالیToolStripMenuItem.Text = "گزارش صورت وضعیت مالی  ";
            this.گزارشصورتوضعیتمالیToolStripMenuItem.Click += new System.EventHandler(this.گزارشصورتوضعیتمالیToolStripMenuItem_Click);
            // 
            // گزارشصورتســودوزیانToolStripMenuItem
            // 
            this.گزارشصورتســودوزیانToolStripMenuItem.BackColor = System.Drawing.Color.Azure;
            this.گزارشصورتســودوزیانToolStripMenuItem.Name = "گزارشصورتســودوزیانToolStripMenuItem";
            this.گزارشصورتســودوزیانToolStripMenuItem.Size = new System.Drawing.Size(318, 22);
            this.گزارشصورتســودوزیانToolStripMenuItem.Text = "گزارش صورت ســود و زیان";
            this.گزارشصورتســودوزیانToolStripMenuItem.Click += new System.EventHandler(this.گزارشصورتســودوزیانToolStripMenuItem_Click);
            // 
            // toolStripSeparator77
            // 
            this.toolStripSeparator77.Name = "toolStripSeparator77";
            this.toolStripSeparator77.Size = new System.Drawing.Size(315, 6);
            // 
            // گزارشماندهسرفصلهاToolStripMenuItem
            // 
            this.گزارشماندهسرفصلهاToolStripMenuItem.BackColor = System.Drawing.Color.Azure;
            this.گزارشماندهسرفصلهاToolStripMenuItem.Name = "گزارشماندهسرفصلهاToolStripMenuItem";
            this.گزارشماندهسرفصلهاToolStripMenuItem.Size = new System.Drawing.Size(318, 22);
            this.گزارشماندهسرفصلهاToolStripMenuItem.Text = "گزارش مانده سرفصل ها";
            this.گزارشماندهسرفصلهاToolStripMenuItem.Click += new System.EventHandler(this.گزارشماندهسرفصلهاToolStripMenuItem_Click);
            // 
            // toolStripSeparator64
            // 
            this.toolStripSeparator64.Name = "toolStripSeparator64";
            this.toolStripSeparator64.Size = new System.Drawing.Size(315, 6);
            // 
            // گزارشToolStripMenuItem
            // 
            this.گزارشToolStripMenuItem.BackColor = System.Drawing.Color.Azure;
            this.گزارشToolStripMenuItem.Name = "گزارشToolStripMenuItem";
            this.گزارشToolStripMenuItem.Size = new System.Drawing.Size(318, 22);
            this.گزارشToolStripMenuItem.Text = "گزارش تراز آزمایشی";
            this.گزارشToolStripMenuItem.Click += new System.EventHandler(this.گزارشToolStripMenuItem_Click);
            // 
            // گزارشدفترروزانهToolStripMenuItem
            // 
            this.گزارشدفترروزانهToolStripMenuItem.BackColor = System.Drawing.Color.Azure;
            this.گزارشدفترروزانهToolStripMenuItem.Name = "گزارشدفترروزانهToolStripMenuItem";
            this.گزارشدفترروزانهToolStripMenuItem.Size = new System.Drawing.Size(318, 22);
            this.گزارشدفترروزانهToolStripMenuItem.Text = "گزارش دفتر روزنامه";
            this.گزارشدفترروزانهToolStripMenuItem.Click += new System.EventHandler(this.گزارشدفترروزانهToolStripMenuItem_Click);
            // 
            // گزارشدفترکلToolStripMenuItem
            // 
            this.گزارشدفترکلToolStripMenuItem.BackColor = System.Drawing.Color.Azure;
            this.گزارشدفترکلToolStripMenuItem.Name = "گزارشدفترکلToolStripMenuItem";
            this.گزارشدفترکلToolStripMenuItem.Size = new System.Drawing.Size(318, 22);
            this.گزارشدفترکلToolStripMenuItem.Text = "گزارش دفتر کل";
            this.گزارشدفترکلToolStripMenuItem.Click += new System.EventHandler(this.گزارشدفترکلToolStripMenuItem_Click);
            // 
            // toolStripSeparator65
            // 
            this.toolStripSeparator65.Name = "toolStripSeparator65";
            this.toolStripSeparator65.Size = new System.Drawing.Size(315, 6);
            // 
            // نمونهدفترروزنامهبرایمالیاتToolStripMenuItem
            // 
            this.نمونهدفترروزنامهبرایمالیاتToolStripMenuItem.BackColor = System.Drawing.Color.Azure;
            this.نمونهدفترروزنامهبرایمالیاتToolStripMenuItem.Name = "نمونهدفترروزنامهبرایمالیاتToolStripMenuItem";
            this.نمونهدفترروزنامهبرایمالیاتToolStripMenuItem.Size = new System.Drawing.Size(318, 22);
            this.نمونهدفترروزنامهبرایمالیاتToolStripMenuItem.Text = "نمونه دفتر روزنامه برای مالیات";
            this.نمونهدفترروزنامهبرایمالیاتToolStripMenuItem.Click += new System.EventHandler(this.نمونهدفترروزنامهبرایمالیاتToolStripMenuItem_Click);
            // 
            // toolStripSeparator42
            // 
            this.toolStripSeparator42.Name = "toolStripSeparator42";
            this.toolStripSeparator42.Size = new System.Drawing.Size(315, 6);
            // 
            // سودوزیانحاصلازفروشToolStripMenuItem
            // 
            this.سودوزیانحاصلازفروشToolStripMenuItem.BackColor = System.Drawing.Color.Azure;
            this.سودوزیانحاصلازفروشToolStripMenuItem.Name = "سودوزیانحاصلازفروشToolStripMenuItem";
            this.سودوزیانحاصلازفروشToolStripMenuItem.Size = new System.Drawing.Size(318, 22);
            this.سودوزیانحاصلازفروشToolStripMenuItem.Text = "سود و زیان حاصل از فروش";
            this.سودوزیانحاصلازفروشToolStripMenuItem.Click += new System.EventHandler(this.سودوزیانحاصلازفروشToolStripMenuItem_Click);
            // 
            // toolStripSeparator78
            // 
            this.toolStripSeparator78.Name = "toolStripSeparator78";
            this.toolStripSeparator78.Size = new System.Drawing.Size(315, 6);
            // 
            // سیستمبهایابیخوکارToolStripMenuItem
            // 
            this.سیستمبهایابیخوکارToolStripMenuItem.BackColor = System.Drawing.Color.Azure;
            this.سیستمبهایابیخوکارToolStripMenuItem.Name = "سیستمبهایابیخوکارToolStripMenuItem";
            this.سیستمبهایابیخوکارToolStripMenuItem.Size = new System.Drawing.Size(318, 22);
            this.سیستمبهایابیخوکارToolStripMenuItem.Text = "سیستم بهایابی خودکار";
            this.سیستمبهایابیخوکارToolStripMenuItem.Click += new System.EventHandler(this.سیستمبهایابیخوکارToolStripMenuItem_Click);
            // 
            // برگشتازبهایابیخودکارToolStripMenuItem
            // 
            this.برگشتازبهایابیخودکارToolStripMenuItem.BackColor = System.Drawing.Color.Azure;
            this.برگشتازبهایابیخودکارToolStripMenuItem.Name = "برگشتازبهایابیخودکارToolStripMenuItem";
            this.برگشتازبهایابیخودکارToolStripMenuItem.Size = new System.Drawing.Size(318, 22);
            this.برگشتازبهایابیخودکارToolStripMenuItem.Text = "برگشت از بهایابی خودکار ";
            this.برگشتازبهایابیخودکارToolStripMenuItem.Click += new System.EventHandler(this.برگشتازبهایابیخودکارToolStripMenuItem_Click);
            // 
            // toolStripSeparator46
            // 
            this.toolStripSeparator46.Name = "toolStripSeparator46";
            this.toolStripSeparator46.Size = new System.Drawing.Size(315, 6);
            // 
            // صدورسندبهایتمامشدهToolStripMenuItem
            // 
            this.صدورسندبهایتمامشدهToolStripMenuItem.BackColor = System.Drawing.Color.Azure;
            this.صدورسندبهایتمامشدهToolStripMenuItem.Name = "صدورسندبهایتمامشدهToolStripMenuItem";
            this.صدورسندبهایتمامشدهToolStripMenuItem.Size = new System.Drawing.Size(318, 22);
            this.صدورسندبهایتمامشدهToolStripMenuItem.Text = "صدور سند بهای تمام شده";
            this.صدورسندبهایتمامشدهToolStripMenuItem.Click += new System.EventHandler(this.صدورسندبهایتمامشدهToolStripMenuItem_Click);
            // 
            // برگشتسندبهایتمامشدهToolStripMenuItem
            // 
            this.برگشتسندبهایتمامشدهToolStripMenuItem.BackColor = System.Drawing.Color.Azure;
            this.برگشتسندبهایتمامشدهToolStripMenuItem.Name = "برگشتسندبهایتمامشدهToolStripMenuItem";
            this.برگشتسندبهایتمامشدهToolStripMenuItem.Size = new System.Drawing.Size(318, 22);
            this.برگشتسندبهایتمامشدهToolStripMenuItem.Text = "برگشت سند بهای تمام شده";
            this.برگشتسندبهایتمامشدهToolStripMenuItem.Click += new System.EventHandler(this.برگشتسندبهایتمامشدهToolStripMenuItem_Click);
            // 
            // toolStripSeparator54
            // 
            this.toolStripSeparator54.Name = "toolStripSeparator54";
            this.toolStripSeparator54.Size = new System.Drawing.Size(315, 6);
            // 
            // بررسیمغایرتهاسندهایحسابداریToolStripMenuItem
            // 
            this.بررسیمغایرتهاسندهایحسابداریToolStripMenuItem.BackColor = System.Drawing.Color.Azure;
            this.بررسیمغایرتهاسندهایحسابداریToolStripMenuItem.Name = "بررسیمغایرتهاسندهایحسابداریToolStripMenuItem";
            this.بررسیمغایرتهاسندهایحسابداریToolStripMenuItem.Size = new System.Drawing.Size(318, 22);
            this.بررسیمغایرتهاسندهایحسابداریToolStripMenuItem.Text = "مغایرت های اسناد حسابداری";
            this.بررسیمغایرتهاسندهایحسابداریToolStripMenuItem.Click += new System.EventHandler(this.بررسیمغایرتهاسندهایحسابداریToolStripMenuItem_Click);
            // 
            // مدیریتتیکتToolStripMenuItem
            // 
            this.مدیریتتیکتToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ثبتتیکتToolStripMenuItem,
            this.متممبوجهToolStripMenuItem,
            this.گزارشتیکتToolStripMenuItem});
            this.مدیریتتیکتToolStripMenuItem.Name = "مدیریتتیکتToolStripMenuItem";
            this.مدیریتتیکتToolStripMenuItem.Size = new System.Drawing.Size(48, 23);
            this.مدیریتتیکتToolStripMenuItem.Text = "بودجه";
            // 
            // ثبتتیکتToolStripMenuItem
            // 
            this.ثبتتیکتToolStripMenuItem.BackColor = System.Drawing.Color.Azure;
            this.ثبتتیکتToolStripMenuItem.Name = "ثبتتیکتToolStripMenuItem";
            this.ثبتتیکتToolStripMenuItem.Size = new System.Drawing.Size(174, 22);
            this.ثبتتیکتToolStripMenuItem.Text = "تخصیص بودجه";
            this.ثبتتیکتToolStripMenuItem.Click += new System.EventHandler(this.ثبتتیکتToolStripMenuItem_Click);
            // 
            // متممبوجهToolStripMenuItem
            // 
            this.متممبوجهToolStripMenuItem.BackColor = System.Drawing.Color.Azure;
            this.متممبوجهToolStripMenuItem.Name = "متممبوجهToolStripMenuItem";
            this.متممبوجهToolStripMenuItem.Size = new System.Drawing.Size(174, 22);
            this.متممبوجهToolStripMenuItem.Text = "متمم بودجه";
            this.متممبوجهToolStripMenuItem.Click += new System.EventHandler(this.متممبوجهToolStripMenuItem_Click);
            // 
            // گزارشتیکتToolStripMenuItem
            // 
            this.گزارشتیکتToolStripMenuItem.BackColor = System.Drawing.Color.Azure;
            this.گزارشتیکتToolStripMenuItem.Name = "گزارشتیکتToolStripMenuItem";
            this.گزارشتیکتToolStripMenuItem.Size = new System.Drawing.Size(174, 22);
            this.گزارشتیکتToolStripMenuItem.Text = "گزارش تطبیق بودجه";
            this.گزارشتیکتToolStripMenuItem.Click += new System.EventHandler(this.گزارشتیکتToolStripMenuItem_Click);
            // 
            // toolStripMenuItem14
            // 
            this.toolStripMenuItem14.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem15,
            this.toolStripMenuItem17,
            this.toolStripMenuItem19,
            this.toolStripSeparator84,
            this.ارسالفاکتورهایفروشخدماتبهسامانهمودیانToolStripMenuItem,
            this.ارسالفاکتورهایاصلاحیفروشخدماتبهسامانهمودیانToolStripMenuItem,
            this.ارسالفاکتورهایابطالیفروشخدماتبهسامانهمودیانToolStripMenuItem,
            this.toolStripSeparator33,
            this.toolStripMenuItem21,
            this.toolStripSeparator31,
            this.تنظیمسامانهمودیانToolStripMenuItem});
            this.toolStripMenuItem14.Name = "toolStripMenuItem14";
            this.toolStripMenuItem14.Size = new System.Drawing.Size(91, 23);
            this.toolStripMenuItem14.Text = "سامانه مودیان";
            // 
            // toolStripMenuItem15
            // 
            this.toolStripMenuItem15.BackColor = System.Drawing.Color.Azure;
            this.toolStripMenuItem15.Name = "toolStripMenuItem15";
            this.toolStripMenuItem15.Size = new System.Drawing.Size(371, 22);
            this.toolStripMenuItem15.Text = "ارسال فاکتور های فروش کالا به سامانه مودیان";
            this.toolStripMenuItem15.Click += new System.EventHandler(this.toolStripMenuItem15_Click);
            // 
            // toolStripMenuItem17
            // 
            this.toolStripMenuItem17.BackColor = System.Drawing.Color.Azure;
            this.toolStripMenuItem17.Name = "toolStripMenuItem17";
            this.toolStripMenuItem17.Size = new System.Drawing.Size(371, 22);
            this.toolStripMenuItem17.Text = "ارسال فاکتور های اصلاحی فروش کالا به سامانه مودیان";
            this.toolStripMenuItem17.Click += new System.EventHandler(this.toolStripMenuItem17_Click);
            // 
            // toolStripMenuItem19
            // 
            this.toolStripMenuItem19.BackColor = System.Drawing.Color.Azure;
            this.toolStripMenuItem19.Name = "toolStripMenuItem19";
            this.toolStripMenuItem19.Size = new System.Drawing.Size(371, 22);
            this.toolStripMenuItem19.Text = "ارسال فاکتور های ابطالی فروش کالا به سامانه مودیان";
            this.toolStripMenuItem19.Click += new System.EventHandler(this.toolStripMenuItem19_Click);
            // 
            // toolStripSeparator84
            // 
            this.toolStripSeparator84.Name = "toolStripSeparator84";
            this.toolStripSeparator84.Size = new System.Drawing.Size(368, 6);
            // 
            // ارسالفاکتورهایفروشخدماتبهسامانهمودیانToolStripMenuItem
            // 
            this.ارسالفاکتورهایفروشخدماتبهسامانهمودیانToolStripMenuItem.BackColor = System.Drawing.Color.Azure;
            this.ارسالفاکتورهایفروشخدماتبهسامانهمودیانToolStripMenuItem.Name = "ارسالفاکتورهایفروشخدماتبهسامانهمودیانToolStripMenuItem";
            this.ارسالفاکتورهایفروشخدماتبهسامانهمودیانToolStripMenuItem.Size = new System.Drawing.Size(371, 22);
            this.ارسالفاکتورهایفروشخدماتبهسامانهمودیانToolStripMenuItem.Text = "ارسال فاکتور های فروش خدمات به سامانه مودیان";
            // 
            // ارسالفاکتورهایاصلاحیفروشخدماتبهسامانهمودیانToolStripMenuItem
            // 
            this.ارسالفاکتورهایاصلاحیفروشخدماتبهسامانهمودیانToolStripMenuItem.BackColor = System.Drawing.Color.Azure;
            this.ارسالفاکتورهایاصلاحیفروشخدماتبهسامانهمودیانToolStripMenuItem.Name = "ارسالفاکتورهایاصلاحیفروشخدماتبهسامانهمودیانToolStripMenuItem";
            this.ارسالفاکتورهایاصلاحیفروشخدماتبهسامانهمودیانToolStripMenuItem.Size = new System.Drawing.Size(371, 22);
            this.ارسالفاکتورهایاصلاحیفروشخدماتبهسامانهمودیانToolStripMenuItem.Text = "ارسال فاکتور های اصلاحی فروش خدمات به سامانه مودیان";
            // 
            // ارسالفاکتورهایابطالیفروشخدماتبهسامانهمودیانToolStripMenuItem
            // 
            this.ارسالفاکتورهایابطالیفروشخدماتبهسامانهمودیانToolStripMenuItem.BackColor = System.Drawing.Color.Azure;
            this.ارسالفاکتورهایابطالیفروشخدماتبهسامانهمودیانToolStripMenuItem.Name = "ارسالفاکتورهایابطالیفروشخدماتبهسامانهمودیانToolStripMenuItem";
            this.ارسالفاکتورهایابطالیفروشخدماتبهسامانهمودیانToolStripMenuItem.Size = new System.Drawing.Size(371, 22);
            this.ارسالفاکتورهایابطالیفروشخدماتبهسامانهمودیانToolStripMenuItem.Text = "ارسال فاکتور های ابطالی فروش خدمات به سامانه مودیان";
            // 
            // toolStripSeparator33
            // 
            this.toolStripSeparator33.Name = "toolStripSeparator33";
            this.toolStripSeparator33.Size = new System.Drawing.Size(368, 6);
            // 
            // toolStripMenuItem21
            // 
            this.toolStripMenuItem21.BackColor = System.Drawing.Color.Azure;
            this.toolStripMenuItem21.Name = "toolStripMenuItem21";
            this.toolStripMenuItem21.Size = new System.Drawing.Size(371, 22);
            this.toolStripMenuItem21.Text = "گزارش جامع  ارسال فاکتور ها به سامانه مودیان";
            this.toolStripMenuItem21.Click += new System.EventHandler(this.toolStripMenuItem21_Click);
            // 
            // toolStripSeparator31
            // 
            this.toolStripSeparator31.Name = "toolStripSeparator31";
            this.toolStripSeparator31.Size = new System.Drawing.Size(368, 6);
            // 
            // تنظیمسامانهمودیانToolStripMenuItem
            // 
            this.تنظیمسامانهمودیانToolStripMenuItem.BackColor = System.Drawing.Color.Azure;
            this.تنظیمسامانهمودیانToolStripMenuItem.Name = "تنظیمسامانهمودیانToolStripMenuItem";
            this.تنظیمسامانهمودیانToolStripMenuItem.Size = new System.Drawing.Size(371, 22);
            this.تنظیمسامانهمودیانToolStripMenuItem.Text = "تنظیم سامانه مودیان";
            this.تنظیمسامانهمودیانToolStripMenuItem.Click += new System.EventHandler(this.تنظیمسامانهمودیانToolStripMenuItem_Click);
            // 
            // گزارشاتToolStripMenuItem
            // 
            this.گزارشاتToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.گزارشهایپیشرفتهToolStripMenuItem,
            this.toolStripSeparator10,
            this.جستجویمشتریانToolStripMenuItem,
            this.toolStripSeparator11,
            this.گزارشچکهایدریافتیToolStripMenuItem,
            this.گزارشچکهایصادرهToolStripMenuItem,
            this.گزارشچکهایانتقالیداخلیToolStripMenuItem,
            this.toolStripSeparator9,
            this.گزارشجامعفروشToolStripMenuItem,
            this.toolStripMenuItem2,
            this.گزارشجامعانتقالیهایبینانبارهاToolStripMenuItem,
            this.گزارشفروشخدماتToolStripMenuItem,
            this.گزارشجامعخریدخدماتToolStripMenuItem,
            this.toolStripSeparator62,
            this.گزارشجامعپیشفاکتورفروشکالاToolStripMenuItem,
            this.گزارشجامعپیشفاکتورفروشخدماتToolStripMenuItem,
            this.toolStripSeparator13,
            this.گزارشجامعتلفیقفاکتورهایفروشکالاToolStripMenuItem,
            this.گزارشجامعتلفیقفاکتورهایخریدکالاToolStripMenuItem,
            this.toolStripSeparator73,
            this.گزارشجامعتلفیقفاکتورهایفروشخدماتToolStripMenuItem,
            this.گزارشجامعتلفیقفاکتورهایخریدخدماتToolStripMenuItem,
            this.toolStripSeparator79,
            this.گزارشجامعمرکزهزینهToolStripMenuItem,
            this.گزارشجامعمرکزدرآمدToolStripMenuItem,
            this.toolStripSeparator55,
            this.گزارشدریافتیهاToolStripMenuItem,
            this.گزارشپرداختیهاToolStripMenuItem,
            this.گزارشانتقالیهاToolStripMenuItem,
            this.toolStripSeparator41,
            this.گزارشماندهحسابToolStripMenuItem,
            this.گزارشماندهصندوقToolStripMenuItem,
            this.گزارشماندهتنخواههاToolStripMenuItem,
            this.گزارشماندهطرفحسابToolStripMenuItem,
            this.گزارشمعینطرفحسابهاToolStripMenuItem,
            this.toolStripSeparator14,
            this.گزارشکاردکسعددیوریالیخدماتToolStripMenuItem,
            this.toolStripSeparator56,
            this.گزارشکاردکسعددیوریالیکالاToolStripMenuItem,
            this.toolStripMenuItem4,
            this.گزارشجمعبهایانبارToolStripMenuItem,
            this.گزارشکالاهاToolStripMenuItem,
            this.بهایتمامشدهکالایخریداریشدهToolStripMenuItem1,
            this.toolStripSeparator47,
            this.گزارشسفارشاتToolStripMenuItem});
            this.گزارشاتToolStripMenuItem.Name = "گزارشاتToolStripMenuItem";
            this.گزارشاتToolStripMenuItem.Size = new System.Drawing.Size(63, 23);
            this.گزارشاتToolStripMenuItem.Text = "گزارشات";
            // 
            // گزارشهایپیشرفتهToolStripMenuItem
            // 
            this.گزارشهایپیشرفتهToolStripMenuItem.BackColor = System.Drawing.Color.Azure;
            this.گزارشهایپیشرفتهToolStripMenuItem.Name = "گزارشهایپیشرفتهToolStripMenuItem";
            this.گزارشهایپیشرفتهToolStripMenuItem.Size = new System.Drawing.Size(310, 22);
            this.گزارشهایپیشرفتهToolStripMenuItem.Text = "گزارش های پیشرفته";
            this.گزارشهایپیشرفتهToolStripMenuItem.Click += new System.EventHandler(this.گزارشهایپیشرفتهToolStripMenuItem_Click);
            // 
            // toolStripSeparator10
            // 
            this.toolStripSeparator10.Name = "toolStripSeparator10";
            this.toolStripSeparator10.Size = new System.Drawing.Size(307, 6);
            // 
            // جستجویمشتریانToolStripMenuItem
            // 
            this.جستجویمشتریانToolStripMenuItem.BackColor = System.Drawing.Color.Azure;
            this.جستجویمشتریانToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.طرفحسابهاToolStripMenuItem,
            this.مشتریToolStripMenuItem,
            this.تامینکنندهToolStripMenuItem,
            this.کارمندToolStripMenuItem,
            this.واسطهToolStripMenuItem});
            this.جستجویمشتریانToolStripMenuItem.Name = "جستجویمشتریانToolStripMenuItem";
            this.جستجویمشتریانToolStripMenuItem.Size = new System.Drawing.Size(310, 22);
            this.جستجویمشتریانToolStripMenuItem.Text = "لیست طرف حساب ها";
            this.جستجویمشتریانToolStripMenuItem.Click += new System.EventHandler(this.جستجویمشتریانToolStripMenuItem_Click);
            // 
            // طرفحسابهاToolStripMenuItem
            // 
            this.طرفحسابهاToolStripMenuItem.BackColor = System.Drawing.Color.Azure;
            this.طرفحسابهاToolStripMenuItem.Name = "طرفحسابهاToolStripMenuItem";
            this.طرفحسابهاToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.طرفحسابهاToolStripMenuItem.Text = "طرف حساب ها";
            this.طرفحسابهاToolStripMenuItem.Click += new System.EventHandler(this.طرفحسابهاToolStripMenuItem_Click);
            // 
            // مشتریToolStripMenuItem
            // 
            this.مشتریToolStripMenuItem.BackColor = System.Drawing.Color.Azure;
            this.مشتریToolStripMenuItem.Name = "مشتریToolStripMenuItem";
            this.مشتریToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.مشتریToolStripMenuItem.Text = "مشتری";
            this.مشتریToolStripMenuItem.Click += new System.EventHandler(this.مشتریToolStripMenuItem_Click);
            // 
            // تامینکنندهToolStripMenuItem
            // 
            this.تامینکنندهToolStripMenuItem.BackColor = System.Drawing.Color.Azure;
            this.تامینکنندهToolStripMenuItem.Name = "تامینکنندهToolStripMenuItem";
            this.تامینکنندهToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.تامینکنندهToolStripMenuItem.Text = "تامین کننده";
            this.تامینکنندهToolStripMenuItem.Click += new System.EventHandler(this.تامینکنندهToolStripMenuItem_Click);
            // 
            // کارمندToolStripMenuItem
            // 
            this.کارمندToolStripMenuItem.BackColor = System.Drawing.Color.Azure;
            this.کارمندToolStripMenuItem.Name = "کارمندToolStripMenuItem";
            this.کارمندToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.کارمندToolStripMenuItem.Text = "کارمند";
            this.کارمندToolStripMenuItem.Click += new System.EventHandler(this.کارمندToolStripMenuItem_Click);
            // 
            // واسطهToolStripMenuItem
            // 
            this.واسطهToolStripMenuItem.BackColor = System.Drawing.Color.Azure;
            this.واسطهToolStripMenuItem.Name = "واسطهToolStripMenuItem";
            this.واسطهToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.واسطهToolStripMenuItem.Text = "واسطه";
            this.واسطهToolStripMenuItem.Click += new System.EventHandler(this.واسطهToolStripMenuItem_Click);
            // 
            // toolStripSeparator11
            // 
            this.toolStripSeparator11.Name = "toolStripSeparator11";
            this.toolStripSeparator11.Size = new System.Drawing.Size(307, 6);
            // 
            // گزارشچکهایدریافتیToolStripMenuItem
            // 
            this.گزارشچکهایدریافتیToolStripMenuItem.BackColor = System.Drawing.Color.Azure;
            this.گزارشچکهایدریافتیToolStripMenuItem.Name = "گزارشچکهایدریافتیToolStripMenuItem";
            this.گزارشچکهایدریافتیToolStripMenuItem.Size = new System.Drawing.Size(310, 22);
            this.گزارشچکهایدریافتیToolStripMenuItem.Text = "گـــزارش چک های وارده";
            this.گزارشچکهایدریافتیToolStripMenuItem.Click += new System.EventHandler(this.گزارشچکهایدریافتیToolStripMenuItem_Click);
            // 
            // گزارشچکهایصادرهToolStripMenuItem
            // 
            this.گزارشچکهایصادرهToolStripMenuItem.BackColor = System.Drawing.Color.Azure;
            this.گزارشچکهایصادرهToolStripMenuItem.Name = "گزارشچکهایصادرهToolStripMenuItem";
            this.گزارشچکهایصادرهToolStripMenuItem.Size = new System.Drawing.Size(310, 22);
            this.گزارشچکهایصادرهToolStripMenuItem.Text = "گزارش چک های صــادره";
            this.گزارشچکهایصادرهToolStripMenuItem.Click += new System.EventHandler(this.گزارشچکهایصادرهToolStripMenuItem_Click);
            // 
            // گزارشچکهایانتقالیداخلیToolStripMenuItem
            // 
            this.گزارشچکهایانتقالیداخلیToolStripMenuItem.BackColor = System.Drawing.Color.Azure;
            this.گزارشچکهایانتقالیداخلیToolStripMenuItem.Name = "گزارشچکهایانتقالیداخلیToolStripMenuItem";
            this.گزارشچکهایانتقالیداخلیToolStripMenuItem.Size = new System.Drawing.Size(310, 22);
            this.گزارشچکهایانتقالیداخلیToolStripMenuItem.Text = "گزارش چک های انتقالی";
            this.گزارشچکهایانتقالیداخلیToolStripMenuItem.Click += new System.EventHandler(this.گزارشچکهایانتقالیداخلیToolStripMenuItem_Click);
            // 
            // toolStripSeparator9
            // 
            this.toolStripSeparator9.Name = "toolStripSeparator9";
            this.toolStripSeparator9.Size = new System.Drawing.Size(307, 6);
            // 
            // گزارشجامعفروشToolStripMenuItem
            // 
            this.گزارشجامعفروشToolStripMenuItem.BackColor = System.Drawing.Color.Azure;
            this.گزارشجامعفروشToolStripMenuItem.Name = "گزارشجامعفروشToolStripMenuItem";
            this.گزارشجامعفروشToolStripMenuItem.Size = new System.Drawing.Size(310, 22);
            this.گزارشجامعفروشToolStripMenuItem.Text = "گزارش جامع  فاکتور فروش و برگشت از فروش ";
            this.گزارشجامعفروشToolStripMenuItem.Click += new System.EventHandler(this.گزارشجامعفروشToolStripMenuItem_Click);
            // 
            // toolStripMenuItem2
            // 
            this.toolStripMenuItem2.BackColor = System.Drawing.Color.Azure;
            this.toolStripMenuItem2.Name = "toolStripMenuItem2";
            this.toolStripMenuItem2.Size = new System.Drawing.Size(310, 22);
            this.toolStripMenuItem2.Text = "گزارش جامع فاکتور خـــرید و برگشت از خـــرید";
            this.toolStripMenuItem2.Click += new System.EventHandler(this.toolStripMenuItem2_Click);
            // 
            // گزارشجامعانتقالیهایبینانبارهاToolStripMenuItem
            // 
            this.گزارشجامعانتقالیهایبینانبارهاToolStripMenuItem.BackColor = System.Drawing.Color.Azure;
            this.گزارشجامعانتقالیهایبینانبارهاToolStripMenuItem.Name = "گزارشجامعانتقالیهایبینانبارهاToolStripMenuItem";
            this.گزارشجامعانتقالیهایبینانبارهاToolStripMenuItem.Size = new System.Drawing.Size(310, 22);
            this.گزارشجامعانتقالیهایبینانبارهاToolStripMenuItem.Text = "گزارش جامع حواله های انتقالی کالا بین انبار ها";
            this.گزارشجامعانتقالیهایبینانبارهاToolStripMenuItem.Click += new System.EventHandler(this.گزارشجامعانتقالیهایبینانبارهاToolStripMenuItem_Click);
            // 
            // گزارشفروشخدماتToolStripMenuItem
            // 
            this.گزارشفروشخدماتToolStripMenuItem.BackColor = System.Drawing.Color.Azure;
            this.گزارشفروشخدماتToolStripMenuItem.Name = "گزارشفروشخدماتToolStripMenuItem";
            this.گزارشفروشخدماتToolStripMenuItem.Size = new System.Drawing.Size(310, 22);
            this.گزارشفروشخدماتToolStripMenuItem.Text = "گزارش جامع فاکتور فروش خدمات";
            this.گزارشفروشخدماتToolStripMenuItem.Click += new System.EventHandler(this.گزارشفروشخدماتToolStripMenuItem_Click);
            // 
            // گزارشجامعخریدخدماتToolStripMenuItem
            // 
            this.گزارشجامعخریدخدماتToolStripMenuItem.BackColor = System.Drawing.Color.Azure;
            this.گزارشجامعخریدخدماتToolStripMenuItem.Name = "گزارشجامعخریدخدماتToolStripMenuItem";
            this.گزارشجامعخریدخدماتToolStripMenuItem.Size = new System.Drawing.Size(310, 22);
            this.گزارشجامعخریدخدماتToolStripMenuItem.Text = "گزارش جامع فاکتور خـــرید خدمات";
            this.گزارشجامعخریدخدماتToolStripMenuItem.Click += new System.EventHandler(this.گزارشجامعخریدخدماتToolStripMenuItem_Click);
            // 
            // toolStripSeparator62
            // 
            this.toolStripSeparator62.Name = "toolStripSeparator62";
            this.toolStripSeparator62.Size = new System.Drawing.Size(307, 6);
            // 
            // گزارشجامعپیشفاکتورفروشکالاToolStripMenuItem
            // 
            this.گزارشجامعپیشفاکتورفروشکالاToolStripMenuItem.BackColor = System.Drawing.Color.Azure;
            this.گزارشجامعپیشفاکتورفروشکالاToolStripMenuItem.Name = "گزارشجامعپیشفاکتورفروشکالاToolStripMenuItem";
            this.گزارشجامعپیشفاکتورفروشکالاToolStripMenuItem.Size = new System.Drawing.Size(310, 22);
            this.گزارشجامعپیشفاکتورفروشکالاToolStripMenuItem.Text = "گزارش جامع پیش فاکتور فروش کالا";
            this.گزارشجامعپیشفاکتورفروشکالاToolStripMenuItem.Click += new System.EventHandler(this.گزارشجامعپیشفاکتورفروشکالاToolStripMenuItem_Click);
            // 
            // گزارشجامعپیشفاکتورفروشخدماتToolStripMenuItem
            // 
            this.گزارشجامعپیشفاکتورفروشخدماتToolStripMenuItem.BackColor = System.Drawing.Color.Azure;
            this.گزارشجامعپیشفاکتورفروشخدماتToolStripMenuItem.Name = "گزارشجامعپیشفاکتورفروشخدماتToolStripMenuItem";
            this.گزارشجامعپیشفاکتورفروشخدماتToolStripMenuItem.Size = new System.Drawing.Size(310, 22);
            this.گزارشجامعپیشفاکتورفروشخدماتToolStripMenuItem.Text = "گزارش جامع پیش فاکتور فروش خدمات";
            this.گزارشجامعپیشفاکتورفروشخدماتToolStripMenuItem.Click += new System.EventHandler(this.گزارشجامعپیشفاکتورفروشخدماتToolStripMenuItem_Click);
            // 
            // toolStripSeparator13
            // 
            this.toolStripSeparator13.Name = "toolStripSeparator13";
            this.toolStripSeparator13.Size = new System.Drawing.Size(307, 6);
            // 
            // گزارشجامعتلفیقفاکتورهایفروشکالاToolStripMenuItem
            // 
            this.گزارشجامعتلفیقفاکتورهایفروشکالاToolStripMenuItem.BackColor = System.Drawing.Color.Azure;
            this.گزارشجامعتلفیقفاکتورهایفروشکالاToolStripMenuItem.Name = "گزارشجامعتلفیقفاکتورهایفروشکالاToolStripMenuItem";
            this.گزارشجامعتلفیقفاکتورهایفروشکالاToolStripMenuItem.Size = new System.Drawing.Size(310, 22);
            this.گزارشجامعتلفیقفاکتورهایفروشکالاToolStripMenuItem.Text = "گزارش جامع تلفیق فاکتور های فروش کالا";
            this.گزارشجامعتلفیقفاکتورهایفروشکالاToolStripMenuItem.Click += new System.EventHandler(this.گزارشجامعتلفیقفاکتورهایفروشکالاToolStripMenuItem_Click);
            // 
            // گزارشجامعتلفیقفاکتورهایخریدکالاToolStripMenuItem
            // 
            this.گزارشجامعتلفیقفاکتورهایخریدکالاToolStripMenuItem.BackColor = System.Drawing.Color.Azure;
            this.گزارشجامعتلفیقفاکتورهایخریدکالاToolStripMenuItem.Name = "گزارشجامعتلفیقفاکتورهایخریدکالاToolStripMenuItem";
            this.گزارشجامعتلفیقفاکتورهایخریدکالاToolStripMenuItem.Size = new System.Drawing.Size(310, 22);
            this.گزارشجامعتلفیقفاکتورهایخریدکالاToolStripMenuItem.Text = "گزارش جامع تلفیق فاکتور های خرید کالا";
            this.گزارشجامعتلفیقفاکتورهایخریدکالاToolStripMenuItem.Click += new System.EventHandler(this.گزارشجامعتلفیقفاکتورهایخریدکالاToolStripMenuItem_Click);
            // 
            // toolStripSeparator73
            // 
            this.toolStripSeparator73.Name = "toolStripSeparator73";
            this.toolStripSeparator73.Size = new System.Drawing.Size(307, 6);
            // 
            // گزارشجامعتلفیقفاکتورهایفروشخدماتToolStripMenuItem
            // 
            this.گزارشجامعتلفیقفاکتورهایفروشخدماتToolStripMenuItem.BackColor = System.Drawing.Color.Azure;
            this.گزارشجامعتلفیقفاکتورهایفروشخدماتToolStripMenuItem.Name = "گزارشجامعتلفیقفاکتورهایفروشخدماتToolStripMenuItem";
            this.گزارشجامعتلفیقفاکتورهایفروشخدماتToolStripMenuItem.Size = new System.Drawing.Size(310, 22);
            this.گزارشجامعتلفیقفاکتورهایفروشخدماتToolStripMenuItem.Text = "گزارش جامع تلفیق فاکتورهای فروش خدمات";
            this.گزارشجامعتلفیقفاکتورهایفروشخدماتToolStripMenuItem.Click += new System.EventHandler(this.گزارشجامعتلفیقفاکتورهایفروشخدماتToolStripMenuItem_Click);
            // 
            // گزارشجامعتلفیقفاکتورهایخریدخدماتToolStripMenuItem
            // 
            this.گزارشجامعتلفیقفاکتورهایخریدخدماتToolStripMenuItem.BackColor = System.Drawing.Color.Azure;
            this.گزارشجامعتلفیقفاکتورهایخریدخدماتToolStripMenuItem.Name = "گزارشجامعتلفیقفاکتورهایخریدخدماتToolStripMenuItem";
            this.گزارشجامعتلفیقفاکتورهایخریدخدماتToolStripMenuItem.Size = new System.Drawing.Size(310, 22);
            this.گزارشجامعتلفیقفاکتورهایخریدخدماتToolStripMenuItem.Text = "گزارش جامع تلفیق فاکتور های خرید خدمات";
            this.گزارشجامعتلفیقفاکتورهایخریدخدماتToolStripMenuItem.Click += new System.EventHandler(this.گزارشجامعتلفیقفاکتورهایخریدخدماتToolStripMenuItem_Click);
            // 
            // toolStripSeparator79
            // 
            this.toolStripSeparator79.Name = "toolStripSeparator79";
            this.toolStripSeparator79.Size = new System.Drawing.Size(307, 6);
            // 
            // گزارشجامعمرکزهزینهToolStripMenuItem
            // 
            this.گزارشجامعمرکزهزینهToolStripMenuItem.BackColor = System.Drawing.Color.Azure;
            this.گزارشجامعمرکزهزینهToolStripMenuItem.Name = "گزارشجامعمرکزهزینهToolStripMenuItem";
            this.گزارشجامعمرکزهزینهToolStripMenuItem.Size = new System.Drawing.Size(310, 22);
            this.گزارشجامعمرکزهزینهToolStripMenuItem.Text = "گزارش جامع مرکز هزینه";
            this.گزارشجامعمرکزهزینهToolStripMenuItem.Click += new System.EventHandler(this.گزارشجامعمرکزهزینهToolStripMenuItem_Click);
            // 
            // گزارشجامعمرکزدرآمدToolStripMenuItem
            // 
            this.گزارشجامعمرکزدرآمدToolStripMenuItem.BackColor = System.Drawing.Color.Azure;
            this.گزارشجامعمرکزدرآمدToolStripMenuItem.Name = "گزارشجامعمرکزدرآمدToolStripMenuItem";
            this.گزارشجامعمرکزدرآمدToolStripMenuItem.Size = new System.Drawing.Size(310, 22);
            this.گزارشجامعمرکزدرآمدToolStripMenuItem.Text = "گزارش جامع مرکز درآمد";
            this.گزارشجامعمرکزدرآمدToolStripMenuItem.Click += new System.EventHandler(this.گزارشجامعمرکزدرآمدToolStripMenuItem_Click);
            // 
            // toolStripSeparator55
            // 
            this.toolStripSeparator55.Name = "toolStripSeparator55";
            this.toolStripSeparator55.Size = new System.Drawing.Size(307, 6);
            // 
            // گزارشدریافتیهاToolStripMenuItem
            // 
            this.گزارشدریافتیهاToolStripMenuItem.BackColor = System.Drawing.Color.Azure;
            this.گزارشدریافتیهاToolStripMenuItem.Name = "گزارشدریافتیهاToolStripMenuItem";
            this.گزارشدریافتیهاToolStripMenuItem.Size = new System.Drawing.Size(310, 22);
            this.گزارشدریافتیهاToolStripMenuItem.Text = "گزارش دریافتـی ها";
            this.گزارشدریافتیهاToolStripMenuItem.Click += new System.EventHandler(this.گزارشدریافتیهاToolStripMenuItem_Click);
            // 
            // گزارشپرداختیهاToolStripMenuItem
            // 
            this.گزارشپرداختیهاToolStripMenuItem.BackColor = System.Drawing.Color.Azure;
            this.گزارشپرداختیهاToolStripMenuItem.Name = "گزارشپرداختیهاToolStripMenuItem";
            this.گزارشپرداختیهاToolStripMenuItem.Size = new System.Drawing.Size(310, 22);
            this.گزارشپرداختیهاToolStripMenuItem.Text = "گزارش پرداختی ها";
            this.گزارشپرداختیهاToolStripMenuItem.Click += new System.EventHandler(this.گزارشپرداختیهاToolStripMenuItem_Click);
            // 
            // گزارشانتقالیهاToolStripMenuItem
            // 
            this.گزارشانتقالیهاToolStripMenuItem.BackColor = System.Drawing.Color.Azure;
            this.گزارشانتقالیهاToolStripMenuItem.Name = "گزارشانتقالیهاToolStripMenuItem";
            this.گزارشانتقالیهاToolStripMenuItem.Size = new System.Drawing.Size(310, 22);
            this.گزارشانتقالیهاToolStripMenuItem.Text = "گزارش انتقالــی ها";
            this.گزارشانتقالیهاToolStripMenuItem.Click += new System.EventHandler(this.گزارشانتقالیهاToolStripMenuItem_Click);
            // 
            // toolStripSeparator41
            // 
            this.toolStripSeparator41.Name = "toolStripSeparator41";
            this.toolStripSeparator41.Size = new System.Drawing.Size(307, 6);
            // 
            // گزارشماندهحسابToolStripMenuItem
            // 
            this.گزارشماندهحسابToolStripMenuItem.BackColor = System.Drawing.Color.Azure;
            this.گزارشماندهحسابToolStripMenuItem.Name = "گزارشماندهحسابToolStripMenuItem";
            this.گزارشماندهحسابToolStripMenuItem.Size = new System.Drawing.Size(310, 22);
            this.گزارشماندهحسابToolStripMenuItem.Text = "گزارش مانده حسابهای بانکی";
            this.گزارشماندهحسابToolStripMenuItem.Click += new System.EventHandler(this.گزارشماندهحسابToolStripMenuItem_Click);
            // 
            // گزارشماندهصندوقToolStripMenuItem
            // 
            this.گزارشماندهصندوقToolStripMenuItem.BackColor = System.Drawing.Color.Azure;
            this.گزارشماندهصندوقToolStripMenuItem.Name = "گزارشماندهصندوقToolStripMenuItem";
            this.گزارشماندهصندوقToolStripMenuItem.Size = new System.Drawing.Size(310, 22);
            this.گزارشماندهصندوقToolStripMenuItem.Text = "گزارش مانده صندوق ها";
            this.گزارشماندهصندوقToolStripMenuItem.Click += new System.EventHandler(this.گزارشماندهصندوقToolStripMenuItem_Click);
            // 
            // گزارشماندهتنخواههاToolStripMenuItem
            // 
            this.گزارشماندهتنخواههاToolStripMenuItem.BackColor = System.Drawing.Color.Azure;
            this.گزارشماندهتنخواههاToolStripMenuItem.Name = "گزارشماندهتنخواههاToolStripMenuItem";
            this.گزارشماندهتنخواههاToolStripMenuItem.Size = new System.Drawing.Size(310, 22);
            this.گزارشماندهتنخواههاToolStripMenuItem.Text = "گزارش مانده تنخواه ها";
            this.گزارشماندهتنخواههاToolStripMenuItem.Click += new System.EventHandler(this.گزارشماندهتنخواههاToolStripMenuItem_Click);
            // 
            // گزارشماندهطرفحسابToolStripMenuItem
            // 
            this.گزارشماندهطرفحسابToolStripMenuItem.BackColor = System.Drawing.Color.Azure;
            this.گزارشماندهطرفحسابToolStripMenuItem.Name = "گزارشماندهطرفحسابToolStripMenuItem";
            this.گزارشماندهطرفحسابToolStripMenuItem.Size = new System.Drawing.Size(310, 22);
            this.گزارشماندهطرفحسابToolStripMenuItem.Text = "گزارش مانده طرف حساب";
            this.گزارشماندهطرفحسابToolStripMenuItem.Click += new System.EventHandler(this.گزارشماندهطرفحسابToolStripMenuItem_Click);
            // 
            // گزارشمعینطرفحسابهاToolStripMenuItem
            // 
            this.گزارشمعینطرفحسابهاToolStripMenuItem.BackColor = System.Drawing.Color.Azure;
            this.گزارشمعینطرفحسابهاToolStripMenuItem.Name = "گزارشمعینطرفحسابهاToolStripMenuItem";
            this.گزارشمعینطرفحسابهاToolStripMenuItem.Size = new System.Drawing.Size(310, 22);
            this.گزارشمعینطرفحسابهاToolStripMenuItem.Text = "گزارش معین طرف حساب ها";
            this.گزارشمعینطرفحسابهاToolStripMenuItem.Click += new System.EventHandler(this.گزارشمعینطرفحسابهاToolStripMenuItem_Click);
            // 
            // toolStripSeparator14
            // 
            this.toolStripSeparator14.Name = "toolStripSeparator14";
            this.toolStripSeparator14.Size = new System.Drawing.Size(307, 6);
            // 
            // گزارشکاردکسعددیوریالیخدماتToolStripMenuItem
            // 
            this.گزارشکاردکسعددیوریالیخدماتToolStripMenuItem.BackColor = System.Drawing.Color.Azure;
            this.گزارشکاردکسعددیوریالیخدماتToolStripMenuItem.Name = "گزارشکاردکسعددیوریالیخدماتToolStripMenuItem";
            this.گزارشکاردکسعددیوریالیخدماتToolStripMenuItem.Size = new System.Drawing.Size(310, 22);
            this.گزارشکاردکسعددیوریالیخدماتToolStripMenuItem.Text = "گزارش کاردکس عددی و ریالی خدمات ";
            this.گزارشکاردکسعددیوریالیخدماتToolStripMenuItem.Click += new System.EventHandler(this.گزارشکاردکسعددیوریالیخدماتToolStripMenuItem_Click);
            // 
            // toolStripSeparator56
            // 
            this.toolStripSeparator56.Name = "toolStripSeparator56";
            this.toolStripSeparator56.Size = new System.Drawing.Size(307, 6);
            // 
            // گزارشکاردکسعددیوریالیکالاToolStripMenuItem
            // 
            this.گزارشکاردکسعددیوریالیکالاToolStripMenuItem.BackColor = System.Drawing.Color.Azure;
            this.گزارشکاردکسعددیوریالیکالاToolStripMenuItem.Name = "گزارشکاردکسعددیوریالیکالاToolStripMenuItem";
            this.گزارشکاردکسعددیوریالیکالاToolStripMenuItem.Size = new System.Drawing.Size(310, 22);
            this.گزارشکاردکسعددیوریالیکالاToolStripMenuItem.Text = "گزارش کاردکس عددی و ریالی کالا";
            this.گزارشکاردکسعددیوریالیکالاToolStripMenuItem.Click += new System.EventHandler(this.گزارشکاردکسعددیوریالیکالاToolStripMenuItem_Click);
            // 
            // toolStripMenuItem4
            // 
            this.toolStripMenuItem4.BackColor = System.Drawing.Color.Azure;
            this.toolStripMenuItem4.Name = "toolStripMenuItem4";
            this.toolStripMenuItem4.Size = new System.Drawing.Size(310, 22);
            this.toolStripMenuItem4.Text = "گزارش موجودی کالا و انبار";
            this.toolStripMenuItem4.Click += new System.EventHandler(this.toolStripMenuItem4_Click);
            // 
            // گزارشجمعبهایانبارToolStripMenuItem
            // 
            this.گزارشجمعبهایانبارToolStripMenuItem.BackColor = System.Drawing.Color.Azure;
            this.گزارشجمعبهایانبارToolStripMenuItem.Name = "گزارشجمعبهایانبارToolStripMenuItem";
            this.گزارشجمعبهایانبارToolStripMenuItem.Size = new System.Drawing.Size(310, 22);
            this.گزارشجمعبهایانبارToolStripMenuItem.Text = "گزارش جمع بهای کالا/انبار/فروشگاه ";
            this.گزارشجمعبهایانبارToolStripMenuItem.Click += new System.EventHandler(this.گزارشجمعبهایانبارToolStripMenuItem_Click);
            // 
            // گزارشکالاهاToolStripMenuItem
            // 
            this.گزارشکالاهاToolStripMenuItem.BackColor = System.Drawing.Color.Azure;
            this.گزارشکالاهاToolStripMenuItem.Name = "گزارشکالاهاToolStripMenuItem";
            this.گزارشکالاهاToolStripMenuItem.Size = new System.Drawing.Size(310, 22);
            this.گزارشکالاهاToolStripMenuItem.Text = "گزارش کالا ها";
            this.گزارشکالاهاToolStripMenuItem.Click += new System.EventHandler(this.گزارشکالاهاToolStripMenuItem_Click);
            // 
            // بهایتمامشدهکالایخریداریشدهToolStripMenuItem1
            // 
            this.بهایتمامشدهکالایخریداریشدهToolStripMenuItem1.BackColor = System.Drawing.Color.Azure;
            this.بهایتمامشدهکالایخریداریشدهToolStripMenuItem1.Name = "بهایتمامشدهکالایخریداریشدهToolStripMenuItem1";
            this.بهایتمامشدهکالایخریداریشدهToolStripMenuItem1.Size = new System.Drawing.Size(310, 22);
            this.بهایتمامشدهکالایخریداریشدهToolStripMenuItem1.Text = "بهای تمام شده کالای خریداری شده";
            this.بهایتمامشدهکالایخریداریشدهToolStripMenuItem1.Click += new System.EventHandler(this.بهایتمامشدهکالایخریداریشدهToolStripMenuItem1_Click);
            // 
            // toolStripSeparator47
            // 
            this.toolStripSeparator47.Name = "toolStripSeparator47";
            this.toolStripSeparator47.Size = new System.Drawing.Size(307, 6);
            // 
            // گزارشسفارشاتToolStripMenuItem
            // 
            this.گزارشسفارشاتToolStripMenuItem.BackColor = System.Drawing.Color.Azure;
            this.گزارشسفارشاتToolStripMenuItem.Name = "گزارشسفارشاتToolStripMenuItem";
            this.گزارشسفارشاتToolStripMenuItem.Size = new System.Drawing.Size(310, 22);
            this.گزارشسفارشاتToolStripMenuItem.Text = "گزارش سفارشات";
            this.گزارشسفارشاتToolStripMenuItem.Click += new System.EventHandler(this.گزارشسفارشاتToolStripMenuItem_Click);
            // 
            // تیکتToolStripMenuItem
            // 
            this.تیکتToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ارسالتیکتToolStripMenuItem,
            this.گزارشتیکتهاToolStripMenuItem,
            this.toolStripSeparator51,
            this.ثبToolStripMenuItem,
            this.ارسالپیامگروهیToolStripMenuItem,
            this.گزارشپیامهاToolStripMenuItem,
            this.toolStripSeparator52,
            this.پیامهایدریافتیToolStripMenuItem,
            this.toolStripSeparator53,
            this.تنظیمپیاممناسبتیToolStripMenuItem,
            this.تنظیمسامانهپیامToolStripMenuItem});
            this.تیکتToolStripMenuItem.Name = "تیکتToolStripMenuItem";
            this.تیکتToolStripMenuItem.Size = new System.Drawing.Size(76, 23);
            this.تیکتToolStripMenuItem.Text = "مدیریت پیام";
            this.تیکتToolStripMenuItem.Click += new System.EventHandler(this.تیکتToolStripMenuItem_Click);
            // 
            // ارسالتیکتToolStripMenuItem
            // 
            this.ارسالتیکتToolStripMenuItem.BackColor = System.Drawing.Color.Azure;
            this.ارسالتیکتToolStripMenuItem.Name = "ارسالتیکتToolStripMenuItem";
            this.ارسالتیکتToolStripMenuItem.Size = new System.Drawing.Size(173, 22);
            this.ارسالتیکتToolStripMenuItem.Text = "ارسال تیکت";
            this.ارسالتیکتToolStripMenuItem.Click += new System.EventHandler(this.ارسالتیکتToolStripMenuItem_Click);
            // 
            // گزارشتیکتهاToolStripMenuItem
            // 
            this.گزارشتیکتهاToolStripMenuItem.BackColor = System.Drawing.Color.Azure;
            this.گزارشتیکتهاToolStripMenuItem.Name = "گزارشتیکتهاToolStripMenuItem";
            this.گزارشتیکتهاToolStripMenuItem.Size = new System.Drawing.Size(173, 22);
            this.گزارشتیکتهاToolStripMenuItem.Text = "گزارش تیکت ها";
            // 
            // toolStripSeparator51
            // 
            this.toolStripSeparator51.BackColor = System.Drawing.Color.Azure;
            this.toolStripSeparator51.ForeColor = System.Drawing.Color.Azure;
            this.toolStripSeparator51.Name = "toolStripSeparator51";
            this.toolStripSeparator51.Size = new System.Drawing.Size(170, 6);
            // 
            // ثبToolStripMenuItem
            // 
            this.ثبToolStripMenuItem.BackColor = System.Drawing.Color.Azure;
            this.ثبToolStripMenuItem.Name = "ثبToolStripMenuItem";
            this.ثبToolStripMenuItem.Size = new System.Drawing.Size(173, 22);
            this.ثبToolStripMenuItem.Text = "ارسال پیام تکی";
            // 
            // ارسالپیامگروهیToolStripMenuItem
            // 
            this.ارسالپیامگروهیToolStripMenuItem.BackColor = System.Drawing.Color.Azure;
            this.ارسالپیامگروهیToolStripMenuItem.Name = "ارسالپیامگروهیToolStripMenuItem";
            this.ارسالپیامگروهیToolStripMenuItem.Size = new System.Drawing.Size(173, 22);
            this.ارسالپیامگروهیToolStripMenuItem.Text = "ارسال پیام گروهی";
            // 
            // گزارشپیامهاToolStripMenuItem
            // 
            this.گزارشپیامهاToolStripMenuItem.BackColor = System.Drawing.Color.Azure;
            this.گزارشپیامهاToolStripMenuItem.Name = "گزارشپیامهاToolStripMenuItem";
            this.گزارشپیامهاToolStripMenuItem.Size = new System.Drawing.Size(173, 22);
            this.گزارشپیامهاToolStripMenuItem.Text = "گزارش پیام ها";
            // 
            // toolStripSeparator52
            // 
            this.toolStripSeparator52.BackColor = System.Drawing.Color.Azure;
            this.toolStripSeparator52.Name = "toolStripSeparator52";
            this.toolStripSeparator52.Size = new System.Drawing.Size(170, 6);
            // 
            // پیامهایدریافتیToolStripMenuItem
            // 
            this.پیامهایدریافتیToolStripMenuItem.BackColor = System.Drawing.Color.Azure;
            this.پیامهایدریافتیToolStripMenuItem.Name = "پیامهایدریافتیToolStripMenuItem";
            this.پیامهایدریافتیToolStripMenuItem.Size = new System.Drawing.Size(173, 22);
            this.پیامهایدریافتیToolStripMenuItem.Text = "پیام های دریافتی";
            // 
            // toolStripSeparator53
            // 
            this.toolStripSeparator53.BackColor = System.Drawing.Color.Azure;
            this.toolStripSeparator53.Name = "toolStripSeparator53";
            this.toolStripSeparator53.Size = new System.Drawing.Size(170, 6);
            // 
            // تنظیمپیاممناسبتیToolStripMenuItem
            // 
            this.تنظیمپیاممناسبتیToolStripMenuItem.BackColor = System.Drawing.Color.Azure;
            this.تنظیمپیاممناسبتیToolStripMenuItem.Name = "تنظیمپیاممناسبتیToolStripMenuItem";
            this.تنظیمپیاممناسبتیToolStripMenuItem.Size = new System.Drawing.Size(173, 22);
            this.تنظیمپیاممناسبتیToolStripMenuItem.Text = "تنظیم پیام مناسبتی";
            // 
            // تنظیمسامانهپیامToolStripMenuItem
            // 
            this.تنظیمسامانهپیامToolStripMenuItem.BackColor = System.Drawing.Color.Azure;
            this.تنظیمسامانهپیامToolStripMenuItem.Name = "تنظیمسامانهپیامToolStripMenuItem";
            this.تنظیمسامانهپیامToolStripMenuItem.Size = new System.Drawing.Size(173, 22);
            this.تنظیمسامانهپیامToolStripMenuItem.Text = "تنظیم سامانه پیام";
            // 
            // تنظیماتToolStripMenuItem
            // 
            this.تنظیماتToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.بروزرسانیToolStripMenuItem,
            this.toolStripSeparator45,
            this.پشتیبانگیریToolStripMenuItem,
            this.بازیابیدیتابیسToolStripMenuItem,
            this.toolStripSeparator20,
            this.toolStripMenuItem9,
            this.toolStripSeparator22,
            this.تنظیمسرورToolStripMenuItem,
            this.toolStripSeparator21,
            this.ریستبرنامهToolStripMenuItem,
            this.ریستکلیبرنامهToolStripMenuItem,
            this.toolStripSeparator85,
            this.بررسیخطاهایبرنامهToolStripMenuItem});
            this.تنظیماتToolStripMenuItem.Name = "تنظیماتToolStripMenuItem";
            this.تنظیماتToolStripMenuItem.Size = new System.Drawing.Size(59, 23);
            this.تنظیماتToolStripMenuItem.Text = "تنظیمات";
            this.تنظیماتToolStripMenuItem.Click += new System.EventHandler(this.تنظیماتToolStripMenuItem_Click);
            // 
            // بروزرسانیToolStripMenuItem
            // 
            this.بروزرسانیToolStripMenuItem.BackColor = System.Drawing.Color.Azure;
            this.بروزرسانیToolStripMenuItem.Enabled = false;
            this.بروزرسانیToolStripMenuItem.Name = "بروزرسانیToolStripMenuItem";
            this.بروزرسانیToolStripMenuItem.Size = new System.Drawing.Size(250, 22);
            this.بروزرسانیToolStripMenuItem.Text = "بروز رسانی";
            this.بروزرسانیToolStripMenuItem.Click += new System.EventHandler(this.بروزرسانیToolStripMenuItem_Click);
            // 
            // toolStripSeparator45
            // 
            this.toolStripSeparator45.Name = "toolStripSeparator45";
            this.toolStripSeparator45.Size = new System.Drawing.Size(247, 6);
            // 
            // پشتیبانگیریToolStripMenuItem
            // 
            this.پشتیبانگیریToolStripMenuItem.BackColor = System.Drawing.Color.Azure;
            this.پشتیبانگیریToolStripMenuItem.Name = "پشتیبانگیریToolStripMenuItem";
            this.پشتیبانگیریToolStripMenuItem.Size = new System.Drawing.Size(250, 22);
            this.پشتیبانگیریToolStripMenuItem.Text = "پشتیبان گیری دیتابیس ";
            this.پشتیبانگیریToolStripMenuItem.Click += new System.EventHandler(this.پشتیبانگیریToolStripMenuItem_Click);
            // 
            // بازیابیدیتابیسToolStripMenuItem
            // 
            this.بازیابیدیتابیسToolStripMenuItem.BackColor = System.Drawing.Color.Azure;
            this.بازیابیدیتابیسToolStripMenuItem.Name = "بازیابیدیتابیسToolStripMenuItem";
            this.بازیابیدیتابیسToolStripMenuItem.Size = new System.Drawing.Size(250, 22);
            this.بازیابیدیتابیسToolStripMenuItem.Text = "بازگردانی فایل پشتیبان";
            this.بازیابیدیتابیسToolStripMenuItem.Click += new System.EventHandler(this.بازیابیدیتابیسToolStripMenuItem_Click);
            // 
            // toolStripSeparator20
            // 
            this.toolStripSeparator20.Name = "toolStripSeparator20";
            this.toolStripSeparator20.Size = new System.Drawing.Size(247, 6);
            // 
            // toolStripMenuItem9
            // 
            this.toolStripMenuItem9.BackColor = System.Drawing.Color.Azure;
            this.toolStripMenuItem9.Name = "toolStripMenuItem9";
            this.toolStripMenuItem9.Size = new System.Drawing.Size(250, 22);
            this.toolStripMenuItem9.Text = "تنظیمات نمایش هشدار ها و منو ها";
            this.toolStripMenuItem9.Click += new System.EventHandler(this.toolStripMenuItem9_Click);
            // 
            // toolStripSeparator22
            // 
            this.toolStripSeparator22.Name = "toolStripSeparator22";
            this.toolStripSeparator22.Size = new System.Drawing.Size(247, 6);
            // 
            // تنظیمسرورToolStripMenuItem
            // 
            this.تنظیمسرورToolStripMenuItem.BackColor = System.Drawing.Color.Azure;
            this.تنظیمسرورToolStripMenuItem.Name = "تنظیمسرورToolStripMenuItem";
            this.تنظیمسرورToolStripMenuItem.Size = new System.Drawing.Size(250, 22);
            this.تنظیمسرورToolStripMenuItem.Text = "تنظیم سرور";
            this.تنظیمسرورToolStripMenuItem.Click += new System.EventHandler(this.تنظیمسرورToolStripMenuItem_Click);
            // 
            // toolStripSeparator21
            // 
            this.toolStripSeparator21.Name = "toolStripSeparator21";
            this.toolStripSeparator21.Size = new System.Drawing.Size(247, 6);
            // 
            // ریستبرنامهToolStripMenuItem
            // 
            this.ریستبرنامهToolStripMenuItem.BackColor = System.Drawing.Color.Azure;
            this.ریستبرنامهToolStripMenuItem.Name = "ریستبرنامهToolStripMenuItem";
            this.ریستبرنامهToolStripMenuItem.Size = new System.Drawing.Size(250, 22);
            this.ریستبرنامهToolStripMenuItem.Text = "ریست جداول برنامه";
            this.ریستبرنامهToolStripMenuItem.Click += new System.EventHandler(this.ریستبرنامهToolStripMenuItem_Click);
            // 
            // ریستکلیبرنامهToolStripMenuItem
            // 
            this.ریستکلیبرنامهToolStripMenuItem.BackColor = System.Drawing.Color.Azure;
            this.ریستکلیبرنامهToolStripMenuItem.Name = "ریستکلیبرنامهToolStripMenuItem";
            this.ریستکلیبرنامهToolStripMenuItem.Size = new System.Drawing.Size(250, 22);
            this.ریستکلیبرنامهToolStripMenuItem.Text = "ریست تنظیمات برنامه";
            this.ریستکلیبرنامهToolStripMenuItem.Click += new System.EventHandler(this.ریستکلیبرنامهToolStripMenuItem_Click);
            // 
            // toolStripSeparator85
            // 
            this.toolStripSeparator85.Name = "toolStripSeparator85";
            this.toolStripSeparator85.Size = new System.Drawing.Size(247, 6);
        }
    }
}
