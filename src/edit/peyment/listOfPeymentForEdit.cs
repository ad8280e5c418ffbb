namespace accounting.edit.peyment
{
    /// <summary>Saved payments; a double-click opens one in the payment screen to edit or delete
    /// it.</summary>
    public class listOfPeymentForEdit : received.listOfReceivedForEdit
    {
        public listOfPeymentForEdit() : base("ویرایش پرداختی ها", "peymentFromAccountSide", code => new operations.peyment.peyment { editTrackingCode = code })
        {
        }
    }
}
