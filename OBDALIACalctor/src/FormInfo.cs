/*
 * Shows a fixed-size Info dialog that lists the assembly's product name and version on two lines;
 * its one OK button closes it with DialogResult.OK on Enter or Escape.
 */
using System;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;

namespace OBDALIA.Calctor {
    /// <summary>
    /// The Info dialog: the program's name and version, as the assembly gives them.
    /// </summary>
    class FormInfo : Form {
        Label fLabelInfo;

        void InitializeComponent() {
            this.fLabelInfo = new System.Windows.Forms.Label();
            ComponentFactory.Krypton.Toolkit.KryptonButton lButtonOk = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            ((System.ComponentModel.ISupportInitialize)(lButtonOk)).BeginInit();
            this.SuspendLayout();
            // 
            // fLabelInfo
            // 
            this.fLabelInfo.Location = new System.Drawing.Point(12, 12);
            this.fLabelInfo.Name = "fLabelInfo";
            this.fLabelInfo.Size = new System.Drawing.Size(276, 44);
            this.fLabelInfo.TabIndex = 0;
            // 
            // lButtonOk
            // 
            lButtonOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            lButtonOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            lButtonOk.Location = new System.Drawing.Point(198, 62);
            lButtonOk.Name = "lButtonOk";
            lButtonOk.Size = new System.Drawing.Size(90, 25);
            lButtonOk.TabIndex = 1;
            lButtonOk.Values.Image = global::OBDALIA.Calctor.Properties.Resources.Accept;
            lButtonOk.Values.Text = "OK";
            // 
            // FormInfo
            // 
            this.AcceptButton = lButtonOk;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = lButtonOk;
            this.ClientSize = new System.Drawing.Size(300, 99);
            this.Controls.Add(this.fLabelInfo);
            this.Controls.Add(lButtonOk);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormInfo";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Info";
            ((System.ComponentModel.ISupportInitialize)(lButtonOk)).EndInit();
            this.ResumeLayout(false);
        }

        public FormInfo() {
            // InitializeComponent has to run first, because it creates the fLabelInfo that the
            // last line fills.
            InitializeComponent();
            Assembly assembly = GetType().Assembly;
            AssemblyProductAttribute product = (AssemblyProductAttribute)Attribute.GetCustomAttribute(assembly, typeof(AssemblyProductAttribute));
            fLabelInfo.Text = product.Product + Environment.NewLine + "Version " + assembly.GetName().Version;
        }
    }
}
