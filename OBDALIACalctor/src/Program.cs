/*
 * Entry point: turns on visual styles and GDI-based text rendering, then runs the main calculator
 * form on an STA thread until it closes.
 */
using System;
using System.Windows.Forms;

namespace OBDALIA.Calctor {
    static class Program {
        [STAThread]
        static void Main() {
			Application.EnableVisualStyles();
			Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new FormCalctor());
        }
    }
}
