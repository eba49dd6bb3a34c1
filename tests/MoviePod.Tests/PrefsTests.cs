/*
 * These tests drive PrefsForm and MoviePodForm through private members reached by name with the
 * Helpers functions, set Settings.Default directly and check it afterwards. Choosing a folder with
 * Browse moves the movie store to "MoviePod/Movies" under that folder, and later conversions and
 * previews use the new place. Other tests check that checkbox choices survive a Save and Reload,
 * and that the About labels and links open the expected pages. Settings.Default, temp folders and
 * open forms are shared across tests, so the tests depend on running one at a time.
 */
using System;
using System.IO;
using System.Windows.Forms;
using MoviePod.Properties;
using Xunit;
using static MoviePod.Tests.Helpers;

namespace MoviePod.Tests
{
    public class PrefsTests
    {
        [Fact]
        public void BrowseMovesTheMoviesUnderTheChosenFolder()
        {
            // A fresh GUID-named folder under the temp path keeps each run's store apart from
            // earlier runs.
            string root = Path.Combine(Path.GetTempPath(), "moviepod-browse-" + Guid.NewGuid().ToString("N"));
            // The store sits two levels below the folder the user picks, so the text box shows
            // only "old", the part above "MoviePod/Movies".
            string oldStore = Path.Combine(root, "old", "MoviePod", "Movies");
            Directory.CreateDirectory(oldStore);
            File.WriteAllText(Path.Combine(oldStore, "clip.mp4"), "clip");
            // storeMovies is set before the form is built because the text box is checked straight
            // after construction, with no other call in between.
            Settings.Default.storeMovies = oldStore;

            using (PrefsForm prefs = new PrefsForm())
            {
                Assert.Equal(Path.Combine(root, "old"), Field<TextBox>(prefs, "textLocation").Text);
                // The dialog's path is set and an OK answer is queued before the click, so
                // buttonBrowse_Click gets "new" without a user.
                Field<FolderBrowserDialog>(prefs, "folderBrowserDialog").SelectedPath = Path.Combine(root, "new");
                Directory.CreateDirectory(Path.Combine(root, "new"));
                Answer("OK");
                Call(prefs, "buttonBrowse_Click", null, EventArgs.Empty);
                Assert.Equal(Path.Combine(root, "new"), Field<TextBox>(prefs, "textLocation").Text);
            }

            // After the form is disposed the setting points at new/MoviePod/Movies and the clip
            // has moved with it.
            string newStore = Path.Combine(root, "new", "MoviePod", "Movies");
            Assert.Equal(newStore, Settings.Default.storeMovies);
            Assert.True(File.Exists(Path.Combine(newStore, "clip.mp4")));
            // Once a store that holds only movies is moved, the old MoviePod folder is gone as
            // well, not just emptied.
            Assert.False(Directory.Exists(Path.Combine(root, "old", "MoviePod")));
            // A fresh MovieContainer follows the new store: the source "/v/next.avi" gives
            // "<newStore>/next.mp4", keeping the name and changing the extension.
            MovieContainer movie = new MovieContainer();
            movie.SetSourceFile("/v/next.avi");
            Assert.Equal(Path.Combine(newStore, "next.mp4"), movie.Location);

            // A store with a subfolder still moves its movies, and the old folders stay; the current
            // location again keeps the store, even an empty one.
            Directory.CreateDirectory(Path.Combine(newStore, "extras"));
            // Moving back to "old" takes the clip along but leaves the "extras" subfolder, so the
            // source folders stay behind.
            Browse(Path.Combine(root, "old"));
            Assert.Equal(oldStore, Settings.Default.storeMovies);
            Assert.True(File.Exists(Path.Combine(oldStore, "clip.mp4")));
            Assert.True(Directory.Exists(Path.Combine(newStore, "extras")));
            // With the clip deleted the store is empty; browsing to the folder it already lives
            // under must still leave oldStore in place.
            File.Delete(Path.Combine(oldStore, "clip.mp4"));
            Browse(Path.Combine(root, "old"));
            Assert.True(Directory.Exists(oldStore));
        }

        /// <summary>
        /// Runs one browse in a throwaway PrefsForm that is disposed at the end of the using block.
        /// </summary>
        static void Browse(string folder)
        {
            using (PrefsForm prefs = new PrefsForm())
            {
                Field<FolderBrowserDialog>(prefs, "folderBrowserDialog").SelectedPath = folder;
                Answer("OK");
                Call(prefs, "buttonBrowse_Click", null, EventArgs.Empty);
            }
        }

