/*
 * These tests cover the update check, the registration notice and code activation. The update
 * check runs against a local Python stub server reached through the default web proxy, with the
 * served JSON rewritten for each case. Modal message boxes are answered by timers from Answer, and
 * a further timer closes Preferences so that the calls opening it can return. Opened pages are
 * collected through FakeOpener and checked at the end.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Windows.Forms;
using Galnenex;
using MoviePod.Properties;
using Xunit;
using static MoviePod.Tests.Helpers;

namespace MoviePod.Tests
{
    public class RegistrationTests
    {
        [Fact]
        public void UpdateCheckAsksAboutNewerVersionsAndKeepsThePirates()
        {
            if (RunInChild()) return;
            string data = Path.Combine(Path.GetTempPath(), "moviepod-update.json");
            // Binding to port 0 lets the system pick a free port; the listener is stopped at once
            // so the stub server can take it.
            TcpListener free = new TcpListener(IPAddress.Loopback, 0);
            free.Start();
            int port = ((IPEndPoint)free.LocalEndpoint).Port;
            free.Stop();
            string server = AppDomain.CurrentDomain.BaseDirectory;
            while (!Directory.Exists(Path.Combine(server, "stubs"))) server = Path.GetDirectoryName(server.TrimEnd('/'));
            // serve.py gets the port and the path of the JSON file it serves.
            Process serve = Process.Start(new ProcessStartInfo("python3", Path.Combine(server, "stubs", "update-server", "serve.py") + " " + port + " " + data)
                { UseShellExecute = false, RedirectStandardError = true });
            try
            {
                // Up to 50 tries 100 ms apart, about 5 seconds, wait for the stub to accept
                // connections; after the last failure the loop simply ends.
                for (int i = 0; i < 50; i++)
                    try { new TcpClient("127.0.0.1", port).Close(); break; }
                    catch (SocketException) { System.Threading.Thread.Sleep(100); }
                // The proxy sends every web request to the stub, so the update request is answered
                // locally whatever host it names.
                WebRequest.DefaultWebProxy = new WebProxy("http://127.0.0.1:" + port);
                string hashFile = Application.ExecutablePath + ".hash";
                // The hash file is deleted so that finding the pirate's hash later proves it was
                // written in this run.
                File.Delete(hashFile);
                Settings.Default.lastUpdateCheck = DateTime.Today;
                string opened = FakeOpener();
                MoviePodForm form = new MoviePodForm();
                // This name is listed as a pirate in every served file.
                Settings.Default.regName = "Captain Copy";
                Settings.Default.regCode = "ABCD-ABCD-ABCD-ABCD";

                // version offered, check for updates, page: whether the user is asked
                var cases = new[] {
                    Tuple.Create("9.0.0", true, "http://www.vendor.example/new", true),
                    Tuple.Create("9.0.0", true, "file:///etc/passwd", true),
                    Tuple.Create("1.0.0", true, "http://www.vendor.example/same", false),
                    Tuple.Create("9.0.0", false, "http://www.vendor.example/off", false) };
                // Each case rewrites the served JSON with the version, the page and a pirate list
                // naming the registered user.
                foreach (var c in cases)
                {
                    File.WriteAllText(data, "{\"productVersion\": \"" + c.Item1 + "\", \"productPageURL\": \"" + c.Item3
                        + "\", \"productPirates\": [\"Captain Copy\"]}");
                    Settings.Default.checkVersion = c.Item2;
                    Timer question = Answer("Yes");
                    Call(form, "updateCheck_DoWork", null, null);
                    // The test counts a stopped answer timer as proof that the question was shown
                    // and answered.
                    bool asked = !question.Enabled;
                    question.Stop();
                    Assert.Equal(c.Item4, asked);
                    // The served page is stored even when no question is asked, both for the same
                    // version and with checking off.
                    Assert.Equal(c.Item3, Settings.Default.productURL);
                }

                Assert.Equal(new[] { "http://www.vendor.example/new" }, Opened(opened, 1));
                Assert.Contains(MD5String.Hash("Captain Copy"), File.ReadAllLines(hashFile));
                // Being on the pirate list wipes the registration code and records the hashed name
                // in the hash file.
                Assert.Equal("", Settings.Default.regCode);
            }
            finally
            {
                // Killing the stub in finally keeps it from outliving a failed test.
                serve.Kill();
            }
        }

        [Fact]
        public void RegistrationNoticeOffersLaterRegisterAndPreferences()
        {
            string opened = FakeOpener();
            Settings.Default.regName = "";
            MoviePodForm form = new MoviePodForm();
            // Each round calls NoticeShownIn(form, -1) before the notice is triggered again.
            Action anotherMinute = () => NoticeShownIn(form, -1);

            anotherMinute();
            Timer later = Answer("Later");
            form.Show();
            Pump(form, () => !later.Enabled, 10);
            // After Later, timerRegister stays enabled, so the notice will come back.
            Assert.True(Field<Timer>(form, "timerRegister").Enabled);

            anotherMinute();
            Timer register = Answer("Register…");
            Call(form, "timerRegister_Tick", null, EventArgs.Empty);
            Assert.False(register.Enabled);
            Assert.Equal(new[] { Settings.Default.productURL }, Opened(opened, 1));

            int tab = -1;
            Timer prefsCloser = new Timer { Interval = 100 };
            // Records which tab Preferences opened on and closes it, so the call that shows it can
            // return.
            prefsCloser.Tick += (s, e) =>
            {
                PrefsForm prefs = Application.OpenForms.OfType<PrefsForm>().FirstOrDefault();
                if (prefs == null) return;
                prefsCloser.Stop();
                tab = Field<TabControl>(prefs, "tabControl").SelectedIndex;
                prefs.Close();
            };
            anotherMinute();
            Answer("Already registered");
            prefsCloser.Start();
            // A timerConvert_Tick can also bring up the notice; "Already registered" must open
            // Preferences on tab 3.
            Call(form, "timerConvert_Tick", null, EventArgs.Empty);
            Assert.Equal(3, tab);
            // The form is disposed by hand since it is not in a using block.
            form.Dispose();
        }

        [Fact]
        public void ActivateRefusesWrongEmptyAndPirateCodes()
        {
            // The pirate is added before the form is built, so the third entry is refused even
            // with a well-formed code.
            Registration.AddPirate("Pirate Pete");
            using (PrefsForm prefs = new PrefsForm(3))
            {
                // Three refusals: a wrong code, an empty one, and a pirate's name with a
                // well-formed code.
                foreach (var entry in new[] { Tuple.Create("Ann Example", "1234-5678-90AB-CDEF"), Tuple.Create("Ann Example", ""),
                    Tuple.Create("Pirate Pete", "1234-5678-90AB-CDEF") })
                {
                    Settings.Default.regName = entry.Item1;
                    Settings.Default.regCode = "";
                    Field<MaskedTextBox>(prefs, "maskedTextBoxRegCode").Text = entry.Item2;
                    Timer message = Answer("OK");
                    Call(prefs, "buttonActivate_Click", null, EventArgs.Empty);
                    // In each case a message is shown and answered, regCode stays empty and the
                    // button keeps its "Activate" label.
                    Assert.False(message.Enabled);
                    Assert.Equal("", Settings.Default.regCode);
                    Assert.Equal("Activate", Field<Button>(prefs, "buttonActivate").Text);
                }
            }
        }
    }
}
