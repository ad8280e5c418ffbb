/*
 * Loads program-wide options from the first row of the settings table into static fields that the
 * rest of the program reads directly. Fields start at the defaults written beside them, and only
 * constructing a setting object overwrites them, so constructing one again reloads every value
 * from the database. Each cell is read as text and converted to the field's type, so flags must
 * hold True or False and counts and widths whole numbers. A failed conversion throws partway
 * through, leaving the fields before it updated and those after it unchanged.
 */
using System;
using System.Linq;

namespace accounting
{
    class setting
    {
        /// <summary>
        /// An instance carries no data of its own; the constructor is called only for its effect on
        /// the static fields. Nothing here catches exceptions, so callers must expect a missing
        /// row, a missing column or an unconvertible value to reach them.
        /// </summary>
        public setting()
        {
            // data.dAdapter places the query result in data.ds under the name settings. Every read
            // below takes only Rows[0], so if the table has no rows the first read throws
            // IndexOutOfRangeException and no field changes.
            data.dAdapter("settings", "select * from settings");
            // The three check display options pass through ToString and Convert.ToInt32: a cell
            // holding 2 becomes the integer 2, while a null cell turns into an empty string and
            // throws FormatException. No range check is made, so any integer stored is accepted.
            showTheCheckSentToTheBank = Convert.ToInt32(data.ds.Tables["settings"].Rows[0]["showTheCheckSentToTheBank"].ToString());
            showPastDueChecksReceived = Convert.ToInt32(data.ds.Tables["settings"].Rows[0]["showPastDueChecksReceived"].ToString());
            displayOfOverdueStoreChecks = Convert.ToInt32(data.ds.Tables["settings"].Rows[0]["displayOfOverdueStoreChecks"].ToString());
            // Flags go through Convert.ToBoolean on a string, which accepts only True or False,
            // ignoring case and surrounding spaces. A bit column prints as True or False and
            // converts; a null cell, or text such as 1, throws FormatException.
            superMarkitDefult = Convert.ToBoolean(data.ds.Tables["settings"].Rows[0]["superMarkitDefult"].ToString());
            // barcodeCount and printerSettings are converted like the check options, with no range
            // check; this class only stores the integers.
            barcodeCount = Convert.ToInt32(data.ds.Tables["settings"].Rows[0]["barcodeCount"].ToString());
            printerSettings = Convert.ToInt32(data.ds.Tables["settings"].Rows[0]["printerSettings"].ToString());
            possibilityOfNegativeSales = Convert.ToBoolean(data.ds.Tables["settings"].Rows[0]["possibilityOfNegativeSales"].ToString());
            showPreviewPrint = Convert.ToBoolean(data.ds.Tables["settings"].Rows[0]["showPreviewPrint"].ToString());
            changingThePreSaleTitleToSale = Convert.ToBoolean(data.ds.Tables["settings"].Rows[0]["changingThePreSaleTitleToSale"].ToString());
            displayAccountSideRemainingInSaleFactor = Convert.ToBoolean(data.ds.Tables["settings"].Rows[0]["displayAccountSideRemainingInSaleFactor"].ToString());
            displayInfoFactor = Convert.ToBoolean(data.ds.Tables["settings"].Rows[0]["displayInfoFactor"].ToString());
            // infoFactor is copied as text with no conversion, so a null cell gives an empty
            // string rather than an error, and no splitting is done here.
            infoFactor = data.ds.Tables["settings"].Rows[0]["infoFactor"].ToString();
            allowDuplicatesCommodityInSellingFactor = Convert.ToBoolean(data.ds.Tables["settings"].Rows[0]["allowDuplicatesCommodityInSellingFactor"].ToString());
            allowDuplicatesServiceInSellingFactor = Convert.ToBoolean(data.ds.Tables["settings"].Rows[0]["allowDuplicatesServiceInSellingFactor"].ToString());
            // The two clock flags come from separate columns, so both, either or neither may be
            // on. Inside this class the simple name digitalClock means the bool field, not the
            // digitalClock form, so the form must be named with its namespace here.
            analogClock = Convert.ToBoolean(data.ds.Tables["settings"].Rows[0]["analogClock"].ToString());
            digitalClock = Convert.ToBoolean(data.ds.Tables["settings"].Rows[0]["digitalClock"].ToString());
            displayVerticalMenu = Convert.ToBoolean(data.ds.Tables["settings"].Rows[0]["displayVerticalMenu"].ToString());
            // showHorizontalMenu here and displayHorizontalMenu further down are read from two
            // different columns and set independently of each other.
            showHorizontalMenu = Convert.ToBoolean(data.ds.Tables["settings"].Rows[0]["showHorizontalMenu"].ToString());
            // Font and color names are copied as raw text, so whatever the table holds, even an
            // empty string, replaces the defaults; nothing here checks that the name is a real
            // font or color.
            font = data.ds.Tables["settings"].Rows[0]["font"].ToString();
            menuColor = data.ds.Tables["settings"].Rows[0]["menuColor"].ToString();
            subMenuColor = data.ds.Tables["settings"].Rows[0]["subMenuColor"].ToString();
            horizontalMenuColor = data.ds.Tables["settings"].Rows[0]["horizontalMenuColor"].ToString();
            cascadingMenuColor = data.ds.Tables["settings"].Rows[0]["cascadingMenuColor"].ToString();
            cascadingTitleMenuColor = data.ds.Tables["settings"].Rows[0]["cascadingTitleMenuColor"].ToString();
            formsColor = data.ds.Tables["settings"].Rows[0]["formsColor"].ToString();
            showCostOfCommadityInFactorSilling = Convert.ToBoolean(data.ds.Tables["settings"].Rows[0]["showCostOfCommadityInFactorSilling"].ToString());
            showPriceInquriyInFactorSilling = Convert.ToBoolean(data.ds.Tables["settings"].Rows[0]["showPriceInquriyInFactorSilling"].ToString());
            showReceivedAfterCommoditySelling = Convert.ToBoolean(data.ds.Tables["settings"].Rows[0]["showReceivedAfterCommoditySelling"].ToString());
            showReceivedAfterServiceSelling = Convert.ToBoolean(data.ds.Tables["settings"].Rows[0]["showReceivedAfterServiceSelling"].ToString());
            // The rounding and decimal flags are only stored; this class does no rounding or
            // formatting itself.
            roundingValueAfterTwoDecimalPlaces = Convert.ToBoolean(data.ds.Tables["settings"].Rows[0]["roundingValueAfterTwoDecimalPlaces"].ToString());
            showCountsAsDecimal = Convert.ToBoolean(data.ds.Tables["settings"].Rows[0]["showCountsAsDecimal"].ToString());
            possibilityOfDecimalAmountsForBuyingAndSelling = Convert.ToBoolean(data.ds.Tables["settings"].Rows[0]["possibilityOfDecimalAmountsForBuyingAndSelling"].ToString());
            displayDiscountColumnInSaleFactor = Convert.ToBoolean(data.ds.Tables["settings"].Rows[0]["displayDiscountColumnInSaleFactor"].ToString());
            displayInfoFactorInFishPrint = Convert.ToBoolean(data.ds.Tables["settings"].Rows[0]["displayInfoFactorInFishPrint"].ToString());
            displayBuyPriceInCommodityMenu = Convert.ToBoolean(data.ds.Tables["settings"].Rows[0]["displayBuyPriceInCommodityMenu"].ToString());
            displaySellingPriceInCommodityMenu = Convert.ToBoolean(data.ds.Tables["settings"].Rows[0]["displaySellingPriceInCommodityMenu"].ToString());
            displayCommodityCodeMenu = Convert.ToBoolean(data.ds.Tables["settings"].Rows[0]["displayCommodityCodeMenu"].ToString());
            displayCommodityNameMenu = Convert.ToBoolean(data.ds.Tables["settings"].Rows[0]["displayCommodityNameMenu"].ToString());
            displayCommoditySubCodeMenu = Convert.ToBoolean(data.ds.Tables["settings"].Rows[0]["displayCommoditySubCodeMenu"].ToString());
            displayCommodityRemainingMenu = Convert.ToBoolean(data.ds.Tables["settings"].Rows[0]["displayCommodityRemainingMenu"].ToString());
            displayCommodityKindMenu = Convert.ToBoolean(data.ds.Tables["settings"].Rows[0]["displayCommodityKindMenu"].ToString());
            displayCommodityRemaining2Menu = Convert.ToBoolean(data.ds.Tables["settings"].Rows[0]["displayCommodityRemaining2Menu"].ToString());
            displayCommodityKind2Menu = Convert.ToBoolean(data.ds.Tables["settings"].Rows[0]["displayCommodityKind2Menu"].ToString());
            displayCommoditySpecificationsOneMenu = Convert.ToBoolean(data.ds.Tables["settings"].Rows[0]["displayCommoditySpecificationsOneMenu"].ToString());
            displayCommoditySpecificationsTwoMenu = Convert.ToBoolean(data.ds.Tables["settings"].Rows[0]["displayCommoditySpecificationsTwoMenu"].ToString());
            // Widths are parsed with Convert.ToInt16 although the fields are int, so a stored
            // width must lie between -32768 and 32767: 40000 throws OverflowException and
            // non-numeric text throws FormatException. Widths are not checked for being positive.
            BuyPriceInCommodityMenuWidth = Convert.ToInt16(data.ds.Tables["settings"].Rows[0]["BuyPriceInCommodityMenuWidth"].ToString());
            SellingPriceInCommodityWidth = Convert.ToInt16(data.ds.Tables["settings"].Rows[0]["SellingPriceInCommodityWidth"].ToString());
            CommodityCodeMenuWidth = Convert.ToInt16(data.ds.Tables["settings"].Rows[0]["CommodityCodeMenuWidth"].ToString());
            CommodityNameMenuWidth = Convert.ToInt16(data.ds.Tables["settings"].Rows[0]["CommodityNameMenuWidth"].ToString());
            CommoditySubCodeMenuWidth = Convert.ToInt16(data.ds.Tables["settings"].Rows[0]["CommoditySubCodeMenuWidth"].ToString());
            CommodityRemainingMenuWidth = Convert.ToInt16(data.ds.Tables["settings"].Rows[0]["CommodityRemainingMenuWidth"].ToString());
            CommodityKindMenuWidth = Convert.ToInt16(data.ds.Tables["settings"].Rows[0]["CommodityKindMenuWidth"].ToString());
            CommodityRemaining2MenuWidth = Convert.ToInt16(data.ds.Tables["settings"].Rows[0]["CommodityRemaining2MenuWidth"].ToString());
            CommodityKind2MenuWidth = Convert.ToInt16(data.ds.Tables["settings"].Rows[0]["CommodityKind2MenuWidth"].ToString());
            CommoditySpecificationsOneMenuWidth = Convert.ToInt16(data.ds.Tables["settings"].Rows[0]["CommoditySpecificationsOneMenuWidth"].ToString());
            CommoditySpecificationsTwoMenuWidth = Convert.ToInt16(data.ds.Tables["settings"].Rows[0]["CommoditySpecificationsTwoMenuWidth"].ToString());
            // The account side menu flags follow the same True or False rule as the commodity menu
            // flags.
            displayCodeInAccountSideMenu = Convert.ToBoolean(data.ds.Tables["settings"].Rows[0]["displayCodeInAccountSideMenu"].ToString());
            displayFullNameInAccountSideMenu = Convert.ToBoolean(data.ds.Tables["settings"].Rows[0]["displayFullNameInAccountSideMenu"].ToString());
            displayMaliCodeInAccountSideMenu = Convert.ToBoolean(data.ds.Tables["settings"].Rows[0]["displayMaliCodeInAccountSideMenu"].ToString());
            displayDelegateCodeInAccountSideMenu = Convert.ToBoolean(data.ds.Tables["settings"].Rows[0]["displayDelegateCodeInAccountSideMenu"].ToString());
            displayDelegateFullNameInAccountSideMenu = Convert.ToBoolean(data.ds.Tables["settings"].Rows[0]["displayDelegateFullNameInAccountSideMenu"].ToString());
            displayPhoneInAccountSideMenu = Convert.ToBoolean(data.ds.Tables["settings"].Rows[0]["displayPhoneInAccountSideMenu"].ToString());
            displayMobileInAccountSideMenu = Convert.ToBoolean(data.ds.Tables["settings"].Rows[0]["displayMobileInAccountSideMenu"].ToString());
            // These widths share the short range limit of the commodity menu widths.
            CodeInAccountSideMenuWidth = Convert.ToInt16(data.ds.Tables["settings"].Rows[0]["CodeInAccountSideMenuWidth"].ToString());
            FullNameInAccountSideMenuWidth = Convert.ToInt16(data.ds.Tables["settings"].Rows[0]["FullNameInAccountSideMenuWidth"].ToString());
            MaliCodeInAccountSideMenuWidth = Convert.ToInt16(data.ds.Tables["settings"].Rows[0]["MaliCodeInAccountSideMenuWidth"].ToString());
            DelegateCodeInAccountSideMenuWidth = Convert.ToInt16(data.ds.Tables["settings"].Rows[0]["DelegateCodeInAccountSideMenuWidth"].ToString());
            DelegateFullNameInAccountSideMenuWidth = Convert.ToInt16(data.ds.Tables["settings"].Rows[0]["DelegateFullNameInAccountSideMenuWidth"].ToString());
            PhoneInAccountSideMenuWidth = Convert.ToInt16(data.ds.Tables["settings"].Rows[0]["PhoneInAccountSideMenuWidth"].ToString());
            MobileInAccountSideMenuWidth = Convert.ToInt16(data.ds.Tables["settings"].Rows[0]["MobileInAccountSideMenuWidth"].ToString());
            // Column names must match the table exactly; a name the row lacks makes the indexer
            // throw ArgumentException and stops loading at that point.
            allowLastSellingAmmountToCommodityPrice = Convert.ToBoolean(data.ds.Tables["settings"].Rows[0]["allowLastSellingAmmountToCommodityPrice"].ToString());
            allowEntryTaxAndTollAmmountInSellingForm = Convert.ToBoolean(data.ds.Tables["settings"].Rows[0]["allowEntryTaxAndTollAmmountInSellingForm"].ToString());
            searchingStartLikedInCommodityMenu = Convert.ToBoolean(data.ds.Tables["settings"].Rows[0]["searchingStartLikedInCommodityMenu"].ToString());
            searchingStartLikedInAllMenu = Convert.ToBoolean(data.ds.Tables["settings"].Rows[0]["searchingStartLikedInAllMenu"].ToString());
            draftCommodityByHandle = Convert.ToBoolean(data.ds.Tables["settings"].Rows[0]["draftCommodityByHandle"].ToString());
            allowSaleRecomendedPriceEdit = Convert.ToBoolean(data.ds.Tables["settings"].Rows[0]["allowSaleRecomendedPriceEdit"].ToString());
            showLastestValueToCommodityMenu = Convert.ToBoolean(data.ds.Tables["settings"].Rows[0]["showLastestValueToCommodityMenu"].ToString());
            displayHorizontalMenu = Convert.ToBoolean(data.ds.Tables["settings"].Rows[0]["displayHorizontalMenu"].ToString());
            // Two statements share this line: after the print flag, countOfRowsInCommodityMenu is
            // read with Convert.ToInt16, so its stored value must fit the short range even though
            // the field is Int32.
            showSecondKindAndSecondCountInBuyFactorPrint = Convert.ToBoolean(data.ds.Tables["settings"].Rows[0]["showSecondKindAndSecondCountInBuyFactorPrint"].ToString());            countOfRowsInCommodityMenu = Convert.ToInt16(data.ds.Tables["settings"].Rows[0]["countOfRowsInCommodityMenu"].ToString());
            // The last value loaded; reaching it means every earlier column existed and converted.
            countOfRowInAccountSideMenu = Convert.ToInt16(data.ds.Tables["settings"].Rows[0]["countOfRowInAccountSideMenu"].ToString());
        }

