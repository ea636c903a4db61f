/*
 * Enables visual styles before any window exists, then runs the message loop until MainForm
 * closes.
 */
using System;
using System.Windows.Forms;

namespace HomePatrol_Sentinel
{
    static class Program
    {
        /// <summary>
        /// The program's start.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.Run(new MainForm());
        }
    }
}
