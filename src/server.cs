/*
 * Loads the SQL Server name, the database name and a local-server flag from the first three lines
 * of a text file named server.dll in the working directory. When the file is missing, unreadable
 * or too short, or both names are blank, it writes the defaults ".", "accounting" and "yes" to
 * that file, uses them and shows a message. Only a database name read from the file is copied into
 * FinancialYear.CatalogDataBase.
 */
using System;
using System.Data.SqlClient;
using System.IO;
using System.Windows.Forms;


namespace accounting
{
     class server
    {
        public static string localServerStatus = "",serverName="",databaseName="";
        /// <summary>
        /// The constructor writes static fields, so creating any instance reloads the settings for
        /// the whole program.
        /// </summary>
        public server()
        {
            try
            {
                using (var sr = new StreamReader("server.dll"))
                {
                    // A missing line makes ReadLine return null and Trim throw, which lands in the
                    // catch block and rewrites the defaults.
                    serverName = sr.ReadLine().Trim();
                    databaseName = sr.ReadLine().Trim();
                    localServerStatus = sr.ReadLine().Trim();
                    sr.Close();
                    // Defaults replace the file only when both names are blank; a single blank
                    // name is kept and used.
                    if ((databaseName == "" || databaseName == null) && (serverName == "" || serverName == null))
                    {
                        // Writing to the same file here works because sr.Close has already
                        // released it.
                        StreamWriter sw = new StreamWriter("server.dll");
                        sw.WriteLine(".");
                        sw.WriteLine("accounting");
                        sw.WriteLine("yes");
                        sw.Close();
                        serverName = ".";
                        databaseName = "accounting";
                        localServerStatus = "yes";
                        MessageBox.Show(" .تنظیمات اولیه بارگذاری شد", "پیام برنامه", MessageBoxButtons.OK, MessageBoxIcon.Information);

                       
                    }else FinancialYear.CatalogDataBase = databaseName;
                }
            }
            catch
            {
                using (var sw = new StreamWriter("server.dll"))
                {
                    sw.WriteLine(".");
                    sw.WriteLine("accounting");
                    sw.WriteLine("yes");
                    sw.Close();
                    serverName = ".";
                    databaseName = "accounting";
                    localServerStatus = "yes";
                    MessageBox.Show(" .تنظیمات اولیه بارگذاری شد", "پیام برنامه", MessageBoxButtons.OK, MessageBoxIcon.Information);

                }
               
            }
        }

        
    }
}
