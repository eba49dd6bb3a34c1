/*
 * Drives the main window and the preferences window through reflection to check that movies which
 * are added, dropped or removed are queued, encoded by ffmpeg one at a time into the store folder,
 * and taken out again, and that preference choices become encoder arguments. A test that needs the
 * encoder first calls RunInChild, which runs the same test in a child process and returns true in
 * the test host, so the host's copy returns at once. Dialogs are answered by Answer timers started
 * before the call that shows them. Pump runs the message loop until a condition holds.
 * Settings.Default is process-wide and is written directly by the tests.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using MoviePod.Properties;
using Xunit;
using static MoviePod.Tests.Helpers;

namespace MoviePod.Tests
{
    public class ConversionTests
    {
        /// <summary>
        /// Reads the form's private MoviesList dictionary; the indexer throws KeyNotFoundException
        /// when no movie has that name.
        /// </summary>
        static MovieContainer Movie(MoviePodForm form, string name)
        {
            return Field<Dictionary<string, MovieContainer>>(form, "MoviesList")[name];
        }

        /// <summary>
        /// The tests treat a stopped timerConvert as the point where nothing is left queued or
        /// converting.
        /// </summary>
        static bool Idle(MoviePodForm form)
        {
            return !Field<Timer>(form, "timerConvert").Enabled;
        }

        /// <summary>
        /// Returns one line per stream with its codec, width and height, and joins the lines with
        /// ';', so a video stream followed by an audio stream reads like "mpeg4,320,240;aac".
        /// Standard output is read to its end before WaitForExit so that a full pipe cannot keep
        /// ffprobe from exiting.
        /// </summary>
        static string Probe(string movie)
        {
            Process p = Process.Start(new ProcessStartInfo("ffprobe", "-v error -show_entries stream=codec_name,width,height -of csv=p=0 \"" + movie + "\"")
                { UseShellExecute = false, RedirectStandardOutput = true });
            string output = p.StandardOutput.ReadToEnd().Trim().Replace("\n", ";");
            p.WaitForExit();
            return output;
        }

        [Fact]
        public void AddedMovieIsQueuedThenConverted()
        {
            // True means the test has already run and been asserted in a child process.
            if (RunInChild()) return;
            string store = NewStore();
            string clip = MakeClip(Path.GetTempPath(), "clip.avi");
            Settings.Default.videoFormat = "MPEG-4";
            Settings.Default.videoResolution = "320x240 (4:3)";
            // Only a movie handed to the library is removed once converted.
            Settings.Default.removeFromMoviePod = true;
            // With iTunes off, the first movie stays listed and stays in the store once converted.
            Settings.Default.addToiTunes = false;
            MoviePodForm form = new MoviePodForm();

            // Adding gives the row "Queued" in its second column at once, before any conversion
            // starts.
            Call(form, "genericAdd", clip);
            Assert.Equal("Queued", Item(form, "clip").SubItems[1].Text);
            Pump(form, () => Movie(form, "clip").State == MovieContainer.States.Converting);
            Assert.Equal("Converting “clip”…", Field<ToolStripStatusLabel>(form, "toolStripStatusLabel").Text);
            Pump(form, () => Idle(form));

            // A finished row shows its output size in place of its state, for example "1.23 MB".
            Assert.Matches(@"^\d+\.\d\d MB$", Item(form, "clip").SubItems[1].Text);
            Assert.Equal("Idle", Field<ToolStripStatusLabel>(form, "toolStripStatusLabel").Text);
            // The output must match the settings: MPEG-4 becomes the mpeg4 codec at 320x240, with
            // an aac audio stream.
            Assert.Equal("mpeg4,320,240;aac", Probe(Path.Combine(store, "clip.mp4")));

            // With both addToiTunes and removeFromMoviePod on, and the library rather than a
            // playlist as the target, a converted movie leaves both the list and the store.
            Settings.Default.addToiTunes = true;
            Settings.Default.addToPlaylist = false;
            Call(form, "genericAdd", MakeClip(Path.GetTempPath(), "handed.avi"));
            Pump(form, () => Idle(form));
            Assert.Null(Item(form, "handed"));
            Assert.False(File.Exists(Path.Combine(store, "handed.mp4")));
        }

        [Fact]
        public void AddingAnExistingMovieAsksFirst()
        {
            if (RunInChild()) return;
            string store = NewStore();
            // A 3-byte file already in the store is listed from the start and shows as "0.00 MB".
            File.WriteAllText(Path.Combine(store, "clip.mp4"), "old");
            string clip = MakeClip(Path.GetTempPath(), "clip.avi");
            MoviePodForm form = new MoviePodForm();

            // The answer is armed before genericAdd because the question is modal and the call
            // does not return until it closes. The timer ticks inside the dialog's own message
            // loop.
            Answer("Cancel");
            Call(form, "genericAdd", clip);
            // Cancel leaves the listed file as it was: its state stays Normal and its size column
            // is unchanged.
            Assert.Equal("0.00 MB", Item(form, "clip").SubItems[1].Text);
            Assert.Equal(MovieContainer.States.Normal, Movie(form, "clip").State);

            Answer("OK");
            Call(form, "genericAdd", clip);
            Assert.Equal("Queued", Item(form, "clip").SubItems[1].Text);
            Pump(form, () => Idle(form));
            Assert.Single(Field<ListView>(form, "listView").Items.Cast<ListViewItem>());
            // The first three characters are no longer "old", so the encoder's output has replaced
            // the earlier file.
            Assert.NotEqual("old", File.ReadAllText(Path.Combine(store, "clip.mp4")).Substring(0, 3));

            // A movie still queued under the same name asks too, and stays listed once.
            string twice = MakeClip(Path.GetTempPath(), "twice.avi");
            // The first add asks nothing. The second add finds the same name already queued and
            // asks, so the answer is armed only then.
            Call(form, "genericAdd", twice);
            Answer("OK");
            Call(form, "genericAdd", twice);
            Assert.Single(Field<ListView>(form, "listView").Items.Cast<ListViewItem>(), i => i.Text == "twice");
            Pump(form, () => Idle(form));
        }

        [Fact]
        public void DroppedFilesAreConvertedInTurn()
        {
            if (RunInChild()) return;
            string store = NewStore();
            // "one" lasts three seconds and "two" lasts the default one second.
            string[] files = { MakeClip(Path.GetTempPath(), "one.avi", 3), MakeClip(Path.GetTempPath(), "two.mov") };
            MoviePodForm form = new MoviePodForm();

            // Builds file-drop data holding both paths and hands it straight to the list view's
            // drop handler, without a real drag.
            Call(form, "listView_DragDrop", Field<ListView>(form, "listView"),
                new DragEventArgs(new DataObject(DataFormats.FileDrop, files), 0, 0, 0, DragDropEffects.Copy, DragDropEffects.Copy));
            // While the first movie converts, the second waits as Queued, so dropped files convert
            // in turn.
            Pump(form, () => Movie(form, "one").State == MovieContainer.States.Converting);
            Assert.Equal(MovieContainer.States.Queued, Movie(form, "two").State);
            Pump(form, () => Idle(form));

            Assert.True(File.Exists(Path.Combine(store, "one.mp4")) && File.Exists(Path.Combine(store, "two.mp4")));
        }

        [Fact]
        public void PreferencesAreWhatTheEncoderReceives()
        {
            if (RunInChild()) return;
            string store = NewStore();
            // Enables Galnenex debug mode and expects the encoder command lines in MoviePod.log
            // beside the executable. The log is deleted first so that only this run's lines are
            // checked.
            string log = Path.Combine(Path.GetDirectoryName(Application.ExecutablePath), "MoviePod.log");
            File.Delete(log);
            Galnenex.DebugHandler.EnableDebugMode(true);
            string clip = MakeClip(Path.GetTempPath(), "q.avi");
            MoviePodForm form = new MoviePodForm();

            // The preferences are set through the form's own controls rather than through
            // Settings, so the test also covers the form writing them through.
            using (PrefsForm prefs = new PrefsForm(1))
            {
                prefs.Show();
                Field<ComboBox>(prefs, "comboBoxVideoFormat").Text = "h.264";
                Field<ComboBox>(prefs, "comboBoxVideoResolution").Text = "480x480 (1:1)";
                Field<CheckBox>(prefs, "checkBoxDeinterlace").Checked = true;
                // Each quality step sets both sliders and then adds its own copy, q0 to q4, so
                // that each step has its own output file and its own command line.
                for (int quality = 0; quality < 5; quality++)
                {
                    Field<TrackBar>(prefs, "trackBarVideo").Value = quality;
                    Field<TrackBar>(prefs, "trackBarAudio").Value = quality;
                    string copy = Path.Combine(Path.GetTempPath(), "q" + quality + ".avi");
                    File.Copy(clip, copy, true);
                    Call(form, "genericAdd", copy);
                }
            }
            // Five h.264 encodes get 120 seconds instead of the default 60.
            Pump(form, () => Idle(form), 120);
            Galnenex.DebugHandler.Close();

            string written = File.ReadAllText(log);
            // Quality 0 gives 24000 Hz, 32 audio, 192 video and 16 fps. Quality 4 gives 48000 Hz,
            // 128, 2500 and 30 fps. The label "480x480 (1:1)" becomes -s 480x480 -aspect 1:1, and
            // -deinterlace comes just before the quoted output path.
            Assert.Contains("-ar 24000 -ab 32 -b 192 -r 16 -s 480x480 -aspect 1:1 -deinterlace \"" + Path.Combine(store, "q0.mp4"), written);
            Assert.Contains("-ar 48000 -ab 128 -b 2500 -r 30 -s 480x480 -aspect 1:1 -deinterlace \"" + Path.Combine(store, "q4.mp4"), written);
            for (int quality = 0; quality < 5; quality++)
                Assert.Equal("h264,480,480;aac", Probe(Path.Combine(store, "q" + quality + ".mp4")));
        }

        [Fact]
        public void RemoveDropsQueuedStopsConvertingAndDeletesFinished()
        {
            if (RunInChild()) return;
            string store = NewStore();
            File.WriteAllText(Path.Combine(store, "done.mp4"), "done");
            // The 120-second clip is still converting when it is removed, and queued.avi waits
            // behind it.
            string[] clips = { MakeClip(Path.GetTempPath(), "long.avi", 120), MakeClip(Path.GetTempPath(), "queued.avi") };
            // The window is shown so that its list can hold a selection.
            MoviePodForm form = Shown(new MoviePodForm());
            ListView list = Field<ListView>(form, "listView");
            Call(form, "genericAdd", clips[0]);
            Call(form, "genericAdd", clips[1]);
            // An output file appearing shows that the encoder is running.
            Pump(form, () => File.Exists(Path.Combine(store, "long.mp4")));

            // A queued movie is removed without a question.
            Item(form, "queued").Selected = true;
            Call(form, "genericRemove");
            Assert.Null(Item(form, "queued"));

            // Removing the converting movie asks first. After OK, the encoder is stopped and its
            // partial output is gone once the form is idle.
            Item(form, "long").Selected = true;
            Answer("OK");
            Call(form, "genericRemove");
            Assert.Null(Item(form, "long"));
            Pump(form, () => Idle(form));
            Assert.False(File.Exists(Path.Combine(store, "long.mp4")));
            Assert.False(File.Exists(Path.Combine(store, "queued.mp4")));

            // A finished movie also asks first; after OK its file is deleted and the store is left
            // empty.
            Item(form, "done").Selected = true;
            Answer("OK");
            Call(form, "genericRemove");
            Assert.Empty(list.Items);
            Assert.Empty(Directory.GetFiles(store));
        }

        [Fact]
        public void AFileThatIsNotAMovieFailsAndWarnsWhileAsked()
        {
            if (RunInChild()) return;
            string store = NewStore();
            MoviePodForm form = new MoviePodForm();

            // The file names come out as badTrue and badFalse, because a bool formats as "True" or
            // "False", so the two rows never share a name.
            foreach (bool warn in new[] { true, false })
            {
                string bad = Path.Combine(Path.GetTempPath(), "bad" + warn + ".avi");
                File.WriteAllText(bad, "not a movie");
                Settings.Default.warnFailed = warn;
                // An Answer timer stops only after it has pressed a button, so a timer still
                // running after the conversion means no warning was shown. It is stopped by hand
                // so that it cannot press a later dialog.
                Timer warning = Answer("OK");
                Call(form, "genericAdd", bad);
                Pump(form, () => Idle(form));
                bool warned = !warning.Enabled;
                warning.Stop();

                Assert.Equal(warn, warned);
                // A failed conversion shows "Failed" in the row and leaves no output behind.
                Assert.Equal("Failed", Item(form, "bad" + warn).SubItems[1].Text);
                Assert.False(File.Exists(Path.Combine(store, "bad" + warn + ".mp4")));
            }
        }

        [Fact]
        public void ClosingWhileConvertingAsksFirst()
        {
            if (RunInChild()) return;
            string store = NewStore();
            MoviePodForm form = new MoviePodForm();
            Call(form, "genericAdd", MakeClip(Path.GetTempPath(), "long.avi", 120));
            Pump(form, () => File.Exists(Path.Combine(store, "long.mp4")));

            // OnClosing is invoked directly with a fresh CancelEventArgs. Answering No sets
            // Cancel, so the conversion carries on.
            System.ComponentModel.CancelEventArgs closing = new System.ComponentModel.CancelEventArgs();
            Answer("No");
            Call(form, "OnClosing", closing);
            Assert.True(closing.Cancel);

            closing = new System.ComponentModel.CancelEventArgs();
            // Yes lets the close go ahead. After OnClosed and Dispose, the partial output of the
            // running conversion is gone.
            Answer("Yes");
            Call(form, "OnClosing", closing);
            Assert.False(closing.Cancel);
            Call(form, "OnClosed", EventArgs.Empty);
            form.Dispose();
            Assert.False(File.Exists(Path.Combine(store, "long.mp4")));
        }

        /// <summary>
        /// This test runs in the test host. FakeOpener puts a script named xdg-open first on PATH,
        /// which is the program the desktop opener starts when the shell cannot open a target.
        /// </summary>
        [Fact]
        public void PreviewAndRevealGoThroughTheDesktopOpener()
        {
            string store = NewStore();
            File.WriteAllText(Path.Combine(store, "done.mp4"), "done");
            string opened = FakeOpener();
            using (MoviePodForm form = Shown(new MoviePodForm()))
            {
                Item(form, "done").Selected = true;
                Call(form, "genericPreview");
                Call(form, "revealInExplorerToolStripMenuItem_Click", null, EventArgs.Empty);
            }
            // The preview opens the movie and reveal opens the store folder, each in its own
            // process, so the order is not fixed. Sorted ordinally, the folder comes before the
            // path it prefixes.
            Assert.Equal(new[] { store, Path.Combine(store, "done.mp4") }, Opened(opened, 2));
        }

        /// <summary>
        /// Known labels map to a codec and to a size and aspect. "WMV" and "720x576" have no entry,
        /// which leaves the values empty, as the doubled spaces show.
        /// </summary>
        [Theory]
        [InlineData("MPEG-4", "320x240 (4:3)", "-vcodec mpeg4 ", "-s 320x240 -aspect 4:3 ")]
        [InlineData("h.264", "320x180 (16:9)", "-vcodec h264 ", "-s 320x180 -aspect 16:9 ")]
        [InlineData("MPEG-4", "480x480 (1:1)", "-vcodec mpeg4 ", "-s 480x480 -aspect 1:1 ")]
        [InlineData("MPEG-4", "640x480 (4:3)", "-vcodec mpeg4 ", "-s 640x480 -aspect 4:3 ")]
        [InlineData("WMV", "720x576", "-vcodec  -acodec", "-s  -aspect  ")]
        public void FormatAndResolutionLabelsPickTheEncoderOptions(string format, string resolution, string codec, string size)
        {
            Settings.Default.videoFormat = format;
            Settings.Default.videoResolution = resolution;
            // SetSourceFile builds CommandArgs from the settings that are set at the time of the
            // call.
            MovieContainer movie = new MovieContainer();
            movie.SetSourceFile("/v/clip.avi");
            Assert.Contains(codec, movie.CommandArgs);
            Assert.Contains(size, movie.CommandArgs);
        }

        /// <summary>
        /// Quality steps 0 to 4 pick the audio rate, audio bitrate, video bitrate and frame rate.
        /// Steps 0 and 1 use 24000 Hz, and only step 0 drops to 16 fps.
        /// </summary>
        [Theory]
        [InlineData(0, "-ar 24000 -ab 32 -b 192 -r 16 ")]
        [InlineData(1, "-ar 24000 -ab 48 -b 512 -r 30 ")]
        [InlineData(2, "-ar 48000 -ab 64 -b 1024 -r 30 ")]
        [InlineData(3, "-ar 48000 -ab 96 -b 1536 -r 30 ")]
        [InlineData(4, "-ar 48000 -ab 128 -b 2500 -r 30 ")]
        public void EachQualityStepPicksRatesFromItsTable(int quality, string rates)
        {
            Settings.Default.audioQuality = quality;
            Settings.Default.videoQuality = quality;
            MovieContainer movie = new MovieContainer();
            movie.SetSourceFile("/v/clip.avi");
            Assert.Contains(rates, movie.CommandArgs);
        }

        [Fact]
        public void NameAndOutputComeFromTheSourcePath()
        {
            Settings.Default.storeMovies = "/store";
            Settings.Default.deinterlaceVideo = true;
            MovieContainer movie = new MovieContainer();
            movie.SetSourceFile("/home/u/my.holiday.mov");
            // Only the last extension is stripped: "my.holiday.mov" gives "my.holiday", and
            // Location becomes storeMovies plus "/my.holiday.mp4".
            Assert.Equal("my.holiday", movie.Name);
            Assert.Equal("/store/my.holiday.mp4", movie.Location);
            Assert.StartsWith("-i \"/home/u/my.holiday.mov\" -y", movie.CommandArgs);
            Assert.EndsWith(" -deinterlace \"/store/my.holiday.mp4\"", movie.CommandArgs);

            // Calling SetSourceFile again rebuilds the arguments with the changed setting.
            Settings.Default.deinterlaceVideo = false;
            movie.SetSourceFile("/home/u/my.holiday.mov");
            Assert.DoesNotContain("-deinterlace", movie.CommandArgs);

            // A file part without a dot is the name whole.
            movie.SetSourceFile("/home/u.v/clip");
            Assert.Equal("/store/clip.mp4", movie.Location);
            // Setting Location sets Name from its file part, so "/store.d/other" gives "other" and
            // the dot in the folder name is ignored.
            movie.Location = "/store.d/other";
            Assert.Equal("other", movie.Name);
        }
    }
}
