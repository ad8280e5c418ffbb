/*
 * Holds the fields of one buy invoice line as static values shared across the program, so one form
 * can fill them and other code can read them without passing an object. Amounts, counts and the
 * unit conversion ratio are strings that must be parsed where they are used. The tax, toll and
 * discount percentages are whole Int32 numbers, so a rate such as 9.5 cannot be stored. Creating
 * an instance sets nothing.
 */
using System;

namespace accounting
{
    class detailBuyFactors
    {
        public detailBuyFactors()
        {

        }


        public static string beforBuyFactorsCode = "";//کد هدر فاکتور خرید
        public static string accountSideCode = "";//کد طرف حساب
        public static string accountSideName = "";//نام طرف حساب
        public static string repositoryCode = "";//کد انبار
        public static string repositoryName = "";// نام انبار
        public static string commodityCode = "";//کد کالا/خدمت
        public static string commodityName = "";//نام کالا/خدمت
        public static string count = "";//تعداد
        public static string count2 = "";//تعداد 2
        public static string fee = "";// مبلغ واحد
        public static string kindCode = "";// کد واحد سنجش
        public static string kind = "";// نام واحد سنجش
        public static string kindCode2 = "";// کد واحد سنجش 2
        public static string kind2 = "";// نام واحد سنجش 2
        /// <summary>
        /// The percent fields start at 0, so a line read before they are assigned carries no tax,
        /// toll or discount rate.
        /// </summary>
        public static Int32 taxRate = 0;// درصد مالیات بر ارزش افزوده
        public static Int32 tollRate = 0;// درصد عوارض بر ارزش افزوده
        public static string RatioKinds = "";// ضریب تبدیل واحدهای سنجش
        public static string taxStatus = "";// مشمول یا معاف بودن مالیات بر ارزش افزوده
        public static string tollStatus = "";// مشمول یا معاف بودن عوارض بر ارزش افزوده
        public static string total = "";// مبلغ کل ( مبلغ واحد ضربدر تعداد)
        public static string carrierPrice = "";// هزینه حمل
        public static string costOF = "";//جمع هزینه های جانبی
        public static string totalPrice = "";//مبلغ کالا/خدمات
        public static string discount = "";//تخفیف                  
        public static string remainingAmount = "";//مبلغ پس از تخفیف
        public static string taxPrice = "";//مالیات بر ارزش افزوده
        public static string tollPrice = "";//عوارض بر ارزش افزوده
        public static string payAmount = "";//مبلغ قابل پرداخت
        public static Int32 discountPercent = 0;// درصد تخفیف


    }
}
