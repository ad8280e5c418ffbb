/*
 * Sets each menu item's name, size, caption, color and click handler, and fills each dropdown in
 * display order.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;
using Newtonsoft.Json;

namespace accounting
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Creates no items, so every referenced field must already be constructed before this
        /// runs.
        /// </summary>
        private void InitializeComponentPart2()
        {
            this.toolStripMenuItem16.BackColor = System.Drawing.Color.Azure;
            this.toolStripMenuItem16.Name = "toolStripMenuItem16";
            this.toolStripMenuItem16.Size = new System.Drawing.Size(241, 22);
            this.toolStripMenuItem16.Text = "بستن حساب ";
            this.toolStripMenuItem16.Click += new System.EventHandler(this.toolStripMenuItem16_Click);
            // 
            // ویرایشاتToolStripMenuItem
            // 
            this.ویرایشاتToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ویرایشمشتریToolStripMenuItem,
            this.ویرایشکارمندToolStripMenuItem,
            this.toolStripMenuItem1,
            this.ویرایشطرفحسابهاToolStripMenuItem,
            this.toolStripSeparator35,
            this.ویرایشدریافتیهاToolStripMenuItem,
            this.ویرایشپرداختیهاToolStripMenuItem,
            this.ویرایشانتقالیهاToolStripMenuItem,
            this.toolStripSeparator39,
            this.ویرایشاقساطToolStripMenuItem,
            this.toolStripSeparator75,
            this.ویرایشفاکتورفروشToolStripMenuItem,
            this.ویرایشفاکتورهایخریدToolStripMenuItem,
            this.ویرایشفاکتورفروشخدماتToolStripMenuItem,
            this.ویرایشفاکتورخریدخدماتToolStripMenuItem,
            this.toolStripSeparator40,
            this.ویرایشفاکتوربرگشتازفروشToolStripMenuItem,
            this.ویرایشفاکتوربرگشتازخریدToolStripMenuItem,
            this.toolStripSeparator36,
            this.ویرایشپیشفاکتورفروشکالاToolStripMenuItem,
            this.ویرایشپیشفاکتورفروشخدماتToolStripMenuItem,
            this.toolStripSeparator63,
            this.ویرایشهزینهToolStripMenuItem,
            this.ویرایشدرآمدToolStripMenuItem,
            this.toolStripSeparator44,
            this.ویرایشToolStripMenuItem,
            this.toolStripSeparator1,
            this.مدیریتکاربرانToolStripMenuItem,
            this.ویرایشکاربریToolStripMenuItem,
            this.تغییررمزToolStripMenuItem,
            this.toolStripSeparator3,
            this.ویرایشکالاوخدماتToolStripMenuItem,
            this.ویرایشخدماتToolStripMenuItem});
            this.ویرایشاتToolStripMenuItem.Name = "ویرایشاتToolStripMenuItem";
            this.ویرایشاتToolStripMenuItem.Size = new System.Drawing.Size(65, 23);
            this.ویرایشاتToolStripMenuItem.Text = "ویرایشات";
            this.ویرایشاتToolStripMenuItem.Click += new System.EventHandler(this.ویرایشاتToolStripMenuItem_Click);
            // 
            // ویرایشمشتریToolStripMenuItem
            // 
            this.ویرایشمشتریToolStripMenuItem.BackColor = System.Drawing.Color.Azure;
            this.ویرایشمشتریToolStripMenuItem.Name = "ویرایشمشتریToolStripMenuItem";
            this.ویرایشمشتریToolStripMenuItem.Size = new System.Drawing.Size(251, 22);
            this.ویرایشمشتریToolStripMenuItem.Text = "ویرایش مشتری";
            this.ویرایشمشتریToolStripMenuItem.Click += new System.EventHandler(this.ویرایشمشتریToolStripMenuItem_Click);
            // 
            // ویرایشکارمندToolStripMenuItem
            // 
            this.ویرایشکارمندToolStripMenuItem.BackColor = System.Drawing.Color.Azure;
            this.ویرایشکارمندToolStripMenuItem.Name = "ویرایشکارمندToolStripMenuItem";
            this.ویرایشکارمندToolStripMenuItem.Size = new System.Drawing.Size(251, 22);
            this.ویرایشکارمندToolStripMenuItem.Text = "ویرایش کارمند";
            this.ویرایشکارمندToolStripMenuItem.Click += new System.EventHandler(this.ویرایشکارمندToolStripMenuItem_Click);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.BackColor = System.Drawing.Color.Azure;
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(251, 22);
            this.toolStripMenuItem1.Text = "ویرایش تامین کننده";
            this.toolStripMenuItem1.Click += new System.EventHandler(this.toolStripMenuItem1_Click);
            // 
            // ویرایشطرفحسابهاToolStripMenuItem
            // 
            this.ویرایشطرفحسابهاToolStripMenuItem.BackColor = System.Drawing.Color.Azure;
            this.ویرایشطرفحسابهاToolStripMenuItem.Name = "ویرایشطرفحسابهاToolStripMenuItem";
            this.ویرایشطرفحسابهاToolStripMenuItem.Size = new System.Drawing.Size(251, 22);
            this.ویرایشطرفحسابهاToolStripMenuItem.Text = "ویرایش طرف حساب ها";
            this.ویرایشطرفحسابهاToolStripMenuItem.Click += new System.EventHandler(this.ویرایشطرفحسابهاToolStripMenuItem_Click);
            // 
            // toolStripSeparator35
            // 
            this.toolStripSeparator35.Name = "toolStripSeparator35";
            this.toolStripSeparator35.Size = new System.Drawing.Size(248, 6);
            // 
            // ویرایشدریافتیهاToolStripMenuItem
            // 
            this.ویرایشدریافتیهاToolStripMenuItem.BackColor = System.Drawing.Color.Azure;
            this.ویرایشدریافتیهاToolStripMenuItem.Name = "ویرایشدریافتیهاToolStripMenuItem";
            this.ویرایشدریافتیهاToolStripMenuItem.Size = new System.Drawing.Size(251, 22);
            this.ویرایشدریافتیهاToolStripMenuItem.Text = "ویرایش دریافتی ها";
            this.ویرایشدریافتیهاToolStripMenuItem.Click += new System.EventHandler(this.ویرایشدریافتیهاToolStripMenuItem_Click);
            // 
            // ویرایشپرداختیهاToolStripMenuItem
            // 
            this.ویرایشپرداختیهاToolStripMenuItem.BackColor = System.Drawing.Color.Azure;
            this.ویرایشپرداختیهاToolStripMenuItem.Name = "ویرایشپرداختیهاToolStripMenuItem";
            this.ویرایشپرداختیهاToolStripMenuItem.Size = new System.Drawing.Size(251, 22);
            this.ویرایشپرداختیهاToolStripMenuItem.Text = "ویرایش پرداختی ها";
            this.ویرایشپرداختیهاToolStripMenuItem.Click += new System.EventHandler(this.ویرایشپرداختیهاToolStripMenuItem_Click);
            // 
            // ویرایشانتقالیهاToolStripMenuItem
            // 
            this.ویرایشانتقالیهاToolStripMenuItem.BackColor = System.Drawing.Color.Azure;
            this.ویرایشانتقالیهاToolStripMenuItem.Name = "ویرایشانتقالیهاToolStripMenuItem";
            this.ویرایشانتقالیهاToolStripMenuItem.Size = new System.Drawing.Size(251, 22);
            this.ویرایشانتقالیهاToolStripMenuItem.Text = "ویرایش انتقالـی ها";
            this.ویرایشانتقالیهاToolStripMenuItem.Click += new System.EventHandler(this.ویرایشانتقالیهاToolStripMenuItem_Click);
            // 
            // toolStripSeparator39
            // 
            this.toolStripSeparator39.Name = "toolStripSeparator39";
            this.toolStripSeparator39.Size = new System.Drawing.Size(248, 6);
            // 
            // ویرایشاقساطToolStripMenuItem
            // 
            this.ویرایشاقساطToolStripMenuItem.BackColor = System.Drawing.Color.Azure;
            this.ویرایشاقساطToolStripMenuItem.Name = "ویرایشاقساطToolStripMenuItem";
            this.ویرایشاقساطToolStripMenuItem.Size = new System.Drawing.Size(251, 22);
            this.ویرایشاقساطToolStripMenuItem.Text = "ویرایش اقساط";
            this.ویرایشاقساطToolStripMenuItem.Click += new System.EventHandler(this.ویرایشاقساطToolStripMenuItem_Click);
            // 
            // toolStripSeparator75
            // 
            this.toolStripSeparator75.Name = "toolStripSeparator75";
            this.toolStripSeparator75.Size = new System.Drawing.Size(248, 6);
            // 
            // ویرایشفاکتورفروشToolStripMenuItem
            // 
            this.ویرایشفاکتورفروشToolStripMenuItem.BackColor = System.Drawing.Color.Azure;
            this.ویرایشفاکتورفروشToolStripMenuItem.Name = "ویرایشفاکتورفروشToolStripMenuItem";
            this.ویرایشفاکتورفروشToolStripMenuItem.Size = new System.Drawing.Size(251, 22);
            this.ویرایشفاکتورفروشToolStripMenuItem.Text = "ویرایش فاکتور فــــــروش کالا";
            this.ویرایشفاکتورفروشToolStripMenuItem.Click += new System.EventHandler(this.ویرایشفاکتورفروشToolStripMenuItem_Click);
            // 
            // ویرایشفاکتورهایخریدToolStripMenuItem
            // 
            this.ویرایشفاکتورهایخریدToolStripMenuItem.BackColor = System.Drawing.Color.Azure;
            this.ویرایشفاکتورهایخریدToolStripMenuItem.Name = "ویرایشفاکتورهایخریدToolStripMenuItem";
            this.ویرایشفاکتورهایخریدToolStripMenuItem.Size = new System.Drawing.Size(251, 22);
            this.ویرایشفاکتورهایخریدToolStripMenuItem.Text = "ویرایش فاکتور خــــــــرید کالا";
            this.ویرایشفاکتورهایخریدToolStripMenuItem.Click += new System.EventHandler(this.ویرایشفاکتورهایخریدToolStripMenuItem_Click);
            // 
            // ویرایشفاکتورفروشخدماتToolStripMenuItem
            // 
            this.ویرایشفاکتورفروشخدماتToolStripMenuItem.BackColor = System.Drawing.Color.Azure;
            this.ویرایشفاکتورفروشخدماتToolStripMenuItem.Name = "ویرایشفاکتورفروشخدماتToolStripMenuItem";
            this.ویرایشفاکتورفروشخدماتToolStripMenuItem.Size = new System.Drawing.Size(251, 22);
            this.ویرایشفاکتورفروشخدماتToolStripMenuItem.Text = "ویرایش فاکتور فروش خدمات";
            this.ویرایشفاکتورفروشخدماتToolStripMenuItem.Click += new System.EventHandler(this.ویرایشفاکتورفروشخدماتToolStripMenuItem_Click);
            // 
            // ویرایشفاکتورخریدخدماتToolStripMenuItem
            // 
            this.ویرایشفاکتورخریدخدماتToolStripMenuItem.BackColor = System.Drawing.Color.Azure;
            this.ویرایشفاکتورخریدخدماتToolStripMenuItem.Name = "ویرایشفاکتورخریدخدماتToolStripMenuItem";
            this.ویرایشفاکتورخریدخدماتToolStripMenuItem.Size = new System.Drawing.Size(251, 22);
            this.ویرایشفاکتورخریدخدماتToolStripMenuItem.Text = "ویرایش فاکتور خـــرید خدمات";
            this.ویرایشفاکتورخریدخدماتToolStripMenuItem.Click += new System.EventHandler(this.ویرایشفاکتورخریدخدماتToolStripMenuItem_Click);
            // 
            // toolStripSeparator40
            // 
            this.toolStripSeparator40.Name = "toolStripSeparator40";
            this.toolStripSeparator40.Size = new System.Drawing.Size(248, 6);
            // 
            // ویرایشفاکتوربرگشتازفروشToolStripMenuItem
            // 
            this.ویرایشفاکتوربرگشتازفروشToolStripMenuItem.BackColor = System.Drawing.Color.Azure;
            this.ویرایشفاکتوربرگشتازفروشToolStripMenuItem.Name = "ویرایشفاکتوربرگشتازفروشToolStripMenuItem";
            this.ویرایشفاکتوربرگشتازفروشToolStripMenuItem.Size = new System.Drawing.Size(251, 22);
            this.ویرایشفاکتوربرگشتازفروشToolStripMenuItem.Text = "ویرایش فاکتور برگشت از فروش کالا";
            this.ویرایشفاکتوربرگشتازفروشToolStripMenuItem.Click += new System.EventHandler(this.ویرایشفاکتوربرگشتازفروشToolStripMenuItem_Click);
            // 
            // ویرایشفاکتوربرگشتازخریدToolStripMenuItem
            // 
            this.ویرایشفاکتوربرگشتازخریدToolStripMenuItem.BackColor = System.Drawing.Color.Azure;
            this.ویرایشفاکتوربرگشتازخریدToolStripMenuItem.Name = "ویرایشفاکتوربرگشتازخریدToolStripMenuItem";
            this.ویرایشفاکتوربرگشتازخریدToolStripMenuItem.Size = new System.Drawing.Size(251, 22);
            this.ویرایشفاکتوربرگشتازخریدToolStripMenuItem.Text = "ویرایش فاکتور برگشت از خـــرید کالا";
            this.ویرایشفاکتوربرگشتازخریدToolStripMenuItem.Click += new System.EventHandler(this.ویرایشفاکتوربرگشتازخریدToolStripMenuItem_Click);
            // 
            // toolStripSeparator36
            // 
            this.toolStripSeparator36.Name = "toolStripSeparator36";
            this.toolStripSeparator36.Size = new System.Drawing.Size(248, 6);
            // 
            // ویرایشپیشفاکتورفروشکالاToolStripMenuItem
            // 
            this.ویرایشپیشفاکتورفروشکالاToolStripMenuItem.BackColor = System.Drawing.Color.Azure;
            this.ویرایشپیشفاکتورفروشکالاToolStripMenuItem.Name = "ویرایشپیشفاکتورفروشکالاToolStripMenuItem";
            this.ویرایشپیشفاکتورفروشکالاToolStripMenuItem.Size = new System.Drawing.Size(251, 22);
            this.ویرایشپیشفاکتورفروشکالاToolStripMenuItem.Text = "ویرایش پیش فاکتور فروش کالا";
            this.ویرایشپیشفاکتورفروشکالاToolStripMenuItem.Click += new System.EventHandler(this.ویرایشپیشفاکتورفروشکالاToolStripMenuItem_Click);
            // 
            // ویرایشپیشفاکتورفروشخدماتToolStripMenuItem
            // 
            this.ویرایشپیشفاکتورفروشخدماتToolStripMenuItem.BackColor = System.Drawing.Color.Azure;
            this.ویرایشپیشفاکتورفروشخدماتToolStripMenuItem.Name = "ویرایشپیشفاکتورفروشخدماتToolStripMenuItem";
            this.ویرایشپیشفاکتورفروشخدماتToolStripMenuItem.Size = new System.Drawing.Size(251, 22);
            this.ویرایشپیشفاکتورفروشخدماتToolStripMenuItem.Text = "ویرایش پیش فاکتور فروش خدمات";
            this.ویرایشپیشفاکتورفروشخدماتToolStripMenuItem.Click += new System.EventHandler(this.ویرایشپیشفاکتورفروشخدماتToolStripMenuItem_Click);
            // 
            // toolStripSeparator63
            // 
            this.toolStripSeparator63.Name = "toolStripSeparator63";
            this.toolStripSeparator63.Size = new System.Drawing.Size(248, 6);
            // 
            // ویرایشهزینهToolStripMenuItem
            // 
            this.ویرایشهزینهToolStripMenuItem.BackColor = System.Drawing.Color.Azure;
            this.ویرایشهزینهToolStripMenuItem.Name = "ویرایشهزینهToolStripMenuItem";
            this.ویرایشهزینهToolStripMenuItem.Size = new System.Drawing.Size(251, 22);
            this.ویرایشهزینهToolStripMenuItem.Text = "ویرایش هزینه";
            this.ویرایشهزینهToolStripMenuItem.Click += new System.EventHandler(this.ویرایشهزینهToolStripMenuItem_Click);
            // 
            // ویرایشدرآمدToolStripMenuItem
            // 
            this.ویرایشدرآمدToolStripMenuItem.BackColor = System.Drawing.Color.Azure;
            this.ویرایشدرآمدToolStripMenuItem.Name = "ویرایشدرآمدToolStripMenuItem";
            this.ویرایشدرآمدToolStripMenuItem.Size = new System.Drawing.Size(251, 22);
            this.ویرایشدرآمدToolStripMenuItem.Text = "ویرایش درآمد";
            this.ویرایشدرآمدToolStripMenuItem.Click += new System.EventHandler(this.ویرایشدرآمدToolStripMenuItem_Click);
            // 
            // toolStripSeparator44
            // 
            this.toolStripSeparator44.Name = "toolStripSeparator44";
            this.toolStripSeparator44.Size = new System.Drawing.Size(248, 6);
            // 
            // ویرایشToolStripMenuItem
            // 
            this.ویرایشToolStripMenuItem.BackColor = System.Drawing.Color.Azure;
            this.ویرایشToolStripMenuItem.Name = "ویرایشToolStripMenuItem";
            this.ویرایشToolStripMenuItem.Size = new System.Drawing.Size(251, 22);
            this.ویرایشToolStripMenuItem.Text = "ویرایش حواله بین انبار ها";
            this.ویرایشToolStripMenuItem.Click += new System.EventHandler(this.ویرایشToolStripMenuItem_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.BackColor = System.Drawing.Color.Azure;
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(248, 6);
            // 
            // مدیریتکاربرانToolStripMenuItem
            // 
            this.مدیریتکاربرانToolStripMenuItem.BackColor = System.Drawing.Color.Azure;
            this.مدیریتکاربرانToolStripMenuItem.Name = "مدیریتکاربرانToolStripMenuItem";
            this.مدیریتکاربرانToolStripMenuItem.Size = new System.Drawing.Size(251, 22);
            this.مدیریتکاربرانToolStripMenuItem.Text = "ریست رمز کاربران";
            this.مدیریتکاربرانToolStripMenuItem.Click += new System.EventHandler(this.مدیریتکاربرانToolStripMenuItem_Click);
            // 
            // ویرایشکاربریToolStripMenuItem
            // 
            this.ویرایشکاربریToolStripMenuItem.BackColor = System.Drawing.Color.Azure;
            this.ویرایشکاربریToolStripMenuItem.Name = "ویرایشکاربریToolStripMenuItem";
            this.ویرایشکاربریToolStripMenuItem.Size = new System.Drawing.Size(251, 22);
            this.ویرایشکاربریToolStripMenuItem.Text = "مدیریت کاربران";
            this.ویرایشکاربریToolStripMenuItem.Click += new System.EventHandler(this.ویرایشکاربریToolStripMenuItem_Click);
            // 
            // تغییررمزToolStripMenuItem
            // 
            this.تغییررمزToolStripMenuItem.BackColor = System.Drawing.Color.Azure;
            this.تغییررمزToolStripMenuItem.Name = "تغییررمزToolStripMenuItem";
            this.تغییررمزToolStripMenuItem.Size = new System.Drawing.Size(251, 22);
            this.تغییررمزToolStripMenuItem.Text = "تغییر رمز کاربری";
            this.تغییررمزToolStripMenuItem.Click += new System.EventHandler(this.تغییررمزToolStripMenuItem_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(248, 6);
            // 
            // ویرایشکالاوخدماتToolStripMenuItem
            // 
            this.ویرایشکالاوخدماتToolStripMenuItem.BackColor = System.Drawing.Color.Azure;
            this.ویرایشکالاوخدماتToolStripMenuItem.Name = "ویرایشکالاوخدماتToolStripMenuItem";
            this.ویرایشکالاوخدماتToolStripMenuItem.Size = new System.Drawing.Size(251, 22);
            this.ویرایشکالاوخدماتToolStripMenuItem.Text = "ویرایش کـــالا";
            this.ویرایشکالاوخدماتToolStripMenuItem.Click += new System.EventHandler(this.ویرایشکالاوخدماتToolStripMenuItem_Click);
            // 
            // ویرایشخدماتToolStripMenuItem
            // 
            this.ویرایشخدماتToolStripMenuItem.BackColor = System.Drawing.Color.Azure;
            this.ویرایشخدماتToolStripMenuItem.Name = "ویرایشخدماتToolStripMenuItem";
            this.ویرایشخدماتToolStripMenuItem.Size = new System.Drawing.Size(251, 22);
            this.ویرایشخدماتToolStripMenuItem.Text = "ویرایش خدمات";
            this.ویرایشخدماتToolStripMenuItem.Click += new System.EventHandler(this.ویرایشخدماتToolStripMenuItem_Click);
            // 
            // بایگانیاسنادToolStripMenuItem
            // 
            this.بایگانیاسنادToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.حوالهانبارToolStripMenuItem,
            this.ریالیکردنرسیدانبارToolStripMenuItem,
            this.برگشتازریالیکردنرسیدانبارToolStripMenuItem,
            this.ویرایشرسیدانبارToolStripMenuItem,
            this.گزارشرسیدانبارToolStripMenuItem,
            this.گزارشرسیدهایتلقیقیToolStripMenuItem,
            this.گزارشرسیدتلفیقیریالیToolStripMenuItem,
            this.toolStripSeparator88,
            this.رسیدانبارToolStripMenuItem,
            this.ویرایشحوالهانبارToolStripMenuItem,
            this.گزارشحـوالـهانبارToolStripMenuItem,
            this.گزارشحوالههایتلفیقیToolStripMenuItem,
            this.گزارشحوالهتلفیقیریالیToolStripMenuItem,
            this.toolStripSeparator83,
            this.گزارشحوالههایخروجیToolStripMenuItem,
            this.گزارشحوالهتلفیقیخروجیToolStripMenuItem,
            this.toolStripSeparator80,
            this.انتقالبینانبارToolStripMenuItem,
            this.toolStripSeparator81,
            this.انبارگردانیToolStripMenuItem1,
            this.toolStripSeparator82,
            this.گزارشموجویانبارToolStripMenuItem,
            this.گزارشکالاهاToolStripMenuItem1});
            this.بایگانیاسنادToolStripMenuItem.Name = "بایگانیاسنادToolStripMenuItem";
            this.بایگانیاسنادToolStripMenuItem.Size = new System.Drawing.Size(37, 23);
            this.بایگانیاسنادToolStripMenuItem.Text = "انبار";
            // 
            // حوالهانبارToolStripMenuItem
            // 
            this.حوالهانبارToolStripMenuItem.BackColor = System.Drawing.Color.Azure;
            this.حوالهانبارToolStripMenuItem.Name = "حوالهانبارToolStripMenuItem";
            this.حوالهانبارToolStripMenuItem.Size = new System.Drawing.Size(218, 22);
            this.حوالهانبارToolStripMenuItem.Text = "رسید انبار";
            this.حوالهانبارToolStripMenuItem.Click += new System.EventHandler(this.حوالهانبارToolStripMenuItem_Click);
            // 
            // ریالیکردنرسیدانبارToolStripMenuItem
            // 
            this.ریالیکردنرسیدانبارToolStripMenuItem.BackColor = System.Drawing.Color.Azure;
            this.ریالیکردنرسیدانبارToolStripMenuItem.Name = "ریالیکردنرسیدانبارToolStripMenuItem";
            this.ریالیکردنرسیدانبارToolStripMenuItem.Size = new System.Drawing.Size(218, 22);
            this.ریالیکردنرسیدانبارToolStripMenuItem.Text = "ریالی کردن رسید انبار";
            this.ریالیکردنرسیدانبارToolStripMenuItem.Click += new System.EventHandler(this.ریالیکردنرسیدانبارToolStripMenuItem_Click);
            // 
            // برگشتازریالیکردنرسیدانبارToolStripMenuItem
            // 
            this.برگشتازریالیکردنرسیدانبارToolStripMenuItem.BackColor = System.Drawing.Color.Azure;
            this.برگشتازریالیکردنرسیدانبارToolStripMenuItem.Name = "برگشتازریالیکردنرسیدانبارToolStripMenuItem";
            this.برگشتازریالیکردنرسیدانبارToolStripMenuItem.Size = new System.Drawing.Size(218, 22);
            this.برگشتازریالیکردنرسیدانبارToolStripMenuItem.Text = "برگشت از ریالی رسید انبار";
            this.برگشتازریالیکردنرسیدانبارToolStripMenuItem.Click += new System.EventHandler(this.برگشتازریالیکردنرسیدانبارToolStripMenuItem_Click);
            // 
            // ویرایشرسیدانبارToolStripMenuItem
            // 
            this.ویرایشرسیدانبارToolStripMenuItem.BackColor = System.Drawing.Color.Azure;
            this.ویرایشرسیدانبارToolStripMenuItem.Name = "ویرایشرسیدانبارToolStripMenuItem";
            this.ویرایشرسیدانبارToolStripMenuItem.Size = new System.Drawing.Size(218, 22);
            this.ویرایشرسیدانبارToolStripMenuItem.Text = "ویرایش رسید انبار";
            this.ویرایشرسیدانبارToolStripMenuItem.Click += new System.EventHandler(this.ویرایشرسیدانبارToolStripMenuItem_Click);
            // 
            // گزارشرسیدانبارToolStripMenuItem
            // 
            this.گزارشرسیدانبارToolStripMenuItem.BackColor = System.Drawing.Color.Azure;
            this.گزارشرسیدانبارToolStripMenuItem.Name = "گزارشرسیدانبارToolStripMenuItem";
            this.گزارشرسیدانبارToolStripMenuItem.Size = new System.Drawing.Size(218, 22);
            this.گزارشرسیدانبارToolStripMenuItem.Text = "گزارش رسید انبار";
            this.گزارشرسیدانبارToolStripMenuItem.Click += new System.EventHandler(this.گزارشرسیدانبارToolStripMenuItem_Click);
            // 
            // گزارشرسیدهایتلقیقیToolStripMenuItem
            // 
            this.گزارشرسیدهایتلقیقیToolStripMenuItem.BackColor = System.Drawing.Color.Azure;
            this.گزارشرسیدهایتلقیقیToolStripMenuItem.Name = "گزارشرسیدهایتلقیقیToolStripMenuItem";
            this.گزارشرسیدهایتلقیقیToolStripMenuItem.Size = new System.Drawing.Size(218, 22);
            this.گزارشرسیدهایتلقیقیToolStripMenuItem.Text = "گزارش رسید های تلقیقی";
            this.گزارشرسیدهایتلقیقیToolStripMenuItem.Click += new System.EventHandler(this.گزارشرسیدهایتلقیقیToolStripMenuItem_Click);
            // 
            // گزارشرسیدتلفیقیریالیToolStripMenuItem
            // 
            this.گزارشرسیدتلفیقیریالیToolStripMenuItem.BackColor = System.Drawing.Color.Azure;
            this.گزارشرسیدتلفیقیریالیToolStripMenuItem.Name = "گزارشرسیدتلفیقیریالیToolStripMenuItem";
            this.گزارشرسیدتلفیقیریالیToolStripMenuItem.Size = new System.Drawing.Size(218, 22);
            this.گزارشرسیدتلفیقیریالیToolStripMenuItem.Text = "گزارش رسید تلفیقی ریالی";
            this.گزارشرسیدتلفیقیریالیToolStripMenuItem.Click += new System.EventHandler(this.گزارشرسیدتلفیقیریالیToolStripMenuItem_Click);
            // 
            // toolStripSeparator88
            // 
            this.toolStripSeparator88.Name = "toolStripSeparator88";
            this.toolStripSeparator88.Size = new System.Drawing.Size(215, 6);
            // 
            // رسیدانبارToolStripMenuItem
            // 
            this.رسیدانبارToolStripMenuItem.BackColor = System.Drawing.Color.Azure;
            this.رسیدانبارToolStripMenuItem.Name = "رسیدانبارToolStripMenuItem";
            this.رسیدانبارToolStripMenuItem.Size = new System.Drawing.Size(218, 22);
            this.رسیدانبارToolStripMenuItem.Text = "کارتابل حوالـه انبار";
            this.رسیدانبارToolStripMenuItem.Click += new System.EventHandler(this.رسیدانبارToolStripMenuItem_Click);
            // 
            // ویرایشحوالهانبارToolStripMenuItem
            // 
            this.ویرایشحوالهانبارToolStripMenuItem.BackColor = System.Drawing.Color.Azure;
            this.ویرایشحوالهانبارToolStripMenuItem.Name = "ویرایشحوالهانبارToolStripMenuItem";
            this.ویرایشحوالهانبارToolStripMenuItem.Size = new System.Drawing.Size(218, 22);
            this.ویرایشحوالهانبارToolStripMenuItem.Text = "ویرایش حواله انبار";
            this.ویرایشحوالهانبارToolStripMenuItem.Click += new System.EventHandler(this.ویرایشحوالهانبارToolStripMenuItem_Click);
            // 
            // گزارشحـوالـهانبارToolStripMenuItem
            // 
            this.گزارشحـوالـهانبارToolStripMenuItem.BackColor = System.Drawing.Color.Azure;
            this.گزارشحـوالـهانبارToolStripMenuItem.Name = "گزارشحـوالـهانبارToolStripMenuItem";
            this.گزارشحـوالـهانبارToolStripMenuItem.Size = new System.Drawing.Size(218, 22);
            this.گزارشحـوالـهانبارToolStripMenuItem.Text = "گزارش حوالـه انبار";
            this.گزارشحـوالـهانبارToolStripMenuItem.Click += new System.EventHandler(this.گزارشحـوالـهانبارToolStripMenuItem_Click);
            // 
            // گزارشحوالههایتلفیقیToolStripMenuItem
            // 
            this.گزارشحوالههایتلفیقیToolStripMenuItem.BackColor = System.Drawing.Color.Azure;
            this.گزارشحوالههایتلفیقیToolStripMenuItem.Name = "گزارشحوالههایتلفیقیToolStripMenuItem";
            this.گزارشحوالههایتلفیقیToolStripMenuItem.Size = new System.Drawing.Size(218, 22);
            this.گزارشحوالههایتلفیقیToolStripMenuItem.Text = "گزارش حواله های تلفیقی";
            this.گزارشحوالههایتلفیقیToolStripMenuItem.Click += new System.EventHandler(this.گزارشحوالههایتلفیقیToolStripMenuItem_Click);
            // 
            // گزارشحوالهتلفیقیریالیToolStripMenuItem
            // 
            this.گزارشحوالهتلفیقیریالیToolStripMenuItem.BackColor = System.Drawing.Color.Azure;
            this.گزارشحوالهتلفیقیریالیToolStripMenuItem.Name = "گزارشحوالهتلفیقیریالیToolStripMenuItem";
            this.گزارشحوالهتلفیقیریالیToolStripMenuItem.Size = new System.Drawing.Size(218, 22);
            this.گزارشحوالهتلفیقیریالیToolStripMenuItem.Text = "گزارش حواله تلفیقی ریالی";
            this.گزارشحوالهتلفیقیریالیToolStripMenuItem.Click += new System.EventHandler(this.گزارشحوالهتلفیقیریالیToolStripMenuItem_Click);
            // 
            // toolStripSeparator83
            // 
            this.toolStripSeparator83.Name = "toolStripSeparator83";
            this.toolStripSeparator83.Size = new System.Drawing.Size(215, 6);
            // 
            // گزارشحوالههایخروجیToolStripMenuItem
            // 
            this.گزارشحوالههایخروجیToolStripMenuItem.BackColor = System.Drawing.Color.Azure;
            this.گزارشحوالههایخروجیToolStripMenuItem.Name = "گزارشحوالههایخروجیToolStripMenuItem";
            this.گزارشحوالههایخروجیToolStripMenuItem.Size = new System.Drawing.Size(218, 22);
            this.گزارشحوالههایخروجیToolStripMenuItem.Text = "گزارش حواله های خروج انبار";
            this.گزارشحوالههایخروجیToolStripMenuItem.Click += new System.EventHandler(this.گزارشحوالههایخروجیToolStripMenuItem_Click);
            // 
            // گزارشحوالهتلفیقیخروجیToolStripMenuItem
            // 
            this.گزارشحوالهتلفیقیخروجیToolStripMenuItem.BackColor = System.Drawing.Color.Azure;
            this.گزارشحوالهتلفیقیخروجیToolStripMenuItem.Name = "گزارشحوالهتلفیقیخروجیToolStripMenuItem";
            this.گزارشحوالهتلفیقیخروجیToolStripMenuItem.Size = new System.Drawing.Size(218, 22);
            this.گزارشحوالهتلفیقیخروجیToolStripMenuItem.Text = "گزارش حواله تلفیقی خروجی";
            this.گزارشحوالهتلفیقیخروجیToolStripMenuItem.Click += new System.EventHandler(this.گزارشحوالهتلفیقیخروجیToolStripMenuItem_Click);
            // 
            // toolStripSeparator80
            // 
            this.toolStripSeparator80.BackColor = System.Drawing.Color.Azure;
            this.toolStripSeparator80.Name = "toolStripSeparator80";
            this.toolStripSeparator80.Size = new System.Drawing.Size(215, 6);
            // 
            // انتقالبینانبارToolStripMenuItem
            // 
            this.انتقالبینانبارToolStripMenuItem.BackColor = System.Drawing.Color.Azure;
            this.انتقالبینانبارToolStripMenuItem.Name = "انتقالبینانبارToolStripMenuItem";
            this.انتقالبینانبارToolStripMenuItem.Size = new System.Drawing.Size(218, 22);
            this.انتقالبینانبارToolStripMenuItem.Text = "حواله بین انبارها";
            this.انتقالبینانبارToolStripMenuItem.Click += new System.EventHandler(this.انتقالبینانبارToolStripMenuItem_Click);
            // 
            // toolStripSeparator81
            // 
            this.toolStripSeparator81.BackColor = System.Drawing.Color.Azure;
            this.toolStripSeparator81.Name = "toolStripSeparator81";
            this.toolStripSeparator81.Size = new System.Drawing.Size(215, 6);
            // 
            // انبارگردانیToolStripMenuItem1
            // 
            this.انبارگردانیToolStripMenuItem1.BackColor = System.Drawing.Color.Azure;
            this.انبارگردانیToolStripMenuItem1.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ثبتشمارشانبارToolStripMenuItem1,
            this.تائیدشمارشانبارToolStripMenuItem1,
            this.گزارشانبارگردانیToolStripMenuItem1});
            this.انبارگردانیToolStripMenuItem1.Name = "انبارگردانیToolStripMenuItem1";
            this.انبارگردانیToolStripMenuItem1.Size = new System.Drawing.Size(218, 22);
            this.انبارگردانیToolStripMenuItem1.Text = "انبارگردانی";
            // 
            // ثبتشمارشانبارToolStripMenuItem1
            // 
            this.ثبتشمارشانبارToolStripMenuItem1.BackColor = System.Drawing.Color.Azure;
            this.ثبتشمارشانبارToolStripMenuItem1.Name = "ثبتشمارشانبارToolStripMenuItem1";
            this.ثبتشمارشانبارToolStripMenuItem1.Size = new System.Drawing.Size(168, 22);
            this.ثبتشمارشانبارToolStripMenuItem1.Text = "ثبت شمارش انبار";
            this.ثبتشمارشانبارToolStripMenuItem1.Click += new System.EventHandler(this.ثبتشمارشانبارToolStripMenuItem1_Click);
            // 
            // تائیدشمارشانبارToolStripMenuItem1
            // 
            this.تائیدشمارشانبارToolStripMenuItem1.BackColor = System.Drawing.Color.Azure;
            this.تائیدشمارشانبارToolStripMenuItem1.Name = "تائیدشمارشانبارToolStripMenuItem1";
            this.تائیدشمارشانبارToolStripMenuItem1.Size = new System.Drawing.Size(168, 22);
            this.تائیدشمارشانبارToolStripMenuItem1.Text = "تائید شمارش انبار";
            this.تائیدشمارشانبارToolStripMenuItem1.Click += new System.EventHandler(this.تائیدشمارشانبارToolStripMenuItem1_Click);
            // 
            // گزارشانبارگردانیToolStripMenuItem1
            // 
            this.گزارشانبارگردانیToolStripMenuItem1.BackColor = System.Drawing.Color.Azure;
            this.گزارشانبارگردانیToolStripMenuItem1.Name = "گزارشانبارگردانیToolStripMenuItem1";
            this.گزارشانبارگردانیToolStripMenuItem1.Size = new System.Drawing.Size(168, 22);
            this.گزارشانبارگردانیToolStripMenuItem1.Text = "گزارش انبار گردانی";
            this.گزارشانبارگردانیToolStripMenuItem1.Click += new System.EventHandler(this.گزارشانبارگردانیToolStripMenuItem1_Click);
            // 
            // toolStripSeparator82
            // 
            this.toolStripSeparator82.BackColor = System.Drawing.Color.Azure;
            this.toolStripSeparator82.Name = "toolStripSeparator82";
            this.toolStripSeparator82.Size = new System.Drawing.Size(215, 6);
            // 
            // گزارشموجویانبارToolStripMenuItem
            // 
            this.گزارشموجویانبارToolStripMenuItem.BackColor = System.Drawing.Color.Azure;
            this.گزارشموجویانبارToolStripMenuItem.Name = "گزارشموجویانبارToolStripMenuItem";
            this.گزارشموجویانبارToolStripMenuItem.Size = new System.Drawing.Size(218, 22);
            this.گزارشموجویانبارToolStripMenuItem.Text = "گزارش موجودی کالا و انبار";
            this.گزارشموجویانبارToolStripMenuItem.Click += new System.EventHandler(this.گزارشموجویانبارToolStripMenuItem_Click);
            // 
            // گزارشکالاهاToolStripMenuItem1
            // 
            this.گزارشکالاهاToolStripMenuItem1.BackColor = System.Drawing.Color.Azure;
            this.گزارشکالاهاToolStripMenuItem1.Name = "گزارشکالاهاToolStripMenuItem1";
            this.گزارشکالاهاToolStripMenuItem1.Size = new System.Drawing.Size(218, 22);
            this.گزارشکالاهاToolStripMenuItem1.Text = "گزارش کالا ها";
            this.گزارشکالاهاToolStripMenuItem1.Click += new System.EventHandler(this.گزارشکالاهاToolStripMenuItem1_Click);
            // 
            // عملیاتToolStripMenuItem
            // 
            this.عملیاتToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ثبتفروشToolStripMenuItem,
            this.ثبتخریدToolStripMenuItem,
            this.ثبتفروشخدماتToolStripMenuItem,
            this.ثبتخریدخدماتToolStripMenuItem,
            this.toolStripSeparator18,
            this.ادامهثبتفروشToolStripMenuItem,
            this.ادامهثبتخریدToolStripMenuItem,
            this.ادامهثبتفروشخدماتToolStripMenuItem,
            this.ادامهثبتخریدخدماتToolStripMenuItem,
            this.toolStripSeparator15,
            this.ثبتبرکشتازفروشToolStripMenuItem,
            this.ثبتبرگشتازخریدToolStripMenuItem,
            this.toolStripSeparator19,
            this.صدورپیشفاکتورToolStripMenuItem,
            this.قطعیکردنپیشفاکتورToolStripMenuItem,
            this.برگشتازقطعیپیشفاکتورToolStripMenuItem,
            this.toolStripSeparator6,
            this.حوالهبینانبارهاToolStripMenuItem,
            this.toolStripSeparator30,
            this.ثبتفاکتورامانیToolStripMenuItem,
            this.toolStripSeparator29,
            this.انبارگردانیToolStripMenuItem,
            this.toolStripSeparator38,
            this.کالاهایاسقاطیToolStripMenuItem,
            this.toolStripSeparator43,
            this.ثبتهزینهToolStripMenuItem,
            this.ثبتدرآمدToolStripMenuItem});
            this.عملیاتToolStripMenuItem.Name = "عملیاتToolStripMenuItem";
            this.عملیاتToolStripMenuItem.Size = new System.Drawing.Size(55, 23);
            this.عملیاتToolStripMenuItem.Text = "عملیات";
            this.عملیاتToolStripMenuItem.Click += new System.EventHandler(this.عملیاتToolStripMenuItem_Click);
            // 
            // ثبتفروشToolStripMenuItem
            // 
            this.ثبتفروشToolStripMenuItem.BackColor = System.Drawing.Color.Azure;
            this.ثبتفروشToolStripMenuItem.Name = "ثبتفروشToolStripMenuItem";
            this.ثبتفروشToolStripMenuItem.Size = new System.Drawing.Size(225, 22);
            this.ثبتفروشToolStripMenuItem.Text = "فــــــروش کالا";
            this.ثبتفروشToolStripMenuItem.Click += new System.EventHandler(this.ثبتفروشToolStripMenuItem_Click);
            // 
            // ثبتخریدToolStripMenuItem
            // 
            this.ثبتخریدToolStripMenuItem.BackColor = System.Drawing.Color.Azure;
            this.ثبتخریدToolStripMenuItem.Name = "ثبتخریدToolStripMenuItem";
            this.ثبتخریدToolStripMenuItem.Size = new System.Drawing.Size(225, 22);
            this.ثبتخریدToolStripMenuItem.Text = "خــــــــرید کالا";
            this.ثبتخریدToolStripMenuItem.Click += new System.EventHandler(this.ثبتخریدToolStripMenuItem_Click);
            // 
            // ثبتفروشخدماتToolStripMenuItem
            // 
            this.ثبتفروشخدماتToolStripMenuItem.BackColor = System.Drawing.Color.Azure;
            this.ثبتفروشخدماتToolStripMenuItem.Name = "ثبتفروشخدماتToolStripMenuItem";
            this.ثبتفروشخدماتToolStripMenuItem.Size = new System.Drawing.Size(225, 22);
            this.ثبتفروشخدماتToolStripMenuItem.Text = "فروش خدمات";
            this.ثبتفروشخدماتToolStripMenuItem.Click += new System.EventHandler(this.ثبتفروشخدماتToolStripMenuItem_Click);
            // 
            // ثبتخریدخدماتToolStripMenuItem
            // 
            this.ثبتخریدخدماتToolStripMenuItem.BackColor = System.Drawing.Color.Azure;
            this.ثبتخریدخدماتToolStripMenuItem.Name = "ثبتخریدخدماتToolStripMenuItem";
            this.ثبتخریدخدماتToolStripMenuItem.Size = new System.Drawing.Size(225, 22);
            this.ثبتخریدخدماتToolStripMenuItem.Text = "خـــرید خدمات";
            this.ثبتخریدخدماتToolStripMenuItem.Click += new System.EventHandler(this.ثبتخریدخدماتToolStripMenuItem_Click);
            // 
            // toolStripSeparator18
            // 
            this.toolStripSeparator18.Name = "toolStripSeparator18";
            this.toolStripSeparator18.Size = new System.Drawing.Size(222, 6);
            // 
            // ادامهثبتفروشToolStripMenuItem
            // 
            this.ادامهثبتفروشToolStripMenuItem.BackColor = System.Drawing.Color.Azure;
            this.ادامهثبتفروشToolStripMenuItem.Name = "ادامهثبتفروشToolStripMenuItem";
            this.ادامهثبتفروشToolStripMenuItem.Size = new System.Drawing.Size(225, 22);
            this.ادامهثبتفروشToolStripMenuItem.Text = "ادامه ثبت فروش کالا";
            this.ادامهثبتفروشToolStripMenuItem.Click += new System.EventHandler(this.ادامهثبتفروشToolStripMenuItem_Click);
            // 
            // ادامهثبتخریدToolStripMenuItem
            // 
            this.ادامهثبتخریدToolStripMenuItem.BackColor = System.Drawing.Color.Azure;
            this.ادامهثبتخریدToolStripMenuItem.Name = "ادامهثبتخریدToolStripMenuItem";
            this.ادامهثبتخریدToolStripMenuItem.Size = new System.Drawing.Size(225, 22);
            this.ادامهثبتخریدToolStripMenuItem.Text = "ادامه ثبت خرید کالا";
            this.ادامهثبتخریدToolStripMenuItem.Click += new System.EventHandler(this.ادامهثبتخریدToolStripMenuItem_Click);
            // 
            // ادامهثبتفروشخدماتToolStripMenuItem
            // 
            this.ادامهثبتفروشخدماتToolStripMenuItem.BackColor = System.Drawing.Color.Azure;
            this.ادامهثبتفروشخدماتToolStripMenuItem.Name = "ادامهثبتفروشخدماتToolStripMenuItem";
            this.ادامهثبتفروشخدماتToolStripMenuItem.Size = new System.Drawing.Size(225, 22);
            this.ادامهثبتفروشخدماتToolStripMenuItem.Text = "ادامه ثبت فروش خدمات";
            this.ادامهثبتفروشخدماتToolStripMenuItem.Click += new System.EventHandler(this.ادامهثبتفروشخدماتToolStripMenuItem_Click);
            // 
            // ادامهثبتخریدخدماتToolStripMenuItem
            // 
            this.ادامهثبتخریدخدماتToolStripMenuItem.BackColor = System.Drawing.Color.Azure;
            this.ادامهثبتخریدخدماتToolStripMenuItem.Name = "ادامهثبتخریدخدماتToolStripMenuItem";
            this.ادامهثبتخریدخدماتToolStripMenuItem.Size = new System.Drawing.Size(225, 22);
            this.ادامهثبتخریدخدماتToolStripMenuItem.Text = "ادامه ثبت خرید خدمات";
            this.ادامهثبتخریدخدماتToolStripMenuItem.Click += new System.EventHandler(this.ادامهثبتخریدخدماتToolStripMenuItem_Click);
            // 
            // toolStripSeparator15
            // 
            this.toolStripSeparator15.Name = "toolStripSeparator15";
            this.toolStripSeparator15.Size = new System.Drawing.Size(222, 6);
            // 
            // ثبتبرکشتازفروشToolStripMenuItem
            // 
            this.ثبتبرکشتازفروشToolStripMenuItem.BackColor = System.Drawing.Color.Azure;
            this.ثبتبرکشتازفروشToolStripMenuItem.Name = "ثبتبرکشتازفروشToolStripMenuItem";
            this.ثبتبرکشتازفروشToolStripMenuItem.Size = new System.Drawing.Size(225, 22);
            this.ثبتبرکشتازفروشToolStripMenuItem.Text = "برگشت از فروش کالا";
            this.ثبتبرکشتازفروشToolStripMenuItem.Click += new System.EventHandler(this.ثبتبرکشتازفروشToolStripMenuItem_Click);
            // 
            // ثبتبرگشتازخریدToolStripMenuItem
            // 
            this.ثبتبرگشتازخریدToolStripMenuItem.BackColor = System.Drawing.Color.Azure;
            this.ثبتبرگشتازخریدToolStripMenuItem.Name = "ثبتبرگشتازخریدToolStripMenuItem";
            this.ثبتبرگشتازخریدToolStripMenuItem.Size = new System.Drawing.Size(225, 22);
            this.ثبتبرگشتازخریدToolStripMenuItem.Text = "برگشت از  خرید  کالا";
            this.ثبتبرگشتازخریدToolStripMenuItem.Click += new System.EventHandler(this.ثبتبرگشتازخریدToolStripMenuItem_Click);
            // 
            // toolStripSeparator19
            // 
            this.toolStripSeparator19.Name = "toolStripSeparator19";
            this.toolStripSeparator19.Size = new System.Drawing.Size(222, 6);
            // 
            // صدورپیشفاکتورToolStripMenuItem
            // 
            this.صدورپیشفاکتورToolStripMenuItem.BackColor = System.Drawing.Color.Azure;
            this.صدورپیشفاکتورToolStripMenuItem.Name = "صدورپیشفاکتورToolStripMenuItem";
            this.صدورپیشفاکتورToolStripMenuItem.Size = new System.Drawing.Size(225, 22);
            this.صدورپیشفاکتورToolStripMenuItem.Text = "صدور پیش فاکتور";
            this.صدورپیشفاکتورToolStripMenuItem.Click += new System.EventHandler(this.صدورپیشفاکتورToolStripMenuItem_Click);
            // 
            // قطعیکردنپیشفاکتورToolStripMenuItem
            // 
            this.قطعیکردنپیشفاکتورToolStripMenuItem.BackColor = System.Drawing.Color.Azure;
            this.قطعیکردنپیشفاکتورToolStripMenuItem.Name = "قطعیکردنپیشفاکتورToolStripMenuItem";
            this.قطعیکردنپیشفاکتورToolStripMenuItem.Size = new System.Drawing.Size(225, 22);
            this.قطعیکردنپیشفاکتورToolStripMenuItem.Text = "قطعی کردن پیش فاکتور";
            this.قطعیکردنپیشفاکتورToolStripMenuItem.Click += new System.EventHandler(this.قطعیکردنپیشفاکتورToolStripMenuItem_Click);
            // 
            // برگشتازقطعیپیشفاکتورToolStripMenuItem
            // 
            this.برگشتازقطعیپیشفاکتورToolStripMenuItem.BackColor = System.Drawing.Color.Azure;
            this.برگشتازقطعیپیشفاکتورToolStripMenuItem.Name = "برگشتازقطعیپیشفاکتورToolStripMenuItem";
            this.برگشتازقطعیپیشفاکتورToolStripMenuItem.Size = new System.Drawing.Size(225, 22);
            this.برگشتازقطعیپیشفاکتورToolStripMenuItem.Text = "برگشت از قطعی پیش فاکتور";
            this.برگشتازقطعیپیشفاکتورToolStripMenuItem.Click += new System.EventHandler(this.برگشتازقطعیپیشفاکتورToolStripMenuItem_Click);
            // 
            // toolStripSeparator6
            // 
            this.toolStripSeparator6.BackColor = System.Drawing.Color.Azure;
            this.toolStripSeparator6.Name = "toolStripSeparator6";
            this.toolStripSeparator6.Size = new System.Drawing.Size(222, 6);
            // 
            // حوالهبینانبارهاToolStripMenuItem
            // 
            this.حوالهبینانبارهاToolStripMenuItem.BackColor = System.Drawing.Color.Azure;
            this.حوالهبینانبارهاToolStripMenuItem.Name = "حوالهبینانبارهاToolStripMenuItem";
            this.حوالهبینانبارهاToolStripMenuItem.Size = new System.Drawing.Size(225, 22);
            this.حوالهبینانبارهاToolStripMenuItem.Text = "حواله بین انبارها";
            this.حوالهبینانبارهاToolStripMenuItem.Click += new System.EventHandler(this.حوالهبینانبارهاToolStripMenuItem_Click);
            // 
            // toolStripSeparator30
            // 
            this.toolStripSeparator30.Name = "toolStripSeparator30";
            this.toolStripSeparator30.Size = new System.Drawing.Size(222, 6);
            // 
            // ثبتفاکتورامانیToolStripMenuItem
            // 
            this.ثبتفاکتورامانیToolStripMenuItem.BackColor = System.Drawing.Color.Azure;
            this.ثبتفاکتورامانیToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ثبتکالابهصورتامانیToolStripMenuItem,
            this.تسویهحسابکالاامانیارسالیToolStripMenuItem,
            this.ادامهثبتکالایامانیارسالیToolStripMenuItem,
            this.toolStripSeparator24,
            this.ثبتدریافتکالابصورتدریافتیToolStripMenuItem,
            this.تسویهحسابکالاامانیدریافتیToolStripMenuItem,
            this.ادامهثبتفاکتورکالایامانیدریافتیToolStripMenuItem,
            this.toolStripSeparator25,
            this.برگشتعودتکالاامانیارسالیToolStripMenuItem,
            this.برگشتعودتکالاامانیدریافتیToolStripMenuItem});
            this.ثبتفاکتورامانیToolStripMenuItem.Name = "ثبتفاکتورامانیToolStripMenuItem";
            this.ثبتفاکتورامانیToolStripMenuItem.Size = new System.Drawing.Size(225, 22);
            this.ثبتفاکتورامانیToolStripMenuItem.Text = "کالا های امانی";
            // 
            // ثبتکالابهصورتامانیToolStripMenuItem
            // 
            this.ثبتکالابهصورتامانیToolStripMenuItem.BackColor = System.Drawing.Color.Azure;
            this.ثبتکالابهصورتامانیToolStripMenuItem.Name = "ثبتکالابهصورتامانیToolStripMenuItem";
            this.ثبتکالابهصورتامانیToolStripMenuItem.Size = new System.Drawing.Size(257, 22);
            this.ثبتکالابهصورتامانیToolStripMenuItem.Text = "ثبت فاکتور کالای امانی ارسالی";
            this.ثبتکالابهصورتامانیToolStripMenuItem.Click += new System.EventHandler(this.ثبتکالابهصورتامانیToolStripMenuItem_Click);
            // 
            // تسویهحسابکالاامانیارسالیToolStripMenuItem
            // 
            this.تسویهحسابکالاامانیارسالیToolStripMenuItem.BackColor = System.Drawing.Color.Azure;
            this.تسویهحسابکالاامانیارسالیToolStripMenuItem.Name = "تسویهحسابکالاامانیارسالیToolStripMenuItem";
            this.تسویهحسابکالاامانیارسالیToolStripMenuItem.Size = new System.Drawing.Size(257, 22);
            this.تسویهحسابکالاامانیارسالیToolStripMenuItem.Text = "تسویه فاکتور کالای امانی ارسالی";
            this.تسویهحسابکالاامانیارسالیToolStripMenuItem.Click += new System.EventHandler(this.تسویهحسابکالاامانیارسالیToolStripMenuItem_Click);
            // 
            // ادامهثبتکالایامانیارسالیToolStripMenuItem
            // 
            this.ادامهثبتکالایامانیارسالیToolStripMenuItem.BackColor = System.Drawing.Color.Azure;
            this.ادامهثبتکالایامانیارسالیToolStripMenuItem.Name = "ادامهثبتکالایامانیارسالیToolStripMenuItem";
            this.ادامهثبتکالایامانیارسالیToolStripMenuItem.Size = new System.Drawing.Size(257, 22);
            this.ادامهثبتکالایامانیارسالیToolStripMenuItem.Text = "ادامه فاکتور کالای امانی ارسالی";
            // 
            // toolStripSeparator24
            // 
            this.toolStripSeparator24.Name = "toolStripSeparator24";
            this.toolStripSeparator24.Size = new System.Drawing.Size(254, 6);
            // 
            // ثبتدریافتکالابصورتدریافتیToolStripMenuItem
            // 
            this.ثبتدریافتکالابصورتدریافتیToolStripMenuItem.BackColor = System.Drawing.Color.Azure;
            this.ثبتدریافتکالابصورتدریافتیToolStripMenuItem.Name = "ثبتدریافتکالابصورتدریافتیToolStripMenuItem";
            this.ثبتدریافتکالابصورتدریافتیToolStripMenuItem.Size = new System.Drawing.Size(257, 22);
            this.ثبتدریافتکالابصورتدریافتیToolStripMenuItem.Text = "ثبت فاکتور کالای امانی دریافتی";
            this.ثبتدریافتکالابصورتدریافتیToolStripMenuItem.Click += new System.EventHandler(this.ثبتدریافتکالابصورتدریافتیToolStripMenuItem_Click);
            // 
            // تسویهحسابکالاامانیدریافتیToolStripMenuItem
            // 
            this.تسویهحسابکالاامانیدریافتیToolStripMenuItem.BackColor = System.Drawing.Color.Azure;
            this.تسویهحسابکالاامانیدریافتیToolStripMenuItem.Name = "تسویهحسابکالاامانیدریافتیToolStripMenuItem";
            this.تسویهحسابکالاامانیدریافتیToolStripMenuItem.Size = new System.Drawing.Size(257, 22);
            this.تسویهحسابکالاامانیدریافتیToolStripMenuItem.Text = "تسویه فاکتور کالای امانی دریافتی";
            this.تسویهحسابکالاامانیدریافتیToolStripMenuItem.Click += new System.EventHandler(this.تسویهحسابکالاامانیدریافتیToolStripMenuItem_Click);
            // 
            // ادامهثبتفاکتورکالایامانیدریافتیToolStripMenuItem
            // 
            this.ادامهثبتفاکتورکالایامانیدریافتیToolStripMenuItem.BackColor = System.Drawing.Color.Azure;
            this.ادامهثبتفاکتورکالایامانیدریافتیToolStripMenuItem.Name = "ادامهثبتفاکتورکالایامانیدریافتیToolStripMenuItem";
            this.ادامهثبتفاکتورکالایامانیدریافتیToolStripMenuItem.Size = new System.Drawing.Size(257, 22);
            this.ادامهثبتفاکتورکالایامانیدریافتیToolStripMenuItem.Text = "ادامه فاکتور کالای امانی دریافتی";
            // 
            // toolStripSeparator25
            // 
            this.toolStripSeparator25.Name = "toolStripSeparator25";
            this.toolStripSeparator25.Size = new System.Drawing.Size(254, 6);
            // 
            // برگشتعودتکالاامانیارسالیToolStripMenuItem
            // 
            this.برگشتعودتکالاامانیارسالیToolStripMenuItem.BackColor = System.Drawing.Color.Azure;
            this.برگشتعودتکالاامانیارسالیToolStripMenuItem.Name = "برگشتعودتکالاامانیارسالیToolStripMenuItem";
            this.برگشتعودتکالاامانیارسالیToolStripMenuItem.Size = new System.Drawing.Size(257, 22);
            this.برگشتعودتکالاامانیارسالیToolStripMenuItem.Text = "برگشت ( عودت ) کالا امانی ارسالی";
            this.برگشتعودتکالاامانیارسالیToolStripMenuItem.Click += new System.EventHandler(this.برگشتعودتکالاامانیارسالیToolStripMenuItem_Click);
            // 
            // برگشتعودتکالاامانیدریافتیToolStripMenuItem
            // 
            this.برگشتعودتکالاامانیدریافتیToolStripMenuItem.BackColor = System.Drawing.Color.Azure;
            this.برگشتعودتکالاامانیدریافتیToolStripMenuItem.Name = "برگشتعودتکالاامانیدریافتیToolStripMenuItem";
            this.برگشتعودتکالاامانیدریافتیToolStripMenuItem.Size = new System.Drawing.Size(257, 22);
            this.برگشتعودتکالاامانیدریافتیToolStripMenuItem.Text = "برگشت ( عودت ) کالا امانی دریافتی";
            this.برگشتعودتکالاامانیدریافتیToolStripMenuItem.Click += new System.EventHandler(this.برگشتعودتکالاامانیدریافتیToolStripMenuItem_Click);
            // 
            // toolStripSeparator29
            // 
            this.toolStripSeparator29.Name = "toolStripSeparator29";
            this.toolStripSeparator29.Size = new System.Drawing.Size(222, 6);
            // 
            // انبارگردانیToolStripMenuItem
            // 
            this.انبارگردانیToolStripMenuItem.BackColor = System.Drawing.Color.Azure;
            this.انبارگردانیToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ثبتشمارشانبارToolStripMenuItem,
            this.تائیدشمارشانبارToolStripMenuItem,
            this.گزارشانبارگردانیToolStripMenuItem});
            this.انبارگردانیToolStripMenuItem.Name = "انبارگردانیToolStripMenuItem";
            this.انبارگردانیToolStripMenuItem.Size = new System.Drawing.Size(225, 22);
            this.انبارگردانیToolStripMenuItem.Text = "انبارگــــــردانی";
            this.انبارگردانیToolStripMenuItem.Click += new System.EventHandler(this.انبارگردانیToolStripMenuItem_Click);
            // 
            // ثبتشمارشانبارToolStripMenuItem
            // 
            this.ثبتشمارشانبارToolStripMenuItem.BackColor = System.Drawing.Color.Azure;
            this.ثبتشمارشانبارToolStripMenuItem.Name = "ثبتشمارشانبارToolStripMenuItem";
            this.ثبتشمارشانبارToolStripMenuItem.Size = new System.Drawing.Size(168, 22);
            this.ثبتشمارشانبارToolStripMenuItem.Text = "ثبت شمارش انبار";
            this.ثبتشمارشانبارToolStripMenuItem.Click += new System.EventHandler(this.ثبتشمارشانبارToolStripMenuItem_Click);
            // 
            // تائیدشمارشانبارToolStripMenuItem
            // 
            this.تائیدشمارشانبارToolStripMenuItem.BackColor = System.Drawing.Color.Azure;
            this.تائیدشمارشانبارToolStripMenuItem.Name = "تائیدشمارشانبارToolStripMenuItem";
            this.تائیدشمارشانبارToolStripMenuItem.Size = new System.Drawing.Size(168, 22);
            this.تائیدشمارشانبارToolStripMenuItem.Text = "تائید شمارش انبار";
            this.تائیدشمارشانبارToolStripMenuItem.Click += new System.EventHandler(this.تائیدشمارشانبارToolStripMenuItem_Click);
            // 
            // گزارشانبارگردانیToolStripMenuItem
            // 
            this.گزارشانبارگردانیToolStripMenuItem.BackColor = System.Drawing.Color.Azure;
            this.گزارشانبارگردانیToolStripMenuItem.Name = "گزارشانبارگردانیToolStripMenuItem";
            this.گزارشانبارگردانیToolStripMenuItem.Size = new System.Drawing.Size(168, 22);
            this.گزارشانبارگردانیToolStripMenuItem.Text = "گزارش انبار گردانی";
            this.گزارشانبارگردانیToolStripMenuItem.Click += new System.EventHandler(this.گزارشانبارگردانیToolStripMenuItem_Click);
            // 
            // toolStripSeparator38
            // 
            this.toolStripSeparator38.Name = "toolStripSeparator38";
            this.toolStripSeparator38.Size = new System.Drawing.Size(222, 6);
            // 
            // کالاهایاسقاطیToolStripMenuItem
            // 
            this.کالاهایاسقاطیToolStripMenuItem.BackColor = System.Drawing.Color.Azure;
            this.کالاهایاسقاطیToolStripMenuItem.Name = "کالاهایاسقاطیToolStripMenuItem";
            this.کالاهایاسقاطیToolStripMenuItem.Size = new System.Drawing.Size(225, 22);
            this.کالاهایاسقاطیToolStripMenuItem.Text = "کالاهای اسقاطی ( ضایعاتی )";
            this.کالاهایاسقاطیToolStripMenuItem.Click += new System.EventHandler(this.کالاهایاسقاطیToolStripMenuItem_Click);
            // 
            // toolStripSeparator43
            // 
            this.toolStripSeparator43.Name = "toolStripSeparator43";
            this.toolStripSeparator43.Size = new System.Drawing.Size(222, 6);
            // 
            // ثبتهزینهToolStripMenuItem
            // 
            this.ثبتهزینهToolStripMenuItem.BackColor = System.Drawing.Color.Azure;
            this.ثبتهزینهToolStripMenuItem.Name = "ثبتهزینهToolStripMenuItem";
            this.ثبتهزینهToolStripMenuItem.Size = new System.Drawing.Size(225, 22);
            this.ثبتهزینهToolStripMenuItem.Text = "ثبت هزینه";
            this.ثبتهزینهToolStripMenuItem.Click += new System.EventHandler(this.ثبتهزینهToolStripMenuItem_Click);
            // 
            // ثبتدرآمدToolStripMenuItem
            // 
            this.ثبتدرآمدToolStripMenuItem.BackColor = System.Drawing.Color.Azure;
            this.ثبتدرآمدToolStripMenuItem.Name = "ثبتدرآمدToolStripMenuItem";
            this.ثبتدرآمدToolStripMenuItem.Size = new System.Drawing.Size(225, 22);
            this.ثبتدرآمدToolStripMenuItem.Text = "ثبت درآمد";
            this.ثبتدرآمدToolStripMenuItem.Click += new System.EventHandler(this.ثبتدرآمدToolStripMenuItem_Click);
            // 
            // toolStripMenuItem3
            // 
            this.toolStripMenuItem3.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.دریافتToolStripMenuItem,
            this.پرداختToolStripMenuItem1,
            this.انتقالیToolStripMenuItem1,
            this.toolStripSeparator8,
            this.محاسبهراسچکToolStripMenuItem,
            this.toolStripSeparator76,
            this.صدوردفترچهاقساطToolStripMenuItem,
            this.دریافتاقساطToolStripMenuItem,
            this.گزارشاقساطدریافتیToolStripMenuItem,
            this.toolStripSeparator74,
            this.چکToolStripMenuItem,
            this.ثبتعملیاتچکصادرهToolStripMenuItem,
            this.toolStripSeparator23,
            this.گزارشچکهایدریافتیToolStripMenuItem2,
            this.گزارشچکهایپرداختیToolStripMenuItem1,
            this.toolStripSeparator48,
            this.حذفعملیاتچکToolStripMenuItem,
            this.ویرایشوضعیتچکهایپرداختیToolStripMenuItem});
            this.toolStripMenuItem3.Name = "toolStripMenuItem3";
            this.toolStripMenuItem3.Size = new System.Drawing.Size(72, 23);
            this.toolStripMenuItem3.Text = "خزانه داری";
            // 
            // دریافتToolStripMenuItem
            // 
            this.دریافتToolStripMenuItem.BackColor = System.Drawing.Color.Azure;
            this.دریافتToolStripMenuItem.Name = "دریافتToolStripMenuItem";
            this.دریافتToolStripMenuItem.Size = new System.Drawing.Size(233, 22);
            this.دریافتToolStripMenuItem.Text = "ثبت دریافت ";
            this.دریافتToolStripMenuItem.Click += new System.EventHandler(this.دریافتToolStripMenuItem_Click);
            // 
            // پرداختToolStripMenuItem1
            // 
            this.پرداختToolStripMenuItem1.BackColor = System.Drawing.Color.Azure;
            this.پرداختToolStripMenuItem1.Name = "پرداختToolStripMenuItem1";
            this.پرداختToolStripMenuItem1.Size = new System.Drawing.Size(233, 22);
            this.پرداختToolStripMenuItem1.Text = "ثبت پرداخت ";
            this.پرداختToolStripMenuItem1.Click += new System.EventHandler(this.پرداختToolStripMenuItem1_Click);
            // 
            // انتقالیToolStripMenuItem1
            // 
            this.انتقالیToolStripMenuItem1.BackColor = System.Drawing.Color.Azure;
            this.انتقالیToolStripMenuItem1.Name = "انتقالیToolStripMenuItem1";
            this.انتقالیToolStripMenuItem1.Size = new System.Drawing.Size(233, 22);
            this.انتقالیToolStripMenuItem1.Text = "ثبت انتقالی ";
            this.انتقالیToolStripMenuItem1.Click += new System.EventHandler(this.انتقالیToolStripMenuItem1_Click);
            // 
            // toolStripSeparator8
            // 
            this.toolStripSeparator8.Name = "toolStripSeparator8";
            this.toolStripSeparator8.Size = new System.Drawing.Size(230, 6);
            // 
            // محاسبهراسچکToolStripMenuItem
            // 
            this.محاسبهراسچکToolStripMenuItem.BackColor = System.Drawing.Color.Azure;
            this.محاسبهراسچکToolStripMenuItem.Name = "محاسبهراسچکToolStripMenuItem";
            this.محاسبهراسچکToolStripMenuItem.Size = new System.Drawing.Size(233, 22);
            this.محاسبهراسچکToolStripMenuItem.Text = "محاسبه راس چک";
            this.محاسبهراسچکToolStripMenuItem.Click += new System.EventHandler(this.محاسبهراسچکToolStripMenuItem_Click);
            // 
            // toolStripSeparator76
            // 
            this.toolStripSeparator76.Name = "toolStripSeparator76";
            this.toolStripSeparator76.Size = new System.Drawing.Size(230, 6);
            // 
            // صدوردفترچهاقساطToolStripMenuItem
            // 
            this.صدوردفترچهاقساطToolStripMenuItem.BackColor = System.Drawing.Color.Azure;
            this.صدوردفترچهاقساطToolStripMenuItem.Name = "صدوردفترچهاقساطToolStripMenuItem";
            this.صدوردفترچهاقساطToolStripMenuItem.Size = new System.Drawing.Size(233, 22);
            this.صدوردفترچهاقساطToolStripMenuItem.Text = "صدور دفترچه اقساط";
            this.صدوردفترچهاقساطToolStripMenuItem.Click += new System.EventHandler(this.صدوردفترچهاقساطToolStripMenuItem_Click);
            // 
            // دریافتاقساطToolStripMenuItem
            // 
            this.دریافتاقساطToolStripMenuItem.BackColor = System.Drawing.Color.Azure;
            this.دریافتاقساطToolStripMenuItem.Name = "دریافتاقساطToolStripMenuItem";
            this.دریافتاقساطToolStripMenuItem.Size = new System.Drawing.Size(233, 22);
            this.دریافتاقساطToolStripMenuItem.Text = "دریافت قسط مشتری";
            this.دریافتاقساطToolStripMenuItem.Click += new System.EventHandler(this.دریافتاقساطToolStripMenuItem_Click);
            // 
            // گزارشاقساطدریافتیToolStripMenuItem
            // 
            this.گزارشاقساطدریافتیToolStripMenuItem.BackColor = System.Drawing.Color.Azure;
            this.گزارشاقساطدریافتیToolStripMenuItem.Name = "گزارشاقساطدریافتیToolStripMenuItem";
            this.گزارشاقساطدریافتیToolStripMenuItem.Size = new System.Drawing.Size(233, 22);
            this.گزارشاقساطدریافتیToolStripMenuItem.Text = "گزارش اقساط دریافتی";
            this.گزارشاقساطدریافتیToolStripMenuItem.Click += new System.EventHandler(this.گزارشاقساطدریافتیToolStripMenuItem_Click);
            // 
            // toolStripSeparator74
            // 
            this.toolStripSeparator74.Name = "toolStripSeparator74";
            this.toolStripSeparator74.Size = new System.Drawing.Size(230, 6);
            // 
            // چکToolStripMenuItem
            // 
            this.چکToolStripMenuItem.BackColor = System.Drawing.Color.Azure;
            this.چکToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.نقدکردنچکToolStripMenuItem,
            this.خرجچکToolStripMenuItem,
            this.برگشتخرجچکToolStripMenuItem,
            this.toolStripSeparator7,
            this.انتقالچکبینصندوقهاToolStripMenuItem,
            this.ارسالبهبانکToolStripMenuItem,
            this.تعیینوتکلیفچکToolStripMenuItem,
            this.عودتچکبرگشتیبهصندوقToolStripMenuItem,
            this.toolStripSeparator16,
            this.عودتچکبهطرفحسابToolStripMenuItem,
            this.toolStripSeparator17,
            this.چکهایحقوقیشدهToolStripMenuItem,
            this.عودتچکهایحقوقیشدهبهصندوقToolStripMenuItem});
            this.چکToolStripMenuItem.Name = "چکToolStripMenuItem";
            this.چکToolStripMenuItem.Size = new System.Drawing.Size(233, 22);
            this.چکToolStripMenuItem.Text = "ثبت عملیات چک دریافتی";
            // 
            // نقدکردنچکToolStripMenuItem
            // 
            this.نقدکردنچکToolStripMenuItem.BackColor = System.Drawing.Color.Azure;
            this.نقدکردنچکToolStripMenuItem.Name = "نقدکردنچکToolStripMenuItem";
            this.نقدکردنچکToolStripMenuItem.Size = new System.Drawing.Size(274, 22);
            this.نقدکردنچکToolStripMenuItem.Text = "نقد کردن چک";
            this.نقدکردنچکToolStripMenuItem.Click += new System.EventHandler(this.نقدکردنچکToolStripMenuItem_Click);
            // 
            // خرجچکToolStripMenuItem
            // 
            this.خرجچکToolStripMenuItem.BackColor = System.Drawing.Color.Azure;
            this.خرجچکToolStripMenuItem.Name = "خرجچکToolStripMenuItem";
            this.خرجچکToolStripMenuItem.Size = new System.Drawing.Size(274, 22);
            this.خرجچکToolStripMenuItem.Text = "خرج چک";
            this.خرجچکToolStripMenuItem.Click += new System.EventHandler(this.خرجچکToolStripMenuItem_Click);
            // 
            // برگشتخرجچکToolStripMenuItem
            // 
            this.برگشتخرجچکToolStripMenuItem.BackColor = System.Drawing.Color.Azure;
            this.برگشتخرجچکToolStripMenuItem.Name = "برگشتخرجچکToolStripMenuItem";
            this.برگشتخرجچکToolStripMenuItem.Size = new System.Drawing.Size(274, 22);
            this.برگشتخرجچکToolStripMenuItem.Text = "برگشت خرج چک";
            this.برگشتخرجچکToolStripMenuItem.Click += new System.EventHandler(this.برگشتخرجچکToolStripMenuItem_Click);
            // 
            // toolStripSeparator7
            // 
            this.toolStripSeparator7.Name = "toolStripSeparator7";
            this.toolStripSeparator7.Size = new System.Drawing.Size(271, 6);
            // 
            // انتقالچکبینصندوقهاToolStripMenuItem
            // 
            this.انتقالچکبینصندوقهاToolStripMenuItem.BackColor = System.Drawing.Color.Azure;
            this.انتقالچکبینصندوقهاToolStripMenuItem.Name = "انتقالچکبینصندوقهاToolStripMenuItem";
            this.انتقالچکبینصندوقهاToolStripMenuItem.Size = new System.Drawing.Size(274, 22);
            this.انتقالچکبینصندوقهاToolStripMenuItem.Text = "انتقال چک بین صندوق ها";
            this.انتقالچکبینصندوقهاToolStripMenuItem.Click += new System.EventHandler(this.انتقالچکبینصندوقهاToolStripMenuItem_Click);
            // 
            // ارسالبهبانکToolStripMenuItem
            // 
            this.ارسالبهبانکToolStripMenuItem.BackColor = System.Drawing.Color.Azure;
            this.ارسالبهبانکToolStripMenuItem.Name = "ارسالبهبانکToolStripMenuItem";
            this.ارسالبهبانکToolStripMenuItem.Size = new System.Drawing.Size(274, 22);
            this.ارسالبهبانکToolStripMenuItem.Text = "ارسال به بانک";
            this.ارسالبهبانکToolStripMenuItem.Click += new System.EventHandler(this.ارسالبهبانکToolStripMenuItem_Click);
            // 
            // تعیینوتکلیفچکToolStripMenuItem
            // 
            this.تعیینوتکلیفچکToolStripMenuItem.BackColor = System.Drawing.Color.Azure;
            this.تعیینوتکلیفچکToolStripMenuItem.Name = "تعیینوتکلیفچکToolStripMenuItem";
            this.تعیینوتکلیفچکToolStripMenuItem.Size = new System.Drawing.Size(274, 22);
            this.تعیینوتکلیفچکToolStripMenuItem.Text = "تعیین و تکلیف چک";
            this.تعیینوتکلیفچکToolStripMenuItem.Click += new System.EventHandler(this.تعیینوتکلیفچکToolStripMenuItem_Click);
            // 
            // عودتچکبرگشتیبهصندوقToolStripMenuItem
            // 
            this.عودتچکبرگشتیبهصندوقToolStripMenuItem.BackColor = System.Drawing.Color.Azure;
            this.عودتچکبرگشتیبهصندوقToolStripMenuItem.Name = "عودتچکبرگشتیبهصندوقToolStripMenuItem";
            this.عودتچکبرگشتیبهصندوقToolStripMenuItem.Size = new System.Drawing.Size(274, 22);
            this.عودتچکبرگشتیبهصندوقToolStripMenuItem.Text = "عودت چک برگشتی به صندوق";
            this.عودتچکبرگشتیبهصندوقToolStripMenuItem.Click += new System.EventHandler(this.عودتچکبرگشتیبهصندوقToolStripMenuItem_Click);
            // 
            // toolStripSeparator16
            // 
            this.toolStripSeparator16.Name = "toolStripSeparator16";
            this.toolStripSeparator16.Size = new System.Drawing.Size(271, 6);
            // 
            // عودتچکبهطرفحسابToolStripMenuItem
            // 
            this.عودتچکبهطرفحسابToolStripMenuItem.BackColor = System.Drawing.Color.Azure;
            this.عودتچکبهطرفحسابToolStripMenuItem.Name = "عودتچکبهطرفحسابToolStripMenuItem";
            this.عودتچکبهطرفحسابToolStripMenuItem.Size = new System.Drawing.Size(274, 22);
            this.عودتچکبهطرفحسابToolStripMenuItem.Text = "عودت چک به طرف حساب";
            this.عودتچکبهطرفحسابToolStripMenuItem.Click += new System.EventHandler(this.عودتچکبهطرفحسابToolStripMenuItem_Click);
            // 
            // toolStripSeparator17
            // 
            this.toolStripSeparator17.Name = "toolStripSeparator17";
            this.toolStripSeparator17.Size = new System.Drawing.Size(271, 6);
            // 
            // چکهایحقوقیشدهToolStripMenuItem
            // 
            this.چکهایحقوقیشدهToolStripMenuItem.BackColor = System.Drawing.Color.Azure;
            this.چکهایحقوقیشدهToolStripMenuItem.Name = "چکهایحقوقیشدهToolStripMenuItem";
            this.چکهایحقوقیشدهToolStripMenuItem.Size = new System.Drawing.Size(274, 22);
            this.چکهایحقوقیشدهToolStripMenuItem.Text = "چک های حقوقی شده";
            this.چکهایحقوقیشدهToolStripMenuItem.Click += new System.EventHandler(this.چکهایحقوقیشدهToolStripMenuItem_Click);
            // 
            // عودتچکهایحقوقیشدهبهصندوقToolStripMenuItem
            // 
            this.عودتچکهایحقوقیشدهبهصندوقToolStripMenuItem.BackColor = System.Drawing.Color.Azure;
            this.عودتچکهایحقوقیشدهبهصندوقToolStripMenuItem.Name = "عودتچکهایحقوقیشدهبهصندوقToolStripMenuItem";
            this.عودتچکهایحقوقیشدهبهصندوقToolStripMenuItem.Size = new System.Drawing.Size(274, 22);
            this.عودتچکهایحقوقیشدهبهصندوقToolStripMenuItem.Text = "عودت چک های حقوقی شده به صندوق";
            this.عودتچکهایحقوقیشدهبهصندوقToolStripMenuItem.Click += new System.EventHandler(this.عودتچکهایحقوقیشدهبهصندوقToolStripMenuItem_Click);
            // 
            // ثبتعملیاتچکصادرهToolStripMenuItem
            // 
            this.ثبتعملیاتچکصادرهToolStripMenuItem.BackColor = System.Drawing.Color.Azure;
            this.ثبتعملیاتچکصادرهToolStripMenuItem.Name = "ثبتعملیاتچکصادرهToolStripMenuItem";
            this.ثبتعملیاتچکصادرهToolStripMenuItem.Size = new System.Drawing.Size(233, 22);
            this.ثبتعملیاتچکصادرهToolStripMenuItem.Text = "ثبت عملیات چک پرداختی";
            this.ثبتعملیاتچکصادرهToolStripMenuItem.Click += new System.EventHandler(this.ثبتعملیاتچکصادرهToolStripMenuItem_Click);
            // 
            // toolStripSeparator23
            // 
            this.toolStripSeparator23.Name = "toolStripSeparator23";
            this.toolStripSeparator23.Size = new System.Drawing.Size(230, 6);
            // 
            // گزارشچکهایدریافتیToolStripMenuItem2
            // 
            this.گزارشچکهایدریافتیToolStripMenuItem2.BackColor = System.Drawing.Color.Azure;
            this.گزارشچکهایدریافتیToolStripMenuItem2.Name = "گزارشچکهایدریافتیToolStripMenuItem2";
            this.گزارشچکهایدریافتیToolStripMenuItem2.Size = new System.Drawing.Size(233, 22);
            this.گزارشچکهایدریافتیToolStripMenuItem2.Text = "گزارش چک های دریافتی";
            this.گزارشچکهایدریافتیToolStripMenuItem2.Click += new System.EventHandler(this.گزارشچکهایدریافتیToolStripMenuItem2_Click);
            // 
            // گزارشچکهایپرداختیToolStripMenuItem1
            // 
            this.گزارشچکهایپرداختیToolStripMenuItem1.BackColor = System.Drawing.Color.Azure;
            this.گزارشچکهایپرداختیToolStripMenuItem1.Name = "گزارشچکهایپرداختیToolStripMenuItem1";
            this.گزارشچکهایپرداختیToolStripMenuItem1.Size = new System.Drawing.Size(233, 22);
            this.گزارشچکهایپرداختیToolStripMenuItem1.Text = "گزارش چک های پرداختی";
            this.گزارشچکهایپرداختیToolStripMenuItem1.Click += new System.EventHandler(this.گزارشچکهایپرداختیToolStripMenuItem1_Click);
            // 
            // toolStripSeparator48
            // 
            this.toolStripSeparator48.Name = "toolStripSeparator48";
            this.toolStripSeparator48.Size = new System.Drawing.Size(230, 6);
            // 
            // حذفعملیاتچکToolStripMenuItem
            // 
            this.حذفعملیاتچکToolStripMenuItem.BackColor = System.Drawing.Color.Azure;
            this.حذفعملیاتچکToolStripMenuItem.Name = "حذفعملیاتچکToolStripMenuItem";
            this.حذفعملیاتچکToolStripMenuItem.Size = new System.Drawing.Size(233, 22);
            this.حذفعملیاتچکToolStripMenuItem.Text = "حذف وضعیت چک های دریافتی";
            this.حذفعملیاتچکToolStripMenuItem.Click += new System.EventHandler(this.حذفعملیاتچکToolStripMenuItem_Click);
            // 
            // ویرایشوضعیتچکهایپرداختیToolStripMenuItem
            // 
            this.ویرایشوضعیتچکهایپرداختیToolStripMenuItem.BackColor = System.Drawing.Color.Azure;
            this.ویرایشوضعیتچکهایپرداختیToolStripMenuItem.Name = "ویرایشوضعیتچکهایپرداختیToolStripMenuItem";
            this.ویرایشوضعیتچکهایپرداختیToolStripMenuItem.Size = new System.Drawing.Size(233, 22);
            this.ویرایشوضعیتچکهایپرداختیToolStripMenuItem.Text = "حذف وضعیت چک های پرداختی";
            this.ویرایشوضعیتچکهایپرداختیToolStripMenuItem.Click += new System.EventHandler(this.ویرایشوضعیتچکهایپرداختیToolStripMenuItem_Click);
            // 
            // حقوقدستمزدToolStripMenuItem
            // 
            this.حقوقدستمزدToolStripMenuItem.Name = "حقوقدستمزدToolStripMenuItem";
            this.حقوقدستمزدToolStripMenuItem.Size = new System.Drawing.Size(92, 23);
            this.حقوقدستمزدToolStripMenuItem.Text = "حقوق دستمزد";
            // 
            // اتوماسیوناداریToolStripMenuItem
            // 
            this.اتوماسیوناداریToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ایجادفرمولتولیدToolStripMenuItem,
            this.ویرایشفرمولتولیدToolStripMenuItem,
            this.لیستفرمولهایتولیدToolStripMenuItem,
            this.toolStripSeparator59,
            this.تولیدمحصولبافرمولToolStripMenuItem,
            this.پیشبینیتولیدToolStripMenuItem,
            this.ویرایشمحصولبافرمولToolStripMenuItem,
            this.toolStripSeparator58,
            this.ثبتنامToolStripMenuItem,
            this.ادامهتولیدبهنگامToolStripMenuItem,
            this.پاسخبهنامههاToolStripMenuItem,
            this.toolStripSeparator60,
            this.قیمتگذاریتولیدToolStripMenuItem,
            this.ویرایشقیمتگذاریتولیدToolStripMenuItem,
            this.toolStripSeparator57,
            this.گزارشجامعنامههاToolStripMenuItem});
            this.اتوماسیوناداریToolStripMenuItem.Name = "اتوماسیوناداریToolStripMenuItem";
            this.اتوماسیوناداریToolStripMenuItem.Size = new System.Drawing.Size(41, 23);
            this.اتوماسیوناداریToolStripMenuItem.Text = "تولید";
            // 
            // ایجادفرمولتولیدToolStripMenuItem
            // 
            this.ایجادفرمولتولیدToolStripMenuItem.BackColor = System.Drawing.Color.Azure;
            this.ایجادفرمولتولیدToolStripMenuItem.Name = "ایجادفرمولتولیدToolStripMenuItem";
            this.ایجادفرمولتولیدToolStripMenuItem.Size = new System.Drawing.Size(219, 22);
            this.ایجادفرمولتولیدToolStripMenuItem.Text = "ایجاد فرمول تولید ";
            this.ایجادفرمولتولیدToolStripMenuItem.Click += new System.EventHandler(this.ایجادفرمولتولیدToolStripMenuItem_Click);
            // 
            // ویرایشفرمولتولیدToolStripMenuItem
            // 
            this.ویرایشفرمولتولیدToolStripMenuItem.BackColor = System.Drawing.Color.Azure;
        }
    }
}
