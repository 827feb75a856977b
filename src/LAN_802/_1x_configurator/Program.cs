/*
 * Starts the configurator window on a single-threaded apartment thread, passing "cs-CZ" as its
 * language.
 */
using System;
using System.Windows.Forms;



namespace LAN_802._1x_configurator
{
    class Program
    {
        [STAThread]
        static void Main(string[] args)
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new Form1("cs-CZ"));

        }     
    }
}
