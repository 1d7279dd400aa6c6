/*
 * Keeps the window layout, splitter positions, help visibility, input font, colour scheme, path
 * and calculation options as user-scoped settings, and each one falls back to its
 * DefaultSettingValue. Each stored property reads and writes the base indexer under its own name.
 * InputFont is not stored itself. It keeps a cached Font object on top of the stored InputFontText
 * string and uses two private fields to track which text that object was built from.
 */
using System.Configuration;
using System.Drawing;

namespace OBDALIA.Calctor.Properties {
    /// <summary>
    /// The user's settings, kept from one run to the next by Save and read back by Reload.
    /// </summary>
    internal sealed class Settings : ApplicationSettingsBase {
        /// <summary>
        /// The Font built from fInputFontText. It is only current while that text matches the
        /// stored InputFontText.
        /// </summary>
        Font fInputFont;
        /// <summary>
        /// The text that fInputFont was built from. It starts equal to InputFontText's default, so
        /// the getter does no deserializing until the stored text differs.
        /// </summary>
        string fInputFontText = "";

        [UserScopedSetting]
        [DefaultSettingValue("0, 0")]
        public Point FormLocation {
            // The indexer returns object, so each getter casts the value to the property's
            // declared type.
            get { return (Point)this["FormLocation"]; }
            set { this["FormLocation"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("0, 0")]
        public Size FormSize {
            get { return (Size)this["FormSize"]; }
            set { this["FormSize"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("True")]
        public bool ShowHelp {
            get { return (bool)this["ShowHelp"]; }
            set { this["ShowHelp"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("0")]
        public int InputOutputSplitterDistance {
            get { return (int)this["InputOutputSplitterDistance"]; }
            set { this["InputOutputSplitterDistance"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("0")]
        public int ContentHelpSplitterDistance {
            get { return (int)this["ContentHelpSplitterDistance"]; }
            set { this["ContentHelpSplitterDistance"] = value; }
        }

        /// <summary>
        /// The input font as Utils.SerializeFont writes it; empty until a font is set.
        /// </summary>
        [UserScopedSetting]
        [DefaultSettingValue("")]
        public string InputFontText {
            get { return (string)this["InputFontText"]; }
            set { this["InputFontText"] = value; }
        }

        /// <summary>
        /// Null until set. The same Font object comes back until the stored text changes, since
        /// FormCalctor compares fonts by reference.
        /// </summary>
        public Font InputFont {
            get {
                string text = InputFontText;
                // The font is rebuilt only when the stored text has changed, for example after
                // Reload or a direct InputFontText assignment. Otherwise the cached object is
                // returned again.
                if (text != fInputFontText) {
                    fInputFont = Utils.DeserializeFont(text, null);
                    fInputFontText = text;
                }
                return fInputFont;
            }
            set {
                // Both cache fields are set before InputFontText is written. That way the next get
                // finds the texts equal and returns this same object rather than a newly
                // deserialized one.
                fInputFont = value;
                fInputFontText = Utils.SerializeFont(value);
                InputFontText = fInputFontText;
            }
        }

        [UserScopedSetting]
        [DefaultSettingValue("Silver")]
        public string ColorScheme {
            get { return (string)this["ColorScheme"]; }
            set { this["ColorScheme"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("False")]
        public bool DontAskToSaveChanges {
            get { return (bool)this["DontAskToSaveChanges"]; }
            set { this["DontAskToSaveChanges"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("")]
        public string CurrentPath {
            get { return (string)this["CurrentPath"]; }
            set { this["CurrentPath"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("True")]
        public bool AutoScrollOutput {
            get { return (bool)this["AutoScrollOutput"]; }
            set { this["AutoScrollOutput"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("False")]
        public bool UseCommaAsDecimalSeparator {
            get { return (bool)this["UseCommaAsDecimalSeparator"]; }
            set { this["UseCommaAsDecimalSeparator"] = value; }
        }
    }
}
