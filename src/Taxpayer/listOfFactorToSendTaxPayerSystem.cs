using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using accounting.accountings;
using Newtonsoft.Json.Linq;

namespace accounting.Taxpayer
{
    /// <summary>
    /// The saved sales invoices of a date range to send to the taxpayer system: those not sent
    /// yet (type 1), or those sent and not cancelled to send a corrective (2) or cancelling (3)
    /// invoice of, which refers to the reference number of the invoice's last submission. Each
    /// chosen invoice's packet (buyer, lines with the goods' sstid, amounts, tax and toll) goes
    /// through taxpayerSystem.send; taxpayerSubmission keeps the reference number and status
    /// the system returned.
    /// </summary>
    public class listOfFactorToSendTaxPayerSystem : markList
    {
        private readonly int type;

        public listOfFactorToSendTaxPayerSystem() : this("ارسال فاکتور های فروش کالا به سامانه مودیان", 1)
        {
        }

        protected listOfFactorToSendTaxPayerSystem(string text, int type) : base(text,
            "select f.trackingCode,f.factorCode,f.numberFactor,f.history,f.accountSideName,a.maliCode,f.totalPrice,s.referenceNumber,s.status from factors f left join accountSide a on a.id=f.accountSide left join taxpayerSubmission s on s.id=(select max(id) from taxpayerSubmission where storeCode=f.storeCode and trackingCode=f.trackingCode) where f.storeCode=@storeCode and f.type='sale' and f.status='1' and f.history between @fromHistory and @toHistory and (f.accountSideName like @like or f.numberFactor like @like) and "
                + (type == 1 ? "s.id is null" : "s.type<>3") + " order by f.factorCode",
            "خریدار یا شماره:", true, "ارسال به سامانه مودیان", null, ".{0} فاکتور به سامانه مودیان ارسال شد", null,
            new[] { "factorCode", "شماره", "numberFactor", "شماره فاکتور طرف حساب", "history", "تاریخ", "accountSideName", "خریدار", "totalPrice", "جمع کل", "referenceNumber", "شماره مرجع", "status", "وضعیت" }.Take(type == 1 ? 10 : 14).ToArray())
        {
            this.type = type;
            sumColumns = new[] { "totalPrice" };
        }

        /// <summary>Sends the invoice of the row and keeps what the system returned.</summary>
        protected override bool mark(DataGridViewRow row)
        {
            Func<string, string> cell = name => row.Cells[name].Value.ToString();
            var lines = table("select c.sstid,c.sstt,d.counts,d.fee,d.discount,d.taxPrice+d.tollPrice as tax from detileSaleFactor d left join commodity c on c.storeCode=d.storeCode and c.code=d.commodityCode where d.storeCode=@storeCode and d.trackingCode=@p0 order by d.code", cell("trackingCode"))
                .Rows.Cast<DataRow>().Select(line => new taxpayerSystem.line { sstid = line["sstid"].ToString(), sstt = line["sstt"].ToString(), count = Convert.ToDecimal(line["counts"]),
                    fee = Convert.ToInt64(line["fee"]), discount = Convert.ToInt64(line["discount"]), tax = Convert.ToInt64(line["tax"]) });
            string reference = type == 1 ? "" : cell("referenceNumber");
            JObject packet = taxpayerSystem.packet(cell("factorCode"), cell("history"), type, reference, cell("accountSideName"), cell("maliCode"), lines);
            JObject answer = taxpayerSystem.send(this, packet);
            if (answer == null)
                return false;
            table("insert into taxpayerSubmission (storeCode,trackingCode,factorCode,history,accountSideName,type,reference,referenceNumber,status,payable,userEntry,historyEntry) values (@storeCode,@p0,@p1,@p2,@p3,@p4,@p5,@p6,@p7,@p8,@p9,@p10)",
                cell("trackingCode"), row.Cells["factorCode"].Value, cell("history"), cell("accountSideName"), type, reference, answer["referenceNumber"].ToString(), answer["status"].ToString(), (long)packet["header"]["payable"], userAccount.userId, historys.historyFull);
            return true;
        }
    }
}
