using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;

namespace HaspAssistant
{
	public partial class MainForm
	{
		[System.Diagnostics.DebuggerNonUserCode]
		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		[System.Diagnostics.DebuggerStepThrough]
		void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resourceManager = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
			this._textBoxRunAsService = new System.Windows.Forms.TextBox();
			this._buttonExit = new System.Windows.Forms.Button();
			this._checkboxRunOnWindows = new System.Windows.Forms.CheckBox();
			this._checkboxRunAsService = new System.Windows.Forms.CheckBox();
			this._textBoxRunOnWindows = new System.Windows.Forms.TextBox();
			this._linkElvoraMain = new System.Windows.Forms.LinkLabel();
			this._pictureAvatar = new System.Windows.Forms.PictureBox();
			this.labelElvoraId = new System.Windows.Forms.Label();
			this.labelElvoraEmail = new System.Windows.Forms.Label();
			this.linkElvoraId = new System.Windows.Forms.LinkLabel();
			this.linkElvoraSwitch = new System.Windows.Forms.LinkLabel();
			this._radioAuthorizeElvora = new System.Windows.Forms.RadioButton();
			this._radioAuthorizeBranevo = new System.Windows.Forms.RadioButton();
			this.linkRequireLicence = new System.Windows.Forms.LinkLabel();
			this._radioNoAuthorize = new System.Windows.Forms.RadioButton();
			this._checkboxForwardPort = new System.Windows.Forms.CheckBox();
			this._textBoxForwardedPort = new System.Windows.Forms.TextBox();
			this.linkBranevoHome = new System.Windows.Forms.LinkLabel();
			((System.ComponentModel.ISupportInitialize)(this._pictureAvatar)).BeginInit();
			this.SuspendLayout();
			// 
			// _textBoxRunAsService
			// 
			this._textBoxRunAsService.Enabled = false;
			this._textBoxRunAsService.Location = new System.Drawing.Point(224, 82);
			this._textBoxRunAsService.Margin = new System.Windows.Forms.Padding(8, 7, 8, 7);
			this._textBoxRunAsService.Name = "_textBoxRunAsService";
			this._textBoxRunAsService.Size = new System.Drawing.Size(181, 22);
			this._textBoxRunAsService.TabIndex = 3;
			// 
			// _buttonExit
			// 
			this._buttonExit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this._buttonExit.Location = new System.Drawing.Point(325, 349);
			this._buttonExit.Margin = new System.Windows.Forms.Padding(8, 7, 8, 7);
			this._buttonExit.Name = "_buttonExit";
			this._buttonExit.Size = new System.Drawing.Size(100, 32);
			this._buttonExit.TabIndex = 4;
			this._buttonExit.Text = "Exit";
			this._buttonExit.UseVisualStyleBackColor = true;
			this._buttonExit.Click += new System.EventHandler(this.Button_Exit_Click);
			// 
			// _checkboxRunOnWindows
			// 
			this._checkboxRunOnWindows.AutoSize = true;
			this._checkboxRunOnWindows.Location = new System.Drawing.Point(47, 44);
			this._checkboxRunOnWindows.Margin = new System.Windows.Forms.Padding(8, 7, 8, 7);
			this._checkboxRunOnWindows.Name = "_checkboxRunOnWindows";
			this._checkboxRunOnWindows.Size = new System.Drawing.Size(86, 20);
			this._checkboxRunOnWindows.TabIndex = 0;
			this._checkboxRunOnWindows.Text = "Run after";
			this._checkboxRunOnWindows.UseVisualStyleBackColor = true;
			this._checkboxRunOnWindows.CheckedChanged += new System.EventHandler(this.Checkbox_runOnWindows_CheckedChanged);
			// 
			// _checkboxRunAsService
			// 
			this._checkboxRunAsService.AutoSize = true;
			this._checkboxRunAsService.Location = new System.Drawing.Point(47, 84);
			this._checkboxRunAsService.Margin = new System.Windows.Forms.Padding(8, 7, 8, 7);
			this._checkboxRunAsService.Name = "_checkboxRunAsService";
			this._checkboxRunAsService.Size = new System.Drawing.Size(119, 20);
			this._checkboxRunAsService.TabIndex = 2;
			this._checkboxRunAsService.Text = "Run as the service";
			this._checkboxRunAsService.UseVisualStyleBackColor = true;
			this._checkboxRunAsService.CheckedChanged += new System.EventHandler(this.Checkbox_runAsService_CheckedChanged);
			// 
			// _textBoxRunOnWindows
			// 
			this._textBoxRunOnWindows.Enabled = false;
			this._textBoxRunOnWindows.Location = new System.Drawing.Point(224, 44);
			this._textBoxRunOnWindows.Margin = new System.Windows.Forms.Padding(8, 7, 8, 7);
			this._textBoxRunOnWindows.Name = "_textBoxRunOnWindows";
			this._textBoxRunOnWindows.Size = new System.Drawing.Size(181, 22);
			this._textBoxRunOnWindows.TabIndex = 1;
			// 
			// _linkElvoraMain
			// 
			this._linkElvoraMain.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this._linkElvoraMain.AutoSize = true;
			this._linkElvoraMain.LinkColor = System.Drawing.Color.DodgerBlue;
			this._linkElvoraMain.Location = new System.Drawing.Point(273, 15);
			this._linkElvoraMain.Margin = new System.Windows.Forms.Padding(8, 0, 8, 0);
			this._linkElvoraMain.Name = "_linkElvoraMain";
			this._linkElvoraMain.Size = new System.Drawing.Size(132, 16);
			this._linkElvoraMain.TabIndex = 5;
			this._linkElvoraMain.TabStop = true;
			this._linkElvoraMain.Text = "Elvora home page";
			this._linkElvoraMain.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.LinkElvoraMain_LinkClicked);
			// 
			// _pictureAvatar
			// 
			this._pictureAvatar.Location = new System.Drawing.Point(47, 213);
			this._pictureAvatar.Name = "_pictureAvatar";
			this._pictureAvatar.Size = new System.Drawing.Size(48, 48);
			this._pictureAvatar.TabIndex = 8;
			this._pictureAvatar.TabStop = false;
			// 
			// labelElvoraId
			// 
			this.labelElvoraId.AutoSize = true;
			this.labelElvoraId.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
			this.labelElvoraId.Location = new System.Drawing.Point(101, 217);
			this.labelElvoraId.Name = "labelElvoraId";
			this.labelElvoraId.Size = new System.Drawing.Size(60, 20);
			this.labelElvoraId.TabIndex = 9;
			this.labelElvoraId.Text = "name";
			// 
			// labelElvoraEmail
			// 
			this.labelElvoraEmail.AutoSize = true;
			this.labelElvoraEmail.Location = new System.Drawing.Point(102, 241);
			this.labelElvoraEmail.Name = "labelElvoraEmail";
			this.labelElvoraEmail.Size = new System.Drawing.Size(26, 16);
			this.labelElvoraEmail.TabIndex = 10;
			this.labelElvoraEmail.Text = "...";
			// 
			// linkElvoraId
			// 
			this.linkElvoraId.AutoSize = true;
			this.linkElvoraId.LinkColor = System.Drawing.Color.DodgerBlue;
			this.linkElvoraId.Location = new System.Drawing.Point(43, 282);
			this.linkElvoraId.Name = "linkElvoraId";
			this.linkElvoraId.Size = new System.Drawing.Size(48, 16);
			this.linkElvoraId.TabIndex = 11;
			this.linkElvoraId.TabStop = true;
			this.linkElvoraId.Text = "Enter";
			this.linkElvoraId.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.LinkElvoraLogin_LinkClicked);
			// 
			// linkElvoraSwitch
			// 
			this.linkElvoraSwitch.AutoSize = true;
			this.linkElvoraSwitch.LinkColor = System.Drawing.Color.DodgerBlue;
			this.linkElvoraSwitch.Location = new System.Drawing.Point(44, 264);
			this.linkElvoraSwitch.Name = "linkElvoraSwitch";
			this.linkElvoraSwitch.Size = new System.Drawing.Size(172, 16);
			this.linkElvoraSwitch.TabIndex = 12;
			this.linkElvoraSwitch.TabStop = true;
			this.linkElvoraSwitch.Text = "Connect to another user";
			this.linkElvoraSwitch.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.LinkElvoraSwitch_LinkClicked);
			// 
			// _radioAuthorizeElvora
			// 
			this._radioAuthorizeElvora.AutoSize = true;
			this._radioAuthorizeElvora.Location = new System.Drawing.Point(32, 12);
			this._radioAuthorizeElvora.Name = "_radioAuthorizeElvora";
			this._radioAuthorizeElvora.Size = new System.Drawing.Size(162, 20);
			this._radioAuthorizeElvora.TabIndex = 13;
			this._radioAuthorizeElvora.TabStop = true;
			this._radioAuthorizeElvora.Text = "Connect via Elvora";
			this._radioAuthorizeElvora.UseVisualStyleBackColor = true;
			// 
			// _radioAuthorizeBranevo
			// 
			this._radioAuthorizeBranevo.AutoSize = true;
			this._radioAuthorizeBranevo.Location = new System.Drawing.Point(32, 185);
			this._radioAuthorizeBranevo.Name = "_radioAuthorizeBranevo";
			this._radioAuthorizeBranevo.Size = new System.Drawing.Size(328, 20);
			this._radioAuthorizeBranevo.TabIndex = 14;
			this._radioAuthorizeBranevo.TabStop = true;
			this._radioAuthorizeBranevo.Text = "Use Elvora/HASP authorization for other Elvora programs";
			this._radioAuthorizeBranevo.UseVisualStyleBackColor = true;
			// 
			// linkRequireLicence
			// 
			this.linkRequireLicence.AutoSize = true;
			this.linkRequireLicence.LinkColor = System.Drawing.Color.DodgerBlue;
			this.linkRequireLicence.Location = new System.Drawing.Point(43, 312);
			this.linkRequireLicence.Name = "linkRequireLicence";
			this.linkRequireLicence.Size = new System.Drawing.Size(222, 16);
			this.linkRequireLicence.TabIndex = 15;
			this.linkRequireLicence.TabStop = true;
			this.linkRequireLicence.Text = "Connect to network Elvora licence";
			this.linkRequireLicence.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.RequireLicence_LinkClicked);
			// 
			// _radioNoAuthorize
			// 
			this._radioNoAuthorize.AutoSize = true;
			this._radioNoAuthorize.Location = new System.Drawing.Point(32, 126);
			this._radioNoAuthorize.Name = "_radioNoAuthorize";
			this._radioNoAuthorize.Size = new System.Drawing.Size(180, 20);
			this._radioNoAuthorize.TabIndex = 16;
			this._radioNoAuthorize.TabStop = true;
			this._radioNoAuthorize.Text = "Do not change anything";
			this._radioNoAuthorize.UseVisualStyleBackColor = true;
			// 
			// _checkboxForwardPort
			// 
			this._checkboxForwardPort.AutoSize = true;
			this._checkboxForwardPort.Location = new System.Drawing.Point(47, 155);
			this._checkboxForwardPort.Margin = new System.Windows.Forms.Padding(8, 7, 8, 7);
			this._checkboxForwardPort.Name = "_checkboxForwardPort";
			this._checkboxForwardPort.Size = new System.Drawing.Size(86, 20);
			this._checkboxForwardPort.TabIndex = 19;
			this._checkboxForwardPort.Text = "Forward";
			this._checkboxForwardPort.UseVisualStyleBackColor = true;
			this._checkboxForwardPort.CheckedChanged += new System.EventHandler(this._checkboxForwardPort_CheckedChanged);
			// 
			// _textBoxForwardedPort
			// 
			this._textBoxForwardedPort.Enabled = false;
			this._textBoxForwardedPort.Location = new System.Drawing.Point(224, 153);
			this._textBoxForwardedPort.Margin = new System.Windows.Forms.Padding(8, 7, 8, 7);
			this._textBoxForwardedPort.Name = "_textBoxForwardedPort";
			this._textBoxForwardedPort.Size = new System.Drawing.Size(181, 22);
			this._textBoxForwardedPort.TabIndex = 20;
			// 
			// linkBranevoHome
			// 
			this.linkBranevoHome.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.linkBranevoHome.AutoSize = true;
			this.linkBranevoHome.LinkColor = System.Drawing.Color.DodgerBlue;
			this.linkBranevoHome.Location = new System.Drawing.Point(256, 127);
			this.linkBranevoHome.Margin = new System.Windows.Forms.Padding(8, 0, 8, 0);
			this.linkBranevoHome.Name = "linkBranevoHome";
			this.linkBranevoHome.Size = new System.Drawing.Size(149, 16);
			this.linkBranevoHome.TabIndex = 21;
			this.linkBranevoHome.TabStop = true;
			this.linkBranevoHome.Text = "licensing.example";
			this.linkBranevoHome.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.BranevoHomeLink);
			// 
			// MainForm
			// 
			this.ClientSize = new System.Drawing.Size(442, 397);
			this.Controls.Add(this.linkBranevoHome);
			this.Controls.Add(this._checkboxForwardPort);
			this.Controls.Add(this._textBoxForwardedPort);
			this.Controls.Add(this._radioNoAuthorize);
			this.Controls.Add(this.linkRequireLicence);
			this.Controls.Add(this._radioAuthorizeBranevo);
			this.Controls.Add(this._radioAuthorizeElvora);
			this.Controls.Add(this.linkElvoraSwitch);
			this.Controls.Add(this.linkElvoraId);
			this.Controls.Add(this.labelElvoraEmail);
			this.Controls.Add(this.labelElvoraId);
			this.Controls.Add(this._pictureAvatar);
			this.Controls.Add(this._linkElvoraMain);
			this.Controls.Add(this._textBoxRunOnWindows);
			this.Controls.Add(this._checkboxRunAsService);
			this.Controls.Add(this._checkboxRunOnWindows);
			this.Controls.Add(this._buttonExit);
			this.Controls.Add(this._textBoxRunAsService);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
			this.Icon = ((System.Drawing.Icon)(resourceManager.GetObject("$this.Icon")));
			this.Margin = new System.Windows.Forms.Padding(8, 7, 8, 7);
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "MainForm";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "HASP Assistant";
			((System.ComponentModel.ISupportInitialize)(this._pictureAvatar)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		System.ComponentModel.IContainer components = null;

		System.Windows.Forms.TextBox _textBoxRunAsService;
		System.Windows.Forms.Button _buttonExit;
		System.Windows.Forms.CheckBox _checkboxRunOnWindows;
		System.Windows.Forms.CheckBox _checkboxRunAsService;
		System.Windows.Forms.TextBox _textBoxRunOnWindows;
		System.Windows.Forms.LinkLabel _linkElvoraMain;
		System.Windows.Forms.PictureBox _pictureAvatar;
		System.Windows.Forms.Label labelElvoraId;
		System.Windows.Forms.Label labelElvoraEmail;
		System.Windows.Forms.LinkLabel linkElvoraSwitch;
		System.Windows.Forms.LinkLabel linkElvoraId;
		System.Windows.Forms.RadioButton _radioAuthorizeElvora;
		System.Windows.Forms.RadioButton _radioAuthorizeBranevo;
		System.Windows.Forms.LinkLabel linkRequireLicence;
		System.Windows.Forms.RadioButton _radioNoAuthorize;
		System.Windows.Forms.CheckBox _checkboxForwardPort;
		System.Windows.Forms.TextBox _textBoxForwardedPort;
		System.Windows.Forms.LinkLabel linkBranevoHome;
	}
}
