using System;
using System.Windows.Forms;

namespace CamaApex2021
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Form1 form = new Form1();
            // The constructor has already closed, and so disposed, the form when there is nothing
            // left to wait for.
            if (!form.IsDisposed)
            {
                Application.Run(form);
            }
        }
    }
}
