using System;

namespace MoviePod
{
	partial class MoviePodForm
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.ToolStrip toolStrip;
		private System.Windows.Forms.ToolStripButton toolStripAdd;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
		private System.Windows.Forms.ToolStripButton toolStripPreview;
		private System.Windows.Forms.ToolStripButton toolStripiTunes;
		private System.Windows.Forms.ToolStripButton toolStripRemove;
		private System.Windows.Forms.ToolStripButton toolStripHelp;
		private System.Windows.Forms.ToolStripButton toolStripPrefs;
		private System.Windows.Forms.StatusStrip statusStrip;
		private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel;
        private System.Windows.Forms.ToolStripProgressBar toolStripProgressBar;
		private System.Windows.Forms.ListView listView;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
		private System.Windows.Forms.OpenFileDialog openFileDialog;
		private System.ComponentModel.BackgroundWorker convertWorker;
		private System.Windows.Forms.Timer timerConvert;
		private System.Windows.Forms.ColumnHeader columnName;
		private System.Windows.Forms.ContextMenuStrip contextMenuStrip;
        private System.Windows.Forms.ToolStripMenuItem revealInExplorerToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem previewToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem addToITunesToolStripMenuItem;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
		private System.Windows.Forms.ToolStripMenuItem removeToolStripMenuItem;
		private System.Windows.Forms.ImageList imageListConversion;
        private System.Windows.Forms.ColumnHeader columnSize;
		private System.ComponentModel.BackgroundWorker updateCheck;
		private System.Windows.Forms.Timer timerRegister;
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MoviePodForm));
            this.toolStrip = new System.Windows.Forms.ToolStrip();
            this.toolStripAdd = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripPreview = new System.Windows.Forms.ToolStripButton();
            this.toolStripiTunes = new System.Windows.Forms.ToolStripButton();
            this.toolStripRemove = new System.Windows.Forms.ToolStripButton();
            this.toolStripHelp = new System.Windows.Forms.ToolStripButton();
            this.toolStripPrefs = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.statusStrip = new System.Windows.Forms.StatusStrip();
            this.toolStripProgressBar = new System.Windows.Forms.ToolStripProgressBar();
            this.toolStripStatusLabel = new System.Windows.Forms.ToolStripStatusLabel();
            this.listView = new System.Windows.Forms.ListView();
            this.columnName = new System.Windows.Forms.ColumnHeader();
            this.columnSize = new System.Windows.Forms.ColumnHeader();
            this.imageListConversion = new System.Windows.Forms.ImageList(this.components);
            this.contextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.revealInExplorerToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.previewToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.addToITunesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.removeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.openFileDialog = new System.Windows.Forms.OpenFileDialog();
            this.convertWorker = new System.ComponentModel.BackgroundWorker();
            this.timerConvert = new System.Windows.Forms.Timer(this.components);
            this.updateCheck = new System.ComponentModel.BackgroundWorker();
            this.timerRegister = new System.Windows.Forms.Timer(this.components);
            this.toolStrip.SuspendLayout();
            this.statusStrip.SuspendLayout();
            this.contextMenuStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolStrip
            // 
            this.toolStrip.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip.ImageScalingSize = new System.Drawing.Size(32, 32);
            this.toolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripAdd,
            this.toolStripSeparator1,
            this.toolStripPreview,
            this.toolStripiTunes,
            this.toolStripRemove,
            this.toolStripHelp,
            this.toolStripPrefs,
            this.toolStripSeparator2});
            this.toolStrip.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.HorizontalStackWithOverflow;
            resources.ApplyResources(this.toolStrip, "toolStrip");
            this.toolStrip.Name = "toolStrip";
            // 
            // toolStripAdd
            // 
            resources.ApplyResources(this.toolStripAdd, "toolStripAdd");
            this.toolStripAdd.Name = "toolStripAdd";
            this.toolStripAdd.Click += new System.EventHandler(this.toolStripAdd_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            resources.ApplyResources(this.toolStripSeparator1, "toolStripSeparator1");
            // 
            // toolStripPreview
            // 
            resources.ApplyResources(this.toolStripPreview, "toolStripPreview");
            this.toolStripPreview.Name = "toolStripPreview";
            this.toolStripPreview.Click += new System.EventHandler(this.toolStripPreview_Click);
            // 
            // toolStripiTunes
            // 
            resources.ApplyResources(this.toolStripiTunes, "toolStripiTunes");
            this.toolStripiTunes.Name = "toolStripiTunes";
            this.toolStripiTunes.Click += new System.EventHandler(this.toolStripiTunes_Click);
            // 
            // toolStripRemove
            // 
            resources.ApplyResources(this.toolStripRemove, "toolStripRemove");
            this.toolStripRemove.Name = "toolStripRemove";
            this.toolStripRemove.Click += new System.EventHandler(this.toolStripRemove_Click);
            // 
            // toolStripHelp
            // 
            this.toolStripHelp.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            resources.ApplyResources(this.toolStripHelp, "toolStripHelp");
            this.toolStripHelp.Name = "toolStripHelp";
            this.toolStripHelp.Click += new System.EventHandler(this.toolStripHelp_Click);
            // 
            // toolStripPrefs
            // 
            this.toolStripPrefs.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            resources.ApplyResources(this.toolStripPrefs, "toolStripPrefs");
            this.toolStripPrefs.Name = "toolStripPrefs";
            this.toolStripPrefs.Click += new System.EventHandler(this.toolStripPrefs_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            resources.ApplyResources(this.toolStripSeparator2, "toolStripSeparator2");
            // 
            // statusStrip
            // 
            resources.ApplyResources(this.statusStrip, "statusStrip");
            this.statusStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripProgressBar,
            this.toolStripStatusLabel});
            this.statusStrip.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.HorizontalStackWithOverflow;
            this.statusStrip.Name = "statusStrip";
            this.statusStrip.SizingGrip = false;
            // 
            // toolStripProgressBar
            // 
            this.toolStripProgressBar.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.toolStripProgressBar.Name = "toolStripProgressBar";
            resources.ApplyResources(this.toolStripProgressBar, "toolStripProgressBar");
            // 
            // toolStripStatusLabel
            // 
            this.toolStripStatusLabel.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripStatusLabel.Name = "toolStripStatusLabel";
            resources.ApplyResources(this.toolStripStatusLabel, "toolStripStatusLabel");
            // 
            // listView
            // 
            this.listView.AllowDrop = true;
            this.listView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnName,
            this.columnSize});
            resources.ApplyResources(this.listView, "listView");
            this.listView.FullRowSelect = true;
            this.listView.MultiSelect = false;
            this.listView.Name = "listView";
            this.listView.SmallImageList = this.imageListConversion;
            this.listView.Sorting = System.Windows.Forms.SortOrder.Ascending;
            this.listView.TileSize = new System.Drawing.Size(372, 34);
            this.listView.UseCompatibleStateImageBehavior = false;
            this.listView.View = System.Windows.Forms.View.Details;
            this.listView.DragDrop += new System.Windows.Forms.DragEventHandler(this.listView_DragDrop);
            this.listView.DragEnter += new System.Windows.Forms.DragEventHandler(this.listView_DragEnter);
            this.listView.SelectedIndexChanged += new System.EventHandler(this.listView_SelectedIndexChanged);
            // 
            // columnName
            // 
            resources.ApplyResources(this.columnName, "columnName");
            // 
            // columnSize
            // 
            resources.ApplyResources(this.columnSize, "columnSize");
            // 
            // imageListConversion
            // 
            this.imageListConversion.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListConversion.ImageStream")));
            this.imageListConversion.TransparentColor = System.Drawing.Color.Transparent;
            this.imageListConversion.Images.SetKeyName(0, "ConvertWaiting.ico");
            this.imageListConversion.Images.SetKeyName(1, "ConvertCompleted.ico");
            this.imageListConversion.Images.SetKeyName(2, "ConvertFailed.ico");
            this.imageListConversion.Images.SetKeyName(3, "ConvertWorking1.ico");
            this.imageListConversion.Images.SetKeyName(4, "ConvertWorking2.ico");
            this.imageListConversion.Images.SetKeyName(5, "ConvertWorking3.ico");
            this.imageListConversion.Images.SetKeyName(6, "ConvertWorking4.ico");
            // 
            // contextMenuStrip
            // 
            this.contextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.revealInExplorerToolStripMenuItem,
            this.previewToolStripMenuItem,
            this.addToITunesToolStripMenuItem,
            this.toolStripSeparator3,
            this.removeToolStripMenuItem});
            this.contextMenuStrip.Name = "contextMenuStrip";
            resources.ApplyResources(this.contextMenuStrip, "contextMenuStrip");
            // 
            // revealInExplorerToolStripMenuItem
            // 
            resources.ApplyResources(this.revealInExplorerToolStripMenuItem, "revealInExplorerToolStripMenuItem");
            this.revealInExplorerToolStripMenuItem.Name = "revealInExplorerToolStripMenuItem";
            this.revealInExplorerToolStripMenuItem.Click += new System.EventHandler(this.revealInExplorerToolStripMenuItem_Click);
            // 
            // previewToolStripMenuItem
            // 
            resources.ApplyResources(this.previewToolStripMenuItem, "previewToolStripMenuItem");
            this.previewToolStripMenuItem.Name = "previewToolStripMenuItem";
            this.previewToolStripMenuItem.Click += new System.EventHandler(this.previewToolStripMenuItem_Click);
            // 
            // addToITunesToolStripMenuItem
            // 
            resources.ApplyResources(this.addToITunesToolStripMenuItem, "addToITunesToolStripMenuItem");
            this.addToITunesToolStripMenuItem.Name = "addToITunesToolStripMenuItem";
            this.addToITunesToolStripMenuItem.Click += new System.EventHandler(this.addToITunesToolStripMenuItem_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            resources.ApplyResources(this.toolStripSeparator3, "toolStripSeparator3");
            // 
            // removeToolStripMenuItem
            // 
            resources.ApplyResources(this.removeToolStripMenuItem, "removeToolStripMenuItem");
            this.removeToolStripMenuItem.Name = "removeToolStripMenuItem";
            this.removeToolStripMenuItem.Click += new System.EventHandler(this.removeToolStripMenuItem_Click);
            // 
            // openFileDialog
            // 
            resources.ApplyResources(this.openFileDialog, "openFileDialog");
            // 
            // convertWorker
            // 
            this.convertWorker.WorkerReportsProgress = true;
            this.convertWorker.WorkerSupportsCancellation = true;
            this.convertWorker.DoWork += new System.ComponentModel.DoWorkEventHandler(this.convertWorker_DoWork);
            // 
            // timerConvert
            // 
            this.timerConvert.Interval = 500;
            this.timerConvert.Tick += new System.EventHandler(this.timerConvert_Tick);
            // 
            // updateCheck
            // 
            this.updateCheck.DoWork += new System.ComponentModel.DoWorkEventHandler(this.updateCheck_DoWork);
            // 
            // timerRegister
            // 
            this.timerRegister.Interval = 3600000;
            this.timerRegister.Tick += new System.EventHandler(this.timerRegister_Tick);
            // 
            // MoviePodForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.listView);
            this.Controls.Add(this.statusStrip);
            this.Controls.Add(this.toolStrip);
            this.DataBindings.Add(new System.Windows.Forms.Binding("StartPosition", global::MoviePod.Properties.Settings.Default, "windowPosition", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.Name = "MoviePodForm";
            this.StartPosition = global::MoviePod.Properties.Settings.Default.windowPosition;
            this.toolStrip.ResumeLayout(false);
            this.toolStrip.PerformLayout();
            this.statusStrip.ResumeLayout(false);
            this.statusStrip.PerformLayout();
            this.contextMenuStrip.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

		}

		#endregion
	}
}
