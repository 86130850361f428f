/*
 * Runs the main window until it closes, on a single-threaded apartment thread.
 */
using System;
using System.Windows.Forms;

namespace MXDDoctor
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.Run(new MainForm());
        }
    }
}
