/*
 * Shared helpers for the calculator. They cover a Win32 SendMessage import, font lookup among
 * installed fonts, an XML round trip for a Font, and a pair of calls that suspend and resume
 * drawing of a control. EvaluateToRtf connects input to output: it runs a new CalculationContext
 * over the input text with a CalctorRichTextWriter on the output box. Gcd is a standalone integer
 * routine.
 */
using System;
using System.Drawing;
using System.Drawing.Text;
using System.Globalization;
using System.IO;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Xml;
using OBDALIA.Calctor.Expressions;

namespace OBDALIA.Calctor {
    static class Utils {
        [DllImportAttribute("USER32.DLL")]
        internal static extern int SendMessage(IntPtr handle, int message, IntPtr wParam, IntPtr lParam);

        /// <summary>
        /// Names are tried in the order given and compared case-insensitively, so for ("A", "B")
        /// with both installed, A's family is returned; null means none matched.
        /// </summary>
        public static System.Drawing.FontFamily GetFontFamilyOrNull(params string[] fontNames) {
            if (fontNames == null) {
                throw new ArgumentNullException("fontNames");
            }
            // An empty name list returns null without enumerating installed fonts.
            if (fontNames.Length == 0) {
                return null;
            }
            using (InstalledFontCollection fontCollection = new InstalledFontCollection()) {
                FontFamily[] families = fontCollection.Families;
                foreach (string fontName in fontNames) {
                    foreach (FontFamily candidate in families) {
                        if (candidate.Name.Equals(fontName, StringComparison.CurrentCultureIgnoreCase)) {
                            return candidate;
                        }
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// Writes a single element of the form &lt;Font Name=".." Size=".." Style=".."/&gt;. A null
        /// font gives "", which DeserializeFont turns back into the default font.
        /// </summary>
        public static string SerializeFont(Font font) {
            if (font == null) {
                return "";
            }
            using (StringWriter sw = new StringWriter()) {
                using (XmlWriter xw = new XmlTextWriter(sw)) {
                    xw.WriteStartElement("Font");
                    xw.WriteAttributeString("Name", font.Name);
                    xw.WriteAttributeString("Size", XmlConvert.ToString(font.Size));
                    xw.WriteAttributeString("Style", font.Style.ToString());
                    xw.WriteEndElement();
                }
                return sw.ToString();
            }
        }

        /// <summary>
        /// Every failure path returns defaultFont: empty input, a missing name, an unparsable size,
        /// or an exception, such as a missing or unknown Style, which the catch absorbs.
        /// </summary>
        public static Font DeserializeFont(string xml, Font defaultFont) {
            if (string.IsNullOrEmpty(xml)) {
                return defaultFont;
            }
            try {
                using (XmlTextReader xr = new XmlTextReader(xml, XmlNodeType.Element, null)) {
                    xr.DtdProcessing = DtdProcessing.Prohibit;
                    while (xr.Read()) {
                        if (xr.NodeType == XmlNodeType.Element && xr.Name == "Font") {
                            string fontName = xr.GetAttribute("Name");
                            if (string.IsNullOrEmpty(fontName)) {
                                return defaultFont;
                            }
                            float fontSize;
                            // Size is parsed with the invariant culture, matching the XmlConvert
                            // formatting used when the font was written.
                            if (!float.TryParse(xr.GetAttribute("Size"), NumberStyles.Float, CultureInfo.InvariantCulture, out fontSize)) {
                                return defaultFont;
                            }
                            // Enum.Parse accepts the comma list that FontStyle.ToString produces
                            // for combined flags, such as "Bold, Italic".
                            FontStyle fontStyle = (FontStyle)Enum.Parse(typeof(FontStyle), xr.GetAttribute("Style"));
                            return new Font(fontName, fontSize, fontStyle);
                        }
                    }
                }
                return defaultFont;
            }
            catch {
                return defaultFont;
            }
        }

        public static void SuspendDrawing(Control control) {
            if (control == null) {
                throw new ArgumentNullException("control");
            }
            // With no window handle yet, nothing is sent; ResumeDrawing checks the same way, so
            // the two calls stay matched.
            if (control.IsHandleCreated) {
                SendMessage(control.Handle, 0x000B, IntPtr.Zero, IntPtr.Zero);
            }
        }

        public static void ResumeDrawing(Control control) {
            if (control == null) {
                throw new ArgumentNullException("control");
            }
            if (control.IsHandleCreated) {
                SendMessage(control.Handle, 0x000B, new IntPtr(1), IntPtr.Zero);
                // Invalidate(true) also repaints child controls, catching up on drawing skipped
                // while suspended.
                control.Invalidate(true);
            }
        }

        public static void EvaluateToRtf(RichTextBox output, string input, bool useCommaAsDecimalSeparator) {
            if (output == null) {
                throw new ArgumentNullException("output");
            }
            if (input == null) {
                throw new ArgumentNullException("input");
            }
            // Input of only whitespace clears the output and skips evaluation entirely.
            input = input.Trim();
            if (input.Length == 0) {
                output.Clear();
                return;
            }
            using (StringReader sr = new StringReader(input)) {
                // Each call builds a fresh context and writer, so no state carries over between
                // evaluations.
                new CalculationContext(useCommaAsDecimalSeparator).Run(new CalctorRichTextWriter(output), sr);
            }
        }

        /// <summary>
        /// Euclid's algorithm. For Gcd(12, 18): tmp = 12, x = 6, y = 12; then tmp = 6, x = 0; the
        /// result is 6. If x starts at 0 or below, the loop never runs and y is returned.
        /// </summary>
        public static long Gcd(long x, long y) {
            long tmp = y;
            while (x > 0) {
                tmp = x;
                x = y % x;
                y = tmp;
            }
            return tmp;
        }
    }
}
