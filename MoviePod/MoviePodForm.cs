/*
 * Converts dropped or chosen video files one at a time with an external encoder and lists the
 * resulting .mp4 movies in a store folder. Every movie lives in MoviesList under its name, and
 * that name is also the text of its list row, which is how toolbar, menu and drag handlers find
 * it. Adding a movie puts it in ProcessQueue and starts a 500 ms timer. On each tick the timer
 * either animates the icons of a running conversion or hands the next queued movie to the
 * background worker. The worker and the UI thread share each movie's State and the cancelConvert
 * flag, and the timer turns State changes into icons, notices and removals.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using System.Diagnostics;
using System.Resources;
using System.Collections.Generic;
using System.Media;
using Galnenex;

namespace MoviePod
{
    public partial class MoviePodForm : Form
    {
        /// <summary>
        /// Every movie shown in the list, keyed by movie.Name. Each row's Text is the same key, so
        /// the two must stay in step when rows are added or removed.
        /// </summary>
        private Dictionary<string, MovieContainer> MoviesList =  new Dictionary<string, MovieContainer>();
        /// <summary>
        /// Movies waiting for conversion. Entries are also in MoviesList and leave this dictionary
        /// as soon as the timer hands them to the worker.
        /// </summary>
        private Dictionary<string, MovieContainer> ProcessQueue = new Dictionary<string, MovieContainer>();
        private string _Product = "MoviePod";
        /// <summary>
        /// Holds the localized strings; it must be created before any Init method that sets text.
        /// </summary>
        private ResourceManager Resource;
        /// <summary>
        /// The minute-of-hour value when the registration dialog was last shown, so it appears at
        /// most once within a given minute value.
        /// </summary>
        private int LastNagMinute;
        /// <summary>
        /// Set by the UI thread to stop the running conversion and read by the worker's polling
        /// loop; the worker clears it when it starts a movie.
        /// </summary>
        private bool cancelConvert = false;

        #region Startup

        /// <summary>
        /// Each step depends on the ones before it: strings must load first, and the store folder
        /// must exist before InitListView reads its files.
        /// </summary>
        public MoviePodForm()
        {
            InitializeComponent();

            Resource = new ResourceManager("MoviePod.Properties.Resources", this.GetType().Assembly);
            _Product = Resource.GetString("strProduct");

            // Create Window Title
            Text = _Product;

            // Load Registration
            InitRegistration();

            // Check Version
            InitUpdateCheck();

            // Setup Local Store
            InitMoviePodDir();

            // Init UI
            InitToolStrip();
            InitMenuStrip();
            InitListView();
        }

        /// <summary>
        /// Loads the listed registrations stored next to the executable and clears the saved code
        /// if the saved name is on that list.
        /// </summary>
        private void InitRegistration()
        {
            // Load Pirates
            Galnenex.Registration.LoadPirates(Application.ExecutablePath);

            // Reset Pirated Registration
            if (Galnenex.Registration.IsPirate(Properties.Settings.Default.regName))
            {
                Properties.Settings.Default.regCode = "";
            }
        }
                
        /// <summary>
        /// Starts the background update check when the day-of-month of the stored check date
        /// differs from today's. The date is written first, so a second start on the same day does
        /// not check again.
        /// </summary>
        private void InitUpdateCheck()
        {
            DateTime lastUpdate = Properties.Settings.Default.lastUpdateCheck;

            if (lastUpdate.Day != DateTime.Today.Day)
            {
                Properties.Settings.Default.lastUpdateCheck = DateTime.Today;
                updateCheck.RunWorkerAsync();
            }
        }

        /// <summary>
        /// With an empty setting, the store defaults to the Personal folder plus the product name
        /// plus Movies. For a product name P this gives Personal\P\Movies. The folder is created if
        /// it is missing.
        /// </summary>
        private void InitMoviePodDir()
        {
            if (Properties.Settings.Default.storeMovies.Length == 0)
            {
                Properties.Settings.Default.storeMovies = Environment.GetFolderPath(Environment.SpecialFolder.Personal) + Path.DirectorySeparatorChar + _Product + Path.DirectorySeparatorChar + "Movies";
            }

            if (!Directory.Exists(Properties.Settings.Default.storeMovies))
            {
                Directory.CreateDirectory(Properties.Settings.Default.storeMovies);
            }

        }

        /// <summary>
        /// Replaces the button captions from the designer resources with strings from the
        /// ResourceManager.
        /// </summary>
        private void InitToolStrip()
        {
            // Strings
            toolStripAdd.Text = Resource.GetString("strAddMovie");
            toolStripPreview.Text = Resource.GetString("strPreview");
            toolStripiTunes.Text = Resource.GetString("strAddToITunes");
            toolStripRemove.Text = Resource.GetString("strRemove");
            toolStripPrefs.Text = Resource.GetString("strPreferences");
            toolStripHelp.Text = Resource.GetString("strHelp");
            toolStripStatusLabel.Text = Resource.GetString("strIdle");
        }

        /// <summary>
        /// Item 3 is the separator, so only items 0, 1, 2 and 4 get text.
        /// </summary>
        private void InitMenuStrip()
        {
            contextMenuStrip.Items[0].Text = Resource.GetString("strRevealInFinder");
            contextMenuStrip.Items[1].Text = Resource.GetString("strPreview");
            contextMenuStrip.Items[2].Text = Resource.GetString("strAddToITunes");
            contextMenuStrip.Items[4].Text = Resource.GetString("strRemove");
        }

        /// <summary>
        /// Every .mp4 already in the store becomes a finished row. Its icon is index 1, the
        /// completed image, and its location is kept as a third subitem beyond the two columns.
        /// </summary>
        private void InitListView()
        {
            listView.Columns[0].Text = Resource.GetString("strName");
            listView.Columns[1].Text = Resource.GetString("strSize");

            string[] currentMoviePodFiles = Directory.GetFiles(Properties.Settings.Default.storeMovies, "*.mp4");
            MovieContainer movie;
            ListViewItem item;
            foreach (string path in currentMoviePodFiles)
            {
                movie = new MovieContainer();
                movie.Location = path;

                // The indexer overwrites rather than throws if two files give the same name.
                MoviesList[movie.Name] = movie;

                item = new ListViewItem(movie.Name, 0);                
                item.SubItems.Add(movie.Size);
                item.SubItems.Add(movie.Location);
                item.ImageIndex = 1;

                listView.Items.Add(item);
            }
        }

        #endregion

        #region Override Methods

        /// <summary>
        /// Asks for confirmation when a movie is converting. Answering no cancels the close and
        /// returns at once. Answering yes lets the loop go on, so a second converting movie would
        /// ask again.
        /// </summary>
        protected override void OnClosing(CancelEventArgs e)
        {
            if (MoviesList.Count > 0)
            {
                foreach (string key in MoviesList.Keys)
                {
                    if (MoviesList[key].State == MovieContainer.States.Converting)
                    {
                        string message = String.Format(Resource.GetString("strReallyQuit"), _Product);
                        DialogResult result = MessageBox.Show(message, Resource.GetString("strReallyQuitTitle"), MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
                        if (result != DialogResult.Yes)
                        {
                            e.Cancel = true;
                            return;
                        }
                    }
                }
            }

            base.OnClosing(e);

        }

        protected override void OnClosed(EventArgs e)
        {
            // Makes the worker's polling loop stop the encoder once the window has closed, and
            // waits for it to delete the partial file before the program ends. The timer is
            // stopped first, so no queued movie starts meanwhile.
            cancelConvert = true;
            timerConvert.Enabled = false;
            while (convertWorker.IsBusy)
            {
                Application.DoEvents();
                System.Threading.Thread.Sleep(100);
            }
            base.OnClosed(e);
        }

        /// <summary>
        /// The name column takes the rest of the width. For a 400-pixel list with an 80-pixel size
        /// column it becomes 400 - 80 - 10 = 310.
        /// </summary>
        protected override void OnResizeEnd(EventArgs e)
        {
            listView.Columns[0].Width = listView.Width-listView.Columns[1].Width-10;
            base.OnResizeEnd(e);
        }

        /// <summary>
        /// When unregistered, shows the dialog once and enables the hourly timer, whose interval is
        /// 3,600,000 ms.
        /// </summary>
        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);

            if (!Registration.IsRegistered(Properties.Settings.Default.regName, Properties.Settings.Default.regCode))
            {
                genericRegisterForm();

                // Set Timer
                timerRegister.Enabled = true;
            }
        }
       
        #endregion

        #region Generic Methods

        /// <summary>
        /// Queues one source file. The row starts with the waiting icon and the queued label, and
        /// the timer is started if it is idle.
        /// </summary>
        private void genericAdd(string fileName)
        {
            MovieContainer movie = new MovieContainer();
            movie.SetSourceFile(fileName);

            // Warn User of Overwrite, or of a movie under the same name still in the list
            if (File.Exists(movie.Location) || MoviesList.ContainsKey(movie.Name))
            {
                string message = String.Format(Resource.GetString("strMovieExists"), _Product);
                DialogResult result = MessageBox.Show(message, Resource.GetString("strMovieExistsTitle"), MessageBoxButtons.OKCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
                if (result == DialogResult.Cancel)
                {
                    return;
                }
                // Remove Old Entry
                foreach (ListViewItem item in listView.Items)
                {
                    if (item.Text == movie.Name)
                    {
                        item.Remove();
                        break;
                    }
                }
            }

            // Add to List
            ListViewItem queueItem = new ListViewItem(movie.Name, 0);
            queueItem.SubItems.Add(Resource.GetString("strQueued"));
            queueItem.SubItems.Add(movie.Location);

            listView.Items.Add(queueItem);

            Console.WriteLine("Movie added to queue: " + movie.Name);

            // Add to Queue
            MoviesList[movie.Name] = movie;
            ProcessQueue[movie.Name] = movie;
            movie.State = MovieContainer.States.Queued;

            // Start Conversion Timer
            if (!timerConvert.Enabled)
            {
                timerConvert.Enabled = true;
            }
        }

        /// <summary>
        /// The designer sets MultiSelect to false, so at most one row is selected. Only rows found
        /// in MoviesList are opened.
        /// </summary>
        private void genericPreview()
        {
            foreach (ListViewItem item in listView.SelectedItems)
            {
                if (MoviesList.ContainsKey(item.Text))
                {
                    DesktopOpener.Open(MoviesList[item.Text].Location);
                }
            }
        }

        /// <summary>
        /// Sends the selected movie to the library. When the removeFromMoviePod setting is on, its
        /// file, dictionary entry and row are also deleted.
        /// </summary>
        private void genericAddToITunes()
        {
            foreach (ListViewItem item in listView.SelectedItems)
            {
                if (MoviesList.ContainsKey(item.Text))
                {
                    MoviesList[item.Text].AddToITunes();

                    if (Properties.Settings.Default.removeFromMoviePod)
                    {
                        File.Delete(MoviesList[item.Text].Location);
                        MoviesList.Remove(item.Text);
                        item.Remove();
                    }
                }
            }
        }

        /// <summary>
        /// A queued movie is dropped without asking because no file exists yet. Any other listed
        /// movie needs confirmation, with a cancel wording if it is converting. Exceptions are only
        /// written to the console.
        /// </summary>
        private void genericRemove()
        {
            try
            {
                string key;
                foreach (ListViewItem item in listView.SelectedItems)
                {
                    key = item.Text;
                    if (ProcessQueue.ContainsKey(key))
                    {
                        ProcessQueue.Remove(key);
                        if (MoviesList.ContainsKey(key))
                        {
                            MoviesList.Remove(key);
                        }
                        item.Remove();
                    }
                    else if (MoviesList.ContainsKey(key))
                    {
                        string msg = null;
                        string title = null;
                        if (MoviesList[key].State == MovieContainer.States.Converting)
                        {
                            msg = Resource.GetString("strCancelConfirm");
                            title = Resource.GetString("strCancelTitle");
                        }
                        else
                        {
                            msg = Resource.GetString("strRemoveConfirm");
                            title = Resource.GetString("strRemoveTitle");
                        }
                        // A converting movie's file is left for the worker to delete. For other
                        // movies the file is deleted here if present.
                        if (MessageBox.Show(msg, title, MessageBoxButtons.OKCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.OK)
                        {
                            // There is a single cancel flag, and it applies to whatever the worker
                            // is converting, which is always this movie since only one runs at a
                            // time. The worker deletes its partial file once the encoder has stopped.
                            if (MoviesList[key].State == MovieContainer.States.Converting)
                            {
                                cancelConvert = true;
                            }
                            else if (File.Exists(MoviesList[key].Location))
                                File.Delete(MoviesList[key].Location);
                            MoviesList.Remove(key);
                            item.Remove();
                        }
                    }

                }

            }
            catch (Exception e)
            {
                Console.WriteLine("genericRemove Failed: " + e.Message);
            }
        }

        /// <summary>
        /// Shown only when the current minute differs from the last shown one. For example, a call
        /// at 10:15 after one at 9:15 shows nothing, since both minutes are 15. A Yes answer opens
        /// preferences on the registration tab.
        /// </summary>
        private void genericRegisterForm()
        {
            RegisterForm regWindow = new RegisterForm();

            // Ask Pretty Please
            DateTime now = System.DateTime.Now;
            if (now.Minute != LastNagMinute)
            {
                LastNagMinute = System.DateTime.Now.Minute;
                if (regWindow.ShowDialog() == DialogResult.Yes)
                {
                    //  Open Registration Tab
                    PrefsForm prefs = new PrefsForm(3);
                    genericPrefsForm(prefs);
                }
            }
        }

        /// <summary>
        /// The preferences dialog is modal, so locations are updated only after it closes. Queued,
        /// converting and failed movies keep their location.
        /// </summary>
        private void genericPrefsForm(PrefsForm prefsForm)
        {
            prefsForm.ShowDialog();

            // Browse may have moved the store, so finished movies point at their file in the
            // current one, by the same rule as MovieContainer.SetSourceFile. A movie that has just
            // finished is still Success when the notice opens this from the queue's last tick.
            foreach (MovieContainer movie in MoviesList.Values)
            {
                if (movie.State == MovieContainer.States.Normal || movie.State == MovieContainer.States.Success)
                {
                    movie.Location = Properties.Settings.Default.storeMovies + Path.DirectorySeparatorChar + movie.Name + ".mp4";
                }
            }
        }

        #endregion

        #region ToolStrip

        /// <summary>
        /// Only a confirmed dialog adds the file; Cancel does nothing.
        /// </summary>
        private void toolStripAdd_Click(object sender, EventArgs e)
        {
            if (openFileDialog.ShowDialog() == DialogResult.OK)
            {
                genericAdd(openFileDialog.FileName);
            }
        }

        private void toolStripiTunes_Click(object sender, EventArgs e)
        {
            genericAddToITunes();
        }

        private void toolStripPreview_Click(object sender, EventArgs e)
        {
            genericPreview();
        }

        private void toolStripRemove_Click(object sender, EventArgs e)
        {
            genericRemove();
        }



        private void toolStripPrefs_Click(object sender, EventArgs e)
        {
            PrefsForm prefsForm = new PrefsForm();
            genericPrefsForm(prefsForm);
        }

        /// <summary>
        /// Opens whatever address the update check last stored in productURL.
        /// </summary>
        private void toolStripHelp_Click(object sender, EventArgs e)
        {
            DesktopOpener.Open(Properties.Settings.Default.productURL);
        }

        #endregion

        #region ListView

        /// <summary>
        /// Remove needs only a selection. Preview, the add button and context items 0 to 3 also
        /// need a selected movie in Normal state. With no selection the context menu is detached,
        /// so right-clicking empty space shows nothing.
        /// </summary>
        private void listView_SelectedIndexChanged(object sender, EventArgs e)
        {
            bool removeEnabled = false;
            bool validForAction = false;
            if (this.listView.SelectedIndices.Count > 0)
            {
                removeEnabled = true;
                foreach (ListViewItem item in listView.SelectedItems)
                {
                    if ((MoviesList.ContainsKey(item.Text)) &&
                        (MoviesList[item.Text].State == MovieContainer.States.Normal))
                    {
                        validForAction = true;
                    }
                }               
            }
            toolStripRemove.Enabled = removeEnabled;
            toolStripPreview.Enabled = removeEnabled && validForAction;
            toolStripiTunes.Enabled = removeEnabled && validForAction;

            if (removeEnabled)
            {
                contextMenuStrip.Items[0].Enabled = validForAction;
                contextMenuStrip.Items[1].Enabled = validForAction;
                contextMenuStrip.Items[2].Enabled = validForAction;
                contextMenuStrip.Items[3].Enabled = validForAction;
                listView.ContextMenuStrip = contextMenuStrip;
            }
            else
            {
                listView.ContextMenuStrip = null;
            }

        }

        /// <summary>
        /// Maps each State to an image slot: 0 waiting, 1 completed, 2 failed, 3 to 6 working.
        /// Comparing the current ImageIndex makes the failure label and warning happen only once,
        /// on the tick where the icon first changes.
        /// </summary>
        private void listView_UpdateIcons()
        {
            MovieContainer movie;
            foreach (ListViewItem listViewItem in listView.Items)
            {
                movie = MoviesList[listViewItem.Text];
                switch (movie.State)
                {
                    case MovieContainer.States.Queued:
                        if (listViewItem.ImageIndex != 0)
                        {
                            listViewItem.ImageIndex = 0;
                        }
                        break;
                    case MovieContainer.States.Normal:
                        if (listViewItem.ImageIndex != 1)
                        {
                            listViewItem.ImageIndex = 1;
                        }
                        break;
                    case MovieContainer.States.Failed:
                        if (listViewItem.ImageIndex != 2)
                        {
                            listViewItem.SubItems[1].Text = Resource.GetString("strFailed");
                            listViewItem.ImageIndex = 2;
                            if (Properties.Settings.Default.warnFailed)
                            {
                                MessageBox.Show(movie.Name + ": " + Resource.GetString("strFailed"), _Product, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            }
                        }
                        break;
                    case MovieContainer.States.Converting:
                        if (listViewItem.ImageIndex != 3)
                        {
                            listViewItem.SubItems[1].Text = Resource.GetString("strConverting");
                            listViewItem.ImageIndex = 3;
                        }
                        break;
                    // Success is a one-shot state. It is consumed here, either by deleting the
                    // movie once it has been handed to the library or by switching it to Normal.
                    case MovieContainer.States.Success:
                        if (Properties.Settings.Default.removeFromMoviePod && Properties.Settings.Default.addToiTunes)
                        {
                            File.Delete(MoviesList[listViewItem.Text].Location);
                            MoviesList.Remove(listViewItem.Text);
                            listViewItem.Remove();
                        }
                        else 
                        {
                            listViewItem.SubItems[1].Text = movie.Size;
                            movie.State = MovieContainer.States.Normal;
                            if (listViewItem.ImageIndex != 1)
                            {
                                listViewItem.ImageIndex = 1;
                            }
                        }
                        break;
                }
            }
        }

        /// <summary>
        /// Steps each converting row through slots 3 to 6. At slot 6 the assignment gives 7, which
        /// is greater than 6, so the slot wraps back to 3.
        /// </summary>
        private void listView_AnimateIcons()
        {
            foreach (ListViewItem listViewItem in listView.Items)
            {
                if (MoviesList[listViewItem.Text].State == MovieContainer.States.Converting)
                {
                    if ((listViewItem.ImageIndex = listViewItem.ImageIndex + 1) > 6) // Increment Image
                    {
                        listViewItem.ImageIndex = 3;
                    }
                }
            }
        }
        #endregion

        #region Conversion

        /// <summary>
        /// Runs on the worker thread. It starts the encoder with the movie's arguments and records
        /// the outcome only in movie.State, which the timer reads on the UI thread.
        /// </summary>
        private void convertWorker_DoWork(object sender, DoWorkEventArgs e)
        {

            if (e.Argument is MovieContainer)
            {
                cancelConvert = false;
                MovieContainer movie = (MovieContainer)e.Argument;
                movie.State = MovieContainer.States.Converting;

                string fileName = Application.ExecutablePath;
                // Cuts the executable name off to get its folder. For example, C:\App\MoviePod.exe
                // loses \MoviePod.exe and becomes C:\App.
                fileName = fileName.Replace(fileName.Substring(fileName.LastIndexOf(Path.DirectorySeparatorChar)), "");

                // The encoder executable is expected in a Tools folder beside the program and also
                // runs with Tools as its working directory. It runs hidden and without the shell
                // so no console window appears.
                ProcessStartInfo startInfo = new ProcessStartInfo(fileName + Path.DirectorySeparatorChar + "Tools" + Path.DirectorySeparatorChar + "ffmpeg.exe", movie.CommandArgs);
                startInfo.WorkingDirectory = fileName + Path.DirectorySeparatorChar + "Tools";
                startInfo.CreateNoWindow = true;
                startInfo.WindowStyle = ProcessWindowStyle.Hidden;
                startInfo.UseShellExecute = false;

                Process conversionProcess = new Process();
                conversionProcess.StartInfo = startInfo;

                Console.WriteLine("Starting conversion - Args: " + movie.CommandArgs);

                try
                {
                    conversionProcess.Start();
                }
                catch (Exception error)
                {
                    Console.WriteLine("Error starting conversion process: "+error.Message);
                    // A start failure marks the movie failed. No output file was begun, so nothing
                    // is deleted.
                    movie.State = MovieContainer.States.Failed;
                    return;
                }

                // Polls every 100 ms so a cancel is noticed quickly. While the flag stays set,
                // each pass repeats the stop attempt until the process has exited.
                while (!conversionProcess.WaitForExit(100))
                {
                    if (cancelConvert)
                    {
                        try
                        {
                            // First asks the process to close its main window, and kills it if
                            // that request is not delivered.
                            if (!conversionProcess.CloseMainWindow())
                            {
                                conversionProcess.Kill();
                            }
                        }
                        catch (Exception error)
                        {
                            Console.WriteLine("Failed to kill process: " + error.Message);
                        }
                    }
                }

                // The exit code is read before the process is released.
                int exitCode = conversionProcess.ExitCode;
                conversionProcess.Dispose();

                // Cancelled Done
                if (cancelConvert)
                {
                    Console.WriteLine("Conversion Canceled");
                    movie.State = MovieContainer.States.Failed;
                    File.Delete(movie.Location); // remove partial
                    return;
                }

                // Failed
                if (exitCode != 0)
                {
                    Console.WriteLine("Conversion Failed");
                    movie.State = MovieContainer.States.Failed;
                    File.Delete(movie.Location); // remove partial
                    return;
                }
                
                // Add to iTunes
                if (Properties.Settings.Default.addToiTunes)
                {
                    movie.AddToITunes();
                }

                movie.State = MovieContainer.States.Success;
                return;


            }

            // Reached only when the worker was started with something other than a MovieContainer;
            // no State is changed.
            Console.WriteLine("convertWorker_DoWork argument wasn't MovieContainer");
        }

        /// <summary>
        /// Fires every 500 ms while work is pending. When the worker is idle it starts one queued
        /// movie, or, when the queue is empty, runs the finishing steps and stops itself. In both
        /// cases the icons are then refreshed, which is where a finished movie's Success state is
        /// consumed.
        /// </summary>
        private void timerConvert_Tick(object sender, EventArgs e)
        {
            if (convertWorker.IsBusy)
            {
                listView_AnimateIcons();
            }
            else
            {
                // Process Queue
                if (ProcessQueue.Count > 0)
                {
                    // Takes whichever key the enumeration yields first. The break right after
                    // Remove stops the loop before the enumerator would move on after the change.
                    foreach (string key in ProcessQueue.Keys)
                    {
                        MovieContainer movie = ProcessQueue[key];
                        ProcessQueue.Remove(key);

                        toolStripStatusLabel.Text = String.Format(Resource.GetString("strConvertingName"), movie.Name);
                        // Set here as well as in the worker, so the icon refresh at the end of
                        // this tick already shows it as converting.
                        movie.State = MovieContainer.States.Converting;

                        convertWorker.RunWorkerAsync(movie);
                        break;
                    }
                }
                else
                {
                    // Unregistered?
                    if (!Registration.IsRegistered(Properties.Settings.Default.regName, Properties.Settings.Default.regCode))
                    {
                        genericRegisterForm();
                    }
                    
                    // Play Sound
                    if (Properties.Settings.Default.playSound)
                    {
                        SoundPlayer soundPlayer = new SoundPlayer(Properties.Resources.wavComplete);
                        soundPlayer.Play();
                    }

                    toolStripStatusLabel.Text = Resource.GetString("strIdle");
                    timerConvert.Enabled = false;
                }
                
                listView_UpdateIcons();
            }
        }

        #endregion

        #region ContextMenu

        /// <summary>
        /// Opens the store folder itself rather than the selected file.
        /// </summary>
        private void revealInExplorerToolStripMenuItem_Click(object sender, EventArgs e)
        {
            DesktopOpener.Open(Properties.Settings.Default.storeMovies);
        }

        private void addToITunesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            genericAddToITunes();
        }

        private void previewToolStripMenuItem_Click(object sender, EventArgs e)
        {
            genericPreview();
        }

        private void removeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            genericRemove();
        }

        #endregion

        #region Drag and Drop

        /// <summary>
        /// Every dropped path is passed to genericAdd as it is, without filtering by type. Any
        /// exception is written to the console, and files after the failing one are not added.
        /// </summary>
        private void listView_DragDrop(object sender, DragEventArgs e)
        {
            try
            {
                if (e.Data.GetDataPresent(DataFormats.FileDrop))
                {
                    Array dragged = (Array)e.Data.GetData(DataFormats.FileDrop);
                    foreach (string fileName in dragged)
                    {
                        genericAdd(fileName);
                    }
                }
            }
            catch (Exception error)
            {
                Console.WriteLine(error.Message);
            }
        }

        /// <summary>
        /// Always offers a copy, whatever is being dragged.
        /// </summary>
        private void listView_DragEnter(object sender, DragEventArgs e)
        {
            e.Effect = DragDropEffects.Copy;
        }
        #endregion

        #region Update Check

        /// <summary>
        /// Runs on the background thread started by InitUpdateCheck. The registered name is sent
        /// only when the registration is valid, otherwise an empty string. productURL is replaced
        /// with the address the updater reports before anything is checked.
        /// </summary>
        private void updateCheck_DoWork(object sender, DoWorkEventArgs e)
        {
            string email = (Registration.IsRegistered(Properties.Settings.Default.regName, Properties.Settings.Default.regCode)) ? Properties.Settings.Default.regName : "";
            SoftwareUpdate updater = new SoftwareUpdate("http://updates.example/index/update/com.example.MoviePod.win.plist/", email);
            Properties.Settings.Default.productURL = updater.ProductPageURL;
            if (Properties.Settings.Default.checkVersion && updater.NeedsUpdate(Application.ProductVersion))
            {
                string message = String.Format(Resource.GetString("strNewVersion"), Resource.GetString("strProduct"));
                DialogResult result = MessageBox.Show(message, Resource.GetString("strNewVersionTitle"), MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                // The stored address is opened only if it is an absolute http or https address.
                if (result == DialogResult.Yes && IsWebAddress(Properties.Settings.Default.productURL))
                {
                    DesktopOpener.Open(Properties.Settings.Default.productURL);
                }
            }

            // Add new pirate keys
            Registration.AddPirates(updater.Pirates);
            // Save to file
            Registration.SavePirates();

            // Reset Pirated Registration
            if (Registration.IsPirate(Properties.Settings.Default.regName))
            {
                Properties.Settings.Default.regCode = "";
            }
        }

        /// <summary>
        /// A null, empty or relative string returns false, and so does an absolute address with
        /// another scheme, such as file.
        /// </summary>
        private static bool IsWebAddress(string url)
        {
            Uri uri;
            if (String.IsNullOrEmpty(url) || !Uri.TryCreate(url, UriKind.Absolute, out uri))
            {
                return false;
            }
            return uri.Scheme == Uri.UriSchemeHttp || uri.Scheme == Uri.UriSchemeHttps;
        }

        #endregion

        /// <summary>
        /// Fires once an hour. It stops itself once the saved name and code register, and otherwise
        /// shows the dialog again under genericRegisterForm's once-per-minute-value rule.
        /// </summary>
        private void timerRegister_Tick(object sender, EventArgs e)
        {
            // Check once an hour
            if (Registration.IsRegistered(Properties.Settings.Default.regName, Properties.Settings.Default.regCode))
            {
                timerRegister.Enabled = false;
            }
            else
            {
                genericRegisterForm();
            }
        }

    }
}
