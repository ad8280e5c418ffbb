/*
 * Three static strings shared by all callers hold two unit names and their conversion ratio, all
 * starting empty.
 */
namespace accounting
{
    class importDataEntryByExcel
    {
        public importDataEntryByExcel()
        {

        }



        public static string kind = "";// نام واحد سنجش
        public static string kind2 = "";// نام واحد سنجش 2
        public static string RatioKinds = "";// ضریب تبدیل واحدهای سنجش

    }
}
