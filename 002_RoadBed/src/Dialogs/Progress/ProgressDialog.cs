/*
 * Runs an `Action` on a `BackgroundWorker` while a borderless modal progress form is shown.
 * `RunWithProgress` stores the form in the static `m_current`, so the running action can call
 * `ReportStep` and read `IsCancelRequested` through that worker. Both do nothing, or return false,
 * when no form is current. When the work ends, `OnWorkCompleted` sets `DialogResult`, which closes
 * the form. An exception thrown by the action is then rethrown on the calling thread, and
 * `m_current` is cleared in the finally block.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Threading;

namespace Dialogs.Progress
{
	internal class ProgressDialog : Form
	{
		private static ProgressDialog m_current = null;
		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.ProgressBar pbProgress;
		private System.Windows.Forms.LinkLabel llCancel;
		private System.ComponentModel.BackgroundWorker bgWorker;
		private System.Windows.Forms.Label lblMessage;
		private Exception m_workError = null;

		public static Boolean IsCancelRequested
		{
			get
			{
				// This is false when no run is active, and otherwise reflects whether the Cancel
				// link has requested cancellation.
				return m_current == null ? false : m_current.bgWorker.CancellationPending;
			}
		}
		/// <summary>
		/// Outside a run the call is ignored; the value is added to the bar rather than set on it
		/// (see `OnProgressChanged`).
		/// </summary>
		public static void ReportStep( int iPercentage )
		{
			if ( m_current != null )
				m_current.bgWorker.ReportProgress( iPercentage );
		}
		
		public ProgressDialog()
		{
			InitializeComponent();
		}

		public static void RunWithProgress( String stMessage, Boolean bCancel, Action actionProcess )
		{
			try
			{
				// `m_current` must be assigned before the worker starts, because the action may
				// call `ReportStep` at once.
				using ( ProgressDialog form = m_current = new ProgressDialog() )
				{
					m_current.lblMessage.Text = stMessage;
					m_current.llCancel.Visible = bCancel;
					m_current.bgWorker.WorkerSupportsCancellation = bCancel;
					m_current.bgWorker.RunWorkerAsync( actionProcess );
					if ( m_current.bgWorker.IsBusy )
						m_current.ShowDialog();
					// The worker's exception is rethrown only after the form has closed, so the
					// caller of `RunWithProgress` receives it.
					if ( form.m_workError != null )
						throw form.m_workError;
				}
			}
			finally
			{
				m_current = null;
			}
		}

		private void OnDoWork( Object sender, DoWorkEventArgs e )
		{
			Action actionProcess = e.Argument as Action;
			actionProcess.Invoke();
			// After the action finishes, there is a half-second pause, then a `ReportProgress(0)`
			// that still advances the bar by one `Step`.
			Thread.Sleep( 500 );
			bgWorker.ReportProgress( 0 );
		}

		private void OnCancelClicked( Object sender, LinkLabelLinkClickedEventArgs e )
		{
			bgWorker.CancelAsync();
		}

		private void OnProgressChanged( Object sender, ProgressChangedEventArgs e )
		{
			// `Increment` adds the reported value and `PerformStep` adds `Step`, which is 1, so
			// `ReportStep(10)` advances the bar by 11.
			pbProgress.Increment( e.ProgressPercentage );
			pbProgress.PerformStep();
		}

		private void OnWorkCompleted( Object sender, RunWorkerCompletedEventArgs e )
		{
			// An error takes precedence over cancellation. Setting `DialogResult` closes the modal
			// form.
			if ( e.Error != null )
			{
				m_workError = e.Error;
				DialogResult = DialogResult.Abort;
			}
			else if ( e.Cancelled )
				DialogResult = DialogResult.Cancel;
			else
				DialogResult = DialogResult.OK;
		}

		protected override void Dispose( Boolean disposing )
		{
			if ( disposing && ( components != null ) )
				components.Dispose();
			base.Dispose( disposing );
		}

		private void InitializeComponent()
		{
			this.pbProgress = new System.Windows.Forms.ProgressBar();
			this.llCancel = new System.Windows.Forms.LinkLabel();
			this.bgWorker = new System.ComponentModel.BackgroundWorker();
			this.lblMessage = new System.Windows.Forms.Label();
			this.SuspendLayout();
			this.pbProgress.Location = new System.Drawing.Point( 12, 12 );
			this.pbProgress.Name = "pbProgress";
			this.pbProgress.Size = new System.Drawing.Size( 449, 23 );
			this.pbProgress.Step = 1;
			this.pbProgress.TabIndex = 0;
			this.llCancel.AutoSize = true;
			this.llCancel.Location = new System.Drawing.Point( 415, 45 );
			this.llCancel.Name = "llCancel";
			this.llCancel.Size = new System.Drawing.Size( 46, 13 );
			this.llCancel.TabIndex = 1;
			this.llCancel.TabStop = true;
			this.llCancel.Text = "";
			this.llCancel.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler( this.OnCancelClicked );
			this.bgWorker.WorkerReportsProgress = true;
			this.bgWorker.WorkerSupportsCancellation = true;
			this.bgWorker.DoWork += new System.ComponentModel.DoWorkEventHandler( this.OnDoWork );
			this.bgWorker.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler( this.OnProgressChanged );
			this.bgWorker.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler( this.OnWorkCompleted );
			this.lblMessage.AutoSize = true;
			this.lblMessage.Location = new System.Drawing.Point( 9, 45 );
			this.lblMessage.Name = "lblMessage";
			this.lblMessage.Size = new System.Drawing.Size( 35, 13 );
			this.lblMessage.TabIndex = 2;
			this.lblMessage.Text = "";
			this.AutoScaleDimensions = new System.Drawing.SizeF( 6F, 13F );
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.SystemColors.AppWorkspace;
			this.ClientSize = new System.Drawing.Size( 473, 67 );
			this.Controls.Add( this.lblMessage );
			this.Controls.Add( this.llCancel );
			this.Controls.Add( this.pbProgress );
			this.DoubleBuffered = true;
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.MaximizeBox = false;
			this.Name = "ProgressDialog";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "";
			this.ResumeLayout( false );
			this.PerformLayout();
		}
	}
}
