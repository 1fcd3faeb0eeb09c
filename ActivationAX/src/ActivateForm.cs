/*
 * A Windows form that activates a license in one of two ways: it sends a license id to an
 * activation web service, or it checks a key the user pastes in. Either way it sets shared static
 * fields on Activation, then calls Activation.writeLicenseFile. If that call returns true, the
 * form closes. If it returns false, activationState goes back to notActivated. A link and one web
 * service reply open an activation web page on a separate thread.
 */
using System;
using System.Windows.Forms;
using System.Threading;
using ActivationAX.com.mapinxl.WebService;
using com.aldaza.cdax;

namespace ActivationAX
{
	public class ActivateForm : System.Windows.Forms.Form
	{
		#region WinForm_Variables
		private System.ComponentModel.IContainer components;

		private System.Windows.Forms.TabControl tabControl1;
		private System.Windows.Forms.TabPage tabInternetActivation;
		private System.Windows.Forms.TabPage tabManualActivation;

		private System.Windows.Forms.TextBox manualKeyText;
		private System.Windows.Forms.Button manualActivateBtn;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label manualResLabel;
		private System.Windows.Forms.LinkLabel linkToMapInXLActivation;
		private System.Windows.Forms.Button internetActivateBtn;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label internetResLabel;
		private System.Windows.Forms.PictureBox pictureBox1;
		private System.Windows.Forms.Label label2;
		/// <summary>
		/// Public, unlike most controls here, so code outside the form can read or set the license
		/// id box directly.
		/// </summary>
		public System.Windows.Forms.TextBox internetLicenseIdBox;
		private System.Windows.Forms.TabPage tabDemo;
		private System.Windows.Forms.TextBox demoPasswordText;
		private System.Windows.Forms.TextBox demoUsernameText;
		private System.Windows.Forms.Label label8;
		private System.Windows.Forms.Label label7;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.TextBox demoEmailText;
		private System.Windows.Forms.Label label9;
		private System.Windows.Forms.Button demoActivateBtn;
		private System.Windows.Forms.Label label10;
		private System.Windows.Forms.ComboBox demoOriginCB;

		/// <summary>
		/// Address opened by launchActivationLink, both from the link label and when the service
		/// reports an already activated product.
		/// </summary>
		private static string _activationLink = "http://www.vendor.example/secure/license";
		/// <summary>
		/// Public result line for the internet tab; the response switch writes each outcome here.
		/// </summary>
		public System.Windows.Forms.Label labelInternetActivationResult;
		#endregion
            
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if (disposing)
			{
				if(components != null) components.Dispose();		
			}
			base.Dispose( disposing );
		}

