namespace accounting.accountings
{
    /// <summary>The memo documents: those entered by hand in the document screen. A double-click
    /// opens one.</summary>
    public class listOfNotaDocumentos : markList
    {
        public listOfNotaDocumentos() : base("لیست سند های یاداشتی", "generateStatus='0'")
        {
        }
    }
}
