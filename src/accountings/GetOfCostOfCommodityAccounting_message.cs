using System;
using System.Collections.Generic;
using accounting.treasury;

namespace accounting.accountings
{
    /// <summary>
    /// Issues the document of the cost of goods sold over a date range from the cost pricing:
    /// the priced cost (costOF) of the sales less the sales returns in costOfCommodity, Dr
    /// costOfGoodsSold Cr inventory, kept in costOfDocument with the last pricing run. Refused when
    /// a sale in the range is not priced or the range overlaps an issued one.
    /// costOfDocumentListForDelete reverses it.
    /// </summary>
    public class GetOfCostOfCommodityAccounting_message : GetOfCostOfCommodity_message
    {
        private const string sales = " from costOfCommodity where storeCode=@storeCode and movementType in ('sale','saleReturned') and history between @p0 and @p1";

        public GetOfCostOfCommodityAccounting_message() : base("صدور سند بهای تمام شده", "سند بهای تمام شده کالای فروش رفته از بهایابی خودکار برای بازه تاریخ زیر صادر می شود", true)
        {
        }

        protected override void run()
        {
            string from = textBox1.Text.Trim(), to = textBox2.Text.Trim();
            if (!treasuryData.inYear(from) || !treasuryData.inYear(to) || string.CompareOrdinal(from, to) > 0)
            {
                message("بازه تاریخ در سال مالی جاری نیست");
                return;
            }
            if (treasuryData.read("select id from costOfDocument where storeCode=@storeCode and fromHistory<=@p1 and toHistory>=@p0", from, to).Rows.Count > 0)
            {
                message("سند بهای تمام شده بخشی از این بازه قبلاً صادر شده است");
                return;
            }
            object unpriced = treasuryData.read("select count(*)" + sales + " and (costOF is null or costOF=0)", from, to).Rows[0][0];
            if (Convert.ToInt32(unpriced) > 0)
            {
                message(string.Format("تعداد {0} ردیف فروش بهایابی نشده است. ابتدا بهایابی خودکار را اجرا کنید", unpriced));
                return;
            }
            long amount = (long)Math.Round(-Convert.ToDouble(treasuryData.read("select coalesce(sum(counts*costOF),0)" + sales, from, to).Rows[0][0]));
            string trackingCode = new historys().trackingCode(userAccount.userId);
            int documentCode = accountingDocument.register(new List<accountingDocument.line> { accountingDocument.debit(accountingDocument.costOfGoodsSold, amount), accountingDocument.credit(accountingDocument.inventory, amount) },
                to, string.Format("بهای تمام شده کالای فروش رفته از {0} تا {1}", from, to), trackingCode);
            if (documentCode == 0)
            {
                message("در این بازه فروشی برای صدور سند نیست");
                return;
            }
            treasuryData.run("insert into costOfDocument (storeCode,trackingCode,documentCode,runCode,fromHistory,toHistory,amount,userEntry,historyEntry) values (@storeCode,@p0,@p1,@p2,@p3,@p4,@p5,@userEntry,@historyEntry)",
                trackingCode, documentCode, lastRun(), from, to, amount);
            message("سند بهای تمام شده به شماره " + documentCode + " صادر شد", true);
            Close();
        }
    }
}
