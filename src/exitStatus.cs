/*
 * Shared integer status flag, starting at 0, that other code sets and reads.
 */
namespace accounting
{
     class exitStatus
    {
        public static int status = 0;
    }
}
