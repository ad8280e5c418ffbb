/*
 * Checks a key string against the configured database name and, for the full check, against the
 * device IDs of attached USB devices read through WMI. The key is cut into pieces whose lengths
 * depend on half the trimmed database name length, so server.databaseName must be loaded before
 * either check runs. On a name mismatch or an error it shows a message, calls Application.Exit and
 * returns false; both checks also set IDKeyVersion.
 */
using System.Management;
using System;
using System.Linq;
using System.Windows.Forms;

namespace accounting
{
    class keyManager
    {
        public static string IDKeyVersion = "10";
        /// <summary>
        /// Keeps the first half and the last half of name, dropping the middle character when the
        /// length is odd: "abcde" gives "ab" + "de" = "abde", while "abcd" comes back unchanged.
        /// </summary>
        public static string serverNameMaker(string name)
        {
            if (name.Length % 2 == 0)
            {
                name = name.Substring(0, name.Trim().Length / 2) + name.Substring(name.Trim().Length / 2, name.Trim().Length / 2);
            }
            else
            {
                name = name.Substring(0, name.Trim().Length / 2) + name.Substring(1 + name.Trim().Length / 2, name.Trim().Length / 2);
            }
            return name;
        }
        /// <summary>
        /// With h as half the trimmed database name length, the key is read as 4 characters, then h
        /// characters, then 2 version characters, then 4 characters, then h characters, and every
        /// piece but the version is reversed. A key shorter than 14 + 2h makes Substring throw
        /// before the try, so that exception reaches the caller.
        /// </summary>
        public static bool IsUsbKeyPresent(string expectedUid)
        {
            string part1 = new string(expectedUid.Substring(0, 4).Reverse().ToArray());
            string part2 = new string(expectedUid.Substring(6 + (server.databaseName.Trim().Length / 2), 4).Reverse().ToArray());
            string part3 = new string(expectedUid.Substring(4, (server.databaseName.Trim().Length / 2)).Reverse().ToArray());
            string part4 = new string(expectedUid.Substring(10 + (server.databaseName.Trim().Length / 2), (server.databaseName.Trim().Length / 2)).Reverse().ToArray());
            IDKeyVersion = new string(expectedUid.Substring(4 + (server.databaseName.Trim().Length / 2), 2).ToArray());
            // The reversed third and first pieces are joined into the text searched for in device
            // IDs, and the two h-length pieces must rebuild the name as serverNameMaker shapes it.
            string expectedValue = part2 + part1;
            string secretValue = part3 + part4;

            try
            {
                if (secretValue != serverNameMaker(server.databaseName))
                {
                    System.Windows.Forms.MessageBox.Show(".قفل استفاده شده برای این برنامه یا دیتابیس نیست", "پیام برنامه", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                    Application.Exit();
                    return false;
                }
                // Returns true at the first USB Plug and Play device whose DeviceID contains
                // expectedValue; if none matches, control falls through to false with no message
                // and no exit.
                ManagementObjectSearcher searcher = new ManagementObjectSearcher("SELECT * FROM Win32_PnPEntity WHERE DeviceID LIKE 'USB%'");
                foreach (ManagementObject device in searcher.Get())
                {
                    string currentUid = device["DeviceID"].ToString();
                    if (currentUid.Contains(expectedValue))
                    {
                        return true;
                    }
                }
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(".برنامه با خطایی " + ex.Message + " روبرو شده است", "پیام برنامه", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                Application.Exit();
            }
            return false;
        }


        /// <summary>
        /// Parses the key and checks the name the same way as IsUsbKeyPresent but searches no
        /// devices, so passing the name check alone returns true.
        /// </summary>
        public static bool IsUsbKeyDemoPresent(string expectedUid)
        {
            string part1 = new string(expectedUid.Substring(0, 4).Reverse().ToArray());
            string part2 = new string(expectedUid.Substring(6 + (server.databaseName.Trim().Length / 2), 4).Reverse().ToArray());
            string part3 = new string(expectedUid.Substring(4, (server.databaseName.Trim().Length / 2)).Reverse().ToArray());
            string part4 = new string(expectedUid.Substring(10 + (server.databaseName.Trim().Length / 2), (server.databaseName.Trim().Length / 2)).Reverse().ToArray());
            IDKeyVersion = new string(expectedUid.Substring(4 + (server.databaseName.Trim().Length / 2), 2).ToArray());
            string expectedValue = part2 + part1;
            string secretValue = part3 + part4;

            try
            {
                if (secretValue != serverNameMaker(server.databaseName))
                {
                    System.Windows.Forms.MessageBox.Show(".قفل استفاده شده برای این برنامه یا دیتابیس نیست", "پیام برنامه", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                    Application.Exit();
                    return false;
                }
                return true;
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(".برنامه با خطایی " + ex.Message + " روبرو شده است", "پیام برنامه", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                Application.Exit();
            }
            return false;
        }
    }
}
