/*
 * Holds one shared text value that other code sets and reads.
 */
using System.Data.SqlClient;
using System.Windows.Forms;

namespace accounting
{
    class LastestValueToCommodityMenu
    {
        public static string LastestValue = "";

    }
}
