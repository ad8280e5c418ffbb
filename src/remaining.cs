/*
 * Two shared balance strings start as "0", which parses to zero.
 */
namespace accounting
{
    class remaining
    {
        public remaining()
        {
        }
        public static string remainingBankTransfer = "0";
        public static string remainingBankChack = "0";
    }
}
