using System;
using System.Windows.Forms;

namespace ImpulseVision
{
    static class Program
    {
        /// <summary>
        /// Главная точка входа для приложения.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            // Must run before any window is created; calling it afterwards throws.
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new FormAutorize());
        }
    }
}