        /// <summary>
        /// These defaults hold until a setting object is constructed, and afterwards for any field
        /// the constructor did not reach before throwing.
        /// </summary>
        public static Int32 showTheCheckSentToTheBank = 0;//0=نمایش چک هایی که نقدشده اند ،1=نمایش چک هایی که نقد نشده اند،2=نمایش هردو حالت
        public static Int32 showPastDueChecksReceived = 0;//0=نمایش چک هایی که نقدشده اند ،1=نمایش چک هایی که نقد نشده اند،2=نمایش هردو حالت
        public static Int32 displayOfOverdueStoreChecks = 0; //0=نمایش چک هایی که تاریخ و سررسید امروز و بعد از امروز دارند ،1=نمایش چک هایی که  تاریخ و سررسید بعد از تاریخ امروز دارند،2=نمایش هردو حالت
        public static bool superMarkitDefult = false;//فعال بودن سوپرمارکت پیشفرض مالی است= true و اگر راه پرداخت به صورت چند گانه باشر آنگاه سوپر مارکت عدد یک را نشان می دهد  
        /// <summary>
        /// Both start at 0 and take whatever integer the table holds.
        /// </summary>
        public static Int32 barcodeCount = 0;
        public static Int32 printerSettings = 0;
        public static bool possibilityOfNegativeSales = false;//امکان فروش منفی
        public static bool showPreviewPrint = false;//نمایش پیش نمایش چاپ قبل از پرینت
        public static bool changingThePreSaleTitleToSale = false;//امکان تغیر عنوان پیش فاکتور فروش به فاکتور فروش
        public static bool displayAccountSideRemainingInSaleFactor = false;//نمایش مانده حساب طرف حساب فروش در فاکتور فروش
        public static bool displayInfoFactor = false;//نمایش لیست عناوین شرح فاکتور در فاکتور فروش
        /// <summary>
        /// Starts empty; splitting an empty string on commas yields one empty entry, not zero
        /// entries.
        /// </summary>
        public static string infoFactor = "";//عناوین شرح فاکتور  جدا شده با کاما
        public static bool allowDuplicatesCommodityInSellingFactor = false;//امکان ثبت مجدد کالا در فاکتور فروش
        public static bool allowDuplicatesServiceInSellingFactor = false;// امکان ثبت مجدد خدمت در فاکتور فروش

