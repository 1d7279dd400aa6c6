/*
 * Renders calculation output into a RichTextBox as coloured, styled runs. Each public method of
 * the writer interface appends one token: brackets, operators, values, names, separators, comments
 * or a result line. The private Write overloads set the selection font or colour, append the text,
 * then restore the regular style, so each call only styles its own run. StartDocument clears the
 * box and suspends drawing; EndDocument must follow it to resume drawing, or the box stays frozen.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using OBDALIA.Calctor.Properties;

namespace OBDALIA.Calctor.Expressions {
    public class CalctorRichTextWriter : ICalctorWriter {
        /// <summary>
        /// Each result starts on a new, tab-indented line behind an arrow, after the expression it
        /// belongs to.
        /// </summary>
        const string ResultPrefix = "\r\n\t=> ";
        Font fRegularFont;
        Font fBoldFont;
        Font fItalicFont;
        Color fBackColor;
        Color fRegularColor;
        Color fErrorColor;
        Color fTrueColor;
        Color fFalseColor;
        Color fResultColor;
        readonly RichTextBox fRichTextBox;

        public CalctorRichTextWriter(RichTextBox richTextBox) {
            if (richTextBox == null) {
                throw new ArgumentNullException("richTextBox");
            }
            fRichTextBox = richTextBox;
            fRegularFont = new Font("Tahoma", 11, FontStyle.Regular);
            fBoldFont = new Font("Tahoma", 11, FontStyle.Bold);
            fItalicFont = new Font("Tahoma", 11, FontStyle.Italic);
            fBackColor = Color.White;
            fRegularColor = Color.Black;
            fErrorColor = Color.Red;
            fTrueColor = Color.Green;
            fFalseColor = Color.Red;
            fResultColor = Color.Blue;
        }

        void ResetFont() {
            fRichTextBox.SelectionFont = fRegularFont;
        }

        void SetFont(Font font) {
            fRichTextBox.SelectionFont = font;
        }

        void ResetColor() {
            fRichTextBox.SelectionColor = fRegularColor;
        }

        void SetColor(Color color) {
            fRichTextBox.SelectionColor = color;
        }

        void Write(string text) {
            fRichTextBox.AppendText(text);
        }

        /// <summary>
        /// The colour is applied to the selection at the end of the text before appending, so the
        /// new text takes it; resetting afterwards keeps later plain writes black.
        /// </summary>
        void Write(string text, Color color) {
            SetColor(color);
            fRichTextBox.AppendText(text);
            ResetColor();
        }

        void Write(string text, Font font) {
            SetFont(font);
            fRichTextBox.AppendText(text);
            ResetFont();
        }

        /// <summary>
        /// Font and colour are both set before the append and both reset after it, so the run is
        /// styled and the following text is not.
        /// </summary>
        void Write(string text, Font font, Color color) {
            SetFont(font);
            SetColor(color);
            fRichTextBox.AppendText(text);
            ResetColor();
            ResetFont();
        }

        public void StartDocument() {
            // Drawing is suspended before Clear, so the emptied box and each appended piece do not
            // repaint one by one; ResumeDrawing in EndDocument repaints once.
            Utils.SuspendDrawing(fRichTextBox);
            fRichTextBox.Clear();
            fRichTextBox.BackColor = fBackColor;
        }

        public void EndDocument() {
            Utils.ResumeDrawing(fRichTextBox);
        }

        /// <summary>
        /// Resetting at the start of each line returns the style to the regular font and colour.
        /// </summary>
        public void StartLine() {
            ResetColor();
            ResetFont();
        }

        public void EndLine() {
            Write(Environment.NewLine);
        }

        public void OpenBracket() {
            Write("(");
        }

        public void CloseBracket() {
            Write(")");
        }

        public void WriteOperator(string op) {
            Write(" " + op + " ");
        }

        public void WritePrefixOperator(string op) {
            Write(op);
        }

        public void WriteSuffixOperator(string op) {
            Write(op);
        }

        /// <summary>
        /// A missing value is shown as "?". A present value is formatted with
        /// CoreUtils.CurrentCulture, so the decimal separator follows that culture.
        /// </summary>
        public void WriteValue(double? value) {
            if (value.HasValue) {
                Write(value.Value.ToString(CoreUtils.CurrentCulture));
            }
            else {
                Write("?");
            }
        }

        public void WriteName(string name) {
            Write(name, fBoldFont);
        }

        public void WriteArgumentSeparator() {
            Write("; ");
        }

        /// <summary>
        /// Only the expression text is written, in the error colour; the exception argument is not
        /// read.
        /// </summary>
        public void WriteInvalidExpression(string expression, ParseException exception) {
            Write(expression, fErrorColor);
        }

        public void WriteUnknownResult() {
            Write(ResultPrefix + "?", fErrorColor);
        }

        /// <summary>
        /// For example, true writes "=&gt; true" in green and false writes "=&gt; false" in red,
        /// each on its own indented line.
        /// </summary>
        public void WriteResult(bool result) {
            Write(ResultPrefix + (result ? "true" : "false"), result ? fTrueColor : fFalseColor);
        }


        /// <summary>
        /// The caller's formatter chooses the text for a known result, shown in blue. A null result
        /// falls back to "?" in red, just as WriteUnknownResult does.
        /// </summary>
        public void WriteResult(double? result, ValueFormatter formatter) {
            if (result.HasValue) {
                Write(ResultPrefix + formatter(result.Value), fResultColor);
            }
            else {
                Write(ResultPrefix + "?", fErrorColor);
            }
        }

        public void WriteComment(string comment) {
            Write(comment, fItalicFont);
        }
    }
}
