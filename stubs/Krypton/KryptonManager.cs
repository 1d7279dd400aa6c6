// Stands in for the Krypton Toolkit, which no registry here serves: a small replacement on
// Windows Forms with only the members that the program's forms use.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace ComponentFactory.Krypton.Toolkit {
    public enum PaletteModeManager {
        Office2010Silver,
        Office2010Black,
        Office2010Blue
    }

    /// <summary>
    /// Holds the palette that every Krypton control paints with; setting GlobalPaletteMode
    /// recolours the controls that are alive.
    /// </summary>
    public class KryptonManager : Component {
        static PaletteModeManager sGlobalPaletteMode = PaletteModeManager.Office2010Silver;

        internal static event EventHandler GlobalPaletteChanged;

        public KryptonManager() {
        }

        public KryptonManager(IContainer container) {
            container.Add(this);
        }

        public PaletteModeManager GlobalPaletteMode {
            get { return sGlobalPaletteMode; }
            set {
                sGlobalPaletteMode = value;
                EventHandler handler = GlobalPaletteChanged;
                if (handler != null) {
                    handler(null, EventArgs.Empty);
                }
            }
        }

        /// <summary>
        /// Applies the palette to a control now and each time it changes, until the control is
        /// disposed.
        /// </summary>
        internal static void Track(Control control, EventHandler apply) {
            GlobalPaletteChanged += apply;
            control.Disposed += (sender, e) => GlobalPaletteChanged -= apply;
            apply(null, EventArgs.Empty);
        }

        internal static Color HeaderBackColor {
            get {
                switch (sGlobalPaletteMode) {
                    case PaletteModeManager.Office2010Black: return Color.FromArgb(64, 64, 64);
                    case PaletteModeManager.Office2010Blue: return Color.FromArgb(187, 206, 230);
                    default: return Color.FromArgb(218, 222, 227);
                }
            }
        }

        internal static Color HeaderTextColor {
            get { return sGlobalPaletteMode == PaletteModeManager.Office2010Black ? Color.White : Color.FromArgb(30, 57, 91); }
        }

        internal static Color SeparatorColor {
            get {
                switch (sGlobalPaletteMode) {
                    case PaletteModeManager.Office2010Black: return Color.FromArgb(40, 40, 40);
                    case PaletteModeManager.Office2010Blue: return Color.FromArgb(145, 172, 208);
                    default: return Color.FromArgb(180, 186, 194);
                }
            }
        }
    }
}
