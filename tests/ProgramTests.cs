/*
 * Drives the real main window end to end: each test opens it on its own STA thread, reaches
 * private fields and handlers by reflection, and answers modal dialogs from a WinForms timer that
 * fires inside the dialog's own message loop. Type sets the input text and pumps messages so the
 * output can catch up before it is read. Several tests change persisted Settings and then read
 * them back in a second WithForm run, so these tests share one stored settings state, and each
 * test restores or overwrites what it changes.
 */
using System;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;
using OBDALIA.Calctor;
using OBDALIA.Calctor.Properties;
using Xunit;

public class ProgramTests {
    /// <summary>
    /// A renamed private field or handler makes the reflection lookup return null, so the test then
    /// fails with a NullReferenceException.
    /// </summary>
    const BindingFlags Private = BindingFlags.Instance | BindingFlags.NonPublic;

    static T Get<T>(object target, string name) {
        return (T)target.GetType().GetField(name, Private).GetValue(target);
    }

    static void Call(object target, string name) {
        // Handlers are invoked like event handlers with a null sender and empty arguments, so they
        // must not rely on the sender.
        target.GetType().GetMethod(name, Private).Invoke(target, new object[] { null, EventArgs.Empty });
    }

    /// <summary>
    /// The form lives on the calling thread, so timers and posted work run only inside DoEvents.
    /// This waits for a fixed wall-clock time rather than for any condition, and the short sleep
    /// keeps it from spinning.
    /// </summary>
    static void Pump(int milliseconds) {
        DateTime end = DateTime.Now.AddMilliseconds(milliseconds);
        while (DateTime.Now < end) {
            Application.DoEvents();
            Thread.Sleep(10);
        }
    }

    /// <summary>
    /// Acts on the next modal dialog once it shows, from inside its own message loop.
    /// </summary>
    static void WhenDialogShows(Action<Form> act) {
        // A WinForms timer ticks on the thread that created it. While ShowDialog blocks the
        // caller, the tick therefore runs inside the dialog's own message loop.
        System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer();
        timer.Interval = 100;
        timer.Tick += (sender, e) => {
            foreach (Form form in Application.OpenForms) {
                // Modal singles out the dialog from the main window. The timer is disposed before
                // act runs, so the action runs at most once even if act takes longer than an
                // interval.
                if (form.Modal) {
                    timer.Dispose();
                    act(form);
                    return;
                }
            }
        };
        // The caller must register this before making the call that opens the dialog, because that
        // call does not return until the dialog closes.
        timer.Start();
    }

    static void Click(Form dialog, string text) {
        foreach (Control control in dialog.Controls) {
            // Removing '&' lets "&No" match "No". A missing button throws, which closes nothing
            // and leaves the dialog open.
            if (control is Button && control.Text.Replace("&", "") == text) {
                ((Button)control).PerformClick();
                return;
            }
        }
        throw new InvalidOperationException("No button " + text + " on " + dialog.Text);
    }

    /// <summary>
    /// Answers the next file dialog with a file name and a file type.
    /// </summary>
    static void WhenFileDialogShows(string fileName, int filterIndex = 1) {
        // Filters by exact type, so ComboBox subclasses are skipped. The first ComboBox found is
        // taken as the file-type list and every later one receives the file name. filterIndex is
        // 1-based, so the default 1 selects index 0.
        WhenDialogShows(dialog => {
            ComboBox fileTypes = null;
            foreach (Control control in dialog.Controls) {
                if (control.GetType() != typeof(ComboBox)) {
                    continue;
                }
                if (fileTypes == null) {
                    fileTypes = (ComboBox)control;
                    fileTypes.SelectedIndex = filterIndex - 1;
                }
                else {
                    control.Text = fileName;
                }
            }
            ((IButtonControl)dialog.AcceptButton).PerformClick();
        });
    }

