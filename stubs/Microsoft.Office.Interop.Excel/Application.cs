// Stand-in for Microsoft.Office.Interop.Excel: Excel is a host program that no package registry
// serves. This library does only what the accounting program calls. Its workbooks are real .xlsx
// files read and written through ClosedXML; a workbook "shown" in Excel's window is instead saved
// as an .xlsx file beside the program (AppDomain.CurrentDomain.BaseDirectory).
namespace Microsoft.Office.Interop.Excel
{
    /// <summary>What the program calls through a variable typed <c>_Application</c>.</summary>
    public interface _Application
    {
        Workbooks Workbooks { get; }
        bool Visible { get; set; }
    }

    /// <summary>An Excel instance. Created with <c>new Application()</c>.</summary>
    public class Application : _Application
    {
        private bool visible;

        public Application()
        {
            Workbooks = new Workbooks(this);
        }

        public Workbooks Workbooks { get; }

        /// <summary>
        /// Setting it to true stands for showing Excel's window: every open workbook is saved as
        /// an .xlsx file beside the program, and is saved again shortly after each later change.
        /// </summary>
        public bool Visible
        {
            get { return visible; }
            set
            {
                visible = value;
                foreach (Workbook workbook in Workbooks.OpenWorkbooks())
                    workbook.VisibilityChanged();
            }
        }

        /// <summary>Closes every workbook without saving and ends this instance.</summary>
        public void Quit()
        {
            foreach (Workbook workbook in Workbooks.OpenWorkbooks())
                workbook.Close(false, System.Type.Missing, System.Type.Missing);
            visible = false;
        }
    }
}
