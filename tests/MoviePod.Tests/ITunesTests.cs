/*
 * Checks how converted movies reach iTunes: MovieContainer.AddToITunes, the list's iTunes command,
 * and the user playlists read from an iTunes library XML file for the preferences. The iTunesLib
 * classes write each call as a line on the console, so the tests capture that output and compare
 * it.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Galnenex;
using MoviePod.Properties;
using Xunit;
using static MoviePod.Tests.Helpers;

namespace MoviePod.Tests
{
    public class ITunesTests
    {
        /// <summary>
        /// Swaps Console.Out for a StringWriter around the action. The finally block restores it
        /// even when the action throws. The method is named Console, so the type is written as
        /// System.Console.
        /// </summary>
        static string Console(Action action)
        {
            TextWriter saved = System.Console.Out;
            StringWriter output = new StringWriter();
            System.Console.SetOut(output);
            try { action(); }
            finally { System.Console.SetOut(saved); }
            return output.ToString();
        }

        [Fact]
        public void AddToITunesGoesToThePlaylistOrTheLibrary()
        {
            // Created playlists are kept in a static dictionary for the life of the process. A
            // fresh name makes the first call create the playlist, and the second call finds it
            // and only adds the movie.
            string playlist = "Trips " + Guid.NewGuid().ToString("N");
            Settings.Default.storeMovies = "/store";
            Settings.Default.iTunesPlaylist = playlist;
            Settings.Default.addToPlaylist = true;
            Settings.Default.updateiPod = false;
            MovieContainer movie = new MovieContainer();
            movie.SetSourceFile("/v/clip.avi");

            Assert.Equal("iTunes: created playlist " + playlist + "\niTunes: added /store/clip.mp4 to playlist " + playlist + "\n",
                Console(() => movie.AddToITunes()));
            Assert.Equal("iTunes: added /store/clip.mp4 to playlist " + playlist + "\n", Console(() => movie.AddToITunes()));

            // With addToPlaylist off the movie goes to the library, and updateiPod then adds an
            // iPod update after it.
            Settings.Default.addToPlaylist = false;
            Settings.Default.updateiPod = true;
            Assert.Equal("iTunes: added /store/clip.mp4 to the library\niTunes: iPod updated\n", Console(() => movie.AddToITunes()));
        }

        [Fact]
        public void AddToITunesFromTheListRemovesTheMovieWhenAsked()
        {
            string store = NewStore();
            File.WriteAllText(Path.Combine(store, "kept.mp4"), "kept");
            File.WriteAllText(Path.Combine(store, "handed.mp4"), "handed");
            Settings.Default.addToPlaylist = false;
            using (MoviePodForm form = Shown(new MoviePodForm()))
            {
                ListView list = Field<ListView>(form, "listView");
                // The movie is always handed to the library. Only the pass with removeFromMoviePod
                // on takes "handed" out of both the list and the store.
                foreach (bool remove in new[] { false, true })
                {
                    Settings.Default.removeFromMoviePod = remove;
                    ListViewItem item = Item(form, remove ? "handed" : "kept");
                    item.Selected = true;
                    Assert.Contains("to the library", Console(() => Call(form, "toolStripiTunes_Click", null, EventArgs.Empty)));
                    item.Selected = false;
                }
                Assert.Equal(new[] { "kept" }, list.Items.Cast<ListViewItem>().Select(i => i.Text));
            }
            // The setting is reset so that later tests do not inherit removal.
            Settings.Default.removeFromMoviePod = false;
            Assert.Equal(new[] { Path.Combine(store, "kept.mp4") }, Directory.GetFiles(store));
        }

        [Fact]
        public void OnlyUserPlaylistsAreOfferedAndTheProductAlways()
        {
            string home = Path.Combine(Path.GetTempPath(), "moviepod-home");
            string library = Path.Combine(home, "Music", "iTunes", "iTunes Music Library.xml");
            Directory.CreateDirectory(Path.GetDirectoryName(library));
            // Playlists 0 to 4 each carry one special key. Playlist 5 carries none, and playlist 6
            // is marked not visible. Each playlist holds track 1.
            string[] kinds = { "<key>Master</key><true/>", "<key>Smart Info</key><data>AQ==</data>", "<key>Videos</key><true/>",
                "<key>Podcasts</key><true/>", "<key>Party Shuffle</key><true/>", "", "<key>Visible</key><false/>" };
            File.WriteAllText(library, "<?xml version=\"1.0\"?><plist version=\"1.0\"><dict>"
                + "<key>Tracks</key><dict><key>1</key><dict><key>Name</key><string>Track</string></dict></dict>"
                + "<key>Playlists</key><array>"
                + String.Concat(kinds.Select((k, i) => "<dict><key>Name</key><string>List " + i + "</string>" + k
                    + "<key>Playlist Items</key><array><dict><key>Track ID</key><integer>1</integer></dict></array></dict>"))
                + "</array></dict></plist>");

            // Only "List 5" and "List 6" count as user playlists, so a Visible value of false does
            // not exclude a playlist.
            Assert.Equal(new[] { "List 5", "List 6" }, new iTunesXML(library).GetUserPlaylists());

            // The child process gets HOME set to this folder, because Mono reads the home folder
            // only once.
            if (RunInChild(home)) return;
            using (PrefsForm prefs = new PrefsForm(2))
            {
                ComboBox playlists = Field<ComboBox>(prefs, "comboBoxPlaylist");
                // The combo box lists the user playlists and then "MoviePod".
                Assert.Equal(new[] { "List 5", "List 6", "MoviePod" }, playlists.Items.Cast<string>());
                prefs.Show();
                playlists.SelectedItem = "List 6";
                // Choosing an entry writes Settings.Default.iTunesPlaylist at once, with no OK
                // needed.
                Assert.Equal("List 6", Settings.Default.iTunesPlaylist);
            }
        }
    }
}