    /// <summary>
    /// Opens the main window as Program.Main does, on a thread of its own, and closes it after
    /// the test's body.
    /// </summary>
    static void WithForm(Action<FormCalctor> body) {
        // An exception on the form thread would not fail the test by itself, so it is stored here
        // and rethrown after Join. ToString keeps its original stack trace in the message.
        Exception error = null;
        Thread thread = new Thread(() => {
            try {
                FormCalctor form = new FormCalctor();
                form.Show();
                // Gives the shown form time to finish loading before the body runs.
                Pump(300);
                try {
                    body(form);
                }
                finally {
                    // Set before Close so that closing with changed input does not stop on a save
                    // question that no timer answers.
                    Get<Settings>(form, "fSettings").DontAskToSaveChanges = true;
                    form.Close();
                    form.Dispose();
                }
            }
            catch (Exception e) {
                error = e;
            }
        });
        // WinForms controls, the clipboard and the web browser control all need a single-threaded
        // apartment.
        thread.SetApartmentState(ApartmentState.STA);
        thread.Start();
        thread.Join();
        if (error != null) {
            throw new Exception(error.ToString());
        }
    }

    static void Type(FormCalctor form, string text) {
        // The pump after setting the text gives the form time to evaluate before the caller reads
        // the output.
        Get<TextBox>(form, "fTextBoxInput").Text = text;
        Pump(600);
    }

