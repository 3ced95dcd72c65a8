/*
 * Starts the application by running the Main window's message loop.
 */
using System;
using System.Windows.Forms;

namespace MediaCut
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.Run(new Main());
        }
    }
}
