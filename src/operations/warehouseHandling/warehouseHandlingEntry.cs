namespace accounting.operations.warehouseHandling
{
    /// <summary>Stock count: the counted figures of a warehouse's goods against their book stock
    /// as of the count's date, kept until ConfirmWarehouseHandling confirms them.</summary>
    public class warehouseHandlingEntry : stockNote
    {
        public warehouseHandlingEntry() : base("ثبت شمارش انبار", "handling")
        {
        }
    }
}