        public static bool analogClock = false;//نمایش ساعت آنالوگ
        public static bool digitalClock = false;//نمایش ساعت دیجیتال
        public static bool displayVerticalMenu = false;//نمایش منوی عمودی
        public static bool showHorizontalMenu = false;//نمایش منوی افقی
        /// <summary>
        /// Once the constructor runs these names are replaced by the stored text, so the defaults
        /// apply only before loading or when loading stops earlier.
        /// </summary>
        public static string font = "Tahoma";//  فونت فرمها
        public static string menuColor = "Azure";// رنگ منو
        public static string subMenuColor = "Azure";// رنگ زیر منو
        public static string horizontalMenuColor = "Azure";// رنگ منوی افقی
        public static string cascadingMenuColor = "Azure";// رنگ منوهای عمودی
        public static string cascadingTitleMenuColor = "Lavender";// رنگ عنوان منوهای عمودی
        public static string formsColor = "Azure";// رنگ فرمها



        public static bool showCostOfCommadityInFactorSilling = false;//نمایش بهای تمام شده کالا در فاکتورفروش
        public static bool showPriceInquriyInFactorSilling = false;//نمایش استعلام قیمت در فاکتور فروش
        public static bool showReceivedAfterCommoditySelling = false;//نمایش دریافت بعد از فروش کالا
        public static bool showReceivedAfterServiceSelling = false;//نمایش دریافت بعد از فروش خدمت
        public static bool roundingValueAfterTwoDecimalPlaces = false;//گرد کردن مبلغ تا دورقم اعشاری
        public static bool showCountsAsDecimal = false;//نمایش تعداد به صورت اعشاری
        public static bool possibilityOfDecimalAmountsForBuyingAndSelling = false;//امکان وارد کردن مبلغ اعشاری در فاکتور خرید و فاقتور فروش
        public static bool displayDiscountColumnInSaleFactor = false;//نمایش ستون مبلغ تخفیف در فاکتور فروش
        public static bool displayInfoFactorInFishPrint = false;//نمایش شرح فاکتور در چاپ فیش






