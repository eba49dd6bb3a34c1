/*
 * Shows a fixed-size registration reminder dialog whose texts come from resource format strings,
 * filled in with the product name and version. The caller reads DialogResult afterwards: it is No
 * unless the already-registered button closes the form, which sets Yes. The register button opens
 * the product URL from user settings before closing.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Text;
using System.Windows.Forms;
using System.Diagnostics;
using System.Resources;
using MoviePod.Properties;

namespace MoviePod
{
	public class RegisterForm : Form
	{
		private Button buttonRegister;
		private Button buttonLater;
		private Label labelTitle;
		private Label labelPleaseRegister;
		private Label labelRegisterDetail;
		private Label labelFreeUpgrades;
		private Button buttonAlreadyRegistered;
		private IContainer components;

		private PictureBox pictureBoxProduct;

		// constructor
		public RegisterForm()
		{
			InitializeComponent();

			// Set after InitializeComponent so that every way of closing, apart from the
			// already-registered button, reports No to the caller.
			DialogResult = System.Windows.Forms.DialogResult.No;

			ResourceManager resMgr = new ResourceManager("MoviePod.Properties.Resources",
									this.GetType().Assembly);

			// The product name is the {0} argument of every message, and the title also gets
			// Application.ProductVersion as {1}.
			string strProduct = resMgr.GetString("strProduct");

			// display set as paragraphs
			labelTitle.Text = 
				string.Format(resMgr.GetString("strMoviePodUnregistered"),
				strProduct, Application.ProductVersion);

			labelPleaseRegister.Text =
				string.Format(resMgr.GetString("strPleaseRegister"),
				strProduct);

			labelRegisterDetail.Text =
				string.Format(resMgr.GetString("strRegisterDetail"), 
				strProduct);

			labelFreeUpgrades.Text = 
				string.Format(resMgr.GetString("strFreeUpgrades"), 
				strProduct);

			// These captions replace the placeholder texts set in InitializeComponent.
			buttonAlreadyRegistered.Text = resMgr.GetString("strAlreadyRegistered");
			buttonLater.Text = resMgr.GetString("strLater");
			buttonRegister.Text = resMgr.GetString("strRegister");
		}

		private void buttonLater_Click(object sender, EventArgs e)
		{
			this.Close();
		}

		private void buttonRegister_Click(object sender, EventArgs e)
		{
			// go to web site
			DesktopOpener.Open(Settings.Default.productURL);
			// Close runs only after the browser launch returns, so if the opener throws, the
			// dialog stays open.
			this.Close();
		}

		private void buttonAlreadyRegistered_Click(object sender, EventArgs e)
		{
			// Later and Register leave the No set in the constructor.
			DialogResult = System.Windows.Forms.DialogResult.Yes;
			this.Close();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.buttonRegister = new System.Windows.Forms.Button();
			this.buttonLater = new System.Windows.Forms.Button();
			this.buttonAlreadyRegistered = new System.Windows.Forms.Button();
			this.labelTitle = new System.Windows.Forms.Label();
			this.labelPleaseRegister = new System.Windows.Forms.Label();
			this.labelRegisterDetail = new System.Windows.Forms.Label();
			this.labelFreeUpgrades = new System.Windows.Forms.Label();
			this.pictureBoxProduct = new System.Windows.Forms.PictureBox();
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxProduct)).BeginInit();
			this.SuspendLayout();
			// 
			// buttonRegister
			// 
			this.buttonRegister.Location = new System.Drawing.Point(366, 160);
			this.buttonRegister.Name = "buttonRegister";
			this.buttonRegister.Size = new System.Drawing.Size(75, 23);
			this.buttonRegister.TabIndex = 0;
			this.buttonRegister.Text = "register";
			this.buttonRegister.UseVisualStyleBackColor = true;
			this.buttonRegister.Click += new System.EventHandler(this.buttonRegister_Click);
			// 
			// buttonLater
			// 
			this.buttonLater.Location = new System.Drawing.Point(285, 160);
			this.buttonLater.Name = "buttonLater";
			this.buttonLater.Size = new System.Drawing.Size(75, 23);
			this.buttonLater.TabIndex = 1;
			this.buttonLater.Text = "later";
			this.buttonLater.UseVisualStyleBackColor = true;
			this.buttonLater.Click += new System.EventHandler(this.buttonLater_Click);
			// 
			// buttonAlreadyRegistered
			// 
			this.buttonAlreadyRegistered.Location = new System.Drawing.Point(87, 160);
			this.buttonAlreadyRegistered.Name = "buttonAlreadyRegistered";
			this.buttonAlreadyRegistered.Size = new System.Drawing.Size(139, 23);
			this.buttonAlreadyRegistered.TabIndex = 2;
			this.buttonAlreadyRegistered.Text = "already";
			this.buttonAlreadyRegistered.UseVisualStyleBackColor = true;
			this.buttonAlreadyRegistered.Click += new System.EventHandler(this.buttonAlreadyRegistered_Click);
			// 
			// labelTitle
			// 
			this.labelTitle.AutoSize = true;
			this.labelTitle.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.labelTitle.Location = new System.Drawing.Point(116, 9);
			this.labelTitle.Name = "labelTitle";
			this.labelTitle.Size = new System.Drawing.Size(35, 18);
			this.labelTitle.TabIndex = 3;
			this.labelTitle.Text = "title";
			// 
			// labelPleaseRegister
			// 
			this.labelPleaseRegister.Location = new System.Drawing.Point(116, 39);
			this.labelPleaseRegister.Name = "labelPleaseRegister";
			this.labelPleaseRegister.Size = new System.Drawing.Size(319, 29);
			this.labelPleaseRegister.TabIndex = 4;
			this.labelPleaseRegister.Text = "please";
			// 
			// labelRegisterDetail
			// 
			this.labelRegisterDetail.Location = new System.Drawing.Point(116, 68);
			this.labelRegisterDetail.Name = "labelRegisterDetail";
			this.labelRegisterDetail.Size = new System.Drawing.Size(319, 57);
			this.labelRegisterDetail.TabIndex = 5;
			this.labelRegisterDetail.Text = "details";
			// 
			// labelFreeUpgrades
			// 
			this.labelFreeUpgrades.Location = new System.Drawing.Point(116, 123);
			this.labelFreeUpgrades.Name = "labelFreeUpgrades";
			this.labelFreeUpgrades.Size = new System.Drawing.Size(319, 30);
			this.labelFreeUpgrades.TabIndex = 6;
			this.labelFreeUpgrades.Text = "upgrades";
			// 
			// pictureBoxProduct
			// 
			this.pictureBoxProduct.Image = global::MoviePod.Properties.Resources.imgProduct;
			this.pictureBoxProduct.Location = new System.Drawing.Point(12, 12);
			this.pictureBoxProduct.Name = "pictureBoxProduct";
			this.pictureBoxProduct.Size = new System.Drawing.Size(96, 138);
			this.pictureBoxProduct.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
			this.pictureBoxProduct.TabIndex = 7;
			this.pictureBoxProduct.TabStop = false;
			// 
			// RegisterForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(447, 191);
			this.Controls.Add(this.pictureBoxProduct);
			this.Controls.Add(this.labelFreeUpgrades);
			this.Controls.Add(this.labelRegisterDetail);
			this.Controls.Add(this.labelPleaseRegister);
			this.Controls.Add(this.labelTitle);
			this.Controls.Add(this.buttonAlreadyRegistered);
			this.Controls.Add(this.buttonLater);
			this.Controls.Add(this.buttonRegister);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
			this.Name = "RegisterForm";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxProduct)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
	}
}