		#region WinForm code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ActivateForm));
			this.tabControl1 = new System.Windows.Forms.TabControl();
			this.tabInternetActivation = new System.Windows.Forms.TabPage();
			this.labelInternetActivationResult = new System.Windows.Forms.Label();
			this.internetResLabel = new System.Windows.Forms.Label();
			this.internetLicenseIdBox = new System.Windows.Forms.TextBox();
			this.internetActivateBtn = new System.Windows.Forms.Button();
			this.label3 = new System.Windows.Forms.Label();
			this.tabManualActivation = new System.Windows.Forms.TabPage();
			this.label2 = new System.Windows.Forms.Label();
			this.manualResLabel = new System.Windows.Forms.Label();
			this.linkToMapInXLActivation = new System.Windows.Forms.LinkLabel();
			this.label1 = new System.Windows.Forms.Label();
			this.manualKeyText = new System.Windows.Forms.TextBox();
			this.manualActivateBtn = new System.Windows.Forms.Button();
			this.tabDemo = new System.Windows.Forms.TabPage();
			this.label10 = new System.Windows.Forms.Label();
			this.demoOriginCB = new System.Windows.Forms.ComboBox();
			this.demoActivateBtn = new System.Windows.Forms.Button();
			this.label9 = new System.Windows.Forms.Label();
			this.demoEmailText = new System.Windows.Forms.TextBox();
			this.demoPasswordText = new System.Windows.Forms.TextBox();
			this.demoUsernameText = new System.Windows.Forms.TextBox();
			this.label8 = new System.Windows.Forms.Label();
			this.label7 = new System.Windows.Forms.Label();
			this.label6 = new System.Windows.Forms.Label();
			this.label5 = new System.Windows.Forms.Label();
			this.pictureBox1 = new System.Windows.Forms.PictureBox();
			this.tabControl1.SuspendLayout();
			this.tabInternetActivation.SuspendLayout();
			this.tabManualActivation.SuspendLayout();
			this.tabDemo.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
			this.SuspendLayout();
			// 
			// tabControl1
			// 
			this.tabControl1.Controls.Add(this.tabInternetActivation);
			this.tabControl1.Controls.Add(this.tabManualActivation);
			this.tabControl1.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.tabControl1.Location = new System.Drawing.Point(0, 73);
			this.tabControl1.Name = "tabControl1";
			this.tabControl1.SelectedIndex = 0;
			this.tabControl1.Size = new System.Drawing.Size(502, 230);
			this.tabControl1.TabIndex = 0;
			// 
			// tabInternetActivation
			// 
			this.tabInternetActivation.Controls.Add(this.labelInternetActivationResult);
			this.tabInternetActivation.Controls.Add(this.internetResLabel);
			this.tabInternetActivation.Controls.Add(this.internetLicenseIdBox);
			this.tabInternetActivation.Controls.Add(this.internetActivateBtn);
			this.tabInternetActivation.Controls.Add(this.label3);
			this.tabInternetActivation.Location = new System.Drawing.Point(4, 22);
			this.tabInternetActivation.Name = "tabInternetActivation";
			this.tabInternetActivation.Padding = new System.Windows.Forms.Padding(3);
			this.tabInternetActivation.Size = new System.Drawing.Size(494, 204);
			this.tabInternetActivation.TabIndex = 0;
			this.tabInternetActivation.Text = "Activation";
			this.tabInternetActivation.UseVisualStyleBackColor = true;
			// 
			// labelInternetActivationResult
			// 
			this.labelInternetActivationResult.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.labelInternetActivationResult.Location = new System.Drawing.Point(0, 176);
			this.labelInternetActivationResult.Name = "labelInternetActivationResult";
			this.labelInternetActivationResult.Size = new System.Drawing.Size(494, 23);
			this.labelInternetActivationResult.TabIndex = 11;
			this.labelInternetActivationResult.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// internetResLabel
			// 
			this.internetResLabel.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.internetResLabel.Location = new System.Drawing.Point(30, 60);
			this.internetResLabel.Name = "internetResLabel";
			this.internetResLabel.Size = new System.Drawing.Size(435, 50);
			this.internetResLabel.TabIndex = 10;
			this.internetResLabel.Text = "Specify your License id that you\'ve received by email. MapInXL will automatically activate your product on-line.";
			this.internetResLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// internetLicenseIdBox
			// 
			this.internetLicenseIdBox.Location = new System.Drawing.Point(110, 130);
			this.internetLicenseIdBox.Multiline = true;
			this.internetLicenseIdBox.Name = "internetLicenseIdBox";
			this.internetLicenseIdBox.Size = new System.Drawing.Size(161, 23);
			this.internetLicenseIdBox.TabIndex = 9;
			this.internetLicenseIdBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// internetActivateBtn
			// 
			this.internetActivateBtn.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.internetActivateBtn.Location = new System.Drawing.Point(277, 130);
			this.internetActivateBtn.Name = "internetActivateBtn";
			this.internetActivateBtn.Size = new System.Drawing.Size(112, 24);
			this.internetActivateBtn.TabIndex = 7;
			this.internetActivateBtn.Text = "Activate";
			this.internetActivateBtn.UseVisualStyleBackColor = true;
			this.internetActivateBtn.Click += new System.EventHandler(this.internetActivateBtn_Click);
			// 
			// label3
			// 
			this.label3.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label3.Location = new System.Drawing.Point(3, 37);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(491, 13);
			this.label3.TabIndex = 0;
			this.label3.Text = "Please make sure you are connected to the Internet before activating your license";
			this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// tabManualActivation
			// 
			this.tabManualActivation.Controls.Add(this.label2);
			this.tabManualActivation.Controls.Add(this.manualResLabel);
			this.tabManualActivation.Controls.Add(this.linkToMapInXLActivation);
			this.tabManualActivation.Controls.Add(this.label1);
			this.tabManualActivation.Controls.Add(this.manualKeyText);
			this.tabManualActivation.Controls.Add(this.manualActivateBtn);
			this.tabManualActivation.Location = new System.Drawing.Point(4, 22);
			this.tabManualActivation.Name = "tabManualActivation";
			this.tabManualActivation.Padding = new System.Windows.Forms.Padding(3);
			this.tabManualActivation.Size = new System.Drawing.Size(494, 204);
			this.tabManualActivation.TabIndex = 1;
			this.tabManualActivation.Text = "Manual Activation";
			this.tabManualActivation.UseVisualStyleBackColor = true;
			// 
			// label2
			// 
			this.label2.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label2.Location = new System.Drawing.Point(0, 42);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(494, 23);
			this.label2.TabIndex = 10;
			this.label2.Text = "Register your product on this web page. You will receive your activation key.";
			this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// manualResLabel
			// 
			this.manualResLabel.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.manualResLabel.Location = new System.Drawing.Point(3, 102);
			this.manualResLabel.Name = "manualResLabel";
			this.manualResLabel.Size = new System.Drawing.Size(488, 13);
			this.manualResLabel.TabIndex = 9;
			this.manualResLabel.Text = "Enter your Activation Key to validate your product";
			this.manualResLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// linkToMapInXLActivation
			// 
			this.linkToMapInXLActivation.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.linkToMapInXLActivation.Location = new System.Drawing.Point(3, 24);
			this.linkToMapInXLActivation.Name = "linkToMapInXLActivation";
			this.linkToMapInXLActivation.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.linkToMapInXLActivation.Size = new System.Drawing.Size(491, 13);
			this.linkToMapInXLActivation.TabIndex = 8;
			this.linkToMapInXLActivation.TabStop = true;
			this.linkToMapInXLActivation.Text = "http://www.vendor.example/secure/license/generate";
			this.linkToMapInXLActivation.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.linkToMapInXLActivation.VisitedLinkColor = System.Drawing.Color.Blue;
			this.linkToMapInXLActivation.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkToMapInXLActivation_LinkClicked);
			// 
			// label1
			// 
			this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.label1.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label1.Location = new System.Drawing.Point(3, 5);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(488, 13);
			this.label1.TabIndex = 7;
			this.label1.Text = "Click on the link below to get your Activation Key on MapInXL WebSite";
			this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// manualKeyText
			// 
			this.manualKeyText.Location = new System.Drawing.Point(6, 120);
			this.manualKeyText.Multiline = true;
			this.manualKeyText.Name = "manualKeyText";
			this.manualKeyText.Size = new System.Drawing.Size(482, 51);
			this.manualKeyText.TabIndex = 6;
			// 
			// manualActivateBtn
			// 
			this.manualActivateBtn.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.manualActivateBtn.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.manualActivateBtn.Location = new System.Drawing.Point(3, 171);
			this.manualActivateBtn.Name = "manualActivateBtn";
			this.manualActivateBtn.Size = new System.Drawing.Size(488, 30);
			this.manualActivateBtn.TabIndex = 4;
			this.manualActivateBtn.Text = "Activate";
			this.manualActivateBtn.UseVisualStyleBackColor = true;
			this.manualActivateBtn.Click += new System.EventHandler(this.manualActivateBtn_Click);
			// 
			// tabDemo
			// 
			this.tabDemo.Controls.Add(this.label10);
			this.tabDemo.Controls.Add(this.demoOriginCB);
			this.tabDemo.Controls.Add(this.demoActivateBtn);
			this.tabDemo.Controls.Add(this.label9);
			this.tabDemo.Controls.Add(this.demoEmailText);
			this.tabDemo.Controls.Add(this.demoPasswordText);
			this.tabDemo.Controls.Add(this.demoUsernameText);
			this.tabDemo.Controls.Add(this.label8);
			this.tabDemo.Controls.Add(this.label7);
			this.tabDemo.Controls.Add(this.label6);
			this.tabDemo.Controls.Add(this.label5);
			this.tabDemo.Location = new System.Drawing.Point(4, 22);
			this.tabDemo.Name = "tabDemo";
			this.tabDemo.Padding = new System.Windows.Forms.Padding(3);
			this.tabDemo.Size = new System.Drawing.Size(494, 204);
			this.tabDemo.TabIndex = 2;
			this.tabDemo.Text = "Demo";
			this.tabDemo.UseVisualStyleBackColor = true;
			// 
			// label10
			// 
			this.label10.AutoSize = true;
			this.label10.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label10.Location = new System.Drawing.Point(118, 140);
			this.label10.Name = "label10";
			this.label10.Size = new System.Drawing.Size(41, 14);
			this.label10.TabIndex = 10;
			this.label10.Text = "Origin :";
			// 
			// demoOriginCB
			// 
			this.demoOriginCB.FormattingEnabled = true;
			this.demoOriginCB.Items.AddRange(new object[] {
            "Choose...",
            "Ad (bizjournals.com)",
            "Search engine",
            "Press Article",
            "Emailing",
            "Friend or Colleague",
            "Other"});
			this.demoOriginCB.Location = new System.Drawing.Point(229, 137);
			this.demoOriginCB.Name = "demoOriginCB";
			this.demoOriginCB.Size = new System.Drawing.Size(121, 21);
			this.demoOriginCB.TabIndex = 9;
			// 
			// demoActivateBtn
			// 
			this.demoActivateBtn.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.demoActivateBtn.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.demoActivateBtn.Location = new System.Drawing.Point(3, 171);
			this.demoActivateBtn.Name = "demoActivateBtn";
			this.demoActivateBtn.Size = new System.Drawing.Size(488, 30);
			this.demoActivateBtn.TabIndex = 8;
			this.demoActivateBtn.Text = "Activate";
			this.demoActivateBtn.UseVisualStyleBackColor = true;
			this.demoActivateBtn.Click += new System.EventHandler(this.demoActivateBtn_Click);
			// 
			// label9
			// 
			this.label9.AutoSize = true;
			this.label9.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label9.Location = new System.Drawing.Point(60, 29);
			this.label9.Name = "label9";
			this.label9.Size = new System.Drawing.Size(390, 14);
			this.label9.TabIndex = 7;
			this.label9.Text = "You will receive your informations and licence number on email address below.";
			// 
			// demoEmailText
			// 
			this.demoEmailText.Location = new System.Drawing.Point(229, 110);
			this.demoEmailText.Name = "demoEmailText";
			this.demoEmailText.Size = new System.Drawing.Size(154, 20);
			this.demoEmailText.TabIndex = 6;
			// 
			// demoPasswordText
			// 
			this.demoPasswordText.Location = new System.Drawing.Point(229, 84);
			this.demoPasswordText.Name = "demoPasswordText";
			this.demoPasswordText.Size = new System.Drawing.Size(154, 20);
			this.demoPasswordText.TabIndex = 5;
			this.demoPasswordText.UseSystemPasswordChar = true;
			// 
			// demoUsernameText
			// 
			this.demoUsernameText.Location = new System.Drawing.Point(229, 58);
			this.demoUsernameText.Name = "demoUsernameText";
			this.demoUsernameText.Size = new System.Drawing.Size(154, 20);
			this.demoUsernameText.TabIndex = 4;
			// 
			// label8
			// 
			this.label8.AutoSize = true;
			this.label8.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label8.Location = new System.Drawing.Point(118, 113);
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size(41, 14);
			this.label8.TabIndex = 3;
			this.label8.Text = "E-Mail :";
			// 
			// label7
			// 
			this.label7.AutoSize = true;
			this.label7.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label7.Location = new System.Drawing.Point(118, 87);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(63, 14);
			this.label7.TabIndex = 2;
			this.label7.Text = "Password :";
			// 
			// label6
			// 
			this.label6.AutoSize = true;
			this.label6.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label6.Location = new System.Drawing.Point(118, 61);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(62, 14);
			this.label6.TabIndex = 1;
			this.label6.Text = "Username :";
			// 
			// label5
			// 
			this.label5.AutoSize = true;
			this.label5.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label5.Location = new System.Drawing.Point(115, 11);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(277, 14);
			this.label5.TabIndex = 0;
			this.label5.Text = "Enter your informations and activate your demo version.";
			// 
			// pictureBox1
			// 
			this.pictureBox1.Dock = System.Windows.Forms.DockStyle.Top;
			this.pictureBox1.ErrorImage = null;
			this.pictureBox1.Image = global::ActivationAX.Properties.Resources.VisuelFenetreResume2;
			this.pictureBox1.Location = new System.Drawing.Point(0, 0);
			this.pictureBox1.Name = "pictureBox1";
			this.pictureBox1.Size = new System.Drawing.Size(502, 72);
			this.pictureBox1.TabIndex = 1;
			this.pictureBox1.TabStop = false;
			// 
			// ActivateForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.AutoSize = true;
			this.ClientSize = new System.Drawing.Size(502, 303);
			this.Controls.Add(this.pictureBox1);
			this.Controls.Add(this.tabControl1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.Name = "ActivateForm";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "MapInXL Activation";
			this.TopMost = true;
			this.tabControl1.ResumeLayout(false);
			this.tabInternetActivation.ResumeLayout(false);
			this.tabInternetActivation.PerformLayout();
			this.tabManualActivation.ResumeLayout(false);
			this.tabManualActivation.PerformLayout();
			this.tabDemo.ResumeLayout(false);
			this.tabDemo.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
			this.ResumeLayout(false);
		}
		#endregion

		#region originCb selected index

		/// <summary>
		/// Maps the origin combo box position to a short code. Index 1 gives "ad" and index 6 gives
		/// "other". Index 0 ("Choose...") or -1 (no selection) falls to default and returns an
		/// empty string.
		/// </summary>
		public string getSelectedOrigin()
		{
			switch (demoOriginCB.SelectedIndex)
			{
				case 1: return "ad";
				case 2: return "search";
				case 3: return "press";
				case 4: return "email";
				case 5: return "friend";
				case 6: return "other";
				default: return "";
			}
		}

		#endregion
		
		public ActivateForm()
		{
			
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			ToolTip toolTip = new ToolTip(new System.ComponentModel.Container());
			toolTip.SetToolTip(this.internetResLabel, "You can find your Activation Key in an MapInXL EMail or on the website");


			// Starting on the "Choose..." entry means getSelectedOrigin returns "" until the user
			// picks a real origin.
			this.demoOriginCB.SelectedIndex = 0;
			this.CenterToParent();

		}

		//
		//Manual Activation
		//
		private void manualActivateBtn_Click(object sender, System.EventArgs e)
		{
			
			// Trimming drops stray spaces or line breaks picked up when the key is pasted into the
			// multiline box.
			string manualActivationKey = manualKeyText.Text.Trim();

			// The branches below read Activation.timeLeft and Activation.activationDate only after
			// this call has returned true.
			if (Activation.decryptManualActivationKey(manualActivationKey) == true)
			{
				// A positive timeLeft marks a demo key; zero or a negative value takes the full
				// version path.
				if (Activation.timeLeft > 0)  // Demo license
				{
					TimeSpan t = new TimeSpan(1,0,0,0);  //1 day
					
					DateTime yesterday = DateTime.Today - t;

					// A demo key counts only if its date is today or yesterday. If today is the
					// 10th, the 10th and the 9th pass and the 8th fails. This is exact DateTime
					// equality, so activationDate must have no time of day.
					if (Activation.activationDate == DateTime.Today || Activation.activationDate == yesterday)
					{
						Activation.activationState = Activation.ActivationState.activatedDemo;
						if (Activation.writeLicenseFile() == true)
						{
							manualActivateBtn.Enabled = false;
							manualResLabel.Text = "Your demo license has been successfully activated.";
							manualResLabel.ForeColor = System.Drawing.Color.Green;
							MessageBox.Show("Your demo license has been successfully activated.\r\n", "MapInXL Activation");
							this.Close();
						}
						else
						{
							// The state is set before the write, so a failed write must undo it
							// here or a later reader would see an activated state.
							Activation.activationState = Activation.ActivationState.notActivated;
							MessageBox.Show("Can't write activation file, please contact MapInXL support.", "MapInXL Activation");
						}
					}
					else
					{
						Activation.activationState = Activation.ActivationState.notActivated;
						MessageBox.Show("Your activation key is out-of-date", "MapInXL Activation");
					}
				}
				else  // Full version license
				{
					Activation.activationState = Activation.ActivationState.fullVersion;
					if (Activation.writeLicenseFile() == true)
					{
						manualActivateBtn.Enabled = false;
						manualResLabel.Text = "Your license has been successfully activated.";
						manualResLabel.ForeColor = System.Drawing.Color.Green;
						MessageBox.Show("Your license has been successfully activated, click to continue.", "MapInXL Activation");
						this.Close();
					}
					else
					{
						Activation.activationState = Activation.ActivationState.notActivated;
						MessageBox.Show("Can't write activation file, please contact MapInXL support.", "MapInXL Activation");
					}
				}
			}
			else
			{
				MessageBox.Show("Invalid Activation key, please contact MapInXL support", "MapInXL Activation");
				// On a bad key the button caption changes, not manualResLabel, so the button shows
				// the retry hint.
				manualActivateBtn.Text = "Invalid Activation key, please try again";
			}
		}

		//
		// Internet Automatic Activation
		//
		private void internetActivateBtn_Click(object sender, System.EventArgs e)
		{
			bool unknownResponse;
			unknownResponse=false;

			// Call Internet Webservice
			MapInXLApiv5Service service = new MapInXLApiv5Service();
			string response="";

			string tempResponse="";
			int responseBase=0;

			string tempLifeTime="";
			int lifeTime=0;
			
			try
			{
				this.Cursor = Cursors.WaitCursor;

				// The id goes into the shared Activation.licenceId before the service call, so it
				// stays set even when activation fails.
				Activation.licenceId = this.internetLicenseIdBox.Text.Trim();

				// This is a synchronous call on the UI thread, which is why the wait cursor is
				// shown above.
				response = service.OnlineActivation(CdAX.computerCode,Activation.licenceId,Activation.getProductVersion());

				try
				{
					// The first two characters are the status code, so "-3" parses to -3 and "00"
					// to 0. If the reply is null or shorter than two characters, an exception is
					// thrown and caught below.
					tempResponse = response.Substring(0,2);
					responseBase = int.Parse(tempResponse);
				}
				catch (Exception)
				{
					unknownResponse = true;
				}

				if (unknownResponse == false)
				{
					try
					{
						// Characters 2 to 4 hold the lifetime. For "00030" that gives responseBase
						// 0 and lifeTime 30. A reply shorter than five characters sets
						// unknownResponse.
						tempLifeTime = response.Substring(2,3);
						lifeTime = int.Parse(tempLifeTime);
					}
						catch (Exception)
					{
						unknownResponse = true;
					}
				}

				if (unknownResponse == true)
				{
					// -1 matches no case, so any reply that cannot be parsed ends up in the
					// default branch.
					responseBase=-1;
					lifeTime=0;
				}

				switch (responseBase)
				{
					case 0:  // Response OK
					{
						// A positive lifetime makes this a demo that starts today with timeLeft =
						// lifeTime. Zero, or a parsed negative such as "-05", takes the full
						// version branch.
						if (lifeTime > 0)
						{
							Activation.activationState = Activation.ActivationState.activatedDemo;
							Activation.activationDate = DateTime.Today;
							Activation.timeLeft = lifeTime;
							if (Activation.writeLicenseFile() == true)
							{
								internetActivateBtn.Enabled = false;
								labelInternetActivationResult.Text = "Your demo license has been successfully activated.";
								labelInternetActivationResult.ForeColor = System.Drawing.Color.Green;
	MessageBox.Show("Your demo license has been successfully activated.\r\n", "MapInXL Activation");
								this.Close();
							}
							else
							{
								Activation.activationState = Activation.ActivationState.notActivated;
								MessageBox.Show("Can't write activation file, please contact MapInXL support.", "MapInXL Activation");
							}
						}
						else
						{
							Activation.activationState = Activation.ActivationState.fullVersion;
							if (Activation.writeLicenseFile() == true)
							{
								internetActivateBtn.Enabled = false;
								labelInternetActivationResult.Text = "Your license has been successfully activated.";
								labelInternetActivationResult.ForeColor = System.Drawing.Color.Green;
								MessageBox.Show("Your license has been successfully activated.\r\n", "MapInXL Activation");
								this.Close();
							}
							else
							{
								Activation.activationState = Activation.ActivationState.notActivated;
								MessageBox.Show("Can't write activation file, please contact MapInXL support.", "MapInXL Activation");
							}
						}
						break;
					}
					case -3:			// Unknow License Id
					{
						MessageBox.Show("Unknown License id", "MapInXL Activation");
						labelInternetActivationResult.Text="Unknow License Id, please try again";
						break;
					}
					case -4:			// Your product is already activated on MapInXL website
					{
						MessageBox.Show("Your product is already activated on MapInXL website.\r\nPlease contact MapInXL support to regenerate your key.\r\nYou will be redirected to MapInXL web page.", "MapInXL Activation");
						labelInternetActivationResult.Text="your product is already activated on MapInXL website";
						// The page opens on its own thread, so this handler returns without
						// waiting for Process.Start.
						new System.Threading.Thread(launchActivationLink).Start();
						break;
					}
					case -5:			// Internal error, please contact MaxInXL support
					{
						MessageBox.Show("Internal error, please contact MaxInXL support", "MapInXL Activation");
						labelInternetActivationResult.Text="Internal error, please contact MaxInXL support";
						break;
					}
					case -6:			// Invalid License id, please contact MapInXL support
					{
						MessageBox.Show("Invalid License id, please contact MapInXL support", "MapInXL Activation");
						labelInternetActivationResult.Text="Invalid License id, please try again";
						break;
					}
					case -7:			// Expired License id
					{
						MessageBox.Show("Expired License id, please go to http://www.vendor.example to order a full copy.", "MapInXL Activation");
						labelInternetActivationResult.Text="Expired License id, please go to http://www.vendor.example to order a full copy.";
						break;
					}
					default:			// unknow response, return code
					{
						MessageBox.Show("Activation error, please try again or contact MapInXL support", "MapInXL Activation");
						labelInternetActivationResult.Text="Activation error, please try again or contact MapInXL support";
						break;
					}
				}
				// This line is reached after every switch outcome, including the cases that
				// already called Close.
				this.Cursor = Cursors.Default;
			}
			catch (Exception excep)
			{
				// Catches failures from the service call, such as network or SOAP errors, and any
				// exception thrown by writeLicenseFile. It also restores the cursor that the try
				// block would otherwise leave as the wait cursor.
				MessageBox.Show(excep.Message, "Error from Activation Web Service. Please verify your Internet connection or try later.");
				this.Cursor = Cursors.Default;
			}
		}

		#region links actions

		private void linkToMapInXLActivation_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			new System.Threading.Thread(launchActivationLink).Start();
		}

        public static void launchActivationLink()
        {
            // Starting a process with an address string depends on shell execution to open it in
            // the default handler.
            System.Diagnostics.Process.Start(_activationLink);
        }

		#endregion

		#region demo

		private void demoActivateBtn_Click(object sender, System.EventArgs e)
		{
		}
		#endregion

	}
}
