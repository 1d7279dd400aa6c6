// Stands in for the Krypton Toolkit, which no registry here serves: a small replacement on
// Windows Forms with only the members that the program's forms use.
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace ComponentFactory.Krypton.Toolkit {
    /// <summary>
    /// A SplitContainer whose Panel1 and Panel2 are Krypton panels filling the two sides.
    /// </summary>
    public class KryptonSplitContainer : SplitContainer {
        readonly KryptonSplitterPanel fPanel1 = new KryptonSplitterPanel();
        readonly KryptonSplitterPanel fPanel2 = new KryptonSplitterPanel();

        public KryptonSplitContainer() {
            base.Panel1.Controls.Add(fPanel1);
            base.Panel2.Controls.Add(fPanel2);
            KryptonManager.Track(this, HandlerGlobalPaletteChanged);
        }

        void HandlerGlobalPaletteChanged(object sender, EventArgs e) {
            // The splitter shows the container's own colour between the two panels.
            BackColor = KryptonManager.SeparatorColor;
        }

        public new KryptonSplitterPanel Panel1 {
            get { return fPanel1; }
        }

        public new KryptonSplitterPanel Panel2 {
            get { return fPanel2; }
        }
    }

    public class KryptonSplitterPanel : Panel, ISupportInitialize {
        public KryptonSplitterPanel() {
            Dock = DockStyle.Fill;
        }

        public void BeginInit() {
        }

        public void EndInit() {
        }
    }
}
