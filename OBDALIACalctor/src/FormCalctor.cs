/*
 * Main calculator window. The user types calculations into the input box, and any change to the
 * trimmed text arms a timer whose tick shows the evaluated result as rich text in the output box.
 * A Settings object carries window bounds, splitter positions, help visibility, input font, color
 * scheme and save prompts from one session to the next; it is reloaded in the constructor and
 * saved when the window closes. The help pane, the websites menu and two parallel snippet menus
 * are filled in OnShown from embedded resources. File handling keeps a current file name and an
 * unsaved-changes flag, and both setters refresh the title; New, Open and closing call
 * AskToSaveInput before they discard the input.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using System.Xml.Schema;
using System.Xml.XPath;
using ComponentFactory.Krypton.Toolkit;
using OBDALIA.Calctor.Properties;

namespace OBDALIA.Calctor
{
    public partial class FormCalctor: Form
    {
        #region Fields
        /// <summary>
        /// Font applied to the input box. After the options dialog closes, it is compared by
        /// reference with the settings font to detect a change.
        /// </summary>
        private Font fFontInput;
        /// <summary>
        /// True once the input text changes after the last save, open or new. It is written through
        /// the ShouldSave property so the title stays in step.
        /// </summary>
        private bool fShouldSave;
        /// <summary>
        /// Full path of the current file, or null for unnamed input. Save As clears this field
        /// directly so that SaveInput shows its dialog.
        /// </summary>
        private string fFileName;
        /// <summary>
        /// Templates folder next to the executable, set in OnShown. It is empty when the folder
        /// could not be created, and then the New from template item is disabled.
        /// </summary>
        private string fTemplatesPath;
        /// <summary>
        /// Trimmed input that the timer evaluated last. Because it starts empty, input that trims
        /// to empty never triggers a first evaluation.
        /// </summary>
        private string fPreviousInput = "";
        /// <summary>
        /// Persistent user settings. The field is null until the constructor assigns it, which is
        /// why OnMove and OnResize check for null.
        /// </summary>
        private Settings fSettings;
        #endregion
        
        #region Initialization
        public FormCalctor()
        {
            // The controls must exist before ReadSettings applies saved sizes, fonts and splitter
            // positions to them. Layout changes made in this call can raise OnMove and OnResize
            // while fSettings is still null.
            InitializeComponent();
            
            fSettings = new Settings();
            // Reload pulls in the stored values so that ReadSettings sees the state of the last
            // session.
            fSettings.Reload();
            
            ReadSettings();
        }
        
        /// <summary>
        /// Runs once the window is first displayed: it loads the help text, hooks Ctrl+A, builds
        /// the resource-driven menus and prepares the templates folder.
        /// </summary>
        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            
            // Load the reference
            string html, template;
            using (Stream stream = CoreResources.GetReferenceHtmlStream())
            {
                using (TextReader reader = new StreamReader(stream))
                {
                    html = reader.ReadToEnd();
                }
            }
            using (Stream stream = GetType().Assembly.GetManifestResourceStream("OBDALIA.Calctor.Resources.ReferenceTemplate.htm"))
            {
                using (TextReader reader = new StreamReader(stream))
                {
                    template = reader.ReadToEnd();
                }
            }
            // The embedded template holds a {Reference} placeholder, which receives the whole
            // reference HTML before the page is shown in the help browser.
            fWebBrowserHelp.DocumentText = template.Replace("{Reference}", html);
            
            // Register the input event handlers
            fTextBoxInput.KeyDown +=
                (sender, ke) =>
                {
                    // KeyData must equal exactly Control+A, so Ctrl+Shift+A or Ctrl+Alt+A does not
                    // select everything.
                    if (ke.KeyData == (Keys.Control | Keys.A))
                    {
                        fTextBoxInput.SelectAll();
                    }
                };

            BuildWebsitesMenu();
            BuildSnippetsMenus();
            
            // Create the path for the templates
            fTemplatesPath = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location) + "\\Templates";
            // A missing folder is created here. If creation throws for any reason, the templates
            // path becomes empty and the New from template item is disabled.
            if (!Directory.Exists(fTemplatesPath))
            {
                try
                {
                    Directory.CreateDirectory(fTemplatesPath);
                }
                catch
                {
                    fTemplatesPath = "";
                    fMenuItemNewFromTemplate.Enabled = false;
                }
            }
        }
        #endregion
        
        #region Help Menu - Show/Hide Help
        private void HandlerActionShowHideHelpPerform(object sender, EventArgs e)
        {
            // Passing the negation of the current check state toggles help. The designer starts
            // the item checked, which matches a visible help pane until ReadSettings applies the
            // saved state.
            ShowHelp(!fMenuItemHelp.Checked);
        }
        
        /// <summary>
        /// Keeps the settings flag, the check mark, the collapsed state of the help panel and the
        /// menu caption in step.
        /// </summary>
        private void ShowHelp(bool show)
        {
            fSettings.ShowHelp = show;
            fMenuItemHelp.Checked = show;
            fSplitContainerContentHelp.Panel2Collapsed = !show;
            fMenuItemHelp.Text = show ? "Hide &Help" : "Show &Help";
        }
        #endregion
        
        #region Settings
        private void ReadSettings()
        {
            // Location and size
            if (!fSettings.FormLocation.IsEmpty)
            {
                StartPosition = FormStartPosition.Manual;
                Location = fSettings.FormLocation;
            }
            if (!fSettings.FormSize.IsEmpty)
            {
                Size = fSettings.FormSize;
            }
            
            // Help
            ShowHelp(fSettings.ShowHelp);
            // A stored distance of zero or less means no value was saved, and the designer
            // distance of 230 stays.
            if (fSettings.InputOutputSplitterDistance > 0)
            {
                fSplitContainerInputOutput.SplitterDistance = fSettings.InputOutputSplitterDistance;
            }
            // The content/help distance is restored only when help is visible. This mirrors
            // OnClosing, which saves it only in that case.
            if (fSettings.ShowHelp && fSettings.ContentHelpSplitterDistance > 0)
            {
                fSplitContainerContentHelp.SplitterDistance = fSettings.ContentHelpSplitterDistance;
            }
            
            // Input font
            if (fSettings.InputFont != null)
            {
                fFontInput = fSettings.InputFont;
            }
            else
            {
                // With no saved font, the first family found among Consolas, Monaco and Lucida
                // Console is used at size 11, or Courier New when the helper yields null. The
                // choice is written back to the settings so it persists.
                fFontInput = new Font(Utils.GetFontFamilyOrNull("Consolas", "Monaco", "Lucida Console") ??
                    new FontFamily("Courier New"), 11);

                fSettings.InputFont = fFontInput;
            }
            fTextBoxInput.Font = fFontInput;
            
            // Color scheme
            SetColorScheme(fSettings.ColorScheme);
        }
        #endregion
        
        #region Websites Menu
        /// <summary>
        /// Each anchor under /html/body/ul/li becomes one menu item, with the anchor text as
        /// caption and its href as target. Anchors with empty text or without an href are skipped,
        /// because GetAttribute returns an empty string for a missing attribute.
        /// </summary>
        private void BuildWebsitesMenu()
        {
            ToolStripItemCollection websitesMenuItems = fMenuItemWebsites.DropDown.Items;

            using (Stream stream = CoreResources.GetWebsitesXmlStream())
            {
                XPathDocument document = new XPathDocument(stream);
                XPathNavigator navigator = document.CreateNavigator();

                foreach (XPathNavigator linkNav in navigator.Select("/html/body/ul/li/a"))
                {
                    string text = linkNav.Value;
                    string url = linkNav.GetAttribute("href", "");

                    if (text.Length > 0 && url.Length > 0)
                    {
                        websitesMenuItems.Add(new WebsiteMenuItem(text, url));
                    }
                }
            }
        }
        #endregion
        
        #region Snippets Menus
        /// <summary>
        /// Builds two parallel trees, one under Input &gt; Insert snippet and one in the context
        /// menu opened by the input header button. Every category, snippet and separator is created
        /// twice because a ToolStripItem can belong to only one collection at a time.
        /// </summary>
        private void BuildSnippetsMenus()
        {
            // Build the Snippets menu and context menu.
            ToolStripItemCollection snippetsMenuItems = fMenuItemInsertSnippet.DropDown.Items;
            ToolStripItemCollection snippetsCtxMenuItems = fMenuInsertSnippet.Items;

            using (Stream stream = CoreResources.GetSnippetsXmlStream())
            {
                XPathDocument document = new XPathDocument(stream);
                XPathNavigator navigator = document.CreateNavigator();
                foreach (XPathNavigator categoryNav in navigator.Select("/snippets/*"))
                {
                    // Menu and context menu
                    switch (categoryNav.Name)
                    {
                        case "category":

                            string title = categoryNav.GetAttribute("title", "");
                            if (title.Length == 0)
                            {
                                // This continue moves on to the next child of /snippets, so a
                                // category without a title is dropped along with all its snippets.
                                // Elements other than category and separator match no case and are
                                // ignored.
                                continue;
                            }

                            ToolStripMenuItem snippetsMenu = new ToolStripMenuItem(title);
                            ToolStripMenuItem snippetsCtxMenu = new ToolStripMenuItem(title);
                            ToolStripItemCollection categoryMenuItems = snippetsMenu.DropDown.Items;
                            ToolStripItemCollection categoryCtxMenuItems = snippetsCtxMenu.DropDown.Items;

                            // Only element children are read. Reusing the title variable here is
                            // harmless because both category menus already hold their caption.
                            foreach (XPathNavigator snippetNav in categoryNav.SelectChildren(XPathNodeType.Element))
                            {
                                switch (snippetNav.Name)
                                {
                                    case "snippet":

                                        title = snippetNav.GetAttribute("title", "");
                                        if (title.Length == 0)
                                        {
                                            continue;
                                        }
                                        
                                        string value = snippetNav.GetAttribute("value", "");
                                        // A non-empty value selects the fixed-text constructor.
                                        // Otherwise the prefix, suffix and default attributes,
                                        // each empty when absent, go to the other constructor.
                                        if (value.Length > 0)
                                        {
                                            categoryMenuItems.Add(new SnippetMenuItem(
                                                fTextBoxInput, title, value));
                                            categoryCtxMenuItems.Add(new SnippetMenuItem(
                                                fTextBoxInput, title, value));
                                        }
                                        else
                                        {
                                            string prefix = snippetNav.GetAttribute("prefix", "");
                                            string suffix = snippetNav.GetAttribute("suffix", "");
                                            string def = snippetNav.GetAttribute("default", "");

                                            categoryMenuItems.Add(new SnippetMenuItem(fTextBoxInput, title, prefix, suffix, def));
                                            categoryCtxMenuItems.Add(new SnippetMenuItem(fTextBoxInput, title, prefix, suffix, def));
                                        }
                                        break;
                                        
                                    case "separator":
                                        
                                        categoryMenuItems.Add(new ToolStripSeparator());
                                        categoryCtxMenuItems.Add(new ToolStripSeparator());
                                        break;
                                }
                            }
                            // A category is added even when none of its snippets qualified, which
                            // leaves an empty submenu.
                            snippetsMenuItems.Add(snippetsMenu);
                            snippetsCtxMenuItems.Add(snippetsCtxMenu);
                            break;

                        case "separator":

                            snippetsMenuItems.Add(new ToolStripSeparator());
                            snippetsCtxMenuItems.Add(new ToolStripSeparator());
                            break;
                    }
                }
            }
        }
        #endregion
        
        #region Color Scheme Menu
        private void SetColorScheme(string colorScheme)
        {
            // The name is stored as given even when it matches no case. For example, "Green" or
            // null selects the Silver palette and checks the Silver item, yet the settings keep
            // the original string.
            fSettings.ColorScheme = colorScheme;

            switch (colorScheme)
            {
                case "Black":
                    fMenuItemColorBlack.Checked = true;
                    fMenuItemColorBlue.Checked = false;
                    fMenuItemColorSilver.Checked = false;
                    fKryptonManager.GlobalPaletteMode = PaletteModeManager.Office2010Black;
                    break;
                    
                case "Blue":
                    fMenuItemColorBlack.Checked = false;
                    fMenuItemColorBlue.Checked = true;
                    fMenuItemColorSilver.Checked = false;
                    fKryptonManager.GlobalPaletteMode = PaletteModeManager.Office2010Blue;
                    break;
                    
                default:
                    fMenuItemColorBlack.Checked = false;
                    fMenuItemColorBlue.Checked = false;
                    fMenuItemColorSilver.Checked = true;
                    fKryptonManager.GlobalPaletteMode = PaletteModeManager.Office2010Silver;
                    break;
            }
        }
        #endregion
        
        #region Auto-Save - Ask for save if needed
        protected override void OnMove(EventArgs e)
        {
            base.OnMove(e);

            // Bounds are recorded only in the Normal state, so minimizing or maximizing does not
            // overwrite the restore position. The null check covers events raised during
            // InitializeComponent, before fSettings exists.
            if (fSettings != null && WindowState == FormWindowState.Normal)
            {
                fSettings.FormLocation = Location;
            }
        }
        
        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            
            // Same rule as OnMove, applied to the window size.
            if (fSettings != null && WindowState == FormWindowState.Normal)
            {
                fSettings.FormSize = Size;
            }
        }
        
        protected override void OnClosing(CancelEventArgs e)
        {
            base.OnClosing(e);
            // Settings are written only when closing goes ahead. A canceled prompt or a failed
            // save sets e.Cancel and keeps the window open without saving the settings.
            if (AskToSaveInput())
            {
                FileName = null;
                fSettings.InputOutputSplitterDistance = fSplitContainerInputOutput.SplitterDistance;
                if (fSettings.ShowHelp)
                {
                    fSettings.ContentHelpSplitterDistance = fSplitContainerContentHelp.SplitterDistance;
                }
                fSettings.Save();
            }
            else
            {
                e.Cancel = true;
            }
        }
        
        /// <summary>
        /// Returns whether the caller may discard the current input. It returns true when nothing
        /// is unsaved, when prompts are turned off, or when the user answers No. Yes returns
        /// SaveInput's result, so a canceled or failed save stops the caller; Cancel returns false.
        /// </summary>
        private bool AskToSaveInput()
        {
            if (fShouldSave && !fSettings.DontAskToSaveChanges)
            {
                switch (MessageBox.Show(this, "Save the calculations?", Text, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question))
                {
                    case DialogResult.Yes: return SaveInput();
                    case DialogResult.Cancel: return false;
                }
            }
            return true;
        }
        #endregion
        
        #region File Menu - New/Open/Save/Save As
        private bool SaveInput()
        {
            string fileName = FileName;
            // With no current file name the user is asked for one. Canceling returns false and
            // leaves both the name and the unsaved flag unchanged.
            if (string.IsNullOrEmpty(fileName))
            {
                using (SaveFileDialog saveFileDialog = new SaveFileDialog())
                {
                    saveFileDialog.Filter = "Text files (*.txt)|*.txt|All files (*.*)|*.*";
                    if (saveFileDialog.ShowDialog(this) == DialogResult.OK)
                    {
                        fileName = saveFileDialog.FileName;
                    }
                    else
                    {
                        return false;
                    }
                }
            }
            try
            {
                // FileName and ShouldSave change only after the write succeeds, so a failed write
                // leaves the input marked as unsaved.
                File.WriteAllText(fileName, fTextBoxInput.Text);
                FileName = fileName;
                ShouldSave = false;
                return true;
            }
            catch
            {
                MessageBox.Show(this, "Could not save the calculations.", Text,
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
        }
        
        /// <summary>
        /// With newFile true, the chosen file acts as a template. The dialog starts in the
        /// templates folder, the loaded text becomes unnamed input and CurrentPath is not updated,
        /// so a later Save asks for a new name rather than writing over the template.
        /// </summary>
        private void OpenInput(bool newFile)
        {
            if (AskToSaveInput())
            {
                using (OpenFileDialog openFileDialog = new OpenFileDialog())
                {
                    openFileDialog.Filter = "Text files (*.txt)|*.txt|All files (*.*)|*.*";
                    
                    // Fall back to no initial directory if the chosen one fails
                    try
                    {
                        if (newFile)
                        {
                            openFileDialog.InitialDirectory = fTemplatesPath;
                        }
                        else if (string.IsNullOrEmpty(fSettings.CurrentPath))
                        {
                            // Without a remembered folder, the dialog starts in the user's
                            // documents folder.
                            openFileDialog.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
                        }
                        else
                        {
                            openFileDialog.InitialDirectory = fSettings.CurrentPath;
                        }
                    }
                    catch
                    {
                        openFileDialog.InitialDirectory = "";
                    }

                    if (openFileDialog.ShowDialog(this) == DialogResult.OK)
                    {
                        
                        string fileName = openFileDialog.FileName;
                        try
                        {
                            // Assigning Text raises TextChanged, which sets ShouldSave to true.
                            // ShouldSave is reset to false afterwards, so this order must be kept
                            // for the loaded file to count as unchanged.
                            fTextBoxInput.Text = File.ReadAllText(fileName);
                            if (newFile)
                            {
                                FileName = null;
                            }
                            else
                            {
                                FileName = fileName;
                                fSettings.CurrentPath = Path.GetDirectoryName(fileName);
                            }
                            ShouldSave = false;
                            // Enabling the timer forces an evaluation even when the loaded text
                            // trims to the same value as fPreviousInput, in which case TextChanged
                            // would not have armed it.
                            fTimerEvaluate.Enabled = true;
                        }
                        catch
                        {
                            MessageBox.Show(this, "Could not open the calculations.", Text,
                                MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                    }
                }
            }
        }
        
        private void NewInput()
        {
            if (AskToSaveInput())
            {
                FileName = null;
                // Clear raises TextChanged, which marks the input as unsaved, so ShouldSave is
                // reset after this call.
                fTextBoxInput.Clear();
                ShouldSave = false;
                fTimerEvaluate.Enabled = true;
            }
        }
        
        /// <summary>
        /// Both this setter and the FileName setter refresh the window title. State changes must go
        /// through these properties rather than the fields for the title to stay current.
        /// </summary>
        private bool ShouldSave
        {
            get
            {
                return fShouldSave;
            }
            set
            {
                fShouldSave = value;
                SetTitle();
            }
        }
        
        private string FileName
        {
            get
            {
                return fFileName;
            }
            set
            {
                fFileName = value;
                SetTitle();
            }
        }
        
        private void SetTitle()
        {
            // For example, a file name ending in sum.txt with unsaved changes gives "Calctor -
            // sum.txt*", and a null name gives "Calctor". The asterisk is dropped whenever
            // DontAskToSaveChanges is set.
            Text = "Calctor" +
                (fFileName == null ? "" : " - " + Path.GetFileName(fFileName)) +
                (fShouldSave && !fSettings.DontAskToSaveChanges ? "*" : "");
        }
        
        private void HandlerActionClosePerform(object sender, EventArgs e)
        {
            Close();
        }
        #endregion
        
        #region Calctor Menu - Options/Info
        private void HandlerActionOptionsPerform(object sender, EventArgs e)
        {
            using (FormOptions dialog = new FormOptions())
            {
                dialog.ShowDialog(this, fSettings);
                // The font is reapplied only when the settings now hold a different Font object.
                // The title is then rebuilt, since the prompt setting controls the asterisk.
                if (fFontInput != fSettings.InputFont)
                {
                    fFontInput = fSettings.InputFont;
                    fTextBoxInput.Font = fFontInput;
                }
                SetTitle();
            }
        }
        
        private void HandlerActionInfoPerform(object sender, EventArgs e)
        {
            using (FormInfo dialog = new FormInfo())
            {
                dialog.ShowDialog(this);
            }
        }
        #endregion
        
        #region Input Menu - New/Open/Save
        private void HandlerActionNewPerform(object sender, EventArgs e)
        {
            NewInput();
        }
        
        private void HandlerActionNewFromTemplateClick(object sender, EventArgs e)
        {
            OpenInput(true);
        }
        
        private void HandlerActionOpenPerform(object sender, EventArgs e)
        {
            OpenInput(false);
        }
        
        private void HandlerActionSavePerform(object sender, EventArgs e)
        {
            SaveInput();
        }
        
        private void HandlerActionSaveAsPerform(object sender, EventArgs e)
        {
            // Clearing the field directly skips the title refresh, and SaveInput then sees no name
            // and shows its dialog. On success SaveInput sets the new name through the property;
            // on cancel or failure the old name is put back, so with a.txt open and the dialog
            // canceled, a.txt stays current.
            string tempFileName = fFileName;
            fFileName = null;
            if (!SaveInput())
            {
                fFileName = tempFileName;
            }
        }
        #endregion
        
        #region Output Menu - Copy/Export
        private void HandlerActionOutputCopyPerform(object sender, EventArgs e)
        {
            // The clipboard gets two forms: RTF taken from the output box as displayed, and plain
            // text from evaluating the untrimmed input again. Passing true to SetDataObject keeps
            // the data on the clipboard after the application exits.
            IDataObject dataObject = new DataObject();
            dataObject.SetData(DataFormats.Rtf, fTextBoxOutput.Rtf);
            string text = CoreUtils.EvaluateToText(fTextBoxInput.Text, fSettings.UseCommaAsDecimalSeparator);
            dataObject.SetData(DataFormats.Text, text);
            dataObject.SetData(DataFormats.UnicodeText, text);
            Clipboard.SetDataObject(dataObject, true);
        }
        
        private void HandlerActionOutputExportPerform(object sender, EventArgs e)
        {
            using (SaveFileDialog saveFileDialog = new SaveFileDialog())
            {
                saveFileDialog.Filter = "HTML files (*.html;*.htm)|*.html;*.htm|Rich text files (*.rtf)|*.rtf|Text files (*.txt)|*.txt";
                if (saveFileDialog.ShowDialog(this) == DialogResult.OK)
                {
                    string text = fTextBoxInput.Text;
                    
                    // FilterIndex is 1-based and follows the order of the filter string: 1 is
                    // HTML, 2 is RTF and 3 is text.
                    switch (saveFileDialog.FilterIndex)
                    {
                        case 1: // Html
                        {
                            text = CoreUtils.EvaluateToHtml(text, false, fSettings.UseCommaAsDecimalSeparator);
                            break;
                        }
                        case 2: // Rich text
                        {
                            // The RTF export renders into the visible output box. The displayed
                            // output is therefore replaced by the evaluation of the untrimmed
                            // input before its Rtf is read.
                            Utils.EvaluateToRtf(fTextBoxOutput, text, fSettings.UseCommaAsDecimalSeparator);
                            text = fTextBoxOutput.Rtf;
                            break;
                        }
                        case 3: // Text
                        {
                            text = CoreUtils.EvaluateToText(text, fSettings.UseCommaAsDecimalSeparator);
                            break;
                        }
                    }
                    try
                    {
                        // A write failure only shows a message, and nothing else changes.
                        File.WriteAllText(saveFileDialog.FileName, text);
                    }
                    catch
                    {
                        MessageBox.Show(this, "Could not export the output.", Text,
                            MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
            }
        }
        #endregion
        
        #region Input and Timer Events
        private void HandlerTextBoxInputTextChanged(object sender, EventArgs e)
        {
            string input = fTextBoxInput.Text.Trim();
            // Because the comparison uses trimmed text, edits that only add or remove leading or
            // trailing whitespace do not schedule an evaluation. For example, changing "1+2" to
            // "1+2 " keeps the output as it is, but it still marks the input as unsaved.
            if (input != fPreviousInput)
            {
                fTimerEvaluate.Enabled = true;
            }
            ShouldSave = true;
        }

        private void HandlerTimerEvaluateTick(object sender, EventArgs e)
        {
            // Disabling the timer first makes it one-shot. Each armed change yields one evaluation
            // at the next tick of the 150 ms interval, and that evaluation reads whatever text is
            // current by then.
            fTimerEvaluate.Enabled = false;
            string input = fTextBoxInput.Text.Trim();
            Utils.EvaluateToRtf(fTextBoxOutput, input, fSettings.UseCommaAsDecimalSeparator);

            // Scroll to the last line of the output
            if (fSettings.AutoScrollOutput && fTextBoxOutput.Text.Length > 0)
            {
                // Placing the caret at the last character and scrolling to it brings the end of
                // the output into view. The length check avoids a negative position when the
                // output is empty.
                fTextBoxOutput.Select(fTextBoxOutput.Text.Length - 1, 0);
                fTextBoxOutput.ScrollToCaret();
            }
            // Recorded after rendering so the next TextChanged compares against the input that is
            // actually displayed.
            fPreviousInput = input;
        }
        #endregion

        #region Clicks
        private void HandlerActionMenuInsertSnippetShow(object sender, EventArgs e)
        {
            Point point = Control.MousePosition;
            // Opens the context menu near the cursor, shifted 11 pixels left and 15 pixels down.
            fMenuInsertSnippet.Show(point.X - 11, point.Y + 15);
        }

        private void HandlerActionOutputLinkClicked(object sender, LinkClickedEventArgs e)
        {
            try
            {
                // The link text is handed to the shell. If that throws, the error box is owned by
                // the owner's form when there is one, and otherwise by this window.
                Process.Start(e.LinkText);
            }
            catch
            {
                Form form = Owner != null ? Owner.FindForm() : this;
                MessageBox.Show(form, "Couldn't open the selected website.", form.Text, 
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        
        private void HandlerActionClearInputRegionPerform(object sender, EventArgs e)
        {
            // Clearing keeps the current file name. TextChanged then marks the input as unsaved,
            // and it schedules an evaluation if the trimmed text was not already empty.
            fTextBoxInput.Clear();
        }

        private void HandlerActionSetColorSchemePerform(object sender, EventArgs e)
        {
            // Any sender other than the Black or Blue item, including the Silver item, selects
            // Silver.
            if (sender == fMenuItemColorBlack)
            {
                SetColorScheme("Black");
            }
            else if (sender == fMenuItemColorBlue)
            {
                SetColorScheme("Blue");
            }
            else
            {
                SetColorScheme("Silver");
            }
        }
        #endregion 
    }
}