        [Fact]
        public void ListedMoviesFollowBrowse()
        {
            // Same GUID-named layout as the first test, but here the store is only reached through
            // the main window.
            string root = Path.Combine(Path.GetTempPath(), "moviepod-browse-" + Guid.NewGuid().ToString("N"));
            Settings.Default.storeMovies = Path.Combine(root, "old", "MoviePod", "Movies");
            Directory.CreateDirectory(Settings.Default.storeMovies);
            Directory.CreateDirectory(Path.Combine(root, "new"));
            File.WriteAllText(Path.Combine(Settings.Default.storeMovies, "clip.mp4"), "clip");
            string opened = FakeOpener();
            using (MoviePodForm form = Shown(new MoviePodForm()))
            {
                // The timer does the browsing from the message loop while the preferences window
                // is up, then closes it so toolStripPrefs_Click can return; stopping it first
                // keeps a later tick from browsing twice.
                Timer browse = new Timer { Interval = 100 };
                browse.Tick += (s, e) =>
                {
                    foreach (Form prefs in Application.OpenForms)
                        if (prefs is PrefsForm)
                        {
                            browse.Stop();
                            Field<FolderBrowserDialog>(prefs, "folderBrowserDialog").SelectedPath = Path.Combine(root, "new");
                            Answer("OK");
                            Call(prefs, "buttonBrowse_Click", null, EventArgs.Empty);
                            prefs.Close();
                            return;
                        }
                };
                browse.Start();
                Call(form, "toolStripPrefs_Click", null, EventArgs.Empty);
                // Previewing the listed "clip" after the move must open the file at its new place,
                // so list entries are resolved against the current store.
                Item(form, "clip").Selected = true;
                Call(form, "genericPreview");
            }
            // Exactly one path is expected, under new/MoviePod/Movies.
            Assert.Equal(new[] { Path.Combine(root, "new", "MoviePod", "Movies", "clip.mp4") }, Opened(opened, 1));
        }

        [Fact]
        public void SettingsAreKeptWhenSaved()
        {
            // Deleting the per-user config file and reloading starts from defaults, so the values
            // left alone below are the defaults.
            File.Delete(System.Configuration.ConfigurationManager.OpenExeConfiguration(System.Configuration.ConfigurationUserLevel.PerUserRoamingAndLocal).FilePath);
            Settings.Default.Reload();
            using (PrefsForm prefs = new PrefsForm())
            {
                prefs.Show();
                // No save or OK button is pressed, so these assertions show that the boxes write
                // to Settings.Default on their own.
                foreach (string box in new[] { "checkBoxPlaySound", "checkBoxWarnFailed", "checkBoxCheckVersion" })
                    Field<CheckBox>(prefs, box).Checked = false;
                Field<CheckBox>(prefs, "checkBoxDebugMode").Checked = true;
            }
            Settings.Default.Save();
            Settings.Default.Reload();
            try
            {
                Assert.False(Settings.Default.playSound || Settings.Default.warnFailed || Settings.Default.checkVersion);
                Assert.True(Settings.Default.debugMode);
                // videoFormat and companyURL are never touched and must come back unchanged after
                // the Save and Reload.
                Assert.Equal("MPEG-4", Settings.Default.videoFormat);
                Assert.Equal("http://www.vendor.example", Settings.Default.companyURL);
            }
            finally
            {
                // Reset in finally restores the defaults even when an assertion fails, so later
                // tests do not inherit the disabled options.
                Settings.Default.Reset();
            }
        }

        [Fact]
        public void AboutShowsTheProductAndItsLinksOpenTheirPages()
        {
            string opened = FakeOpener();
            using (PrefsForm prefs = new PrefsForm(4))
            {
                prefs.Show();
                Assert.Equal("MoviePod", Field<Label>(prefs, "labelProduct").Text);
                Assert.Equal("Version 1.0.0", Field<Label>(prefs, "labelVersion").Text);
                Assert.StartsWith("Copyright ©", Field<Label>(prefs, "labelCopyright").Text);
                // The link, the help button and the main window's help item open three pages in
                // that order: companyURL, then productURL twice.
                Call(prefs, "linkGalnenex_LinkClicked", null, null);
                Field<Button>(prefs, "buttonHelp").PerformClick();
            }
            using (MoviePodForm form = new MoviePodForm())
                Call(form, "toolStripHelp_Click", null, EventArgs.Empty);
            Assert.Equal(new[] { Settings.Default.companyURL, Settings.Default.productURL, Settings.Default.productURL }, Opened(opened, 3));
        }
    }
}
