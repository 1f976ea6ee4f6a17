/*
 * Starts the label designer's main window and answers the label setup dialog on a timer, so xunit
 * facts can drive the designer through its menus and toolbar and check its state. LannoVelMainUi's
 * constructor points the program's settings at this machine and starts the timer; Start then
 * creates and shows mainForm, and each timer tick looks for a LabelSetupForm it has not yet
 * handled. Setup must be set before the click that opens the dialog it should apply to. Menu and
 * Button find items by caption, click them and pump messages. Dispose answers No, closes the
 * window and then stops the timer and the message boxes helper.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using LannoVel;
using Xunit;

namespace cyriZa.Tests
{
    /// <summary>
    /// Drives the label designer's main window under Xvfb as a user would: its menus and toolbar
    /// buttons are found by their captions and clicked. The label setup dialog that a new label opens
    /// gets Setup (if set), then OK (or Cancel when Setup says so); a message box is recorded and
    /// answered with Answer (MessageBoxes).
    /// </summary>
    sealed class LannoVelMainUi : IDisposable
    {
        /// <summary>
        /// Built with DialogResult.No, so Answer reads "No" until a test sets it.
        /// </summary>
        readonly MessageBoxes boxes = new MessageBoxes(DialogResult.No);
        /// <summary>
        /// When null, every setup dialog just gets OK; when it returns false, the dialog is closed
        /// without OK.
        /// </summary>
        public Func<LabelSetupForm, bool> Setup;
        /// <summary>
        /// Counts each distinct setup dialog, cancelled ones too: the start, File New and a
        /// cancelled New give 3.
        /// </summary>
        public int Setups;
        public mainForm Main;
        /// <summary>
        /// A WinForms timer ticks on the UI thread, so it only fires while messages are pumped: in
        /// Pump, DoEvents or a modal dialog's own loop.
        /// </summary>
        readonly System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 50 };
        /// <summary>
        /// HashSet.Add returns false for a form already handled, so a dialog still open on the next
        /// tick is not answered twice.
        /// </summary>
        readonly HashSet<Form> seen = new HashSet<Form>();

        public LannoVelMainUi()
        {
            // CheckOnLine pings this machine, as the program's config says (the tests run in xunit's config).
            Type settings = typeof(mainForm).Assembly.GetType("LannoVel.Properties.Settings");
            // Settings is found by its type name and its Default instance read through reflection;
            // a missing type would fail here with a NullReferenceException.
            object defaults = settings.GetProperty("Default").GetValue(null);
            // The settings indexer is the property named "Item" taking a string; the value for
            // "onlinecheckaddress" becomes the loopback address.
            defaults.GetType().GetProperty("Item", new Type[] { typeof(string) }).SetValue(defaults, "127.0.0.1", new object[] { "onlinecheckaddress" });
            timer.Tick += delegate { Answer_open_dialogs(); };
            timer.Start();
        }

        void Answer_open_dialogs()
        {
            // Enumerates a snapshot, so closing a form cannot change the collection being walked;
            // at most one dialog is handled per tick.
            foreach (Form f in new List<Form>(EnumerateForms()))
            {
                if (f is LabelSetupForm && seen.Add(f))
                {
                    // Counted before Setup runs, so a cancelled dialog counts too.
                    Setups++;
                    if (Setup != null && !Setup((LabelSetupForm)f))
                    {
                        // Closing a modal form leaves its DialogResult as Cancel, so no label is
                        // made.
                        f.Close();
                        return;
                    }
                    // Runs the dialog's private OK handler with the form as sender, as a click on
                    // its button would.
                    f.GetType().GetMethod("okbutton_Click", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(f, new object[] { f, EventArgs.Empty });
                    return;
                }
            }
        }

        public List<string> Messages
        {
            get { return boxes.Messages; }
        }

        /// <summary>The message boxes' answer: "Yes" or "No".</summary>
        public string Answer
        {
            get { return boxes.Answer.ToString(); }
            // Enum.Parse is case-sensitive and throws ArgumentException for a name that is not a
            // DialogResult member.
            set { boxes.Answer = (DialogResult)Enum.Parse(typeof(DialogResult), value); }
        }

        /// <summary>
        /// Lazy; callers copy it before forms can close.
        /// </summary>
        static IEnumerable<Form> EnumerateForms()
        {
            foreach (Form f in Application.OpenForms)
            {
                yield return f;
            }
        }

        public mainForm Start(params string[] args)
        {
            // With arguments (for example a saved label's path) the program opens that instead,
            // and no setup dialog appears.
            Main = args.Length == 0 ? new mainForm() : new mainForm(args);
            Main.Show();
            // Lets the window load and the setup dialog it opens be answered before Start returns.
            Pump();
            return Main;
        }

        public LabelForm Active
        {
            // Null when no label window is open.
            get { return (LabelForm)Main.ActiveMdiChild; }
        }

        /// <summary>Clicks the menu item at the caption path, e.g. Menu("Window", "Cascade").</summary>
        public void Menu(params string[] path)
        {
            // Opening the top menu raises its DropDownOpening (the File menu adds the history there).
            ToolStripMenuItem top = Find(Get<MenuStrip>(Main, "menuStrip1").Items, path[0]);
            // The top drop-down must be open before its items are searched, since opening it is
            // what adds the history entries.
            top.ShowDropDown();
            ToolStripMenuItem item = top;
            // A path of one caption clicks the top item itself.
            for (int i = 1; i < path.Length; i++)
            {
                item = Find(item.DropDownItems, path[i]);
            }
            // Closed before the click, so the item's handler runs with no drop-down open.
            top.HideDropDown();
            item.PerformClick();
            Pump();
        }

        /// <summary>Clicks the main toolbar's button with this caption.</summary>
        public void Button(string caption)
        {
            // Matches Text exactly, without removing "&" as Find does.
            foreach (ToolStripItem item in Get<ToolStrip>(Main, "toolStrip2").Items)
            {
                if (item.Text == caption)
                {
                    item.PerformClick();
                    Pump();
                    return;
                }
            }
            // A caption the toolbar lacks fails the test at once.
            throw new ArgumentException(caption);
        }

        public static ToolStripMenuItem Find(ToolStripItemCollection items, string caption)
        {
            foreach (ToolStripItem item in items)
            {
                // Separators and items with no text are skipped; "&" mnemonic marks are removed,
                // so "&File" matches "File", and the first match wins.
                if (item is ToolStripMenuItem && item.Text != null && item.Text.Replace("&", "") == caption)
                {
                    return (ToolStripMenuItem)item;
                }
            }
            throw new ArgumentException(caption);
        }

        public static T Get<T>(object form, string field)
        {
            // Public is included so designer fields of either visibility are found; an unknown
            // name throws NullReferenceException.
            return (T)form.GetType().GetField(field, BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Public).GetValue(form);
        }

        public static void Pump()
        {
            // Ten rounds of DoEvents and a 10 ms sleep, so at least about 100 ms; waits that may
            // take longer call Pump in a loop.
            for (int i = 0; i < 10; i++)
            {
                Application.DoEvents();
                Thread.Sleep(10);
            }
        }

        public void Dispose()
        {
            // A window the test already closed is skipped.
            if (Main != null && !Main.IsDisposed)
            {
                // Answer is set to No before closing, so save prompts for unsaved labels are
                // declined.
                Answer = "No";
                Main.Close();
                Pump();
            }
            timer.Stop();
            timer.Dispose();
            boxes.Dispose();
        }
    }

    /// <summary>The label designer's main window (mainForm) and its jobs, from its start on.</summary>
    public class LannoVelMainTests
    {
        [Fact]
        public void Start_shows_the_menus_and_a_new_label_after_the_label_setup()
        {
            using (LannoVelMainUi ui = new LannoVelMainUi())
            {
                mainForm main = ui.Start();

                Assert.True(main.Visible);
                // Only the start's new label asked for a setup.
                Assert.Equal(1, ui.Setups);
                LabelForm label = Assert.IsType<LabelForm>(Assert.Single(main.MdiChildren));
                // Label windows are numbered from 1 in their titles.
                Assert.Equal("Labsoft Label File1", label.Text);
                // The maximized label window's system menu comes first, then the main menu.
                LannoVelMainUi.Find(LannoVelMainUi.Get<MenuStrip>(main, "menuStrip1").Items, "File");
                Assert.Empty(ui.Messages);
                // The printer list comes from the spooler (the printer stand-in's one printer).
                Assert.NotEmpty(CommonClass.printerdriverlist);
                Assert.StartsWith("LannoVel V" + CommonClass.softwareversion, main.Text);
            }
        }

        [Fact]
        public void New_label_opens_a_second_window_and_a_cancelled_setup_none()
        {
            using (LannoVelMainUi ui = new LannoVelMainUi())
            {
                mainForm main = ui.Start();
                ui.Menu("File", "New");
                Assert.Equal(2, main.MdiChildren.Length);
                Assert.Equal("Labsoft Label File2", ui.Active.Text);

                // From here on, each setup dialog is closed without OK.
                ui.Setup = form => false;
                ui.Button("New");
                // Start, File New and the cancelled New each showed a setup dialog; only two made
                // a window.
                Assert.Equal(3, ui.Setups);
                Assert.Equal(2, main.MdiChildren.Length);
            }
        }

        [Fact]
        public void Label_setup_changes_the_active_label()
        {
            using (LannoVelMainUi ui = new LannoVelMainUi())
            {
                ui.Start();
                ui.Setup = form =>
                {
                    // Typed into the dialog before its OK runs, so 80 becomes the active label's
                    // width.
                    LannoVelMainUi.Get<TextBox>(form, "textLabelWidth").Text = "80";
                    return true;
                };
                ui.Menu("File", "Label Setup...");

                Assert.Equal(2, ui.Setups);
                Assert.Equal(80f, ui.Active.LabelWidth);
            }
        }

        [Fact]
        public void Drawing_tools_set_the_tool_of_the_active_label()
        {
            using (LannoVelMainUi ui = new LannoVelMainUi())
            {
                ui.Start();
                ui.Button("Text");
                Assert.Equal(31, ui.Active.LabelObjectModel); // the canvas's text tool (LabelForm.Designer.cs)
                ui.Button("Rectangle");
                Assert.Equal(61, ui.Active.LabelObjectModel);
                ui.Menu("Draw", "Barcode");
                // The Draw menu's Barcode item leaves the same tool code as the Text button.
                Assert.Equal(31, ui.Active.LabelObjectModel);
                ui.Button("Image Tool");
                Assert.Equal(71, ui.Active.LabelObjectModel);

                // With no label window the text-flow tool says so.
                ui.Menu("File", "Close All");
                ui.Menu("Draw", "Text Flow");
                Assert.Contains("No Label File has been opened!", ui.Messages);
            }
        }

        [Fact]
        public void Edit_menu_selects_deletes_and_undoes_on_the_active_label()
        {
            using (LannoVelMainUi ui = new LannoVelMainUi())
            {
                ui.Start();
                // This is the label's own list, so adding to it puts an object on the label
                // without the drawing tools.
                List<LabelObject> objects = LannoVelMainUi.Get<List<LabelObject>>(ui.Active, "_labelObjects");
                objects.Add(new LabelObject());

                ui.Menu("Edit", "Select All");
                Assert.Single(LannoVelMainUi.Get<List<LabelObject>>(ui.Active, "_selectedObjects"));
                // Set before Delete, so any message box Delete shows gets Yes.
                ui.Answer = "Yes";
                ui.Menu("Edit", "Delete");
                Assert.Empty(LannoVelMainUi.Get<List<LabelObject>>(ui.Active, "_labelObjects"));
                ui.Menu("Edit", "Undo");
                Assert.Single(LannoVelMainUi.Get<List<LabelObject>>(ui.Active, "_labelObjects"));
            }
        }

        [Fact]
        public void Window_menu_cascades_and_tiles_the_labels()
        {
            using (LannoVelMainUi ui = new LannoVelMainUi())
            {
                mainForm main = ui.Start();
                ui.Button("New");
                ui.Menu("Window", "Tile Vertically");
                // The same two forms are compared again after Cascade.
                Form a = main.MdiChildren[0], b = main.MdiChildren[1];
                Assert.Equal(a.Top, b.Top);
                Assert.NotEqual(a.Left, b.Left);

                ui.Menu("Window", "Cascade");
                Assert.NotEqual(a.Top, b.Top);
                Assert.NotEqual(a.Left, b.Left);
            }
        }

        [Fact]
        public void Zoom_enlarges_shrinks_and_resets_the_label()
        {
            using (LannoVelMainUi ui = new LannoVelMainUi())
            {
                ui.Start();
                // The zoom factor is read from the label's private field before and after each
                // step.
                float start = LannoVelMainUi.Get<float>(ui.Active, "_scale");
                ui.Menu("View", "Zoom In");
                float larger = LannoVelMainUi.Get<float>(ui.Active, "_scale");
                Assert.True(larger > start);
                ui.Button("Zoom Out");
                Assert.True(LannoVelMainUi.Get<float>(ui.Active, "_scale") < larger);
                ui.Button("Zoom In");
                Assert.True(LannoVelMainUi.Get<float>(ui.Active, "_scale") > start);
                ui.Menu("View", "Default Size");
                Assert.Equal(start, LannoVelMainUi.Get<float>(ui.Active, "_scale"));
                ui.Button("Zoom In");
                ui.Button("Default Size");
                Assert.Equal(start, LannoVelMainUi.Get<float>(ui.Active, "_scale"));
            }
        }

        [Fact]
        public void Language_switch_keeps_the_choice_where_the_start_reads_it()
        {
            using (LannoVelMainUi ui = new LannoVelMainUi())
            {
                // Switching language changes the UI culture of this thread; it is restored in
                // finally for later tests.
                System.Globalization.CultureInfo culture = Thread.CurrentThread.CurrentUICulture;
                try
                {
                    mainForm main = ui.Start();
                    ui.Menu("Language", "Español");

                    Assert.Equal("es-ES", CommonClass.LannoVelLanguage);
                    Assert.Equal("es-ES", Thread.CurrentThread.CurrentUICulture.Name);
                    // OpenSubKey returns null for a missing key, which would fail here with a
                    // NullReferenceException.
                    Assert.Equal("es-ES", Microsoft.Win32.Registry.ClassesRoot.OpenSubKey("Software\\").GetValue("LannoVelLanguage"));
                    // The unsaved label is closed (its save prompt answered No) and not reopened.
                    Assert.Empty(main.MdiChildren);
                    Assert.DoesNotContain(ui.Messages, m => m.StartsWith("Spanish version is updated"));

                    ui.Menu("Language", "English");
                    Assert.Equal("en-US", CommonClass.LannoVelLanguage);
                    Assert.Equal("en-US", Microsoft.Win32.Registry.ClassesRoot.OpenSubKey("Software\\").GetValue("LannoVelLanguage"));
                }
                finally
                {
                    Thread.CurrentThread.CurrentUICulture = culture;
                }
            }
        }

        /// <summary>
        /// Returns savefilepathname as read after the save, not the path set, since the save may
        /// add an extension.
        /// </summary>
        static string SavedLabel(LannoVelMainUi ui)
        {
            // The label is saved to a path of its own.
            string dir = Path.Combine(Path.GetTempPath(), "lannovel-main-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            ui.Active.savefilepathname = Path.Combine(dir, "box");
            ui.Menu("File", "Save");
            return ui.Active.savefilepathname;
        }

        [Fact]
        public void Recent_files_list_closed_labels_and_reopen_them()
        {
            using (LannoVelMainUi ui = new LannoVelMainUi())
            {
                mainForm main = ui.Start();
                string path = SavedLabel(ui);
                Assert.True(File.Exists(path));
                ui.Menu("File", "Close");
                Assert.Empty(main.MdiChildren);

                ToolStripMenuItem file = LannoVelMainUi.Find(LannoVelMainUi.Get<MenuStrip>(main, "menuStrip1").Items, "File");
                // Opening the drop-down fills in the history, so the recent entry can be found.
                file.ShowDropDown();
                // The history shows the file name (the save added the extension).
                ToolStripMenuItem recent = LannoVelMainUi.Find(file.DropDownItems, Path.GetFileName(path));
                // The entry's text is the file name; its Tag holds the full path.
                Assert.Equal(path, recent.Tag);
                recent.PerformClick();
                file.HideDropDown();
                LannoVelMainUi.Pump();
                Assert.Equal(path, ((LabelForm)Assert.Single(main.MdiChildren)).savefilepathname);

                // An entry whose file is gone only says so.
                CommonClass.labelfileshistorylist.Insert(0, path + "-gone");
                ui.Menu("File", Path.GetFileName(path) + "-gone");
                // The message joins the path and its text with no separator between them.
                Assert.Contains(path + "-goneFile does not exit!", ui.Messages);
                Assert.Single(main.MdiChildren);
            }
        }

        [Fact]
        public void Close_close_all_and_exit()
        {
            using (LannoVelMainUi ui = new LannoVelMainUi())
            {
                mainForm main = ui.Start();
                ui.Button("New");
                ui.Button("New");
                ui.Menu("File", "Close");
                Assert.Equal(2, main.MdiChildren.Length);
                ui.Menu("File", "Close All");
                Assert.Empty(main.MdiChildren);
                ui.Menu("File", "Exit(X)");
                // Either outcome counts as the window having gone.
                Assert.True(main.IsDisposed || !main.Visible);
                Assert.False(CommonClass.needCheckStatus);
            }
        }

        [Fact]
        public void Started_with_a_label_file_it_opens_that_file()
        {
            string path;
            using (LannoVelMainUi ui = new LannoVelMainUi())
            {
                ui.Start();
                path = SavedLabel(ui);
            }
            using (LannoVelMainUi ui = new LannoVelMainUi())
            {
                mainForm main = ui.Start(path);
                Assert.Equal(0, ui.Setups);
                Assert.Equal(path, ((LabelForm)Assert.Single(main.MdiChildren)).savefilepathname);
            }
        }

        [Fact]
        public void The_start_writes_the_desktop_shortcut_once()
        {
            string shortcut = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.DesktopDirectory), "LannoVel.lnk");
            // File.Delete does nothing when the file is absent, so the test starts without a
            // shortcut.
            File.Delete(shortcut);
            using (LannoVelMainUi ui = new LannoVelMainUi())
            {
                mainForm main = ui.Start();
                // Up to 100 Pumps, at least about 10 s, waiting for the shortcut file to appear.
                for (int i = 0; i < 100 && !File.Exists(shortcut); i++)
                {
                    LannoVelMainUi.Pump();
                }
                // The shortcut is read as text lines, one of which names this process's executable
                // as TargetPath.
                Assert.Contains("TargetPath=" + System.Diagnostics.Process.GetCurrentProcess().MainModule.FileName, File.ReadAllLines(shortcut));

                // The next start's AutoRun finds it there and writes nothing.
                File.WriteAllText(shortcut, "");
                typeof(mainForm).GetMethod("AutoRun", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(main, null);
                Assert.Equal("", File.ReadAllText(shortcut));
            }
        }
    }
}
