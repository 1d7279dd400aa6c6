/*
 * A menu item that inserts a snippet into a text box. One constructor inserts a fixed value; the
 * other wraps the current selection in a prefix and suffix, or inserts the default between them
 * when nothing is selected. Every insertion is padded with one space on each side, and the caret
 * is placed after the wrapped or default content.
 */
using System;
using System.Windows.Forms;

namespace OBDALIA.Calctor {
    public class SnippetMenuItem : ToolStripMenuItem {
        readonly TextBoxBase fTextBox;
        readonly string fPrefix;
        readonly string fSuffix;
        readonly string fDefault;
        readonly bool fSurroundSelection;

        /// <summary>
        /// Empty prefix and suffix with surroundSelection off mean any selection is ignored and the
        /// value is inserted at the selection start.
        /// </summary>
        public SnippetMenuItem(TextBoxBase textBox, string title, string value)
            : this(textBox, title, "", "", value, false) {
        }

        public SnippetMenuItem(TextBoxBase textBox, string title, string prefix, string suffix, string defaultValue)
            : this(textBox, title, prefix, suffix, defaultValue, true) {
        }

        SnippetMenuItem(TextBoxBase textBox, string title, string prefix, string suffix, string defaultValue,
            bool surroundSelection) {
            if (textBox == null) {
                throw new ArgumentNullException("textBox");
            }
            if (title == null) {
                throw new ArgumentNullException("title");
            }
            if (prefix == null) {
                throw new ArgumentNullException("prefix");
            }
            if (suffix == null) {
                throw new ArgumentNullException("suffix");
            }
            if (defaultValue == null) {
                throw new ArgumentNullException("defaultValue");
            }
            fTextBox = textBox;
            Text = title;
            fPrefix = prefix;
            fSuffix = suffix;
            fDefault = defaultValue;
            fSurroundSelection = surroundSelection;
        }

        protected override void OnClick(EventArgs e) {
            base.OnClick(e);
            int start = fTextBox.SelectionStart;
            if (fSurroundSelection && fTextBox.SelectionLength > 0) {
                string content = fTextBox.SelectedText;
                // Example: "abc" selected at index 5 with prefix "sqrt(" and suffix ")" becomes "
                // sqrt(abc) ", and the caret goes to 5 + 5 + 3 + 1 = 14, just before ")".
                fTextBox.SelectedText = " " + fPrefix + content + fSuffix + " ";
                // Collapsing the selection first keeps the next line's caret move from leaving
                // text highlighted.
                fTextBox.SelectionLength = 0;
                fTextBox.SelectionStart = start + fPrefix.Length + content.Length + 1;
            }
            else {
                // Collapsing before assigning SelectedText makes this an insertion at the caret,
                // so any selected text is kept rather than replaced.
                fTextBox.SelectionLength = 0;
                fTextBox.SelectedText = " " + fPrefix + fDefault + fSuffix + " ";
                fTextBox.SelectionStart = start + fPrefix.Length + fDefault.Length + 1;
            }
        }
    }
}
