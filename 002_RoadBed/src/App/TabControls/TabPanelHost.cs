using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Forms;

namespace App.TabControls
{
    /// <summary>
    /// Serves the stored frames (ManagedForm) that sit on the tab pages of an editor: it finds the
    /// editor's tab control when asked (the editor builds it after creating the host) and runs
    /// init, commit, the modified flag and selection over the frames of all pages.
    /// </summary>
    internal class TabPanelHost : IDisposable
    {
        private Control owner;

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public TabPanelHost(Control owner)
        {
            this.owner = owner;
        }

        /// <summary>
        /// Depth-first in child order; the first tab control found wins. Frames are not searched,
        /// so a tab control inside a frame is never taken as the editor's.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private static TabControl FindTabControl(Control control)
        {
            foreach (Control child in control.Controls)
            {
                TabControl tabControl = child as TabControl;
                if (tabControl != null)
                {
                    return tabControl;
                }
                if (!(child is ManagedForm))
                {
                    tabControl = FindTabControl(child);
                    if (tabControl != null)
                    {
                        return tabControl;
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// Stops at each frame without looking inside it, so a frame nested in another frame is not
        /// listed on its own.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private static void CollectFrames(Control control, List<ManagedForm> frames)
        {
            foreach (Control child in control.Controls)
            {
                ManagedForm frame = child as ManagedForm;
                if (frame != null)
                {
                    frames.Add(frame);
                }
                else
                {
                    CollectFrames(child, frames);
                }
            }
        }

        /// <summary>
        /// The frames of all tab pages in page order; empty when the owner has no tab control yet.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private List<ManagedForm> GetFrames()
        {
            List<ManagedForm> frames = new List<ManagedForm>();
            // Searched again on every call, because the editor builds its tab control after the
            // host. After Dispose the owner is null and the list is empty.
            TabControl tabControl = owner != null ? FindTabControl(owner) : null;
            if (tabControl != null)
            {
                foreach (TabPage page in tabControl.TabPages)
                {
                    CollectFrames(page, frames);
                }
            }
            return frames;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void SelectFirstTab()
        {
            TabControl tabControl = owner != null ? FindTabControl(owner) : null;
            if (tabControl != null && tabControl.TabCount > 0)
            {
                tabControl.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// A null match yields every frame. The frames are gathered only when the enumeration
        /// starts.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public IEnumerable<ManagedForm> EnumerateMatching(Predicate<ManagedForm> match)
        {
            foreach (ManagedForm frame in GetFrames())
            {
                if (match == null || match(frame))
                {
                    yield return frame;
                }
            }
        }

        /// <summary>
        /// Selects the page that holds the frame and activates the frame.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void SelectTabContaining(ManagedForm frame)
        {
            // Does nothing after Dispose, for a null frame, or when no page holds the frame.
            TabControl tabControl = owner != null ? FindTabControl(owner) : null;
            if (tabControl == null || frame == null)
            {
                return;
            }
            foreach (TabPage page in tabControl.TabPages)
            {
                // Contains also finds descendants, so a frame nested deeper in the page still
                // selects it.
                if (page.Contains(frame))
                {
                    tabControl.SelectedTab = page;
                    frame.Activate();
                    return;
                }
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void InitializeAll()
        {
            foreach (ManagedForm frame in GetFrames())
            {
                frame.Init();
            }
        }

        /// <summary>
        /// Commits the frames in page order and stops at the first that refuses, selecting its page.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public bool ValidateAll()
        {
            // Frames before the one that refuses stay committed; frames after it are not
            // committed.
            foreach (ManagedForm frame in GetFrames())
            {
                if (!frame.Commit())
                {
                    SelectTabContaining(frame);
                    return false;
                }
            }
            return true;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public bool HasIncompleteControl()
        {
            // True as soon as any frame is modified; an empty frame list answers false.
            foreach (ManagedForm frame in GetFrames())
            {
                if (frame.Modified)
                {
                    return true;
                }
            }
            return false;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void PropagateFlag(bool value)
        {
            foreach (ManagedForm frame in GetFrames())
            {
                frame.Modified = value;
            }
        }

        /// <summary>
        /// Only drops the owner, so later calls find no frames and do nothing. No control is
        /// disposed here.
        /// </summary>
        public void Dispose()
        {
            owner = null;
        }
    }
}
