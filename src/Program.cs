/*
 * Runs one IMPServerForm on the UI thread, passing the first command-line argument or null, and
 * shows any exception escaping startup or the message loop in a message box.
 */
using System;
using System.Linq;
using System.Windows.Forms;

namespace IMPServer
{
    static class Program
    {
        /// <summary>
        /// Der Haupteinstiegspunkt für Anwendungen.
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            try
            {
                Application.SetCompatibleTextRenderingDefault(false);
                // Only the first argument is used; any further arguments are ignored.
                if (args.Count() > 0)
                    Application.Run(new IMPServerForm(args[0]));
                else
                    Application.Run(new IMPServerForm(null));
            }
            catch (Exception exc)
            {
                // The stack trace follows the message, separated by blank lines.
                MessageBox.Show("Global 9999: " + exc.Message + "\n\r\n\r" + exc.StackTrace);
                Application.Exit();
            }
        }
    }
}
