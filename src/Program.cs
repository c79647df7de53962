/*
 * Starts the Windows Forms app with visual styles on an STA thread and runs FormMain.
 */
using System;
using System.Windows.Forms;

namespace _6xGPU_mod
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new FormMain());
        }
    }
}
