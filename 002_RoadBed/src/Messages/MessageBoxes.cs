/*
 * Wraps MessageBox.Show so that each message carries the same resource caption. The detail and
 * item variants first build one text from the message and its extra parts, then pass it through
 * ShowMessageWithOptions.
 */
using System.Collections.Generic;
using System.Windows.Forms;

namespace Messages {
	internal static class MessageBoxes {
		private const string DetailsSeparator = "";
		private const string DetailsJoiner = "";
		private const string ItemSeparator = "";

		public static DialogResult ShowMessage(string message) {
			DialogResult result = MessageBox.Show(message, RoadBed.Properties.Resources.sMessageDialogCaption);
			return result;
		}

		public static DialogResult ShowMessageWithOptions(string message, MessageBoxButtons buttons, MessageBoxIcon icon) {
			DialogResult result = MessageBox.Show(message, RoadBed.Properties.Resources.sMessageDialogCaption, buttons, icon);
			return result;
		}

		public static DialogResult ShowMessageWithDetails(string message, MessageBoxButtons buttons, MessageBoxIcon icon, params string[] details) {
			// string.Join puts DetailsJoiner only between details, so with no details the text is
			// the message followed by DetailsSeparator.
			string text = message + DetailsSeparator + string.Join(DetailsJoiner, details);
			return ShowMessageWithOptions(text, buttons, icon);
		}

		public static DialogResult ShowMessageWithItems(string message, MessageBoxButtons buttons, MessageBoxIcon icon, IEnumerable<string> items) {
			string text = message;
			// ItemSeparator goes before every item, including the first; an empty sequence leaves
			// the message unchanged.
			foreach (string item in items) {
				text = text + ItemSeparator + item;
			}

			return ShowMessageWithOptions(text, buttons, icon);
		}
	}
}
