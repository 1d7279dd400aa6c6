// Stands in for the Krypton Toolkit, which no registry here serves: a small replacement on
// Windows Forms with only the members that the program's forms use.
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace ComponentFactory.Krypton.Toolkit {
    /// <summary>
    /// A Button showing its Values' text and image; it carries its DialogResult and serves as a
    /// form's AcceptButton and CancelButton.
    /// </summary>
    public class KryptonButton : Button, ISupportInitialize {
        readonly ButtonValues fValues;

        public KryptonButton() {
            fValues = new ButtonValues(this);
            TextImageRelation = TextImageRelation.ImageBeforeText;
        }

        public ButtonValues Values {
            get { return fValues; }
        }

        public void BeginInit() {
        }

        public void EndInit() {
        }
    }

    public class ButtonValues {
        readonly Button fButton;

        internal ButtonValues(Button button) {
            fButton = button;
        }

        public string Text {
            get { return fButton.Text; }
            set { fButton.Text = value; }
        }

        public Image Image {
            get { return fButton.Image; }
            set { fButton.Image = value; }
        }
    }
}
