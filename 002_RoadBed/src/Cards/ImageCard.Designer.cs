using System.Drawing;
using System.Windows.Forms;
namespace Cards
{
    internal class ImageCard : UserControl
    {
		private System.ComponentModel.IContainer components = null;
		private Label method;
		private Label version;
		private PictureBox ico;
		private Label desc;
		private TableLayoutPanel tableLayoutPanel1;

		public ImageCard()
        {
			InitializeComponent();
        }

		public Image GetCardImage()
		{
			return this.ico.Image;
		}

		public void SetCardImage(Image value)
		{
			this.ico.Image = value;
		}

		public string GetTitle()
		{
			return this.method.Text;
		}

		public void SetTitle(string value)
		{
			this.method.Text = value;
		}

		public string GetSubtitle()
		{
			return this.version.Text;
		}

		public void SetSubtitle(string value)
		{
			this.version.Text = value;
		}

		public string GetDescription()
		{
			return this.desc.Text;
		}

		public void SetDescription(string value)
		{
			this.desc.Text = value;
		}

		private void whenMouseIn(object sender, System.EventArgs e)
		{
			this.BackColor = System.Drawing.Color.FromArgb(16, System.Drawing.SystemColors.Highlight);
		}

		private void whenMouseOut(object sender, System.EventArgs e)
		{
			this.BackColor = System.Drawing.SystemColors.Window;
		}

		private void OnPanelClick(object sender, System.EventArgs e)
		{
			this.OnClick(e);
		}

		protected override void Dispose(bool disposing)
        {
			if (disposing && (components != null))
            {
				components.Dispose();
            }

			base.Dispose(disposing);
		}

		#region Component Designer generated code
		private void InitializeComponent()
		{
			this.method = new System.Windows.Forms.Label();
			this.version = new System.Windows.Forms.Label();
			this.ico = new System.Windows.Forms.PictureBox();
			this.desc = new System.Windows.Forms.Label();
			this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
			((System.ComponentModel.ISupportInitialize)(this.ico)).BeginInit();
			this.tableLayoutPanel1.SuspendLayout();
			this.SuspendLayout();
			// 
			// method
			// 
			this.method.AutoSize = true;
			this.method.BackColor = System.Drawing.Color.Transparent;
			this.method.Dock = System.Windows.Forms.DockStyle.Top;
			this.method.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.method.Location = new System.Drawing.Point(3, 66);
			this.method.Name = "method";
			this.method.Padding = new System.Windows.Forms.Padding(3, 3, 3, 0);
			this.method.Size = new System.Drawing.Size(124, 19);
			this.method.TabIndex = 0;
			this.method.Text = "Standard method";
			this.method.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.method.Click += new System.EventHandler(this.OnPanelClick);
			this.method.MouseEnter += new System.EventHandler(this.whenMouseIn);
			this.method.MouseLeave += new System.EventHandler(this.whenMouseOut);
			// 
			// version
			// 
			this.version.AutoSize = true;
			this.version.BackColor = System.Drawing.Color.Transparent;
			this.version.Dock = System.Windows.Forms.DockStyle.Fill;
			this.version.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.version.Location = new System.Drawing.Point(3, 85);
			this.version.Name = "version";
			this.version.Padding = new System.Windows.Forms.Padding(3, 0, 3, 0);
			this.version.Size = new System.Drawing.Size(124, 16);
			this.version.TabIndex = 1;
			this.version.Text = "Parameter values can be edited";
			this.version.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.version.Click += new System.EventHandler(this.OnPanelClick);
			this.version.MouseEnter += new System.EventHandler(this.whenMouseIn);
			this.version.MouseLeave += new System.EventHandler(this.whenMouseOut);
			// 
			// ico
			// 
			this.ico.BackColor = System.Drawing.Color.Transparent;
			this.ico.Dock = System.Windows.Forms.DockStyle.Fill;
			this.ico.Image = global::RoadBed.Properties.Resources.new_calc;
			this.ico.Location = new System.Drawing.Point(3, 3);
			this.ico.Name = "ico";
			this.ico.Size = new System.Drawing.Size(124, 60);
			this.ico.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
			this.ico.TabIndex = 2;
			this.ico.TabStop = false;
			this.ico.Click += new System.EventHandler(this.OnPanelClick);
			this.ico.MouseEnter += new System.EventHandler(this.whenMouseIn);
			this.ico.MouseLeave += new System.EventHandler(this.whenMouseOut);
			// 
			// desc
			// 
			this.desc.AutoSize = true;
			this.desc.BackColor = System.Drawing.Color.Transparent;
			this.desc.Dock = System.Windows.Forms.DockStyle.Fill;
			this.desc.Location = new System.Drawing.Point(3, 101);
			this.desc.Margin = new System.Windows.Forms.Padding(3, 0, 3, 20);
			this.desc.Name = "desc";
			this.desc.Size = new System.Drawing.Size(124, 49);
			this.desc.TabIndex = 3;
			this.desc.Text = "TextBox";
			this.desc.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// tableLayoutPanel1
			// 
			this.tableLayoutPanel1.AutoSize = true;
			this.tableLayoutPanel1.ColumnCount = 1;
			this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tableLayoutPanel1.Controls.Add(this.method, 0, 1);
			this.tableLayoutPanel1.Controls.Add(this.version, 0, 2);
			this.tableLayoutPanel1.Controls.Add(this.ico, 0, 0);
			this.tableLayoutPanel1.Controls.Add(this.desc, 0, 3);
			this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tableLayoutPanel1.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
			this.tableLayoutPanel1.MaximumSize = new System.Drawing.Size(176, 180);
			this.tableLayoutPanel1.MinimumSize = new System.Drawing.Size(130, 180);
			this.tableLayoutPanel1.Name = "tableLayoutPanel1";
			this.tableLayoutPanel1.Padding = new System.Windows.Forms.Padding(0, 0, 0, 10);
			this.tableLayoutPanel1.RowCount = 4;
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableLayoutPanel1.Size = new System.Drawing.Size(130, 180);
			this.tableLayoutPanel1.TabIndex = 0;
			// 
			// Panel
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.SystemColors.Window;
			this.Controls.Add(this.tableLayoutPanel1);
			this.DoubleBuffered = true;
			this.Name = "Panel";
			this.Size = new System.Drawing.Size(130, 180);
			((System.ComponentModel.ISupportInitialize)(this.ico)).EndInit();
			this.tableLayoutPanel1.ResumeLayout(false);
			this.tableLayoutPanel1.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion
	}
}