        public static bool displayBuyPriceInCommodityMenu = false;//نمایش قیمت خرید در منوی خرید/فروش کالا
        public static bool displaySellingPriceInCommodityMenu = false;//نمایش قیمت فروش در منوی خرید/فروش کالا
        public static bool displayCommodityCodeMenu = false;//نمایش کد در منوی خرید/فروش کالا
        public static bool displayCommodityNameMenu = false;//نمایش نام در منوی خرید/فروش کالا
        public static bool displayCommoditySubCodeMenu = false;//نمایش کد تکمیلی در منوی خرید/فروش کالا
        public static bool displayCommodityRemainingMenu = false;//نمایش موجودی در منوی خرید/فروش کالا
        public static bool displayCommodityKindMenu = false;//نمایش واحد سنجش در منوی خرید/فروش کالا  
        public static bool displayCommodityRemaining2Menu = false;//نمایش موجودی 2 در منوی خرید/فروش کالا
        public static bool displayCommodityKind2Menu = false;//نمایش واحد سنجش2 در منوی خرید/فروش کالا
        public static bool displayCommoditySpecificationsOneMenu = false;//نمایش مشخصات 1 در منوی خرید/فروش کالا
        public static bool displayCommoditySpecificationsTwoMenu = false;//نمایش مشخصات 2 در منوی خرید/فروش کالا
        /// <summary>
        /// Width defaults differ by column, 60 for code, 250 for name and 80 or 100 for the rest;
        /// after loading each field holds a value that fit in a short.
        /// </summary>
        public static int BuyPriceInCommodityMenuWidth = 100;//عرض ستون قیمت خرید در منوی خرید/فروش کالا
        public static int SellingPriceInCommodityWidth = 100;//عرض ستون قیمت فروش در منوی خرید/فروش کالا
        public static int CommodityCodeMenuWidth = 60;//عرض ستون کد در منوی خرید/فروش کالا
        public static int CommodityNameMenuWidth = 250;//عرض ستون نام در منوی خرید/فروش کالا
        public static int CommoditySubCodeMenuWidth = 100;//عرض ستون کد تکمیلی در منوی خرید/فروش کالا
        public static int CommodityRemainingMenuWidth = 80;//عرض ستون موجودی در منوی خرید/فروش کالا
        public static int CommodityKindMenuWidth = 80;//عرض ستون واحد سنجش در منوی خرید/فروش کالا
        public static int CommodityRemaining2MenuWidth = 80;//عرض ستون موجودی2 در منوی خرید/فروش کالا
        public static int CommodityKind2MenuWidth = 80;//عرض ستون واحد سنجش2 در منوی خرید/فروش کالا
        public static int CommoditySpecificationsOneMenuWidth = 100;//عرض ستون مشخصات 1 در منوی خرید/فروش کالا
        public static int CommoditySpecificationsTwoMenuWidth = 100;//عرض ستون مشخصات 2 در منوی خرید/فروش کالا



