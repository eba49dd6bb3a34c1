/*
 * Sets up registration and debug logging from the saved setting, then runs the main form.
 */
using System;
using System.Windows.Forms;
using MoviePod.Properties;
using Galnenex;

namespace MoviePod
{
    static class Program
    {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Registration.Init("XXXX{0}XXX+XXXX{0}XXX+XXXX{0}XXX+XXXX{0}XXX");
            DebugHandler.EnableDebugMode(Settings.Default.debugMode);
            Console.WriteLine("Application Started");
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new MoviePodForm());
            // The log is closed and settings are saved only after the main form has closed.
            DebugHandler.Close();
            Settings.Default.Save();
        }
    }
}
