namespace RoadBed.Controls
{
	public class DataGridViewSpinEdit : System.ComponentModel.Component
    {
		private System.ComponentModel.IContainer components = null;

		public DataGridViewSpinEdit()
        {
            InitializeComponent();
        }

        public DataGridViewSpinEdit(System.ComponentModel.IContainer container)
        {
            container.Add(this);

            InitializeComponent();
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
			this.components = new System.ComponentModel.Container();
		}
	}
}
