using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using MoviePod.Properties;
using Xunit;

namespace MoviePod.Tests
{
    static class Helpers
    {
        // Points the program's store at a new empty folder and returns it.
        public static string NewStore()
        {
            string store = Path.Combine(Path.GetTempPath(), "moviepod-test-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(store);
            Settings.Default.storeMovies = store;
            return store;
        }

        // Makes a short movie with the system's ffmpeg.
        public static string MakeClip(string folder, string name, int seconds = 1)
        {
            string path = Path.Combine(folder, name);
            Process p = Process.Start(new ProcessStartInfo("ffmpeg", String.Format(
                "-loglevel error -y -f lavfi -i testsrc=duration={0}:size=320x240:rate=25 -f lavfi -i sine=duration={0} -shortest \"{1}\"", seconds, path))
                { UseShellExecute = false });
            p.WaitForExit();
            return path;
        }

        public static T Field<T>(object owner, string name)
        {
            return (T)owner.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(owner);
        }

        public static object Call(object owner, string name, params object[] args)
        {
            return owner.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(owner, args);
        }

        // The registration notice is a modal dialog shown at most once a minute: this tells the
        // window it was last shown in that minute.
        public static void NoticeShownIn(MoviePodForm form, int minute)
        {
            form.GetType().GetField("LastNagMinute", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(form, minute);
        }

        // Tests that run the window keep the notice to the minute it was last shown in.
        static void NoticeShown(MoviePodForm form)
        {
            NoticeShownIn(form, DateTime.Now.Minute);
        }

        public static ListViewItem Item(MoviePodForm form, string name)
        {
            return Field<ListView>(form, "listView").Items.Cast<ListViewItem>().FirstOrDefault(i => i.Text == name);
        }

        // Shows the main window, so that its list can hold a selection.
        public static MoviePodForm Shown(MoviePodForm form)
        {
            NoticeShown(form);
            form.Show();
            Application.DoEvents();
            return form;
        }

        // Runs the window's message loop until done() holds.
        public static void Pump(MoviePodForm form, Func<bool> done, int seconds = 60)
        {
            DateTime end = DateTime.Now.AddSeconds(seconds);
            while (!done())
            {
                NoticeShown(form);
                Application.DoEvents();
                Thread.Sleep(20);
                if (DateTime.Now > end) throw new TimeoutException();
            }
        }

        // Puts an xdg-open first on PATH that writes each thing it is asked to open as a line of the
        // file it returns.
        public static string FakeOpener()
        {
            string bin = Path.Combine(Path.GetTempPath(), "moviepod-test-bin");
            Directory.CreateDirectory(bin);
            string opened = Path.Combine(bin, "opened");
            File.WriteAllText(Path.Combine(bin, "xdg-open"), "#!/bin/sh\necho \"$1\" >> \"" + opened + "\"\n");
            Process.Start("chmod", "+x " + bin + "/xdg-open").WaitForExit();
            File.Delete(opened);
            if (!Environment.GetEnvironmentVariable("PATH").StartsWith(bin))
                Environment.SetEnvironmentVariable("PATH", bin + ":" + Environment.GetEnvironmentVariable("PATH"));
            return opened;
        }

        // What the opener was asked to open, sorted (each ask runs in a process of its own), once it
        // has been asked count times or five seconds have passed.
        public static string[] Opened(string opened, int count)
        {
            for (int i = 0; i < 50 && (!File.Exists(opened) || File.ReadAllLines(opened).Length < count); i++) Thread.Sleep(100);
            string[] lines = File.ReadAllLines(opened);
            Array.Sort(lines, StringComparer.Ordinal);
            return lines;
        }

        // Presses the button with this text on the next dialog that shows one. The timer stops once
        // it has pressed it.
        public static System.Windows.Forms.Timer Answer(string button)
        {
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                foreach (Form f in Application.OpenForms)
                    foreach (Control c in f.Controls)
                        if (c is Button && c.Text.Replace("&", "") == button && c.Visible)
                        {
                            timer.Stop();
                            ((Button)c).PerformClick();
                            return;
                        }
            };
            timer.Start();
            return timer;
        }

        static bool inChild;

        // The program finds its encoder beside the running executable, which in the test host is
        // not this folder, and Mono reads the home folder once. A test that needs either calls this:
        // in the test host it runs that same test in a process of this executable (with HOME set to
        // home, if given) and returns true; in that process it returns false.
        public static bool RunInChild(string home = null)
        {
            if (inChild) return false;
            MethodBase test = new StackFrame(1).GetMethod();
            string exe = new Uri(Assembly.GetExecutingAssembly().CodeBase).LocalPath;
            ProcessStartInfo start = new ProcessStartInfo("mono", String.Format("\"{0}\" {1} {2}", exe, test.DeclaringType.FullName, test.Name))
                { UseShellExecute = false, RedirectStandardOutput = true, RedirectStandardError = true };
            if (home != null) start.EnvironmentVariables["HOME"] = home;
            Process p = Process.Start(start);
            string output = p.StandardOutput.ReadToEnd() + p.StandardError.ReadToEnd();
            p.WaitForExit();
            Assert.True(p.ExitCode == 0, output);
            return true;
        }

        public static int Main(string[] args)
        {
            inChild = true;
            try
            {
                Type type = Assembly.GetExecutingAssembly().GetType(args[0]);
                type.GetMethod(args[1]).Invoke(Activator.CreateInstance(type), null);
                foreach (Form form in new System.Collections.ArrayList(Application.OpenForms))
                    form.Dispose();
                return 0;
            }
            catch (TargetInvocationException e)
            {
                Console.Error.WriteLine(e.InnerException);
                return 1;
            }
        }
    }
}
