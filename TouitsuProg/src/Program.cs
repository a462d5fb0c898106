/*
 * Starts the Windows Forms application with visual styles and runs the Main form, passing it the
 * command-line arguments unchanged.
 */
using System;
using System.Windows.Forms;

namespace TouitsuProg
{
    static class Program
    {
        /// <summary>
        /// アプリケーションのメイン エントリ ポイント。引数が3つならバッチ起動（ACTION SHEET DATAFILE）。
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new Main(args));
        }
    }
}
