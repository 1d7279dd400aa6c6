// Stands in for the Krypton Toolkit, which no registry here serves: a small replacement on
// Windows Forms with only the members that the program's forms use.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace ComponentFactory.Krypton.Toolkit {
    /// <summary>
    /// A header, showing a heading with its image and a button for each ButtonSpec, above a Panel
    /// that holds the content.
    /// </summary>
    public class KryptonHeaderGroup : Control, ISupportInitialize {
        readonly ToolStrip fHeader = new ToolStrip();
        readonly ToolStripLabel fHeading = new ToolStripLabel();
        readonly KryptonGroupPanel fPanel = new KryptonGroupPanel();
        readonly HeaderValues fValuesPrimary;
        readonly ButtonSpecCollection fButtonSpecs;

        public KryptonHeaderGroup() {
            fHeader.GripStyle = ToolStripGripStyle.Hidden;
            fHeader.RenderMode = ToolStripRenderMode.System;
            fHeader.Dock = DockStyle.Top;
            fHeading.Font = new Font(fHeader.Font, FontStyle.Bold);
            fHeader.Items.Add(fHeading);
            fPanel.Dock = DockStyle.Fill;
            // The panel comes first so that the header is docked before it fills the rest.
            Controls.Add(fPanel);
            Controls.Add(fHeader);
            fValuesPrimary = new HeaderValues(fHeading);
            fButtonSpecs = new ButtonSpecCollection(fHeader);
            KryptonManager.Track(this, HandlerGlobalPaletteChanged);
        }

        void HandlerGlobalPaletteChanged(object sender, EventArgs e) {
            fHeader.BackColor = KryptonManager.HeaderBackColor;
            fHeader.ForeColor = KryptonManager.HeaderTextColor;
            BackColor = KryptonManager.SeparatorColor;
        }

        public KryptonGroupPanel Panel {
            get { return fPanel; }
        }

        public HeaderValues ValuesPrimary {
            get { return fValuesPrimary; }
        }

        public ButtonSpecCollection ButtonSpecs {
            get { return fButtonSpecs; }
        }

        /// <summary>
        /// There is no secondary header here, so the value is only kept.
        /// </summary>
        public bool HeaderVisibleSecondary { get; set; }

        public void BeginInit() {
        }

        public void EndInit() {
        }
    }

    public class KryptonGroupPanel : Panel, ISupportInitialize {
        public KryptonGroupPanel() {
            BackColor = SystemColors.Window;
        }

        public void BeginInit() {
        }

        public void EndInit() {
        }
    }

    public class HeaderValues {
        readonly ToolStripLabel fHeading;

        internal HeaderValues(ToolStripLabel heading) {
            fHeading = heading;
        }

        public string Heading {
            get { return fHeading.Text; }
            set { fHeading.Text = value; }
        }

        public Image Image {
            get { return fHeading.Image; }
            set { fHeading.Image = value; }
        }
    }

    public class ButtonSpecCollection {
        readonly ToolStrip fHeader;

        internal ButtonSpecCollection(ToolStrip header) {
            fHeader = header;
        }

        public void AddRange(ButtonSpecHeaderGroup[] buttonSpecs) {
            // Items aligned right are laid out from the right edge, so the last comes first.
            for (int i = buttonSpecs.Length - 1; i >= 0; i--) {
                fHeader.Items.Add(buttonSpecs[i].Button);
            }
        }
    }

    /// <summary>
    /// A button in a header group's header, which raises Click when it is clicked.
    /// </summary>
    public class ButtonSpecHeaderGroup : Component {
        readonly ToolStripButton fButton = new ToolStripButton();

        public event EventHandler Click;

        public ButtonSpecHeaderGroup() {
            fButton.Alignment = ToolStripItemAlignment.Right;
            fButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
            fButton.Click += (sender, e) => {
                EventHandler handler = Click;
                if (handler != null) {
                    handler(this, e);
                }
            };
        }

        internal ToolStripButton Button {
            get { return fButton; }
        }

        public Image Image {
            get { return fButton.Image; }
            set { fButton.Image = value; }
        }

        public string UniqueName { get; set; }
    }
}
