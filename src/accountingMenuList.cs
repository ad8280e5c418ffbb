/*
 * Holds one shared set of account menu values in static fields; the empty constructor sets
 * nothing, so every caller reads and writes the same copy.
 */
using System;

namespace accounting
{
    class accountingMenuList
    {
        public accountingMenuList()
        {

        }


        public static string code = "";
        public static string customerGroup = "";
        public static string title = "";
        public static string level = "";
        public static string codeType = "";
        public static string type = "";
        public static string flatStatus = "";
        public static Int64 remaining = 0;
        public static string status = "";

    }
}
