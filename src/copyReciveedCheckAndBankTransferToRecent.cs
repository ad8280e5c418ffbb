/*
 * Copies every received check row and bank transfer receipt row with the given tracking code from
 * the live tables into their Recent tables, over the shared data connection and command. The
 * select * insert needs matching column order in each Recent table.
 */
using System.Linq;

namespace accounting
{
    class copyReciveedCheckAndBankTransferToRecent
    {

        public static void copy(string trackingCode, string documentCode)
        {

            data.open();
            try
            {
                // The inserts run separately, so a failure in the second leaves the first one's
                // rows copied; the connection is closed either way, and a null code becomes empty
                // text.
                data.com = new System.Data.SqlClient.SqlCommand("insert into  receivedCheckFromAccountSideRecent select * from receivedCheckFromAccountSide where trackingCode=@trackingCode", data.con);
                data.com.Parameters.AddWithValue("@trackingCode", trackingCode ?? "");
                data.com.ExecuteNonQuery();
                data.com = new System.Data.SqlClient.SqlCommand("insert into  bankTransferReceiptFromAccountSideRecent select * from bankTransferReceiptFromAccountSide where trackingCode=@trackingCode", data.con);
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
