/*
 * A rich text box that hands its keyboard input to a linked input box. When InputTextBox is set,
 * the key messages listed in ProcessKeyEventArgs that are aimed at this control go to that box
 * instead, so typing while this control has focus edits the input. With no linked box, keys are
 * handled as usual.
 */
using System.Security.Permissions;
using System.Windows.Forms;

namespace OBDALIA.Calctor {
    class CalctorRichTextBox : RichTextBox {
        TextBoxBase fInputTextBox;

        protected override bool ProcessKeyEventArgs(ref Message m) {
            // Forwarding happens only when a target box exists and the message is addressed to
            // this control's own window handle.
            if (fInputTextBox != null && m.HWnd == Handle) {
                switch (m.Msg) {
                    case 0x0100:
                    case 0x0101:
                    case 0x0102:
                    case 0x0104:
                    case 0x0105:
                        // Focus moves first so the resent keystroke lands in the input box, where
                        // the user then keeps typing.
                        fInputTextBox.Focus();
                        Utils.SendMessage(fInputTextBox.Handle, m.Msg, m.WParam, m.LParam);
                        // True marks the message as handled, so the base class never applies the
                        // key to this control's text.
                        return true;
                }
            }
            return base.ProcessKeyEventArgs(ref m);
        }

        public TextBoxBase InputTextBox {
            get { return fInputTextBox; }
            set { fInputTextBox = value; }
        }
    }
}
