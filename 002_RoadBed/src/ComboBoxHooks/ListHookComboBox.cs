using System;
using System.Windows.Forms;
using Interop2;

namespace ComboBoxHooks
{
	internal class ListHookComboBox : ComboBox
	{
		/// <summary>
		/// Asks a combo box for its info structure, which includes the handle of its drop-down
		/// list.
		/// </summary>
		private const int CB_GETCOMBOBOXINFO = 0x0164;

		private ListWindowHook box;

		protected override void OnHandleCreated(
			EventArgs e
			)
		{
			base.OnHandleCreated(e);
			// Mono: no user32 and no native drop-down list to hook; its combo box finds strings itself.
			if (Environment.OSVersion.Platform != PlatformID.Win32NT)
				return;

			/* 
			 * Get to the list box with more magic.  We need APIs
			 * to be able to do this.
			 */
			NativeMethods.RectPairInfo pcbi = new NativeMethods.RectPairInfo(); 
			// The API requires this field to hold the structure size before the call, or the call
			// fails.
			pcbi.Flags = System.Runtime.InteropServices.Marshal.SizeOf(pcbi);

			NativeMethods.SendMessageW( Handle, 
				CB_GETCOMBOBOXINFO, IntPtr.Zero, out pcbi );

			// Subclasses the drop-down list window so its messages pass through ListWindowHook
			// first.
			box = new ListWindowHook( pcbi.Data );
		}
		
		protected override void OnHandleDestroyed(
			EventArgs e
			)
		{
			base.OnHandleDestroyed(e);

			// Release the handle to the list box
			if ( box != null )
			{
				// Detaches from the list window when the combo box handle goes away, so the hook
				// does not outlive its window.
				box.ReleaseHandle();
				box = null;
			}
		}

        /// <summary>
        /// List subclass.
        /// </summary>
		private class ListWindowHook : NativeWindow
		{
			private const int LB_FINDSTRING      = 0x018F;	// message: Finds the first item that begins with a string.
			private const int LB_FINDSTRINGEXACT = 0x01A2;	// message: Finds the first item that matches a string exactly.

			/// <summary>
			/// List box window constructor.
			/// </summary>
			/// <param name="hwnd">Window handle.</param>
			public ListWindowHook( IntPtr hwnd )
			{
				AssignHandle( hwnd );
			}

			/// <summary>
			/// Message handler.
			/// </summary>
			/// <param name="m">Original message.</param>
			protected override void WndProc(
				ref Message m
				)
			{
				// Prefix searches become exact-match searches, so typing selects an item only when
				// the whole text matches.
				if ( m.Msg == LB_FINDSTRING )
				{
					m.Msg = LB_FINDSTRINGEXACT;
				}

				base.WndProc(ref m);
			}
		}
	}
}
