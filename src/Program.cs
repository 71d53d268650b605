using System;
using System.Windows.Forms;

namespace TicTacToe_2._0
{
    static class Program
    {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main()
        {
            // Standard Windows Forms start-up; rendering settings must be set before the first
            // form is created.
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new formTicTacToe_2_0());
        }
    }
}
