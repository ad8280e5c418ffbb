/*
 * Holds one Account table row: five whole-number costs, the day as short date text, and SMonth,
 * the month number that monthly totals are grouped by.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;

namespace Accounting
{
    public class AccountClass
    {
        public int Breakfast { get; set; }
        public int Launch { get; set; }
        public int Dinner { get; set; }
        public int TrafficCar { get; set; }
        public int OtherCost { get; set; }

        public string RecordTime { get; set; }
        public int SMonth { get; set; }
    }
}
