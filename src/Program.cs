/*
 * Runs the Windows Forms message loop with a new FormMain as the main window.
 */
using System;
using System.Windows.Forms;

namespace NESPaletter
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.Run(new FormMain());
        }
    }
}
