/*
 * Lets the user turn the shared tooltip setting on `HelpProvider` on or off and set its delay,
 * shown in seconds and stored in milliseconds. `DoInit` loads both values into the controls, and
 * `DoCommit` writes them back. `EnabledLength` enables the delay controls only while the checkbox
 * is checked. `Prompt` shows the dialog modally and disposes it afterwards.
 */
using System;
using System.Collections.Generic;
using Ui.BaseDialogs;
using HelpTooltips;
using RoadBed.FoundationClasses;

namespace Dialogs.IdleTimeout
{
	internal class IdleTimeoutDialog : BaseDialog
	{
		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.CheckBox m_ckbxNoActions;
		private System.Windows.Forms.Label m_lNoActionsBeforeLength;
		private System.Windows.Forms.ComboBox m_edtNoActionsBeforeLength;

		public IdleTimeoutDialog()
		{
			InitializeComponent();
		}

		protected override void DoInit()
		{
			base.DoInit();

			m_ckbxNoActions.Checked = HelpProvider.TooltipsEnabled;
			// Integer division truncates the stored milliseconds, so a delay of 2500 is shown as
			// "2".
			m_edtNoActionsBeforeLength.Text = ( HelpProvider.TooltipDelay / 1000 ).ToString();
			EnabledLength();
		}

		protected override bool DoCommit()
		{
			HelpProvider.TooltipsEnabled = m_ckbxNoActions.Checked;

			if ( m_ckbxNoActions.Checked )
			{
				double dStationLength;
				// Text that does not parse returns false without calling `base.DoCommit`, and the
				// delay keeps its old value.
				if ( !ValueConverter.TryStrToFloat( m_edtNoActionsBeforeLength.Text, out dStationLength ) )
					return false;
				// Seconds become milliseconds, truncated toward zero, so "1.5" is stored as 1500.
				HelpProvider.TooltipDelay = (int)( dStationLength * 1000 );
			}

			return base.DoCommit();
		}

		public static bool Prompt()
		{
			IdleTimeoutDialog form = new IdleTimeoutDialog();
			try
			{
				// The result is true only when the dialog closes with OK.
				return form.ShowDialog() == System.Windows.Forms.DialogResult.OK;
			}
			finally
			{
				if ( form != null )
					 form.Dispose();
			}
		}

		private void OnNoActionsChanged( Object sender, EventArgs e )
		{
			EnabledLength();
		}

		/// <summary>
		/// This runs at init and on every checkbox change, so the label and the delay box always
		/// follow the checkbox state.
		/// </summary>
		private void EnabledLength()
		{
			if ( m_ckbxNoActions.Checked )
			{
				m_edtNoActionsBeforeLength.Enabled = true;
				m_lNoActionsBeforeLength.Enabled = true;
			}
			else
			{
				m_edtNoActionsBeforeLength.Enabled = false;
				m_lNoActionsBeforeLength.Enabled = false;
			}
		}

		protected override void Dispose( Boolean disposing )
		{
			if ( disposing && ( components != null ) )
				components.Dispose();
			base.Dispose( disposing );
		}

		private void InitializeComponent()
		{
			this.m_ckbxNoActions = new System.Windows.Forms.CheckBox();
			this.m_lNoActionsBeforeLength = new System.Windows.Forms.Label();
			this.m_edtNoActionsBeforeLength = new System.Windows.Forms.ComboBox();
			this.SuspendLayout();
			this.buttonPanel.Location = new System.Drawing.Point( 5, 74 );
			this.buttonPanel.Size = new System.Drawing.Size( 430, 45 );
			this.m_ckbxNoActions.AutoSize = true;
			this.m_ckbxNoActions.Location = new System.Drawing.Point( 8, 8 );
			this.m_ckbxNoActions.Name = "m_ckbxNoActions";
			this.m_ckbxNoActions.Size = new System.Drawing.Size( 236, 20 );
			this.m_ckbxNoActions.TabIndex = 4;
			this.m_ckbxNoActions.Text = "";
			this.m_ckbxNoActions.UseVisualStyleBackColor = true;
			this.m_ckbxNoActions.CheckedChanged += new System.EventHandler( this.OnNoActionsChanged );
			this.m_lNoActionsBeforeLength.AutoSize = true;
			this.m_lNoActionsBeforeLength.Location = new System.Drawing.Point( 30, 33 );
			this.m_lNoActionsBeforeLength.Name = "m_lNoActionsBeforeLength";
			this.m_lNoActionsBeforeLength.Size = new System.Drawing.Size( 291, 16 );
			this.m_lNoActionsBeforeLength.TabIndex = 5;
			this.m_lNoActionsBeforeLength.Text = "";
			this.m_edtNoActionsBeforeLength.FormattingEnabled = true;
			this.m_edtNoActionsBeforeLength.Items.AddRange( new object[] { "", "", "", "" } );
			this.m_edtNoActionsBeforeLength.Location = new System.Drawing.Point( 327, 30 );
			this.m_edtNoActionsBeforeLength.Name = "m_edtNoActionsBeforeLength";
			this.m_edtNoActionsBeforeLength.Size = new System.Drawing.Size( 105, 24 );
			this.m_edtNoActionsBeforeLength.TabIndex = 7;
			this.AutoScaleDimensions = new System.Drawing.SizeF( 7F, 16F );
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size( 440, 124 );
			this.Controls.Add( this.m_edtNoActionsBeforeLength );
			this.Controls.Add( this.m_lNoActionsBeforeLength );
			this.Controls.Add( this.m_ckbxNoActions );
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "IdleTimeoutDialog";
			this.Text = "";
			this.Controls.SetChildIndex( this.buttonPanel, 0 );
			this.Controls.SetChildIndex( this.m_ckbxNoActions, 0 );
			this.Controls.SetChildIndex( this.m_lNoActionsBeforeLength, 0 );
			this.Controls.SetChildIndex( this.m_edtNoActionsBeforeLength, 0 );
			this.ResumeLayout( false );
			this.PerformLayout();
		}
	}
}
