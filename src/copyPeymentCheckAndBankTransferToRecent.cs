/*
 * Copies every payment check row and payment bank transfer row with the given tracking code from
 * the live tables into their Recent tables, using the shared data connection and command. Because
 * the insert uses select *, each Recent table needs the same columns in the same order as its
 * source.
 */
using System.Linq;

namespace accounting
{
    class copyPeymentCheckAndBankTransferToRecent
    {

        public static void copy(string trackingCode, string documentCode)
        {

            data.open();
            try
            {
                // The two inserts are not in a transaction, so if the second throws, the check
                // rows already copied stay; finally still closes the connection. A null code is
                // sent as empty text.
                data.com = new System.Data.SqlClient.SqlCommand("insert into  peymentCheckFromAccountSideRecent select * from peymentCheckFromAccountSide where trackingCode=@trackingCode", data.con);
                data.com.Parameters.AddWithValue("@trackingCode", trackingCode ?? "");
                data.com.ExecuteNonQuery();
                data.com = new System.Data.SqlClient.SqlCommand("insert into  peymentBankTransferReceiptFromAccountSideRecent select * from peymentBankTransferReceiptFromAccountSide where trackingCode=@trackingCode", data.con);
                data.com.Parameters.AddWithValue("@trackingCode", trackingCode ?? "");
                data.com.ExecuteNonQuery();
            }
            finally
            {
                data.close();
            }


        }

    }
}
