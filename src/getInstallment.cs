/*
 * Recomputes whether an installment plan is fully paid. From a payment's tracking code it finds
 * the plan, sums the paid detail rows, compares that sum with the plan amount and writes the
 * result to the plan's status column. The two methods pass values through the static fields, so
 * getDetailInstallment must run before detailInstallmentAmount is read.
 */
using System;
using System.Linq;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace accounting
{
     class getInstallment
    {
        public static string installmentCode = "0";
        public static long installmentAmount = 0, detailInstallmentAmount=0;
        /// <summary>
        /// Sums eachPay over the plan's detail rows with status '1' and stores the total in
        /// detailInstallmentAmount.
        /// </summary>
        public static void getDetailInstallment(string installmentCode)
        {
            if (data.ds.Tables.Contains("detailInstallmentAmount"))
            {
                data.ds.Tables["detailInstallmentAmount"].Clear();
            }
            // SUM always returns one row, holding NULL when no detail rows match; NULL turns into
            // "", the conversion then throws, and the catch sets the total to 0.
            using (data.da = new SqlDataAdapter("select sum(eachPay) from detailInstallment where  installmentCode=@installmentCode and status='1'", data.con))
            {
                data.da.SelectCommand.Parameters.AddWithValue("@installmentCode", installmentCode ?? "");
                data.da.Fill(data.ds, "detailInstallmentAmount");
                if (data.ds.Tables["detailInstallmentAmount"].Rows.Count > 0)
                {
                    try
                    {
                        detailInstallmentAmount = Convert.ToInt64(data.ds.Tables["detailInstallmentAmount"].Rows[0][0].ToString());
                    }
                    catch
                    {
                        detailInstallmentAmount = 0;
                    }

                }
                else
                {
                    detailInstallmentAmount = 0;
                }
            }
        }
        /// <summary>
        /// Example: a plan amount of 300000 with paid rows of 100000 and 200000 sums to 300000, so
        /// status becomes true; any other sum, above or below, sets it to false.
        /// </summary>
        public static void getStatusInstallment(string trackingCode)
        {
            installmentCode = data.dAdapterEnter("installmentCode", "detailInstallment", "trackingCode", "installmentCode", trackingCode);
            installmentAmount = Convert.ToInt64(data.dAdapterEnter("Installment", "Installment", "id", "amount", installmentCode));
            getDetailInstallment(installmentCode);
            if (detailInstallmentAmount == installmentAmount)
            {
                using (data.com = new SqlCommand("update Installment set status=@status  where id=@id", data.con))
                {
                    data.com.Parameters.AddWithValue("status", true);
                    data.com.Parameters.AddWithValue("id", installmentCode ?? "");
                    // The connection is opened just for this update and closed right after it.
                    data.open();
                    data.com.ExecuteNonQuery();
                    data.close();
                }
            }
            else
            {
                using (data.com = new SqlCommand("update Installment set status=@status  where id=@id", data.con))
                {
                    data.com.Parameters.AddWithValue("status", false);
                    data.com.Parameters.AddWithValue("id", installmentCode ?? "");
                    data.open();
                    data.com.ExecuteNonQuery();
                    data.close();
                }
            }

        }
    }
}