        public static bool displayCodeInAccountSideMenu = false;//نمایش کد در منو حسابهای معین/تفصیلی
        public static bool displayFullNameInAccountSideMenu = false;//ننمایش نام و نام خانوادگی در منو حسابهای معین/تفصیلی
        public static bool displayMaliCodeInAccountSideMenu = false;//نمایش کد مالی در منو حسابهای معین/تفصیلی
        public static bool displayDelegateCodeInAccountSideMenu = false;//نمایش کد نماینده در منو حسابهای معین/تفصیلی
        public static bool displayDelegateFullNameInAccountSideMenu = false;// نمایش نام و نام خانوادگی نماینده در منو حسابهای معین/تفصیلی  
        public static bool displayPhoneInAccountSideMenu = false;//نمایش تلفن در منو حسابهای معین/تفصیلی
        public static bool displayMobileInAccountSideMenu = false;//نمایش همراه در منو حسابهای معین/تفصیلی 
        /// <summary>
        /// Same layout as the commodity widths: 60 for code, 250 for name and 80 or 100 for the
        /// rest until loading replaces them.
        /// </summary>
        public static int CodeInAccountSideMenuWidth = 60;//عرض ستون کد در منو حسابهای معین/تفصیلی
        public static int FullNameInAccountSideMenuWidth = 250;//عرض ستون نام و نام خانوادگی در منو حسابهای معین/تفصیلی
        public static int MaliCodeInAccountSideMenuWidth = 100;//عرض ستون کد مالی در منو حسابهای معین/تفصیلی
        public static int DelegateCodeInAccountSideMenuWidth = 80;//عرض ستون کد نماینده در منو حسابهای معین/تفصیلی
        public static int DelegateFullNameInAccountSideMenuWidth = 80;//عرض ستون نام و نام خانوادگی نماینده در منو حسابهای معین/تفصیلی
        public static int PhoneInAccountSideMenuWidth = 80;//عرض ستون تلفن در منو حسابهای معین/تفصیلی
        public static int MobileInAccountSideMenuWidth = 80;//عرض ستون همراه در منو حسابهای معین/تفصیلی



