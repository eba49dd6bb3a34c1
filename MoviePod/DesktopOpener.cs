using System.ComponentModel;
using System.Diagnostics;

namespace MoviePod
{
    /// <summary>
    /// Opens a file, folder or web address with the desktop's program for it. Where the shell
    /// cannot (Mono does not always hand a document to xdg-open), xdg-open is started by name.
    /// </summary>
    static class DesktopOpener
    {
        public static void Open(string target)
        {
            try
            {
                Process.Start(target);
            }
            catch (Win32Exception)
            {
                Process.Start("xdg-open", "\"" + target + "\"");
            }
        }
    }
}
