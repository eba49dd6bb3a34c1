using MoviePod.Properties;
using System;
using System.Windows.Forms;
namespace MoviePod
{
    partial class PrefsForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PrefsForm));
            this.tabControl = new System.Windows.Forms.TabControl();
            this.tabGeneral = new System.Windows.Forms.TabPage();
            this.buttonBrowse = new System.Windows.Forms.Button();
            this.textLocation = new System.Windows.Forms.TextBox();
            this.labelStoreMovies = new System.Windows.Forms.Label();
            this.tabConversion = new System.Windows.Forms.TabPage();
            this.labelNormal = new System.Windows.Forms.Label();
            this.labelHigh = new System.Windows.Forms.Label();
            this.labelLow = new System.Windows.Forms.Label();
            this.labelAudioQuality = new System.Windows.Forms.Label();
            this.labelVideoQuality = new System.Windows.Forms.Label();
            this.labelVideoResolution = new System.Windows.Forms.Label();
            this.labelVideoFormat = new System.Windows.Forms.Label();
            this.tabiTunes = new System.Windows.Forms.TabPage();
            this.labelUponConvert = new System.Windows.Forms.Label();
            this.tabRegistration = new System.Windows.Forms.TabPage();
            this.labelRegisterDetail = new System.Windows.Forms.Label();
            this.labelSupport = new System.Windows.Forms.Label();
            this.textBoxRegistered = new System.Windows.Forms.TextBox();
            this.labelSerialNumber = new System.Windows.Forms.Label();
            this.labelRegisteredTo = new System.Windows.Forms.Label();
            this.buttonRegister = new System.Windows.Forms.Button();
            this.buttonActivate = new System.Windows.Forms.Button();
            this.maskedTextBoxRegCode = new System.Windows.Forms.MaskedTextBox();
            this.tabAbout = new System.Windows.Forms.TabPage();
            this.pictureBoxProduct = new System.Windows.Forms.PictureBox();
            this.labelVersion = new System.Windows.Forms.Label();
            this.labelCopyright = new System.Windows.Forms.Label();
            this.labelProduct = new System.Windows.Forms.Label();
            this.linkCompany = new System.Windows.Forms.LinkLabel();
            this.folderBrowserDialog = new System.Windows.Forms.FolderBrowserDialog();
            this.buttonClose = new System.Windows.Forms.Button();
            this.buttonHelp = new System.Windows.Forms.Button();
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.checkBoxDebugMode = new System.Windows.Forms.CheckBox();
            this.checkBoxCheckVersion = new System.Windows.Forms.CheckBox();
            this.checkBoxWarnFailed = new System.Windows.Forms.CheckBox();
            this.checkBoxPlaySound = new System.Windows.Forms.CheckBox();
            this.trackBarVideo = new System.Windows.Forms.TrackBar();
            this.trackBarAudio = new System.Windows.Forms.TrackBar();
            this.checkBoxDeinterlace = new System.Windows.Forms.CheckBox();
            this.comboBoxVideoResolution = new System.Windows.Forms.ComboBox();
            this.comboBoxVideoFormat = new System.Windows.Forms.ComboBox();
            this.labelWarning = new System.Windows.Forms.Label();
            this.checkBoxRemoveMovie = new System.Windows.Forms.CheckBox();
            this.comboBoxPlaylist = new System.Windows.Forms.ComboBox();
            this.checkBoxUpdateiPod = new System.Windows.Forms.CheckBox();
            this.checkBoxAddToiTunes = new System.Windows.Forms.CheckBox();
            this.checkBoxAddToPlaylist = new System.Windows.Forms.CheckBox();
            this.textBoxRegName = new System.Windows.Forms.TextBox();
            this.tabControl.SuspendLayout();
            this.tabGeneral.SuspendLayout();
            this.tabConversion.SuspendLayout();
            this.tabiTunes.SuspendLayout();
            this.tabRegistration.SuspendLayout();
            this.tabAbout.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxProduct)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarVideo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarAudio)).BeginInit();
            this.SuspendLayout();
            // 
            // tabControl
            // 
            resources.ApplyResources(this.tabControl, "tabControl");
            this.tabControl.Controls.Add(this.tabGeneral);
            this.tabControl.Controls.Add(this.tabConversion);
            this.tabControl.Controls.Add(this.tabiTunes);
            this.tabControl.Controls.Add(this.tabRegistration);
            this.tabControl.Controls.Add(this.tabAbout);
            this.tabControl.Name = "tabControl";
            this.tabControl.SelectedIndex = 0;
            // 
            // tabGeneral
            // 
            this.tabGeneral.Controls.Add(this.checkBoxDebugMode);
            this.tabGeneral.Controls.Add(this.buttonBrowse);
            this.tabGeneral.Controls.Add(this.textLocation);
            this.tabGeneral.Controls.Add(this.checkBoxCheckVersion);
            this.tabGeneral.Controls.Add(this.checkBoxWarnFailed);
            this.tabGeneral.Controls.Add(this.checkBoxPlaySound);
            this.tabGeneral.Controls.Add(this.labelStoreMovies);
            resources.ApplyResources(this.tabGeneral, "tabGeneral");
            this.tabGeneral.Name = "tabGeneral";
            this.tabGeneral.UseVisualStyleBackColor = true;
            // 
            // buttonBrowse
            // 
            resources.ApplyResources(this.buttonBrowse, "buttonBrowse");
            this.buttonBrowse.Name = "buttonBrowse";
            this.buttonBrowse.UseVisualStyleBackColor = true;
            this.buttonBrowse.Click += new System.EventHandler(this.buttonBrowse_Click);
            // 
            // textLocation
            // 
            resources.ApplyResources(this.textLocation, "textLocation");
            this.textLocation.Name = "textLocation";
            this.textLocation.ReadOnly = true;
            // 
            // labelStoreMovies
            // 
            resources.ApplyResources(this.labelStoreMovies, "labelStoreMovies");
            this.labelStoreMovies.Name = "labelStoreMovies";
            // 
            // tabConversion
            // 
            this.tabConversion.Controls.Add(this.labelNormal);
            this.tabConversion.Controls.Add(this.labelHigh);
            this.tabConversion.Controls.Add(this.labelLow);
            this.tabConversion.Controls.Add(this.trackBarVideo);
            this.tabConversion.Controls.Add(this.trackBarAudio);
            this.tabConversion.Controls.Add(this.labelAudioQuality);
            this.tabConversion.Controls.Add(this.checkBoxDeinterlace);
            this.tabConversion.Controls.Add(this.labelVideoQuality);
            this.tabConversion.Controls.Add(this.labelVideoResolution);
            this.tabConversion.Controls.Add(this.comboBoxVideoResolution);
            this.tabConversion.Controls.Add(this.comboBoxVideoFormat);
            this.tabConversion.Controls.Add(this.labelVideoFormat);
            resources.ApplyResources(this.tabConversion, "tabConversion");
            this.tabConversion.Name = "tabConversion";
            this.tabConversion.UseVisualStyleBackColor = true;
            // 
            // labelNormal
            // 
            resources.ApplyResources(this.labelNormal, "labelNormal");
            this.labelNormal.Name = "labelNormal";
            // 
            // labelHigh
            // 
            resources.ApplyResources(this.labelHigh, "labelHigh");
            this.labelHigh.Name = "labelHigh";
            // 
            // labelLow
            // 
            resources.ApplyResources(this.labelLow, "labelLow");
            this.labelLow.Name = "labelLow";
            // 
            // labelAudioQuality
            // 
            resources.ApplyResources(this.labelAudioQuality, "labelAudioQuality");
            this.labelAudioQuality.Name = "labelAudioQuality";
            // 
            // labelVideoQuality
            // 
            resources.ApplyResources(this.labelVideoQuality, "labelVideoQuality");
            this.labelVideoQuality.Name = "labelVideoQuality";
            // 
            // labelVideoResolution
            // 
            resources.ApplyResources(this.labelVideoResolution, "labelVideoResolution");
            this.labelVideoResolution.Name = "labelVideoResolution";
            // 
            // labelVideoFormat
            // 
            resources.ApplyResources(this.labelVideoFormat, "labelVideoFormat");
            this.labelVideoFormat.Name = "labelVideoFormat";
            // 
            // tabiTunes
            // 
            this.tabiTunes.Controls.Add(this.labelWarning);
            this.tabiTunes.Controls.Add(this.checkBoxRemoveMovie);
            this.tabiTunes.Controls.Add(this.comboBoxPlaylist);
            this.tabiTunes.Controls.Add(this.checkBoxUpdateiPod);
            this.tabiTunes.Controls.Add(this.checkBoxAddToiTunes);
            this.tabiTunes.Controls.Add(this.checkBoxAddToPlaylist);
            this.tabiTunes.Controls.Add(this.labelUponConvert);
            resources.ApplyResources(this.tabiTunes, "tabiTunes");
            this.tabiTunes.Name = "tabiTunes";
            this.tabiTunes.UseVisualStyleBackColor = true;
            // 
            // labelUponConvert
            // 
            resources.ApplyResources(this.labelUponConvert, "labelUponConvert");
            this.labelUponConvert.Name = "labelUponConvert";
            // 
            // tabRegistration
            // 
            this.tabRegistration.Controls.Add(this.labelRegisterDetail);
            this.tabRegistration.Controls.Add(this.labelSupport);
            this.tabRegistration.Controls.Add(this.textBoxRegistered);
            this.tabRegistration.Controls.Add(this.labelSerialNumber);
            this.tabRegistration.Controls.Add(this.labelRegisteredTo);
            this.tabRegistration.Controls.Add(this.buttonRegister);
            this.tabRegistration.Controls.Add(this.buttonActivate);
            this.tabRegistration.Controls.Add(this.textBoxRegName);
            this.tabRegistration.Controls.Add(this.maskedTextBoxRegCode);
            resources.ApplyResources(this.tabRegistration, "tabRegistration");
            this.tabRegistration.Name = "tabRegistration";
            this.tabRegistration.UseVisualStyleBackColor = true;
            // 
            // labelRegisterDetail
            // 
            resources.ApplyResources(this.labelRegisterDetail, "labelRegisterDetail");
            this.labelRegisterDetail.Name = "labelRegisterDetail";
            // 
            // labelSupport
            // 
            resources.ApplyResources(this.labelSupport, "labelSupport");
            this.labelSupport.Name = "labelSupport";
            // 
            // textBoxRegistered
            // 
            resources.ApplyResources(this.textBoxRegistered, "textBoxRegistered");
            this.textBoxRegistered.Name = "textBoxRegistered";
            this.textBoxRegistered.ReadOnly = true;
            // 
            // labelSerialNumber
            // 
            resources.ApplyResources(this.labelSerialNumber, "labelSerialNumber");
            this.labelSerialNumber.Name = "labelSerialNumber";
            // 
            // labelRegisteredTo
            // 
            resources.ApplyResources(this.labelRegisteredTo, "labelRegisteredTo");
            this.labelRegisteredTo.Name = "labelRegisteredTo";
            // 
            // buttonRegister
            // 
            resources.ApplyResources(this.buttonRegister, "buttonRegister");
            this.buttonRegister.Name = "buttonRegister";
            this.buttonRegister.UseVisualStyleBackColor = true;
            this.buttonRegister.Click += new System.EventHandler(this.buttonRegister_Click);
            // 
            // buttonActivate
            // 
            resources.ApplyResources(this.buttonActivate, "buttonActivate");
            this.buttonActivate.Name = "buttonActivate";
            this.buttonActivate.UseVisualStyleBackColor = true;
            this.buttonActivate.Click += new System.EventHandler(this.buttonActivate_Click);
            // 
            // maskedTextBoxRegCode
            // 
            this.maskedTextBoxRegCode.CutCopyMaskFormat = System.Windows.Forms.MaskFormat.IncludePromptAndLiterals;
            resources.ApplyResources(this.maskedTextBoxRegCode, "maskedTextBoxRegCode");
            this.maskedTextBoxRegCode.Name = "maskedTextBoxRegCode";
            this.maskedTextBoxRegCode.TextMaskFormat = System.Windows.Forms.MaskFormat.IncludePromptAndLiterals;
            // 
            // tabAbout
            // 
            this.tabAbout.Controls.Add(this.pictureBoxProduct);
            this.tabAbout.Controls.Add(this.labelVersion);
            this.tabAbout.Controls.Add(this.labelCopyright);
            this.tabAbout.Controls.Add(this.labelProduct);
            this.tabAbout.Controls.Add(this.linkCompany);
            resources.ApplyResources(this.tabAbout, "tabAbout");
            this.tabAbout.Name = "tabAbout";
            this.tabAbout.UseVisualStyleBackColor = true;
            // 
            // pictureBoxProduct
            // 
            this.pictureBoxProduct.Image = global::MoviePod.Properties.Resources.imgProduct;
            resources.ApplyResources(this.pictureBoxProduct, "pictureBoxProduct");
            this.pictureBoxProduct.Name = "pictureBoxProduct";
            this.pictureBoxProduct.TabStop = false;
            // 
            // labelVersion
            // 
            resources.ApplyResources(this.labelVersion, "labelVersion");
            this.labelVersion.Name = "labelVersion";
            // 
            // labelCopyright
            // 
            resources.ApplyResources(this.labelCopyright, "labelCopyright");
            this.labelCopyright.Name = "labelCopyright";
            // 
            // labelProduct
            // 
            resources.ApplyResources(this.labelProduct, "labelProduct");
            this.labelProduct.Name = "labelProduct";
            // 
            // linkCompany
            // 
            resources.ApplyResources(this.linkCompany, "linkCompany");
            this.linkCompany.Name = "linkCompany";
            this.linkCompany.TabStop = true;
            this.linkCompany.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkGalnenex_LinkClicked);
            // 
            // folderBrowserDialog
            // 
            this.folderBrowserDialog.RootFolder = System.Environment.SpecialFolder.MyComputer;
            // 
            // buttonClose
            // 
            resources.ApplyResources(this.buttonClose, "buttonClose");
            this.buttonClose.Name = "buttonClose";
            this.buttonClose.UseVisualStyleBackColor = true;
            this.buttonClose.Click += new System.EventHandler(this.buttonClose_Click);
            // 
            // buttonHelp
            // 
            resources.ApplyResources(this.buttonHelp, "buttonHelp");
            this.buttonHelp.Name = "buttonHelp";
            this.buttonHelp.UseVisualStyleBackColor = true;
            this.buttonHelp.Click += new System.EventHandler(this.buttonRegister_Click);
            // 
            // toolTip
            // 
            resources.ApplyResources(this.toolTip, "toolTip");
            // 
            // groupBox1
            // 
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // checkBoxDebugMode
            // 
            resources.ApplyResources(this.checkBoxDebugMode, "checkBoxDebugMode");
            this.checkBoxDebugMode.Checked = global::MoviePod.Properties.Settings.Default.debugMode;
            this.checkBoxDebugMode.DataBindings.Add(new System.Windows.Forms.Binding("Checked", global::MoviePod.Properties.Settings.Default, "debugMode", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.checkBoxDebugMode.Name = "checkBoxDebugMode";
            this.checkBoxDebugMode.UseVisualStyleBackColor = true;
            // 
            // checkBoxCheckVersion
            // 
            resources.ApplyResources(this.checkBoxCheckVersion, "checkBoxCheckVersion");
            this.checkBoxCheckVersion.Checked = global::MoviePod.Properties.Settings.Default.checkVersion;
            this.checkBoxCheckVersion.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxCheckVersion.DataBindings.Add(new System.Windows.Forms.Binding("Checked", global::MoviePod.Properties.Settings.Default, "checkVersion", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.checkBoxCheckVersion.Name = "checkBoxCheckVersion";
            this.checkBoxCheckVersion.UseVisualStyleBackColor = true;
            // 
            // checkBoxWarnFailed
            // 
            resources.ApplyResources(this.checkBoxWarnFailed, "checkBoxWarnFailed");
            this.checkBoxWarnFailed.Checked = global::MoviePod.Properties.Settings.Default.warnFailed;
            this.checkBoxWarnFailed.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxWarnFailed.DataBindings.Add(new System.Windows.Forms.Binding("Checked", global::MoviePod.Properties.Settings.Default, "warnFailed", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.checkBoxWarnFailed.Name = "checkBoxWarnFailed";
            this.checkBoxWarnFailed.UseVisualStyleBackColor = true;
            // 
            // checkBoxPlaySound
            // 
            resources.ApplyResources(this.checkBoxPlaySound, "checkBoxPlaySound");
            this.checkBoxPlaySound.Checked = global::MoviePod.Properties.Settings.Default.playSound;
            this.checkBoxPlaySound.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxPlaySound.DataBindings.Add(new System.Windows.Forms.Binding("Checked", global::MoviePod.Properties.Settings.Default, "playSound", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.checkBoxPlaySound.Name = "checkBoxPlaySound";
            this.checkBoxPlaySound.UseVisualStyleBackColor = true;
            // 
            // trackBarVideo
            // 
            this.trackBarVideo.DataBindings.Add(new System.Windows.Forms.Binding("Value", global::MoviePod.Properties.Settings.Default, "videoQuality", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            resources.ApplyResources(this.trackBarVideo, "trackBarVideo");
            this.trackBarVideo.LargeChange = 1;
            this.trackBarVideo.Maximum = 4;
            this.trackBarVideo.Name = "trackBarVideo";
            this.trackBarVideo.Value = global::MoviePod.Properties.Settings.Default.videoQuality;
            // 
            // trackBarAudio
            // 
            this.trackBarAudio.DataBindings.Add(new System.Windows.Forms.Binding("Value", global::MoviePod.Properties.Settings.Default, "audioQuality", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            resources.ApplyResources(this.trackBarAudio, "trackBarAudio");
            this.trackBarAudio.LargeChange = 1;
            this.trackBarAudio.Maximum = 4;
            this.trackBarAudio.Name = "trackBarAudio";
            this.trackBarAudio.TickStyle = System.Windows.Forms.TickStyle.TopLeft;
            this.trackBarAudio.Value = global::MoviePod.Properties.Settings.Default.audioQuality;
            // 
            // checkBoxDeinterlace
            // 
            resources.ApplyResources(this.checkBoxDeinterlace, "checkBoxDeinterlace");
            this.checkBoxDeinterlace.Checked = global::MoviePod.Properties.Settings.Default.deinterlaceVideo;
            this.checkBoxDeinterlace.DataBindings.Add(new System.Windows.Forms.Binding("Checked", global::MoviePod.Properties.Settings.Default, "deinterlaceVideo", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.checkBoxDeinterlace.Name = "checkBoxDeinterlace";
            this.checkBoxDeinterlace.UseVisualStyleBackColor = true;
            // 
            // comboBoxVideoResolution
            // 
            this.comboBoxVideoResolution.DataBindings.Add(new System.Windows.Forms.Binding("Text", global::MoviePod.Properties.Settings.Default, "videoResolution", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.comboBoxVideoResolution.FormattingEnabled = true;
            this.comboBoxVideoResolution.Items.AddRange(new object[] {
            resources.GetString("comboBoxVideoResolution.Items"),
            resources.GetString("comboBoxVideoResolution.Items1"),
            resources.GetString("comboBoxVideoResolution.Items2"),
            resources.GetString("comboBoxVideoResolution.Items3")});
            resources.ApplyResources(this.comboBoxVideoResolution, "comboBoxVideoResolution");
            this.comboBoxVideoResolution.Name = "comboBoxVideoResolution";
            this.comboBoxVideoResolution.Text = global::MoviePod.Properties.Settings.Default.videoResolution;
            // 
            // comboBoxVideoFormat
            // 
            this.comboBoxVideoFormat.DataBindings.Add(new System.Windows.Forms.Binding("Text", global::MoviePod.Properties.Settings.Default, "videoFormat", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            resources.ApplyResources(this.comboBoxVideoFormat, "comboBoxVideoFormat");
            this.comboBoxVideoFormat.FormattingEnabled = true;
            this.comboBoxVideoFormat.Items.AddRange(new object[] {
            resources.GetString("comboBoxVideoFormat.Items"),
            resources.GetString("comboBoxVideoFormat.Items1")});
            this.comboBoxVideoFormat.Name = "comboBoxVideoFormat";
            this.comboBoxVideoFormat.Text = global::MoviePod.Properties.Settings.Default.videoFormat;
            // 
            // labelWarning
            // 
            this.labelWarning.DataBindings.Add(new System.Windows.Forms.Binding("Enabled", global::MoviePod.Properties.Settings.Default, "addToiTunes", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.labelWarning.Enabled = global::MoviePod.Properties.Settings.Default.addToiTunes;
            resources.ApplyResources(this.labelWarning, "labelWarning");
            this.labelWarning.Name = "labelWarning";
            // 
            // checkBoxRemoveMovie
            // 
            resources.ApplyResources(this.checkBoxRemoveMovie, "checkBoxRemoveMovie");
            this.checkBoxRemoveMovie.Checked = global::MoviePod.Properties.Settings.Default.removeFromMoviePod;
            this.checkBoxRemoveMovie.DataBindings.Add(new System.Windows.Forms.Binding("Checked", global::MoviePod.Properties.Settings.Default, "removeFromMoviePod", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.checkBoxRemoveMovie.DataBindings.Add(new System.Windows.Forms.Binding("Enabled", global::MoviePod.Properties.Settings.Default, "addToiTunes", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.checkBoxRemoveMovie.Enabled = global::MoviePod.Properties.Settings.Default.addToiTunes;
            this.checkBoxRemoveMovie.Name = "checkBoxRemoveMovie";
            this.toolTip.SetToolTip(this.checkBoxRemoveMovie, resources.GetString("checkBoxRemoveMovie.ToolTip"));
            this.checkBoxRemoveMovie.UseVisualStyleBackColor = true;
            // 
            // comboBoxPlaylist
            // 
            this.comboBoxPlaylist.DataBindings.Add(new System.Windows.Forms.Binding("Text", global::MoviePod.Properties.Settings.Default, "iTunesPlaylist", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.comboBoxPlaylist.DataBindings.Add(new System.Windows.Forms.Binding("Enabled", global::MoviePod.Properties.Settings.Default, "addToPlaylist", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.comboBoxPlaylist.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxPlaylist.Enabled = global::MoviePod.Properties.Settings.Default.addToPlaylist;
            this.comboBoxPlaylist.FormattingEnabled = true;
            resources.ApplyResources(this.comboBoxPlaylist, "comboBoxPlaylist");
            this.comboBoxPlaylist.Name = "comboBoxPlaylist";
            this.comboBoxPlaylist.Sorted = true;
            this.comboBoxPlaylist.SelectedIndexChanged += new System.EventHandler(this.comboBoxPlaylist_SelectedIndexChanged);
            this.comboBoxPlaylist.Text = global::MoviePod.Properties.Settings.Default.iTunesPlaylist;
            // 
            // checkBoxUpdateiPod
            // 
            resources.ApplyResources(this.checkBoxUpdateiPod, "checkBoxUpdateiPod");
            this.checkBoxUpdateiPod.Checked = global::MoviePod.Properties.Settings.Default.updateiPod;
            this.checkBoxUpdateiPod.DataBindings.Add(new System.Windows.Forms.Binding("Checked", global::MoviePod.Properties.Settings.Default, "updateiPod", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.checkBoxUpdateiPod.DataBindings.Add(new System.Windows.Forms.Binding("Enabled", global::MoviePod.Properties.Settings.Default, "addToiTunes", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.checkBoxUpdateiPod.Enabled = global::MoviePod.Properties.Settings.Default.addToiTunes;
            this.checkBoxUpdateiPod.Name = "checkBoxUpdateiPod";
            this.checkBoxUpdateiPod.UseVisualStyleBackColor = true;
            // 
            // checkBoxAddToiTunes
            // 
            resources.ApplyResources(this.checkBoxAddToiTunes, "checkBoxAddToiTunes");
            this.checkBoxAddToiTunes.Checked = global::MoviePod.Properties.Settings.Default.addToiTunes;
            this.checkBoxAddToiTunes.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxAddToiTunes.DataBindings.Add(new System.Windows.Forms.Binding("Checked", global::MoviePod.Properties.Settings.Default, "addToiTunes", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.checkBoxAddToiTunes.Name = "checkBoxAddToiTunes";
            this.checkBoxAddToiTunes.UseVisualStyleBackColor = true;
            // 
            // checkBoxAddToPlaylist
            // 
            resources.ApplyResources(this.checkBoxAddToPlaylist, "checkBoxAddToPlaylist");
            this.checkBoxAddToPlaylist.Checked = global::MoviePod.Properties.Settings.Default.addToPlaylist;
            this.checkBoxAddToPlaylist.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxAddToPlaylist.DataBindings.Add(new System.Windows.Forms.Binding("Checked", global::MoviePod.Properties.Settings.Default, "addToPlaylist", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.checkBoxAddToPlaylist.Name = "checkBoxAddToPlaylist";
            this.checkBoxAddToPlaylist.UseVisualStyleBackColor = true;
            // 
            // textBoxRegName
            // 
            this.textBoxRegName.DataBindings.Add(new System.Windows.Forms.Binding("Text", global::MoviePod.Properties.Settings.Default, "regName", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            resources.ApplyResources(this.textBoxRegName, "textBoxRegName");
            this.textBoxRegName.Name = "textBoxRegName";
            this.textBoxRegName.Text = global::MoviePod.Properties.Settings.Default.regName;
            // 
            // $this
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.buttonHelp);
            this.Controls.Add(this.buttonClose);
            this.Controls.Add(this.tabControl);
            this.Controls.Add(this.groupBox1);
            this.Cursor = System.Windows.Forms.Cursors.Default;
            this.FormBorderStyle = FormBorderStyle.FixedToolWindow;
            this.Name = "PrefsForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.tabControl.ResumeLayout(false);
            this.tabGeneral.ResumeLayout(false);
            this.tabGeneral.PerformLayout();
            this.tabConversion.ResumeLayout(false);
            this.tabConversion.PerformLayout();
            this.tabiTunes.ResumeLayout(false);
            this.tabiTunes.PerformLayout();
            this.tabRegistration.ResumeLayout(false);
            this.tabRegistration.PerformLayout();
            this.tabAbout.ResumeLayout(false);
            this.tabAbout.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxProduct)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarVideo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarAudio)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion

        private TabControl tabControl;
        private TabPage tabGeneral;
        private TabPage tabConversion;
        private TabPage tabiTunes;
        private TabPage tabRegistration;
        private CheckBox checkBoxCheckVersion;
        private CheckBox checkBoxWarnFailed;
        private CheckBox checkBoxPlaySound;
        private Label labelStoreMovies;
        private FolderBrowserDialog folderBrowserDialog;
        private Button buttonClose;
        private Button buttonBrowse;
        private TextBox textLocation;
        private Label labelVideoQuality;
        private Label labelVideoResolution;
        private ComboBox comboBoxVideoResolution;
        private ComboBox comboBoxVideoFormat;
        private Label labelVideoFormat;
        private MaskedTextBox maskedTextBoxRegCode;
        private TextBox textBoxRegName;
        private TabPage tabAbout;
        private LinkLabel linkCompany;
        private Label labelVersion;
        private Label labelCopyright;
        private Label labelProduct;
        private Label labelAudioQuality;
        private CheckBox checkBoxDeinterlace;
        private ComboBox comboBoxPlaylist;
        private CheckBox checkBoxUpdateiPod;
        private CheckBox checkBoxAddToiTunes;
        private CheckBox checkBoxAddToPlaylist;
        private Label labelUponConvert;
        private CheckBox checkBoxRemoveMovie;
        private Button buttonRegister;
        private Button buttonActivate;
        private Label labelSerialNumber;
        private Label labelRegisteredTo;
        private Button buttonHelp;
        private CheckBox checkBoxDebugMode;
        private Label labelWarning;
        private TrackBar trackBarVideo;
        private TrackBar trackBarAudio;
        private Label labelNormal;
        private Label labelHigh;
        private Label labelLow;
        private ToolTip toolTip;
        private TextBox textBoxRegistered;
        private PictureBox pictureBoxProduct;
        private Label labelRegisterDetail;
        private Label labelSupport;
        private GroupBox groupBox1;

    }
}