        public static bool allowLastSellingAmmountToCommodityPrice = false;//امکان ثبت قیمت آخرین فروش به فروش در فاکتور فروش
        public static bool allowEntryTaxAndTollAmmountInSellingForm = false;//امکان ورود مالیات و عوارض در فاکتور فروش
        public static bool searchingStartLikedInCommodityMenu = false;//جستجوی کالا به صورت باشروع به حرف
        public static bool searchingStartLikedInAllMenu = false;//جستجوی سرفصل حساب و طرف حساب به صورت باشروع به حرف

        public static bool draftCommodityByHandle = false;//پیش نویس کالا به صورت دستی
        public static bool allowSaleRecomendedPriceEdit = false;//امکان ویرایش قیمت پیشنهادی فروش

        public static bool showLastestValueToCommodityMenu = false;//نمایش آخرین مبلغ خرید/فروش در منوی خرید/فروش کالا

        public static bool displayHorizontalMenu = false;//نمایش منوی افقی 

        public static bool showSecondKindAndSecondCountInBuyFactorPrint = false;// نمایش تعداد و واحد سنجش دوم در چاپ فاکتورهای خرید

        /// <summary>
        /// Both row counts start at 50 and are replaced by Int16-parsed values, so a stored count
        /// above 32767 stops the constructor.
        /// </summary>
        public static Int32 countOfRowsInCommodityMenu = 50;// تعداد ردیف نمایشی در منو کالا
        public static Int32 countOfRowInAccountSideMenu = 50;// تعداد ردیف نمایشی در منو حسابهای تفصیلی و معین
    }
}