    static string TempFile(string extension) {
        // A GUID name keeps runs from overwriting each other's files.
        return Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + extension);
    }

    [Fact]
    public void StartOpensTheMainWindowWithItsRegionsAndMenus() {
        WithForm(form => {
            Assert.True(form.Visible);
            Assert.Equal("Calctor", form.Text);
            string menus = "";
            foreach (ToolStripItem item in form.MainMenuStrip.Items) {
                menus += item.Text + "|";
            }
            Assert.Contains("&Calctor|&Input|&Output|&Web sites|", menus);
            Assert.True(Get<TextBox>(form, "fTextBoxInput").Visible);
            Assert.True(Get<RichTextBox>(form, "fTextBoxOutput").Visible);
            Assert.True(Get<WebBrowser>(form, "fWebBrowserHelp").Visible);
        });
    }

    [Fact]
    public void TypedInputIsEvaluatedIntoTheOutputRegion() {
        WithForm(form => {
            Type(form, "2 * 21\nx = ?");
            RichTextBox output = Get<RichTextBox>(form, "fTextBoxOutput");
            // Carriage returns are removed because the expected text uses "\n" only.
            Assert.Equal("2 * 21\n\t=> 42\nx = ?\n\t=> ?\n", output.Text.Replace("\r", ""));
            // The result is blue and the unknown one red, as the rich text writer colours them.
            output.Select(output.Text.IndexOf("42"), 2);
            Assert.Equal(Color.Blue.ToArgb(), output.SelectionColor.ToArgb());
            output.Select(output.Text.LastIndexOf("?"), 1);
            Assert.Equal(Color.Red.ToArgb(), output.SelectionColor.ToArgb());
        });
    }

    [Fact]
    public void AutoScrollPutsTheCaretOnTheLastLine() {
        WithForm(form => {
            Settings settings = Get<Settings>(form, "fSettings");
            RichTextBox output = Get<RichTextBox>(form, "fTextBoxOutput");
            settings.AutoScrollOutput = true;
            Type(form, "1\n2\n3");
            // With auto scroll on, the caret sits at the output's last character. The second input
            // differs in its last line, so the output is written again.
            Assert.Equal(output.Text.Length - 1, output.SelectionStart);
            settings.AutoScrollOutput = false;
            Type(form, "1\n2\n4");
            Assert.NotEqual(output.Text.Length - 1, output.SelectionStart);
        });
    }

    [Fact]
    public void SaveOpenAndNewFollowTheFileInTheTitle() {
        string fileName = TempFile(".txt");
        try {
            WithForm(form => {
                // Turned off so that New, further down, asks whether to save.
                Get<Settings>(form, "fSettings").DontAskToSaveChanges = false;
                Type(form, "1 + 1");
                // The trailing '*' in the title marks unsaved input.
                Assert.Equal("Calctor*", form.Text);
                WhenFileDialogShows(fileName);
                Call(form, "HandlerActionSavePerform");
                Assert.Equal("1 + 1", File.ReadAllText(fileName));
                Assert.Equal("Calctor - " + Path.GetFileName(fileName), form.Text);

                // New asks to save the changed input; No drops it.
                Type(form, "2 + 2");
                Assert.Equal("Calctor - " + Path.GetFileName(fileName) + "*", form.Text);
                // The answer is registered before the call because New blocks while the question
                // is open.
                WhenDialogShows(dialog => Click(dialog, "No"));
                Call(form, "HandlerActionNewPerform");
                Assert.Equal("", Get<TextBox>(form, "fTextBoxInput").Text);
                Assert.Equal("Calctor", form.Text);

                WhenFileDialogShows(fileName);
                Call(form, "HandlerActionOpenPerform");
                Assert.Equal("1 + 1", Get<TextBox>(form, "fTextBoxInput").Text);
                Assert.Equal("Calctor - " + Path.GetFileName(fileName), form.Text);
                // Opening reloads the input, and the pump lets the output catch up with it.
                Pump(400);
                Assert.Contains("=> 2", Get<RichTextBox>(form, "fTextBoxOutput").Text);
            });
        }
        finally {
            File.Delete(fileName);
        }
    }

    [Fact]
    public void NewFromTemplateLoadsTheTemplateAsUnsaved() {
        // Circle.txt is written into the Templates folder next to the assembly and deleted
        // afterwards.
        string templates = Path.GetDirectoryName(typeof(FormCalctor).Assembly.Location) + "\\Templates";
        WithForm(form => {
            Assert.True(Directory.Exists(templates));
            string template = Path.Combine(templates, "Circle.txt");
            File.WriteAllText(template, "r = 2\npi * r²");
            try {
                WhenFileDialogShows(template);
                Call(form, "HandlerActionNewFromTemplateClick");
                Assert.Equal("r = 2\npi * r²", Get<TextBox>(form, "fTextBoxInput").Text);
                Assert.Equal("Calctor", form.Text);
                // The template's path is not kept as the file name, so the title stays plain.
                Assert.Null(Get<string>(form, "fFileName"));
            }
            finally {
                File.Delete(template);
            }
        });
    }

    [Fact]
    public void ExportWritesHtmlRichTextOrText() {
        // The array order matches the filter indices passed as i + 1: 1 for HTML, 2 for rich text,
        // 3 for plain text.
        string[] fileNames = { TempFile(".html"), TempFile(".rtf"), TempFile(".txt") };
        try {
            WithForm(form => {
                Type(form, "6 * 7");
                for (int i = 0; i < 3; i++) {
                    WhenFileDialogShows(fileNames[i], i + 1);
                    Call(form, "HandlerActionOutputExportPerform");
                }
            });
            Assert.Contains("<span class=\"result\">42</span>", File.ReadAllText(fileNames[0]));
            Assert.StartsWith("{\\rtf", File.ReadAllText(fileNames[1]));
            // The plain-text export matches EvaluateToText exactly.
            Assert.Equal(CoreUtils.EvaluateToText("6 * 7", false), File.ReadAllText(fileNames[2]));
        }
        finally {
            foreach (string fileName in fileNames) {
                File.Delete(fileName);
            }
        }
    }

    [Fact]
    public void CopyPutsRichAndPlainTextOnTheClipboard() {
        WithForm(form => {
            Type(form, "6 * 7");
            Call(form, "HandlerActionOutputCopyPerform");
            IDataObject data = Clipboard.GetDataObject();
            Assert.Equal(CoreUtils.EvaluateToText("6 * 7", false), data.GetData(DataFormats.UnicodeText));
            Assert.StartsWith("{\\rtf", (string)data.GetData(DataFormats.Rtf));
        });
    }

    [Fact]
    public void SnippetMenusAreBuiltFromTheXmlAndWrapTheSelection() {
        WithForm(form => {
            ToolStripMenuItem menu = Get<ToolStripMenuItem>(form, "fMenuItemInsertSnippet");
            ContextMenuStrip contextMenu = Get<ContextMenuStrip>(form, "fMenuInsertSnippet");
            // Both menus are built from the same XML, so they have the same number of top-level
            // items; index 2 is a separator.
            Assert.Equal(menu.DropDownItems.Count, contextMenu.Items.Count);
            Assert.Equal("Operators", menu.DropDownItems[0].Text);
            Assert.IsType<ToolStripSeparator>(menu.DropDownItems[2]);

            TextBox input = Get<TextBox>(form, "fTextBoxInput");
            ToolStripMenuItem functions = (ToolStripMenuItem)menu.DropDownItems[1];
            input.Text = "16 + 1";
            input.Select(0, 2);
            // The fourth Functions snippet wraps the selected "16" as " sqrt(16) ". The caret
            // lands at 8, just before ")".
            functions.DropDownItems[3].PerformClick();
            Assert.Equal(" sqrt(16)  + 1", input.Text);
            Assert.Equal(8, input.SelectionStart);

            // Without a selection, the context menu's snippet inserts its default value.
            ToolStripMenuItem contextFunctions = (ToolStripMenuItem)contextMenu.Items[1];
            input.Select(input.Text.Length, 0);
            contextFunctions.DropDownItems[0].PerformClick();
            // " sin(x) " is appended at 14, and the caret at 20 sits after the x and before ")".
            Assert.Equal(" sqrt(16)  + 1 sin(x) ", input.Text);
            Assert.Equal(20, input.SelectionStart);
        });
    }

    [Fact]
    public void WebSitesMenuIsBuiltFromTheXml() {
        WithForm(form => {
            ToolStripMenuItem menu = Get<ToolStripMenuItem>(form, "fMenuItemWebsites");
            Assert.True(menu.DropDownItems.Count > 0);
            Assert.IsType<WebsiteMenuItem>(menu.DropDownItems[0]);
            Assert.Equal("Arithmetic (Wikipedia)", menu.DropDownItems[0].Text);
        });
    }

    [Fact]
    public void WebSiteThatCannotBeOpenedShowsTheErrorBoxOverTheWindow() {
        WithForm(form => {
            string text = null, caption = null;
            Form owner = null;
            WhenDialogShows(dialog => {
                // Reads the message box's private text field. The checks below show the box is
                // owned by the main window and takes its title as caption.
                text = Get<string>(dialog, "msgbox_text");
                caption = dialog.Text;
                owner = dialog.Owner;
                Click(dialog, "OK");
            });
            // Clicking the first website fails to open it here, which raises the error box
            // answered above.
            Get<ToolStripMenuItem>(form, "fMenuItemWebsites").DropDownItems[0].PerformClick();
            Assert.Equal("Couldn't open the selected website.", text);
            Assert.Equal(form.Text, caption);
            Assert.Same(form, owner);
        });
    }

    [Fact]
    public void ShowHideHelpCollapsesTheHelpRegion() {
        WithForm(form => {
            KryptonSplitContainer split = Get<KryptonSplitContainer>(form, "fSplitContainerContentHelp");
            ToolStripMenuItem item = Get<ToolStripMenuItem>(form, "fMenuItemHelp");
            // The starting state is read first, so the test holds whatever the stored settings
            // left.
            bool shown = !split.Panel2Collapsed;
            Assert.Equal(Keys.Shift | Keys.F1, item.ShortcutKeys);
            item.PerformClick();
            Assert.Equal(shown, split.Panel2Collapsed);
            // The menu text names the next action, so a collapsed help region offers Show.
            Assert.Equal(shown ? "Show &Help" : "Hide &Help", item.Text);
            item.PerformClick();
            Assert.Equal(!shown, split.Panel2Collapsed);
        });
    }

    [Fact]
    public void OptionsDialogWritesTheSettings() {
        WithForm(form => {
            Settings settings = Get<Settings>(form, "fSettings");
            settings.UseCommaAsDecimalSeparator = false;
            settings.DontAskToSaveChanges = false;
            WhenDialogShows(dialog => {
                Assert.IsType<FormOptions>(dialog);
                Get<CheckBox>(dialog, "fCheckBoxUseCommaAsDecimalSeparator").Checked = true;
                Get<CheckBox>(dialog, "fCheckBoxDontAskToSaveChanges").Checked = true;
                ((IButtonControl)dialog.AcceptButton).PerformClick();
            });
            Call(form, "HandlerActionOptionsPerform");
            Assert.True(settings.UseCommaAsDecimalSeparator);
            // A new Settings instance reads the stored values, proving the dialog saved them and
            // did not only change the in-memory object.
            Settings saved = new Settings();
            Assert.True(saved.UseCommaAsDecimalSeparator);
            Assert.True(saved.DontAskToSaveChanges);
            Assert.Equal(settings.InputFont, saved.InputFont);

            Type(form, "1,5 * 2");
            // With DontAskToSaveChanges now on, typed input no longer adds '*' to the title. In
            // comma mode "1,5 * 2" evaluates to 3.
            Assert.Equal("Calctor", form.Text);
            Assert.Contains("=> 3", Get<RichTextBox>(form, "fTextBoxOutput").Text);
            // Saving point mode back keeps later runs from starting in comma mode.
            settings.UseCommaAsDecimalSeparator = false;
            settings.Save();
        });
    }

    [Fact]
    public void ColorSchemeIsRememberedForTheNextStart() {
        WithForm(form => {
            Get<ToolStripMenuItem>(form, "fMenuItemColorBlack").PerformClick();
            // The second run checks that the chosen scheme was stored on close. It then switches
            // back to Silver so later runs start from that.
            Assert.Equal(PaletteModeManager.Office2010Black, Get<KryptonManager>(form, "fKryptonManager").GlobalPaletteMode);
        });
        WithForm(form => {
            Assert.True(Get<ToolStripMenuItem>(form, "fMenuItemColorBlack").Checked);
            Assert.False(Get<ToolStripMenuItem>(form, "fMenuItemColorSilver").Checked);
            Get<ToolStripMenuItem>(form, "fMenuItemColorSilver").PerformClick();
            Assert.Equal(PaletteModeManager.Office2010Silver, Get<KryptonManager>(form, "fKryptonManager").GlobalPaletteMode);
        });
    }

    [Fact]
    public void InfoDialogShowsTheNameAndVersion() {
        WithForm(form => {
            string info = null;
            WhenDialogShows(dialog => {
                info = Get<Label>(dialog, "fLabelInfo").Text;
                ((IButtonControl)dialog.AcceptButton).PerformClick();
            });
            Call(form, "HandlerActionInfoPerform");
            // The name and version are separated by Environment.NewLine, not "\n".
            Assert.Equal("OBDALIA Calctor" + Environment.NewLine + "Version 1.0.0.0", info);
        });
    }

    [Fact]
    public void ClearAndSelectAllActOnTheInput() {
        WithForm(form => {
            TextBox input = Get<TextBox>(form, "fTextBoxInput");
            input.Text = "1 + 2";
            // The key handler is called directly with Ctrl+A, so no real keystroke is sent; all 5
            // characters end up selected.
            input.GetType().GetMethod("OnKeyDown", Private).Invoke(input, new object[] { new KeyEventArgs(Keys.Control | Keys.A) });
            Assert.Equal(5, input.SelectionLength);
            Call(form, "HandlerActionClearInputRegionPerform");
            Assert.Equal("", input.Text);
        });
    }

    [Fact]
    public void WindowPlaceSizeAndSplittersAreRememberedForTheNextStart() {
        WithForm(form => {
            // The values set here are stored when the window closes and read back by the second
            // run.
            form.Location = new Point(40, 30);
            form.Size = new Size(700, 500);
            Get<KryptonSplitContainer>(form, "fSplitContainerInputOutput").SplitterDistance = 150;
            Get<KryptonSplitContainer>(form, "fSplitContainerContentHelp").SplitterDistance = 320;
        });
        WithForm(form => {
            Assert.Equal(new Point(40, 30), form.Location);
            Assert.Equal(new Size(700, 500), form.Size);
            Assert.Equal(150, Get<KryptonSplitContainer>(form, "fSplitContainerInputOutput").SplitterDistance);
            Assert.Equal(320, Get<KryptonSplitContainer>(form, "fSplitContainerContentHelp").SplitterDistance);
        });
    }
}
