/*
 * Base control for editor frames hosted inside a StoredFrameEditor, giving derived frames an init,
 * activate, deactivate, commit and rollback cycle through overridable Do* hooks. Public wrappers
 * call the hooks; Deactivate, Commit and Rollback catch any exception, show it in a message box
 * and return a fixed result instead of letting it propagate. Access to sibling frames goes through
 * the nearest StoredFrameEditor ancestor, found by walking the Parent chain, and does nothing when
 * there is none. Static helpers walk a control tree to detect or clear TextBox edits and to hide
 * ClickableLabel controls.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using Documents;
using Editors3;
using Forms2;
using Messages;
using fq;

namespace Forms
{
    internal class ManagedForm : BaseEditorControl
    {
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Recursively walks up the parents and returns the first ancestor that is a
        /// StoredFrameEditor; the control itself is not checked, and reaching a control without a
        /// parent gives null.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        static StoredFrameEditor GetParentFrame(Control control)
        {
            StoredFrameEditor parentFrame;
            if (control != null)
            {
                parentFrame = control.Parent as StoredFrameEditor;
                if (parentFrame == null)
                {
                  parentFrame = GetParentFrame(control.Parent);
                }
            }
            else
            {
                parentFrame = null;
            }
            return parentFrame;
        }

        /// <summary>
        /// Marked Obsolete, so any use produces a compiler warning; it relies on the base class's
        /// parameterless constructor.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [Obsolete]
        internal ManagedForm()
        {
            components = null;
            InitializeComponent();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public ManagedForm(CalculationDocument document) : base(document)
        {
            components = null;
            InitializeComponent();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected IEnumerable<ManagedForm> EnumerateStoredFrames(Predicate<ManagedForm> match) 
        {
            StoredFrameEditor parentFrame;
            IEnumerable<ManagedForm> result;
            parentFrame = GetParentFrame(this);
            if (parentFrame != null)
            {
                result = parentFrame.GetStoredFrames(match);
            }
            else
            {
                result = new List<ManagedForm>();
            }
            return result;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected void RestoreStoredFrame(ManagedForm frame)
        {
            StoredFrameEditor parentFrame;
            parentFrame = GetParentFrame(this);
            if (parentFrame != null)
            {
                parentFrame.ActivateStoredFrame(frame);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected virtual void DoInit()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected virtual void DoActivate()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected virtual bool DoDeactivate()
        {
            bool result = true;
            return result;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected virtual bool DoCommit()
        {
            bool result = false;
            return result;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected virtual bool DoRollback()
        {
            bool result = true;
            return result;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected virtual bool DoGetModified()
        {
            bool result = false;
            return result;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected virtual void DoSetModified(bool value)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool Deactivate() 
        {
            // An exception keeps the frame active: the exception is shown and false is returned.
            try
            {
                return DoDeactivate();
            }
            catch (Exception e)
            {
                MessageBoxes.ShowMessage(e.ToString());
                return false;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Activate()
        {
            DoActivate();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Init()
        {
            DoInit();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool Commit()
        {
            try
            {
                return DoCommit();
            }
            catch (Exception e)
            {
                MessageBoxes.ShowMessage(e.ToString());
                return false;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool Rollback()
        {
            try
            {
                return DoRollback();
            }
            catch (Exception e)
            {
                MessageBoxes.ShowMessage(e.ToString());
                return true;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected static bool HasModifiedTextBoxes(Control control)
        {
            bool result = false;
            for (int i = 0; i < control.Controls.Count; i++)
            {
                Control childControl = control.Controls[i];
                TextBox textBox = childControl as TextBox;
                if (textBox != null)
                {
                    if (textBox.Modified)
                    {
                        result = true;
                        break;
                    }
                }
                else
                {
                  //recursion
                  if (HasModifiedTextBoxes(childControl))
                  {
                      result = true;
                      break;
                  }
                }
            }
            return result;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected static void ClearModifiedFlags(Control control)
        {
            for (int i = 0; i < control.Controls.Count; i++)
            {
                Control childControl;

                childControl = control.Controls[i];

                TextBox textBox = childControl as TextBox;
                if (textBox != null)
                {
                  textBox.Modified = false;
                }
                else
                {
                  //recursion
                  ClearModifiedFlags(childControl);
                }
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected static void HideInnerControls(Control control)
        {
            for (int i = 0; i < control.Controls.Count; i++)
            {
                Control childControl = control.Controls[i];
                ClickableLabel label = childControl as ClickableLabel;
                if (label == null)
                {
                  //recursion
                  HideInnerControls(childControl);
                }
                else
                {
                  label.Visible = false;
                }
            }
        }

        /// <summary>
        /// Reads and writes go straight to the Do*Modified hooks; with the default hooks, reads
        /// return false and writes are ignored.
        /// </summary>
        public bool Modified
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return DoGetModified(); }

            [MethodImpl(MethodImplOptions.NoInlining)]
            set { DoSetModified(value); }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        void InitializeComponent()
        {
            SuspendLayout();
            this.AutoScaleDimensions = new SizeF(96, 96);
            this.AutoScaleMode = AutoScaleMode.Dpi;
            this.Font = new System.Drawing.Font("Arial", 9.75F);
            this.Name = "RoadBedFrameBase";
            this.Size = new System.Drawing.Size(729, 462);
            ResumeLayout(false);
        }
    }
}
