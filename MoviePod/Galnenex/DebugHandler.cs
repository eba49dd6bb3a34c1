/*
 * Sends Console output to MoviePod.log in the executable's folder while debug mode is on, and puts
 * the original writer back when it is turned off or closed. Both writers are static, so all
 * instances share them.
 */
using System;
using System.IO;
using System.Windows.Forms;

namespace Galnenex
{
    class DebugHandler
    {
        static TextWriter saveStream;
        static StreamWriter streamWriter;

        public DebugHandler()
        {

        }

        public DebugHandler(bool enable)
        {
            EnableDebugMode(enable);
        }

        public static void EnableDebugMode(bool enable)
        {
            if (enable)
            {
                // The original writer is saved only once, so enabling twice cannot save the log
                // writer in its place.
                if (saveStream == null)
                {
                    saveStream = Console.Out;
                }
                if (streamWriter == null)
                {
                    string FileName = Application.ExecutablePath;
                    // Cuts from the last separator to the end to get the folder, e.g.
                    // "C:\App\MoviePod.exe" becomes "C:\App".
                    FileName = FileName.Replace(FileName.Substring(FileName.LastIndexOf(Path.DirectorySeparatorChar)), "");
                    FileName += Path.DirectorySeparatorChar + "MoviePod.log";
                    // Append keeps earlier runs' entries and creates the file if it is missing.
                    FileStream fs = new FileStream(FileName, FileMode.Append);
                    streamWriter = new StreamWriter(fs);
                    streamWriter.AutoFlush = true;
                }
                Console.SetOut(streamWriter);
            }
            else
            {
                if (saveStream != null)
                    Console.SetOut(saveStream);
            }
        }

        public static void Close()
        {
            // The console is restored before the log is closed, so later writes do not reach a
            // closed writer.
            if (saveStream != null)
                Console.SetOut(saveStream);
            saveStream = null;
            if (streamWriter != null)
                streamWriter.Close();
            streamWriter = null;
        }
    }
}
