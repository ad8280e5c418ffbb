namespace accounting.treasury
{
    /// <summary>The paid cheques that have taken a step (see removeOfCheckStatus).</summary>
    public class removeOfStatusPayableChecks : removeOfCheckStatus
    {
        public removeOfStatusPayableChecks() : base("حذف وضعیت چک های پرداختی", true, "vCheckStatusDetailsPeyment", "checkStatusRemovedPeyment")
        {
        }
    }
}
