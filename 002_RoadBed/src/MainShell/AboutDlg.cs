using System;
using System.Drawing;
using System.Windows.Forms;
using BuildDates;
using RoadBed.Properties;

namespace MainShell
{
	/// <summary>
	/// Help > About: the product's top and bottom pictures with its name, version and build date between them.
	/// </summary>
	internal class AboutDlg : Form
	{
		private PictureBox topPictureBox;
		private Label versionLabel;
		private PictureBox bottomPictureBox;
		private Button okButton;

		public static void Execute()
		{
			using (AboutDlg dialog = new AboutDlg())
			{
				dialog.ShowDialog();
			}
		}

		public AboutDlg()
		{
			InitializeComponent();
			// The {2:d} item formats the build date with the current culture's short date pattern.
			versionLabel.Text = string.Format("{0} {1} ({2:d})", Application.ProductName, Application.ProductVersion, BuildDateInfo.BuildDate);
		}

		/// <summary>
		/// The three Top-docked controls are added in reverse order, so topPictureBox docks first
		/// at the top, then the label, then the bottom picture. Together they fill 90 + 40 + 60 =
		/// 190 pixels, above the OK button at 198.
		/// </summary>
		private void InitializeComponent()
		{
			this.topPictureBox = new PictureBox();
			this.versionLabel = new Label();
			this.bottomPictureBox = new PictureBox();
			this.okButton = new Button();
			this.SuspendLayout();
			// 
			// topPictureBox
			// 
			this.topPictureBox.Dock = DockStyle.Top;
			this.topPictureBox.Image = Resources.iAboutTopRoadbed;
			this.topPictureBox.Size = new Size(400, 90);
			this.topPictureBox.SizeMode = PictureBoxSizeMode.Zoom;
			// 
			// versionLabel
			// 
			this.versionLabel.Dock = DockStyle.Top;
			this.versionLabel.Size = new Size(400, 40);
			this.versionLabel.TextAlign = ContentAlignment.MiddleCenter;
			// 
			// bottomPictureBox
			// 
			this.bottomPictureBox.Dock = DockStyle.Top;
			this.bottomPictureBox.Image = Resources.iAboutBottomRoadbed;
			this.bottomPictureBox.Size = new Size(400, 60);
			this.bottomPictureBox.SizeMode = PictureBoxSizeMode.Zoom;
			// 
			// okButton
			// 
			this.okButton.DialogResult = DialogResult.OK;
			this.okButton.Location = new Point(162, 198);
			this.okButton.Size = new Size(75, 25);
			this.okButton.Text = "OK";
			// 
			// AboutDlg
			// 
			this.AcceptButton = this.okButton;
			this.CancelButton = this.okButton;
			this.ClientSize = new Size(400, 232);
			this.Controls.Add(this.okButton);
			this.Controls.Add(this.bottomPictureBox);
			this.Controls.Add(this.versionLabel);
			this.Controls.Add(this.topPictureBox);
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.ShowInTaskbar = false;
			this.StartPosition = FormStartPosition.CenterParent;
			this.Text = Application.ProductName;
			this.ResumeLayout(false);
		}
	}
}
