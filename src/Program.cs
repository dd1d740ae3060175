using System;
using System.Windows.Forms;

namespace Facturador
{
    static class Program
    {
        /// <summary>
        /// Starts the program on the login window.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new VentanaValidacion());
        }
    }
}
