/*
 * Lists account parties, with the filter and the window title both driven by type.
 */
using System.Data;

namespace accounting.reports
{
    /// <summary>The account parties of one kind (type "1" customer, "2" supplier, "3" employee,
    /// "4" broker) or of all ("0"), filtered by name, mobile or national code.</summary>
    public class accountSideReports : reportForm
    {
        /// <summary>
        /// Must be a string from "0" to "4", because rows uses it as an index into the title array.
        /// A caller sets it before the list loads.
        /// </summary>
        public string type = "0";

        public accountSideReports() : base("لیست طرف حساب ها",
            "select id,fullName,case type when '1' then N'مشتری' when '2' then N'تامین کننده' when '3' then N'کارمند' when '4' then N'واسطه' end as kind,maliCode,phone,mobile,addriss,info,status from accountSide where storeCode=@storeCode and (@p0='0' or type=@p0) and (fullName like @like or mobile like @like or maliCode like @like) order by id",
            "جستجو:", false, new string[0],
            "id", "کد", "fullName", "نام", "kind", "نوع", "maliCode", "کد ملی", "phone", "تلفن", "mobile", "موبایل", "addriss", "آدرس", "info", "توضیحات", "status", "فعال")
        {
        }

        protected override DataTable rows()
        {
            // For example, type "2" gives the suppliers title. In the query, '0' matches every
            // type.
            Text = new[] { "لیست طرف حساب ها", "لیست مشتریان", "لیست تامین کنندگان", "لیست کارمندان", "لیست واسطه ها" }[int.Parse(type)];
            return table(query, type);
        }
    }
}
