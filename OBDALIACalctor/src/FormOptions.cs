/*
 * A modal options dialog. Settings values are copied into the check boxes and a font preview box,
 * the dialog is shown, and only if it closes with OK are the control values written back and
 * saved. The font button opens a standard font dialog, and SetInputFont updates the preview box's
 * font and sample text.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;
using OBDALIA.Calctor.Properties;

namespace OBDALIA.Calctor {
    class FormOptions : Form {
        IContainer components;
        TextBox fTextBoxInputFont;
        CheckBox fCheckBoxAutoScrollOutput;
        CheckBox fCheckBoxDontAskToSaveChanges;
        CheckBox fCheckBoxUseCommaAsDecimalSeparator;

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null))
                components.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// Save and Cancel carry DialogResult OK and Cancel and are the form's Accept and Cancel
        /// buttons, so Enter and Esc close the dialog with the result that ShowDialog(owner,
        /// settings) tests.
        /// </summary>
        void InitializeComponent() {
            this.fTextBoxInputFont = new System.Windows.Forms.TextBox();
            this.fCheckBoxAutoScrollOutput = new System.Windows.Forms.CheckBox();
            this.fCheckBoxDontAskToSaveChanges = new System.Windows.Forms.CheckBox();
            this.fCheckBoxUseCommaAsDecimalSeparator = new System.Windows.Forms.CheckBox();
            ComponentFactory.Krypton.Toolkit.KryptonButton lButtonInputFont = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            ComponentFactory.Krypton.Toolkit.KryptonButton lButtonCancel = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            ComponentFactory.Krypton.Toolkit.KryptonButton lButtonSave = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            ((System.ComponentModel.ISupportInitialize)(lButtonInputFont)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(lButtonCancel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(lButtonSave)).BeginInit();
            this.SuspendLayout();
            // 
            // fTextBoxInputFont
            // 
            this.fTextBoxInputFont.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.fTextBoxInputFont.BackColor = System.Drawing.SystemColors.Window;
            this.fTextBoxInputFont.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.fTextBoxInputFont.Location = new System.Drawing.Point(12, 125);
            this.fTextBoxInputFont.Multiline = true;
            this.fTextBoxInputFont.Name = "fTextBoxInputFont";
            this.fTextBoxInputFont.ReadOnly = true;
            this.fTextBoxInputFont.Size = new System.Drawing.Size(376, 131);
            this.fTextBoxInputFont.TabIndex = 4;
            this.fTextBoxInputFont.Text = "# font\r\nangle = ?\r\nradius = ?\r\nx = cos(angle) * radius\r\ny = sin(angle) * radius";
            // 
            // fCheckBoxAutoScrollOutput
            // 
            this.fCheckBoxAutoScrollOutput.AutoSize = true;
            this.fCheckBoxAutoScrollOutput.Location = new System.Drawing.Point(12, 35);
            this.fCheckBoxAutoScrollOutput.Name = "fCheckBoxAutoScrollOutput";
            this.fCheckBoxAutoScrollOutput.Size = new System.Drawing.Size(144, 17);
            this.fCheckBoxAutoScrollOutput.TabIndex = 1;
            this.fCheckBoxAutoScrollOutput.Text = "&Auto scroll output region";
            this.fCheckBoxAutoScrollOutput.UseVisualStyleBackColor = true;
            // 
            // fCheckBoxDontAskToSaveChanges
            // 
            this.fCheckBoxDontAskToSaveChanges.AutoSize = true;
            this.fCheckBoxDontAskToSaveChanges.Location = new System.Drawing.Point(12, 12);
            this.fCheckBoxDontAskToSaveChanges.Name = "fCheckBoxDontAskToSaveChanges";
            this.fCheckBoxDontAskToSaveChanges.Size = new System.Drawing.Size(152, 17);
            this.fCheckBoxDontAskToSaveChanges.TabIndex = 0;
            this.fCheckBoxDontAskToSaveChanges.Text = "&Don\'t ask to save changes";
            this.fCheckBoxDontAskToSaveChanges.UseVisualStyleBackColor = true;
            // 
            // fCheckBoxUseCommaAsDecimalSeparator
            // 
            this.fCheckBoxUseCommaAsDecimalSeparator.AutoSize = true;
            this.fCheckBoxUseCommaAsDecimalSeparator.CheckAlign = System.Drawing.ContentAlignment.TopLeft;
            this.fCheckBoxUseCommaAsDecimalSeparator.Location = new System.Drawing.Point(12, 58);
            this.fCheckBoxUseCommaAsDecimalSeparator.Name = "fCheckBoxUseCommaAsDecimalSeparator";
            this.fCheckBoxUseCommaAsDecimalSeparator.Size = new System.Drawing.Size(308, 30);
            this.fCheckBoxUseCommaAsDecimalSeparator.TabIndex = 2;
            this.fCheckBoxUseCommaAsDecimalSeparator.Text = "&Use comma as decimal separator, point as group separator\r\nand semicolon as argum" +
                "ent separator";
            this.fCheckBoxUseCommaAsDecimalSeparator.TextAlign = System.Drawing.ContentAlignment.TopLeft;
            this.fCheckBoxUseCommaAsDecimalSeparator.UseVisualStyleBackColor = true;
            // 
            // lButtonInputFont
            // 
            lButtonInputFont.Location = new System.Drawing.Point(12, 94);
            lButtonInputFont.Name = "lButtonInputFont";
            lButtonInputFont.Size = new System.Drawing.Size(153, 25);
            lButtonInputFont.TabIndex = 3;
            lButtonInputFont.Values.Image = global::OBDALIA.Calctor.Properties.Resources.Font16;
            lButtonInputFont.Values.Text = "&Font of input region...";
            lButtonInputFont.Click += new System.EventHandler(this.HandlerButtonInputFontClick);
            // 
            // lButtonCancel
            // 
            lButtonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            lButtonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            lButtonCancel.Location = new System.Drawing.Point(298, 262);
            lButtonCancel.Name = "lButtonCancel";
            lButtonCancel.Size = new System.Drawing.Size(90, 25);
            lButtonCancel.TabIndex = 6;
            lButtonCancel.Values.Image = global::OBDALIA.Calctor.Properties.Resources.Reject;
            lButtonCancel.Values.Text = "Cancel";
            // 
            // lButtonSave
            // 
            lButtonSave.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            lButtonSave.DialogResult = System.Windows.Forms.DialogResult.OK;
            lButtonSave.Location = new System.Drawing.Point(202, 262);
            lButtonSave.Name = "lButtonSave";
            lButtonSave.Size = new System.Drawing.Size(90, 25);
            lButtonSave.TabIndex = 5;
            lButtonSave.Values.Image = global::OBDALIA.Calctor.Properties.Resources.Accept;
            lButtonSave.Values.Text = "Save";
            // 
            // FormOptions
            // 
            this.AcceptButton = lButtonSave;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = lButtonCancel;
            this.ClientSize = new System.Drawing.Size(400, 299);
            this.Controls.Add(this.fCheckBoxUseCommaAsDecimalSeparator);
            this.Controls.Add(this.fCheckBoxDontAskToSaveChanges);
            this.Controls.Add(this.fCheckBoxAutoScrollOutput);
            this.Controls.Add(lButtonSave);
            this.Controls.Add(lButtonCancel);
            this.Controls.Add(this.fTextBoxInputFont);
            this.Controls.Add(lButtonInputFont);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormOptions";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Options";
            ((System.ComponentModel.ISupportInitialize)(lButtonInputFont)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(lButtonCancel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(lButtonSave)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        public FormOptions() {
            InitializeComponent();
        }

        /// <summary>
        /// Cancelling, or closing the window any other way than with Save, leaves settings
        /// untouched and unsaved.
        /// </summary>
        public void ShowDialog(Form owner, Settings settings) {
            fCheckBoxDontAskToSaveChanges.Checked = settings.DontAskToSaveChanges;
            fCheckBoxAutoScrollOutput.Checked = settings.AutoScrollOutput;
            fCheckBoxUseCommaAsDecimalSeparator.Checked = settings.UseCommaAsDecimalSeparator;
            SetInputFont(settings.InputFont);
            if (ShowDialog(owner) == DialogResult.OK) {
                settings.DontAskToSaveChanges = fCheckBoxDontAskToSaveChanges.Checked;
                settings.AutoScrollOutput = fCheckBoxAutoScrollOutput.Checked;
                settings.UseCommaAsDecimalSeparator = fCheckBoxUseCommaAsDecimalSeparator.Checked;
                // The font is read back from the preview box, so the saved font is whichever one
                // SetInputFont last applied, whether the initial one or one picked in the font
                // dialog.
                settings.InputFont = fTextBoxInputFont.Font;
                settings.Save();
            }
        }

        void HandlerButtonInputFontClick(object sender, EventArgs e) {
            // The using block disposes the font dialog after each use. Cancelling it leaves the
            // preview font as it was.
            using (FontDialog fd = new FontDialog()) {
                fd.Font = fTextBoxInputFont.Font;
                if (fd.ShowDialog(this) == DialogResult.OK) {
                    SetInputFont(fd.Font);
                }
            }
        }

        /// <summary>
        /// The preview's first line names the font, for example "# Font: Tahoma; 11pt; Bold", above
        /// sample input lines.
        /// </summary>
        void SetInputFont(Font font) {
            fTextBoxInputFont.Font = font;
            fTextBoxInputFont.Text =
                "# Font: " + font.Name + "; " + font.SizeInPoints + "pt; " + font.Style.ToString() + Environment.NewLine +
                "angle = ?" + Environment.NewLine +
                "radius = ?" + Environment.NewLine +
                "x = cos(angle) * radius" + Environment.NewLine +
                "y = sin(angle) * radius";
        }
    }
}
