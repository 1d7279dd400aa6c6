using System;
using System.Diagnostics;
using System.Windows.Forms;

namespace OBDALIA.Calctor {
    /// <summary>
    /// Menu entry that opens its URL with the shell when clicked.
    /// </summary>
    public class WebsiteMenuItem : ToolStripMenuItem {
        readonly string fUrl;

        public WebsiteMenuItem(string title, string url) {
            if (title == null) {
                throw new ArgumentNullException("title");
            }
            if (url == null) {
                throw new ArgumentNullException("url");
            }
            Text = title;
            fUrl = url;
        }

        protected override void OnClick(EventArgs e) {
            base.OnClick(e);
            try {
                Process.Start(fUrl);
            }
            catch {
                // The item sits on the drop-down of a menu item whose ToolStrip a form hosts; that
                // form's title captions the error box.
                Form form = OwnerItem.Owner.FindForm();
                MessageBox.Show(form, "Couldn't open the selected website.", form.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
    }
}
