/*
 * Builds the preferences window and keeps it in step with Settings.Default. Most options reach the
 * settings through the designer's data bindings, so the code here only sets localized text, loads
 * iTunes playlists and handles the buttons. Init must run first in each constructor because it
 * creates the controls and the Resource manager that later handlers use. The regDeactivate flag
 * records whether the window shows the registered state, and buttonActivate_Click flips it and the
 * visible controls together.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using System.Resources;
using System.IO;
using System.Diagnostics;
using MoviePod.Properties;

namespace MoviePod
{
    public partial class PrefsForm : Form
    {
        /// <summary>
        /// Created in Init and used again by buttonActivate_Click to relabel the button, so no
        /// handler can run before Init.
        /// </summary>
        ResourceManager Resource;
        /// <summary>
        /// Replaced in Init by the "strProduct" resource before any path or text is built from it.
        /// </summary>
        private string _Product = "MoviePod";
        /// <summary>
        /// True while the saved name and code pass the registration check; the Activate button then
        /// deactivates instead of checking a new code.
        /// </summary>
        private bool regDeactivate;

        public PrefsForm()
        {
            Init();
        }

        /// <summary>
        /// Opens on a given tab by index, in the designer's order: 0 General, 1 Conversion, 2
        /// iTunes, 3 Registration, 4 About. An index outside that range makes SelectTab throw.
        /// </summary>
        public PrefsForm(int tab)
        {
            Init();
            tabControl.SelectTab(tab);
        }

        private void Init()
        {
            // Must come first, since every later line writes to controls made here, and the
            // bindings made here have already loaded the saved settings into them.
            InitializeComponent();

            Resource = new ResourceManager("MoviePod.Properties.Resources", this.GetType().Assembly);
            // When the saved pair checks out, the name is locked, the code box is hidden and the
            // "registered" text is shown in its place.
            regDeactivate = Galnenex.Registration.IsRegistered(Settings.Default.regName, Settings.Default.regCode);
            if (regDeactivate)
            {
                textBoxRegName.ReadOnly = true;
                textBoxRegistered.Visible = true;
                maskedTextBoxRegCode.Visible = false;
            }

            // Set before the String.Format calls below, which insert the product name into the
            // title and the option texts.
            _Product = Resource.GetString("strProduct");

            this.Text = String.Format(Resource.GetString("strPrefTitle"), _Product);
            tabGeneral.Text = Resource.GetString("strGeneral");
            tabConversion.Text = Resource.GetString("strConversion");
            tabiTunes.Text = Resource.GetString("striTunes");
            tabRegistration.Text = Resource.GetString("strRegistration");
            tabAbout.Text = Resource.GetString("strAbout");
            buttonClose.Text = Resource.GetString("strClose");
            buttonHelp.Text = Resource.GetString("strHelp");

            labelStoreMovies.Text = Resource.GetString("strStoreMoviesIn");
            checkBoxPlaySound.Text = Resource.GetString("strPlaySound");
            checkBoxWarnFailed.Text = Resource.GetString("strWarnFailed");
            checkBoxCheckVersion.Text = String.Format(Resource.GetString("strCheckUpdates"), _Product);
            checkBoxDebugMode.Text = Resource.GetString("strDebugMode");

            checkBoxDeinterlace.Text = Resource.GetString("strDeinterlace");
            labelVideoFormat.Text = Resource.GetString("strVideoFormat");
            labelVideoResolution.Text = Resource.GetString("strVideoResolution");
            labelVideoQuality.Text = Resource.GetString("strVideoQuality");
            labelAudioQuality.Text = Resource.GetString("strAudioQuality");

            checkBoxAddToPlaylist.Text = Resource.GetString("strAddToPlaylist");
            labelUponConvert.Text = Resource.GetString("strOnConversionAuto");
            checkBoxAddToiTunes.Text = Resource.GetString("strAddToLibrary");
            checkBoxUpdateiPod.Text = Resource.GetString("strUpdateiPod");
            checkBoxRemoveMovie.Text = String.Format(Resource.GetString("strRemoveFromThis"), _Product);
            labelWarning.Text = Resource.GetString("strWarningRemove");

            labelRegisterDetail.Text = String.Format(Resource.GetString("strRegisterDetail"), _Product) + " " + String.Format(Resource.GetString("strFreeUpgrades"), _Product);
            labelSupport.Text = Resource.GetString("strSupport");
            labelRegisteredTo.Text = Resource.GetString("strRegisteredTo");
            labelSerialNumber.Text = Resource.GetString("strSerialNo");
            textBoxRegistered.Text = Resource.GetString("strRegistered");
            // The button label follows the registration state found above, so a registered user
            // sees Deactivate.
            buttonActivate.Text = Resource.GetString((regDeactivate ? "strDeactivate" : "strActivate"));

            labelProduct.Text = _Product;
            labelVersion.Text = Resource.GetString("strVersion")
                + " " + Application.ProductVersion;
            labelCopyright.Text = Resource.GetString("strCopyright");
            linkCompany.Text = Settings.Default.companyURL;

            // Shows only the folder the user picked by removing the "\<product>\Movies" suffix
            // that MoviePodForm.InitMoviePodDir and Browse add. For example,
            // "D:\Videos\<product>\Movies" displays as "D:\Videos".
            textLocation.Text = Settings.Default.storeMovies.Replace(Path.DirectorySeparatorChar + _Product + Path.DirectorySeparatorChar + "Movies", "");

            // The playlist box is sorted, so the names read from the iTunes XML are listed
            // alphabetically, whatever order they arrive in.
            Galnenex.iTunesXML itunes = new Galnenex.iTunesXML();
            List<String> userPlaylists = itunes.GetUserPlaylists();
            foreach (String pl in userPlaylists)
            {
                comboBoxPlaylist.Items.Add(pl);
            }
            // Makes the product name a choice even when iTunes has no playlist of that name.
            if (!comboBoxPlaylist.Items.Contains(_Product))
            {
                comboBoxPlaylist.Items.Add(_Product);
            }
        }

        private void comboBoxPlaylist_SelectedIndexChanged(object sender, EventArgs e)
        {
            // A DropDownList raises no TextChanged under Mono, so the chosen playlist is written here.
            comboBoxPlaylist.DataBindings["Text"].WriteValue();
        }

        private void buttonClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void buttonBrowse_Click(object sender, EventArgs e)
        {
            if (folderBrowserDialog.ShowDialog() == DialogResult.OK)
            {
                String oldMovies = Settings.Default.storeMovies;
                // Movies always live two levels under the chosen folder. This is the same layout
                // that MoviePodForm.InitMoviePodDir makes and Init strips for display.
                String newMovies = folderBrowserDialog.SelectedPath + Path.DirectorySeparatorChar + _Product + Path.DirectorySeparatorChar + "Movies";
                // The current location again leaves the movies where they are.
                if (newMovies == oldMovies) return;
                // The new store is created before any file is moved into it.
                if (!Directory.Exists(newMovies))
                {
                    Directory.CreateDirectory(newMovies);
                }

                // Each file keeps its name and moves from the old folder to the new one. If a file
                // of the same name already exists there, File.Move throws, and the files moved
                // before it stay moved.
                foreach (String file in Directory.GetFiles(oldMovies))
                {
                    File.Move(file, file.Replace(oldMovies, newMovies));
                }
                // Directory.Delete is not recursive, so it throws IOException if anything is left.
                // Only top-level files were moved, so any subfolder remains, and so do the old
                // folders; the movies still move to the new store.
                try
                {
                    Directory.Delete(oldMovies);
                    // Drops the "\Movies" part to remove the product folder above it, so
                    // "D:\Videos\<product>\Movies" becomes "D:\Videos\<product>".
                    Directory.Delete(oldMovies.Replace(Path.DirectorySeparatorChar + "Movies", ""));
                }
                catch (IOException error)
                {
                    Console.WriteLine("Failed to remove the old folders: " + error.Message);
                }

                // The text box shows the folder that was picked, while the setting keeps the full
                // path, the same split that Init applies.
                textLocation.Text = folderBrowserDialog.SelectedPath;
                Settings.Default.storeMovies = newMovies;
            }
        }

        /// <summary>
        /// The designer also wires buttonHelp to this handler, so both buttons open the product
        /// page.
        /// </summary>
        private void buttonRegister_Click(object sender, EventArgs e)
        {
            DesktopOpener.Open(Settings.Default.productURL);
        }

        private void buttonActivate_Click(object sender, EventArgs e)
        {
            if (regDeactivate)
            {
                // Unlocks the name, clears the saved code and shows the code box again, so the
                // next click checks a newly typed code.
                textBoxRegName.ReadOnly = false;
                textBoxRegistered.Visible = false;
                maskedTextBoxRegCode.Visible = true;
                buttonActivate.Text = Resource.GetString("strActivate");
                Settings.Default.regCode = "";
                regDeactivate = false;
            }
            else
            {
                // The name comes from the settings, which textBoxRegName updates through its
                // binding as the user types.
                if (Galnenex.Registration.IsRegistered(Settings.Default.regName, maskedTextBoxRegCode.Text))
                {
                    textBoxRegName.ReadOnly = true;
                    textBoxRegistered.Visible = true;
                    maskedTextBoxRegCode.Visible = false;

                    buttonActivate.Text = Resource.GetString("strDeactivate");

                    // Stored upper-cased, while the check above used the text as typed.
                    Settings.Default.regCode = maskedTextBoxRegCode.Text.ToUpper();
                    regDeactivate = true;
                }
                else
                {
                    // A failed check changes no setting and leaves the form as it was.
                    MessageBox.Show(Resource.GetString("strBadRegCode"), Resource.GetString("strBadRegCodeTitle"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        /// <summary>
        /// Opens the same company URL that Init put on the link label.
        /// </summary>
        private void linkGalnenex_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            DesktopOpener.Open(Settings.Default.companyURL);
        }
    }
}
