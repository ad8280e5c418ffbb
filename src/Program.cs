using System;
using System.Windows.Forms;

namespace accounting
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Form1 mainForm = new Form1();
            try
            {
                Application.Run(mainForm);
            }
            // Form1_Load ends the program with Application.Exit(); Mono has then disposed the form
            // that its run loop goes on to show.
            catch (ObjectDisposedException) when (mainForm.IsDisposed)
            {
            }
        }
    }
}
