// Stand-in for Elvora.Controls.Common.SearchTextBox of the maker's Elvora.Controls library (not in
// this repo): a text box with a search image at its right edge. Clicking the image, or Enter when
// AcceptsReturn is set, raises SearchImageMouseClick.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Elvora.Controls.Common
{
    public class SearchTextBox : TextBox
    {
        private readonly Label searchImage;

        public event EventHandler SearchImageMouseClick;

        public SearchTextBox()
        {
            searchImage = new Label();
            searchImage.Text = "\u2315";
            searchImage.TextAlign = ContentAlignment.MiddleCenter;
            searchImage.Cursor = Cursors.Hand;
            searchImage.Dock = DockStyle.Right;
            searchImage.Width = 20;
            searchImage.MouseClick += delegate { OnSearchImageMouseClick(EventArgs.Empty); };
            Controls.Add(searchImage);
        }

        protected virtual void OnSearchImageMouseClick(EventArgs e)
        {
            EventHandler handler = SearchImageMouseClick;
            if (handler != null)
            {
                handler(this, e);
            }
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter && AcceptsReturn)
            {
                e.SuppressKeyPress = true;
                OnSearchImageMouseClick(EventArgs.Empty);
                return;
            }
            base.OnKeyDown(e);
        }
    }
}
