/*
 * Starts the Windows Forms message loop on an STA thread, with frnMain as the main form.
 */
using System;
using System.Windows.Forms;

namespace GSBlob
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.Run(new frnMain());
        }
    }
}
