using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using App.Controls;
using Ui.BaseDialogs;

namespace PanelDialogs
{
    /// <summary>
    /// Диалог, содержащий панель параметров.
    /// </summary>
	internal class HostDialog : BaseDialog
	{
        #region Fields & Properties

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Область размещения панели параметров.
        /// </summary>
        public Panel HostPanel;

        #endregion

        #region Constructors

        /// <summary>
        /// Конструктор.
        /// </summary>
		public HostDialog()
		{
			InitializeComponent();
		}

        #endregion

        #region Methods

        #region Public
        
        /// <summary>
        /// Подтверждает значения размещённой панели параметров.
        /// </summary>
        /// <returns>Признак успешного обновления параметров.</returns>
        protected override bool DoCommit()
        {
            bool value;
            // Only the first control in HostPanel is treated as the options panel. With no panel,
            // or a panel of another type, the base commit is used.
            if (HostPanel.Controls.Count > 0)
            {
                OptionsPanelBase preview = HostPanel.Controls[0] as OptionsPanelBase;
                if (preview != null)
                {
                    // The panel's save result decides whether the dialog closes, and the base
                    // commit is skipped in this case.
                    value = preview.TrySaveOptions();
                }
                else
                {
                    value = base.DoCommit();
                }
            }
            else
            {
                value = base.DoCommit();
            }
            return value;
        }

        /// <summary>
        /// Инициализация значений элементов диалога.
        /// </summary>
        protected override void DoInit()
        {
            base.DoInit();
            // Options are loaded on every init, so values that were edited but not saved are
            // discarded when the dialog is shown again.
            if (HostPanel.Controls.Count > 0)
            {
                OptionsPanelBase preview = HostPanel.Controls[0] as OptionsPanelBase;
                if (preview != null)
                {
                    preview.LoadOptions();
                }
            }
        }
        /// <summary>
        /// Выводит диалог с размещённой в нём панелью параметров.
        /// </summary>
        /// <param name="preview">Панель параметров.</param>
        /// <param name="title">Заголовок диалога.</param>
        /// <returns>Истина, если диалог закрыт кнопкой ОК.</returns>
        public static bool ShowHostedDialog(OptionsPanelBase preview, string title)
        {
            using (HostDialog dialog = new HostDialog())
            {
                // The dialog is sized from the panel, adding 16 to the width and 96 to the height
                // to leave room for the frame and the button area.
                dialog.Size = new System.Drawing.Size(preview.Width + 16, preview.Height + 96);
                dialog.Text = title;
                preview.Dock = System.Windows.Forms.DockStyle.Fill;
                preview.Show();
                // Once added, the panel belongs to the dialog and is disposed together with it
                // when the using block ends, so the caller cannot show the same panel instance
                // again.
                dialog.HostPanel.Controls.Add(preview);

                dialog.HostPanel.ResumeLayout(false);
                dialog.HostPanel.PerformLayout();

                bool retVal = dialog.ShowDialog() == DialogResult.OK;
                if (retVal)
                {
                    return true;
                }
                return false;
            }
        }

        #endregion

        #region Protected
		/// <summary>
		/// Попытка освобождения ресурсов.
		/// </summary>
		/// <param name="disposing">Признак необходимости освободить ресурсы.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
            base.Dispose(disposing);
		}
        #endregion
        #region Private
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.HostPanel = new System.Windows.Forms.Panel();
			this.SuspendLayout();
			// 
			// HostPanel
			// 
			this.HostPanel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.HostPanel.Location = new System.Drawing.Point(0, 0);
			this.HostPanel.Name = "previewPanel";
			this.HostPanel.Size = new System.Drawing.Size(520, 382);
			this.HostPanel.TabIndex = 1;
			// 
			// BermViewerForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(520, 439);
			this.Controls.Add(this.HostPanel);
			this.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
			this.Name = "BermViewerForm";
			this.Text = "Предпросмотр";
			this.Controls.SetChildIndex(this.HostPanel, 0);
			this.ResumeLayout(false);

		}
        #endregion
        #endregion
    }
}
