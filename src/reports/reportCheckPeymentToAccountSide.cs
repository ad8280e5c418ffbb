namespace accounting.reports
{
    /// <summary>The paid cheques with their status and history (see reportCheckReceivedFromAccountSide).</summary>
    public class reportCheckPeymentToAccountSide : reportCheckReceivedFromAccountSide
    {
        public reportCheckPeymentToAccountSide() : base(true)
        {
        }
    }
}
