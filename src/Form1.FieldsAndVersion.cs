/*
 * Holds the main form's fields and shows the program version in label8, centred over groupBox1.
 * The customer menu item opens its window only when the user's access check for code 0101 passes.
 * version reads the first line of ProgramVersion.dll beside the executable and formats it through
 * versionText. A missing file, an empty first line or a read error falls back to the all-zero
 * version.
 */
using System;
using System.Data.SqlClient;
using System.Data;
using System.IO;
using System.Management;
using System.Net.NetworkInformation;
using System.Windows.Forms;
using FastReport;
using FastReport.Preview;
using FastReport.Utils;
using System.Net.Http;
using System.Net.Http.Headers;
using Newtonsoft.Json.Linq;

namespace accounting
{
    public partial class Form1 : Form
    {
        
       #region  "Declare"
        SqlConnection con = new SqlConnection();
        SqlCommand com = new SqlCommand();
        SqlDataAdapter da = new SqlDataAdapter();
        DataSet ds = new DataSet();
        string sqlstr = "";
        bool horizontalMenu = false;
        int previousYearIndex = 0;
        string history = "";
        string sortTimeStream = "";
        string times = "";
        string trackingCode = "";
        string fileKeyPath = "";
        string fileVersionPath = "";
        string key = "";
        private System.ComponentModel.IContainer components = null;
       #endregion
        public Form1() 
        {
            InitializeComponent(); 
        }



        private void عملیاتToolStripMenuItem_Click(object sender, EventArgs e)
        {
           
        }

        private void تبتمشتریToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Any result other than "0" from data.userAccess counts as permission, and "0" leads
            // to the denial message.
            if (data.userAccess(userAccount.userId, "0101") != "0")
            {
                basicInformation.accountSide a = new basicInformation.accountSide();
                // Show(this) opens the window without blocking and makes this form its owner.
                a.Show(this);
            }
            else
            {
                MessageBox.Show(this, ".شما اجازه دسترسی به این بخش را ندارید", "پیام برنامه", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

       

        /// <summary>
        /// The version line of the main window and the about screen: the first line of
        /// ProgramVersion.dll without dots (zeros when there is none) and the key's version code.
        /// </summary>
        public static string versionText(string ver)
        {
            // Dots are removed, so "1.2.3" gives "Ver:123  Code:" followed by
            // keyManager.IDKeyVersion, while null or "" gives eight zeros.
            return "Ver:" + (ver != null && ver.Length > 0 ? ver.Replace(".", "") : "00000000") + "  Code:" + keyManager.IDKeyVersion;
        }

        public void version( string ver)
        {
            

            // The path is built from Application.StartupPath, so the file is looked for next to
            // the executable rather than in the working directory.
            fileVersionPath = Application.StartupPath + "\\ProgramVersion.dll";
            if (File.Exists(fileVersionPath))
            {
                try
                {
                    using (StreamReader MyReader = new StreamReader(fileVersionPath))
                    {
                        // Only the first line is used, and the incoming parameter value is
                        // replaced.
                        ver = MyReader.ReadLine();
                        if (ver != null && ver.Length > 0)
                        {
                            label8.Text = versionText(ver);
                        }
                        else
                        {
                            label8.Text = versionText(null);
                        }
                    }
                }
                catch (Exception ex)
                {
                    // After the warning the zero version is still assigned, so label8 is never
                    // left without text.
                    MessageBox.Show(this, ex.Message, "پیام برنامه", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    label8.Text = versionText(null);
                }
            }
            else
            {
                label8.Text = versionText(null);
            }
            // The position comes from label8.Width after the text is set, so a 300-wide groupBox1
            // with a 120-wide label gives Left 90.
            label8.Left = ((groupBox1.Width - label8.Width) / 2);
            // The label's bottom edge lands 7 pixels below groupBox1's top, so the label overlaps
            // the group box border.
            label8.Top = groupBox1.Top - label8.Height + 7;
            label8.Visible = true;

        }

       

      

      
    }
}
