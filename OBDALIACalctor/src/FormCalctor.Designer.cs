namespace OBDALIA.Calctor
{
    partial class FormCalctor
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
			this.components = new System.ComponentModel.Container();
			ComponentFactory.Krypton.Toolkit.KryptonHeaderGroup fHeaderHelp;
			ComponentFactory.Krypton.Toolkit.KryptonHeaderGroup fHeaderInput;
			ComponentFactory.Krypton.Toolkit.ButtonSpecHeaderGroup fHeaderInputNew;
			ComponentFactory.Krypton.Toolkit.ButtonSpecHeaderGroup fHeaderInputOpen;
			ComponentFactory.Krypton.Toolkit.ButtonSpecHeaderGroup fHeaderInputSave;
			ComponentFactory.Krypton.Toolkit.ButtonSpecHeaderGroup fHeaderInputSnippet;
			ComponentFactory.Krypton.Toolkit.ButtonSpecHeaderGroup fHeaderInputClear;
			ComponentFactory.Krypton.Toolkit.KryptonHeaderGroup fHeaderOutput;
			System.Windows.Forms.MenuStrip fMenuStrip;
			System.Windows.Forms.ToolStripMenuItem fMenuItemCalctor;
			System.Windows.Forms.ToolStripMenuItem fMenuItemOptions;
			System.Windows.Forms.ToolStripMenuItem fMenuItemColorScheme;
			System.Windows.Forms.ToolStripMenuItem fMenuItemInfo;
			System.Windows.Forms.ToolStripSeparator fSeparatorCalctor;
			System.Windows.Forms.ToolStripMenuItem fMenuItemClose;
			System.Windows.Forms.ToolStripMenuItem fMenuItemInput;
			System.Windows.Forms.ToolStripMenuItem fMenuItemNew;
			System.Windows.Forms.ToolStripMenuItem fMenuItemOpen;
			System.Windows.Forms.ToolStripSeparator fSeparatorInput1;
			System.Windows.Forms.ToolStripMenuItem fMenuItemSave;
			System.Windows.Forms.ToolStripMenuItem fMenuItemSaveAs;
			System.Windows.Forms.ToolStripSeparator fSeparatorInput2;
			System.Windows.Forms.ToolStripMenuItem fMenuItemClearInputRegion;
			System.Windows.Forms.ToolStripMenuItem fMenuItemOutput;
			System.Windows.Forms.ToolStripMenuItem fMenuItemOutputCopy;
			System.Windows.Forms.ToolStripMenuItem fMenuItemOutputExport;
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(OBDALIA.Calctor.FormCalctor));
			this.fWebBrowserHelp = new System.Windows.Forms.WebBrowser();
			this.fTextBoxInput = new System.Windows.Forms.TextBox();
			this.fHeaderOutputCopy = new ComponentFactory.Krypton.Toolkit.ButtonSpecHeaderGroup();
			this.fTextBoxOutput = new OBDALIA.Calctor.CalctorRichTextBox();
			fMenuStrip = new System.Windows.Forms.MenuStrip();
			this.fMenuItemHelp = new System.Windows.Forms.ToolStripMenuItem();
			fMenuItemCalctor = new System.Windows.Forms.ToolStripMenuItem();
			fMenuItemOptions = new System.Windows.Forms.ToolStripMenuItem();
			fMenuItemColorScheme = new System.Windows.Forms.ToolStripMenuItem();
			this.fMenuItemColorSilver = new System.Windows.Forms.ToolStripMenuItem();
			this.fMenuItemColorBlack = new System.Windows.Forms.ToolStripMenuItem();
			this.fMenuItemColorBlue = new System.Windows.Forms.ToolStripMenuItem();
			fMenuItemInfo = new System.Windows.Forms.ToolStripMenuItem();
			fSeparatorCalctor = new System.Windows.Forms.ToolStripSeparator();
			fMenuItemClose = new System.Windows.Forms.ToolStripMenuItem();
			fMenuItemInput = new System.Windows.Forms.ToolStripMenuItem();
			fMenuItemNew = new System.Windows.Forms.ToolStripMenuItem();
			this.fMenuItemNewFromTemplate = new System.Windows.Forms.ToolStripMenuItem();
			fMenuItemOpen = new System.Windows.Forms.ToolStripMenuItem();
			fSeparatorInput1 = new System.Windows.Forms.ToolStripSeparator();
			fMenuItemSave = new System.Windows.Forms.ToolStripMenuItem();
			fMenuItemSaveAs = new System.Windows.Forms.ToolStripMenuItem();
			fSeparatorInput2 = new System.Windows.Forms.ToolStripSeparator();
			this.fMenuItemInsertSnippet = new System.Windows.Forms.ToolStripMenuItem();
			fMenuItemClearInputRegion = new System.Windows.Forms.ToolStripMenuItem();
			fMenuItemOutput = new System.Windows.Forms.ToolStripMenuItem();
			fMenuItemOutputCopy = new System.Windows.Forms.ToolStripMenuItem();
			fMenuItemOutputExport = new System.Windows.Forms.ToolStripMenuItem();
			this.fMenuItemWebsites = new System.Windows.Forms.ToolStripMenuItem();
			this.fKryptonManager = new ComponentFactory.Krypton.Toolkit.KryptonManager(this.components);
			this.fSplitContainerInputOutput = new ComponentFactory.Krypton.Toolkit.KryptonSplitContainer();
			this.fSplitContainerContentHelp = new ComponentFactory.Krypton.Toolkit.KryptonSplitContainer();
			this.fTimerEvaluate = new System.Windows.Forms.Timer(this.components);
			this.fMenuInsertSnippet = new System.Windows.Forms.ContextMenuStrip(this.components);
			fHeaderHelp = new ComponentFactory.Krypton.Toolkit.KryptonHeaderGroup();
			fHeaderInput = new ComponentFactory.Krypton.Toolkit.KryptonHeaderGroup();
			fHeaderInputNew = new ComponentFactory.Krypton.Toolkit.ButtonSpecHeaderGroup();
			fHeaderInputOpen = new ComponentFactory.Krypton.Toolkit.ButtonSpecHeaderGroup();
			fHeaderInputSave = new ComponentFactory.Krypton.Toolkit.ButtonSpecHeaderGroup();
			fHeaderInputSnippet = new ComponentFactory.Krypton.Toolkit.ButtonSpecHeaderGroup();
			fHeaderInputClear = new ComponentFactory.Krypton.Toolkit.ButtonSpecHeaderGroup();
			fHeaderOutput = new ComponentFactory.Krypton.Toolkit.KryptonHeaderGroup();
			((System.ComponentModel.ISupportInitialize)(fHeaderHelp)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(fHeaderHelp.Panel)).BeginInit();
			fHeaderHelp.Panel.SuspendLayout();
			fHeaderHelp.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(fHeaderInput)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(fHeaderInput.Panel)).BeginInit();
			fHeaderInput.Panel.SuspendLayout();
			fHeaderInput.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(fHeaderOutput)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(fHeaderOutput.Panel)).BeginInit();
			fHeaderOutput.Panel.SuspendLayout();
			fHeaderOutput.SuspendLayout();
			fMenuStrip.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.fSplitContainerInputOutput)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.fSplitContainerInputOutput.Panel1)).BeginInit();
			this.fSplitContainerInputOutput.Panel1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.fSplitContainerInputOutput.Panel2)).BeginInit();
			this.fSplitContainerInputOutput.Panel2.SuspendLayout();
			this.fSplitContainerInputOutput.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.fSplitContainerContentHelp)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.fSplitContainerContentHelp.Panel1)).BeginInit();
			this.fSplitContainerContentHelp.Panel1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.fSplitContainerContentHelp.Panel2)).BeginInit();
			this.fSplitContainerContentHelp.Panel2.SuspendLayout();
			this.fSplitContainerContentHelp.SuspendLayout();
			this.SuspendLayout();
			// 
			// fHeaderHelp
			// 
			fHeaderHelp.Dock = System.Windows.Forms.DockStyle.Fill;
			fHeaderHelp.HeaderVisibleSecondary = false;
			fHeaderHelp.Location = new System.Drawing.Point(0, 0);
			fHeaderHelp.Name = "lGroupHelp";
			// 
			// fHeaderHelp.Panel
			// 
			fHeaderHelp.Panel.Controls.Add(this.fWebBrowserHelp);
			fHeaderHelp.Size = new System.Drawing.Size(285, 421);
			fHeaderHelp.TabIndex = 0;
			fHeaderHelp.ValuesPrimary.Heading = "Help";
			fHeaderHelp.ValuesPrimary.Image = global::OBDALIA.Calctor.Properties.Resources.Help;
			// 
			// fWebBrowserHelp
			// 
			this.fWebBrowserHelp.Dock = System.Windows.Forms.DockStyle.Fill;
			this.fWebBrowserHelp.Location = new System.Drawing.Point(0, 0);
			this.fWebBrowserHelp.Name = "fWebBrowserHelp";
			this.fWebBrowserHelp.Size = new System.Drawing.Size(283, 391);
			this.fWebBrowserHelp.TabIndex = 0;
			// 
			// fHeaderInput
			// 
			fHeaderInput.ButtonSpecs.AddRange(new ComponentFactory.Krypton.Toolkit.ButtonSpecHeaderGroup[] {
			       fHeaderInputNew,
			       fHeaderInputOpen,
			       fHeaderInputSave,
			       fHeaderInputSnippet,
			       fHeaderInputClear});
			fHeaderInput.Dock = System.Windows.Forms.DockStyle.Fill;
			fHeaderInput.HeaderVisibleSecondary = false;
			fHeaderInput.Location = new System.Drawing.Point(0, 0);
			fHeaderInput.Name = "lGroupInput";
			fHeaderInput.Padding = new System.Windows.Forms.Padding(3);
			// 
			// fHeaderInput.Panel
			// 
			fHeaderInput.Panel.Controls.Add(this.fTextBoxInput);
			fHeaderInput.Size = new System.Drawing.Size(346, 230);
			fHeaderInput.TabIndex = 0;
			fHeaderInput.ValuesPrimary.Heading = "Input";
			fHeaderInput.ValuesPrimary.Image = global::OBDALIA.Calctor.Properties.Resources.Input;
			// 
			// fHeaderInputNew
			// 
			fHeaderInputNew.Image = global::OBDALIA.Calctor.Properties.Resources.New;
			fHeaderInputNew.UniqueName = "65927409F6D840FD65927409F6D840FD";
			fHeaderInputNew.Click += new System.EventHandler(this.HandlerActionNewPerform);
			// 
			// fHeaderInputOpen
			// 
			fHeaderInputOpen.Image = global::OBDALIA.Calctor.Properties.Resources.Open;
			fHeaderInputOpen.UniqueName = "4F426E0959064D484F426E0959064D48";
			fHeaderInputOpen.Click += new System.EventHandler(this.HandlerActionOpenPerform);
			// 
			// fHeaderInputSave
			// 
			fHeaderInputSave.Image = global::OBDALIA.Calctor.Properties.Resources.Save;
			fHeaderInputSave.UniqueName = "EACF317E3A3C4FF8EACF317E3A3C4FF8";
			fHeaderInputSave.Click += new System.EventHandler(this.HandlerActionSavePerform);
			// 
			// fHeaderInputSnippet
			// 
			fHeaderInputSnippet.Image = ((System.Drawing.Image)(resources.GetObject("lButtonInsertSnippet.Image")));
			fHeaderInputSnippet.UniqueName = "CD3E860BA1194A27CD3E860BA1194A27";
			fHeaderInputSnippet.Click += new System.EventHandler(this.HandlerActionMenuInsertSnippetShow);
			// 
			// fHeaderInputClear
			// 
			fHeaderInputClear.Image = global::OBDALIA.Calctor.Properties.Resources.Delete;
			fHeaderInputClear.UniqueName = "6EA56399CB854A656EA56399CB854A65";
			fHeaderInputClear.Click += new System.EventHandler(this.HandlerActionClearInputRegionPerform);
			// 
			// fTextBoxInput
			// 
			this.fTextBoxInput.AcceptsReturn = true;
			this.fTextBoxInput.AcceptsTab = true;
			this.fTextBoxInput.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.fTextBoxInput.Dock = System.Windows.Forms.DockStyle.Fill;
			this.fTextBoxInput.Location = new System.Drawing.Point(0, 0);
			this.fTextBoxInput.Multiline = true;
			this.fTextBoxInput.Name = "fTextBoxInput";
			this.fTextBoxInput.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.fTextBoxInput.Size = new System.Drawing.Size(344, 200);
			this.fTextBoxInput.TabIndex = 0;
			this.fTextBoxInput.TextChanged += new System.EventHandler(this.HandlerTextBoxInputTextChanged);
			// 
			// fHeaderOutput
			// 
			fHeaderOutput.ButtonSpecs.AddRange(new ComponentFactory.Krypton.Toolkit.ButtonSpecHeaderGroup[] {
			       this.fHeaderOutputCopy});
			fHeaderOutput.Dock = System.Windows.Forms.DockStyle.Fill;
			fHeaderOutput.HeaderVisibleSecondary = false;
			fHeaderOutput.Location = new System.Drawing.Point(0, 0);
			fHeaderOutput.Name = "lGroupOutput";
			fHeaderOutput.Padding = new System.Windows.Forms.Padding(3);
			// 
			// fHeaderOutput.Panel
			// 
			fHeaderOutput.Panel.Controls.Add(this.fTextBoxOutput);
			fHeaderOutput.Size = new System.Drawing.Size(346, 186);
			fHeaderOutput.TabIndex = 0;
			fHeaderOutput.ValuesPrimary.Heading = "Output";
			fHeaderOutput.ValuesPrimary.Image = global::OBDALIA.Calctor.Properties.Resources.Output;
			// 
			// fHeaderOutputCopy
			// 
			this.fHeaderOutputCopy.Image = global::OBDALIA.Calctor.Properties.Resources.Copy;
			this.fHeaderOutputCopy.UniqueName = "4959D1D0579A42274959D1D0579A4227";
			this.fHeaderOutputCopy.Click += new System.EventHandler(this.HandlerActionOutputCopyPerform);
			// 
			// fTextBoxOutput
			// 
			this.fTextBoxOutput.BackColor = System.Drawing.Color.White;
			this.fTextBoxOutput.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.fTextBoxOutput.Dock = System.Windows.Forms.DockStyle.Fill;
			this.fTextBoxOutput.InputTextBox = this.fTextBoxInput;
			this.fTextBoxOutput.Location = new System.Drawing.Point(0, 0);
			this.fTextBoxOutput.Name = "fTextBoxOutput";
			this.fTextBoxOutput.ReadOnly = true;
			this.fTextBoxOutput.ScrollBars = System.Windows.Forms.RichTextBoxScrollBars.Vertical;
			this.fTextBoxOutput.Size = new System.Drawing.Size(344, 156);
			this.fTextBoxOutput.TabIndex = 1;
			this.fTextBoxOutput.Text = "";
			this.fTextBoxOutput.LinkClicked += new System.Windows.Forms.LinkClickedEventHandler(this.HandlerActionOutputLinkClicked);
			// 
			// fMenuStrip
			// 
			fMenuStrip.Font = new System.Drawing.Font("Segoe UI", 8.25F);
			fMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			        this.fMenuItemHelp,
			        fMenuItemCalctor,
			        fMenuItemInput,
			        fMenuItemOutput,
			        this.fMenuItemWebsites});
			fMenuStrip.Location = new System.Drawing.Point(0, 0);
			fMenuStrip.Name = "lMenuStrip";
			fMenuStrip.Size = new System.Drawing.Size(636, 24);
			fMenuStrip.TabIndex = 2;
			// 
			// fMenuItemHelp
			// 
			this.fMenuItemHelp.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
			this.fMenuItemHelp.Checked = true;
			this.fMenuItemHelp.CheckState = System.Windows.Forms.CheckState.Checked;
			this.fMenuItemHelp.Name = "fMenuItemHelp";
			this.fMenuItemHelp.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.F1 | System.Windows.Forms.Keys.Shift)));
			this.fMenuItemHelp.Size = new System.Drawing.Size(70, 20);
			this.fMenuItemHelp.Text = "Hide &Help";
			this.fMenuItemHelp.Click += new System.EventHandler(this.HandlerActionShowHideHelpPerform);
			// 
			// fMenuItemCalctor
			// 
			fMenuItemCalctor.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
															fMenuItemOptions,
															fMenuItemColorScheme,
															fMenuItemInfo,
															fSeparatorCalctor,
															fMenuItemClose});
			fMenuItemCalctor.Image = global::OBDALIA.Calctor.Properties.Resources.Calculator;
			fMenuItemCalctor.Name = "lMenuItemCalctor";
			fMenuItemCalctor.Size = new System.Drawing.Size(71, 20);
			fMenuItemCalctor.Text = "&Calctor";
			// 
			// fMenuItemOptions
			// 
			fMenuItemOptions.Image = global::OBDALIA.Calctor.Properties.Resources.Options;
			fMenuItemOptions.Name = "lMenuItemOptions";
			fMenuItemOptions.Size = new System.Drawing.Size(152, 22);
			fMenuItemOptions.Text = "&Options...";
			fMenuItemOptions.Click += new System.EventHandler(this.HandlerActionOptionsPerform);
			// 
			// fMenuItemColorScheme
			// 
			fMenuItemColorScheme.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
			        this.fMenuItemColorSilver,
			        this.fMenuItemColorBlack,
			        this.fMenuItemColorBlue});
			fMenuItemColorScheme.Name = "lMenuItemColorScheme";
			fMenuItemColorScheme.Size = new System.Drawing.Size(152, 22);
			fMenuItemColorScheme.Text = "Color &scheme";
			// 
			// fMenuItemColorSilver
			// 
			this.fMenuItemColorSilver.Checked = true;
			this.fMenuItemColorSilver.CheckState = System.Windows.Forms.CheckState.Checked;
			this.fMenuItemColorSilver.Name = "fMenuItemColorSilver";
			this.fMenuItemColorSilver.Size = new System.Drawing.Size(108, 22);
			this.fMenuItemColorSilver.Text = "&Silver";
			this.fMenuItemColorSilver.Click += new System.EventHandler(this.HandlerActionSetColorSchemePerform);
			// 
			// fMenuItemColorBlack
			// 
			this.fMenuItemColorBlack.Name = "fMenuItemColorBlack";
			this.fMenuItemColorBlack.Size = new System.Drawing.Size(108, 22);
			this.fMenuItemColorBlack.Text = "&Black";
			this.fMenuItemColorBlack.Click += new System.EventHandler(this.HandlerActionSetColorSchemePerform);
			// 
			// fMenuItemColorBlue
			// 
			this.fMenuItemColorBlue.Name = "fMenuItemColorBlue";
			this.fMenuItemColorBlue.Size = new System.Drawing.Size(108, 22);
			this.fMenuItemColorBlue.Text = "Bl&ue";
			this.fMenuItemColorBlue.Click += new System.EventHandler(this.HandlerActionSetColorSchemePerform);
			// 
			// fMenuItemInfo
			// 
			fMenuItemInfo.Image = global::OBDALIA.Calctor.Properties.Resources.Information;
			fMenuItemInfo.ImageTransparentColor = System.Drawing.Color.Fuchsia;
			fMenuItemInfo.Name = "lMenuItemInfo";
			fMenuItemInfo.ShortcutKeys = System.Windows.Forms.Keys.F1;
			fMenuItemInfo.Size = new System.Drawing.Size(152, 22);
			fMenuItemInfo.Text = "&Info...";
			fMenuItemInfo.Click += new System.EventHandler(this.HandlerActionInfoPerform);
			// 
			// fSeparatorCalctor
			// 
			fSeparatorCalctor.Name = "lSeparator2";
			fSeparatorCalctor.Size = new System.Drawing.Size(149, 6);
			// 
			// fMenuItemClose
			// 
			fMenuItemClose.Name = "lMenuItemClose";
			fMenuItemClose.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.F4 | System.Windows.Forms.Keys.Alt)));
			fMenuItemClose.Size = new System.Drawing.Size(152, 22);
			fMenuItemClose.Text = "&Close";
			fMenuItemClose.Click += new System.EventHandler(this.HandlerActionClosePerform);
			// 
			// fMenuItemInput
			// 
			fMenuItemInput.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
														fMenuItemNew,
														this.fMenuItemNewFromTemplate,
														fMenuItemOpen,
														fSeparatorInput1,
														fMenuItemSave,
														fMenuItemSaveAs,
														fSeparatorInput2,
														this.fMenuItemInsertSnippet,
														fMenuItemClearInputRegion});
			fMenuItemInput.Image = global::OBDALIA.Calctor.Properties.Resources.Input;
			fMenuItemInput.Name = "lMenuItemInput";
			fMenuItemInput.Size = new System.Drawing.Size(63, 20);
			fMenuItemInput.Text = "&Input";
			// 
			// fMenuItemNew
			// 
			fMenuItemNew.Image = global::OBDALIA.Calctor.Properties.Resources.New;
			fMenuItemNew.Name = "lMenuItemNew";
			fMenuItemNew.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.N)));
			fMenuItemNew.Size = new System.Drawing.Size(215, 22);
			fMenuItemNew.Text = "&New";
			fMenuItemNew.Click += new System.EventHandler(this.HandlerActionNewPerform);
			// 
			// fMenuItemNewFromTemplate
			// 
			this.fMenuItemNewFromTemplate.Name = "fMenuItemNewFromTemplate";
			this.fMenuItemNewFromTemplate.Size = new System.Drawing.Size(215, 22);
			this.fMenuItemNewFromTemplate.Text = "New from &template...";
			this.fMenuItemNewFromTemplate.Click += new System.EventHandler(this.HandlerActionNewFromTemplateClick);
			// 
			// fMenuItemOpen
			// 
			fMenuItemOpen.Image = global::OBDALIA.Calctor.Properties.Resources.Open;
			fMenuItemOpen.Name = "lMenuItemOpen";
			fMenuItemOpen.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.O)));
			fMenuItemOpen.Size = new System.Drawing.Size(215, 22);
			fMenuItemOpen.Text = "&Open...";
			fMenuItemOpen.Click += new System.EventHandler(this.HandlerActionOpenPerform);
			// 
			// fSeparatorInput1
			// 
			fSeparatorInput1.Name = "lSeparator1";
			fSeparatorInput1.Size = new System.Drawing.Size(212, 6);
			// 
			// fMenuItemSave
			// 
			fMenuItemSave.Image = global::OBDALIA.Calctor.Properties.Resources.Save;
			fMenuItemSave.Name = "lMenuItemSave";
			fMenuItemSave.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.S)));
			fMenuItemSave.Size = new System.Drawing.Size(215, 22);
			fMenuItemSave.Text = "&Save";
			fMenuItemSave.Click += new System.EventHandler(this.HandlerActionSavePerform);
			// 
			// fMenuItemSaveAs
			// 
			fMenuItemSaveAs.Name = "lMenuItemSaveAs";
			fMenuItemSaveAs.Size = new System.Drawing.Size(215, 22);
			fMenuItemSaveAs.Text = "Save &as...";
			fMenuItemSaveAs.Click += new System.EventHandler(this.HandlerActionSaveAsPerform);
			// 
			// fSeparatorInput2
			// 
			fSeparatorInput2.Name = "lSeparator3";
			fSeparatorInput2.Size = new System.Drawing.Size(212, 6);
			// 
			// fMenuItemInsertSnippet
			// 
			this.fMenuItemInsertSnippet.Image = ((System.Drawing.Image)(resources.GetObject("fMenuItemInsertSnippet.Image")));
			this.fMenuItemInsertSnippet.Name = "fMenuItemInsertSnippet";
			this.fMenuItemInsertSnippet.Size = new System.Drawing.Size(215, 22);
			this.fMenuItemInsertSnippet.Text = "&Insert snippet";
			// 
			// fMenuItemClearInputRegion
			// 
			fMenuItemClearInputRegion.Image = global::OBDALIA.Calctor.Properties.Resources.Delete;
			fMenuItemClearInputRegion.Name = "lMenuItemClearInputRegion";
			fMenuItemClearInputRegion.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.R)));
			fMenuItemClearInputRegion.Size = new System.Drawing.Size(215, 22);
			fMenuItemClearInputRegion.Text = "&Clear input region";
			fMenuItemClearInputRegion.Click += new System.EventHandler(this.HandlerActionClearInputRegionPerform);
			// 
			// fMenuItemOutput
			// 
			fMenuItemOutput.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
															fMenuItemOutputCopy,
															fMenuItemOutputExport});
			fMenuItemOutput.Image = global::OBDALIA.Calctor.Properties.Resources.Output;
			fMenuItemOutput.Name = "lMenuItemOutput";
			fMenuItemOutput.Size = new System.Drawing.Size(73, 20);
			fMenuItemOutput.Text = "&Output";
			// 
			// fMenuItemOutputCopy
			// 
			fMenuItemOutputCopy.Image = global::OBDALIA.Calctor.Properties.Resources.Copy;
			fMenuItemOutputCopy.Name = "lMenuItemOutputCopy";
			fMenuItemOutputCopy.Size = new System.Drawing.Size(162, 22);
			fMenuItemOutputCopy.Text = "&Copy";
			fMenuItemOutputCopy.Click += new System.EventHandler(this.HandlerActionOutputCopyPerform);
			// 
			// fMenuItemOutputExport
			// 
			fMenuItemOutputExport.Name = "lMenuItemOutputExport";
			fMenuItemOutputExport.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.E)));
			fMenuItemOutputExport.Size = new System.Drawing.Size(162, 22);
			fMenuItemOutputExport.Text = "&Export...";
			fMenuItemOutputExport.Click += new System.EventHandler(this.HandlerActionOutputExportPerform);
			// 
			// fMenuItemWebsites
			// 
			this.fMenuItemWebsites.Image = global::OBDALIA.Calctor.Properties.Resources.Web;
			this.fMenuItemWebsites.Name = "fMenuItemWebsites";
			this.fMenuItemWebsites.Size = new System.Drawing.Size(85, 20);
			this.fMenuItemWebsites.Text = "&Web sites";
			// 
			// fKryptonManager
			// 
			this.fKryptonManager.GlobalPaletteMode = ComponentFactory.Krypton.Toolkit.PaletteModeManager.Office2010Silver;
			// 
			// fSplitContainerInputOutput
			// 
			this.fSplitContainerInputOutput.Cursor = System.Windows.Forms.Cursors.Default;
			this.fSplitContainerInputOutput.Dock = System.Windows.Forms.DockStyle.Fill;
			this.fSplitContainerInputOutput.Location = new System.Drawing.Point(0, 0);
			this.fSplitContainerInputOutput.Name = "fSplitContainerInputOutput";
			this.fSplitContainerInputOutput.Orientation = System.Windows.Forms.Orientation.Horizontal;
			// 
			// fSplitContainerInputOutput.Panel1
			// 
			this.fSplitContainerInputOutput.Panel1.Controls.Add(fHeaderInput);
			// 
			// fSplitContainerInputOutput.Panel2
			// 
			this.fSplitContainerInputOutput.Panel2.Controls.Add(fHeaderOutput);
			this.fSplitContainerInputOutput.Size = new System.Drawing.Size(346, 421);
			this.fSplitContainerInputOutput.SplitterDistance = 230;
			this.fSplitContainerInputOutput.TabIndex = 0;
			// 
			// fSplitContainerContentHelp
			// 
			this.fSplitContainerContentHelp.Cursor = System.Windows.Forms.Cursors.Default;
			this.fSplitContainerContentHelp.Dock = System.Windows.Forms.DockStyle.Fill;
			this.fSplitContainerContentHelp.FixedPanel = System.Windows.Forms.FixedPanel.Panel2;
			this.fSplitContainerContentHelp.Location = new System.Drawing.Point(0, 24);
			this.fSplitContainerContentHelp.Name = "fSplitContainerContentHelp";
			// 
			// fSplitContainerContentHelp.Panel1
			// 
			this.fSplitContainerContentHelp.Panel1.Controls.Add(this.fSplitContainerInputOutput);
			// 
			// fSplitContainerContentHelp.Panel2
			// 
			this.fSplitContainerContentHelp.Panel2.Controls.Add(fHeaderHelp);
			this.fSplitContainerContentHelp.Size = new System.Drawing.Size(636, 421);
			this.fSplitContainerContentHelp.SplitterDistance = 346;
			this.fSplitContainerContentHelp.TabIndex = 1;
			// 
			// fTimerEvaluate
			// 
			this.fTimerEvaluate.Interval = 150;
			this.fTimerEvaluate.Tick += new System.EventHandler(this.HandlerTimerEvaluateTick);
			// 
			// fMenuInsertSnippet
			// 
			this.fMenuInsertSnippet.Font = new System.Drawing.Font("Segoe UI", 8.25F);
			this.fMenuInsertSnippet.Name = "ContextMenuInsertSnippet";
			this.fMenuInsertSnippet.Size = new System.Drawing.Size(61, 4);
			// 
			// FormCalctor
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(636, 445);
			this.Controls.Add(this.fSplitContainerContentHelp);
			this.Controls.Add(fMenuStrip);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MainMenuStrip = fMenuStrip;
			this.MinimumSize = new System.Drawing.Size(370, 280);
			this.Name = "FormCalctor";
			this.Text = "Calctor";
			((System.ComponentModel.ISupportInitialize)(fHeaderHelp.Panel)).EndInit();
			fHeaderHelp.Panel.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(fHeaderHelp)).EndInit();
			fHeaderHelp.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(fHeaderInput.Panel)).EndInit();
			fHeaderInput.Panel.ResumeLayout(false);
			fHeaderInput.Panel.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(fHeaderInput)).EndInit();
			fHeaderInput.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(fHeaderOutput.Panel)).EndInit();
			fHeaderOutput.Panel.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(fHeaderOutput)).EndInit();
			fHeaderOutput.ResumeLayout(false);
			fMenuStrip.ResumeLayout(false);
			fMenuStrip.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.fSplitContainerInputOutput.Panel1)).EndInit();
			this.fSplitContainerInputOutput.Panel1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.fSplitContainerInputOutput.Panel2)).EndInit();
			this.fSplitContainerInputOutput.Panel2.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.fSplitContainerInputOutput)).EndInit();
			this.fSplitContainerInputOutput.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.fSplitContainerContentHelp.Panel1)).EndInit();
			this.fSplitContainerContentHelp.Panel1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.fSplitContainerContentHelp.Panel2)).EndInit();
			this.fSplitContainerContentHelp.Panel2.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.fSplitContainerContentHelp)).EndInit();
			this.fSplitContainerContentHelp.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion

        private ComponentFactory.Krypton.Toolkit.KryptonSplitContainer fSplitContainerContentHelp;
        private System.Windows.Forms.WebBrowser fWebBrowserHelp;
        private System.Windows.Forms.ToolStripMenuItem fMenuItemHelp;
        private System.Windows.Forms.TextBox fTextBoxInput;
        private OBDALIA.Calctor.CalctorRichTextBox fTextBoxOutput;
        private ComponentFactory.Krypton.Toolkit.ButtonSpecHeaderGroup fHeaderOutputCopy;
        private System.Windows.Forms.Timer fTimerEvaluate;
        private ComponentFactory.Krypton.Toolkit.KryptonSplitContainer fSplitContainerInputOutput;
        private System.Windows.Forms.ToolStripMenuItem fMenuItemWebsites;
        private System.Windows.Forms.ToolStripMenuItem fMenuItemInsertSnippet;
        private System.Windows.Forms.ContextMenuStrip fMenuInsertSnippet;
        private System.Windows.Forms.ToolStripMenuItem fMenuItemNewFromTemplate;
        private ComponentFactory.Krypton.Toolkit.KryptonManager fKryptonManager;
        private System.Windows.Forms.ToolStripMenuItem fMenuItemColorSilver;
        private System.Windows.Forms.ToolStripMenuItem fMenuItemColorBlack;
        private System.Windows.Forms.ToolStripMenuItem fMenuItemColorBlue;
    }
}
