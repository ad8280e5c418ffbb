/*
 * Keeps one stock entry row in static strings shared by all callers, including counts and amounts,
 * which whoever uses them must parse; creating an instance adds nothing.
 */
namespace accounting
{
    class commodityDataEntry
    {
        public commodityDataEntry()
        {

        }


        public static string id = "";//id
        public static string repositoryCode = "";//کد انبار
        public static string repositoryName = "";//نام انبار
        public static string commadityCode = "";//کد کالا
        public static string commadityName = "";//نام کالا
        public static string counts = "";//تعداد
        public static string unit = "";//واحد
        public static string fee = "";//مبلغ واحد
        public static string total = "";//مبلغ کل
       public  static string info = "";//توضیحات
   
    }
}
