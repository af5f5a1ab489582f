/*
 * Drives Form1 through its menu items, buttons, tray icon and folder watcher, and checks the combo
 * boxes, sample.txt and printed output that result. OpenAndRead captures what a button click
 * prints. ChangeFolder answers the modal folder dialog from a timer. WaitFor pumps messages until
 * watcher events have updated the lists.
 */
namespace TFW {
    using System.IO;
    using System.Linq;
    using System.Windows.Forms;
    using Xunit;
    
    /// <summary>
    /// Each test writes sample.txt beside the runner, names a new folder in it and shows a new
    /// Form1, as the program does at start.
    /// </summary>
    public class Form1Tests : System.IDisposable {
        
        /// <summary>
        /// Each test gets its own random folder under the temp path, because xUnit makes a new
        /// instance of this class for every test.
        /// </summary>
        private string folder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
        
        private Form1 form;
        
        private Form1 Start(params string[] files) {
            Directory.CreateDirectory(this.folder);
            foreach (string name in files) {
                // Each file holds its own name as text; with no names the folder stays empty.
                File.WriteAllText(Path.Combine(this.folder, name), name);
            }
            // Written before Form1 is created, so the form lists this folder at start. The
            // trailing newline makes it a full line whose last line the folder tests later read
            // back.
            File.WriteAllText(Path.Combine(Application.StartupPath, "sample.txt"), this.folder + "\n");
            this.form = new Form1();
            this.form.Show();
            return this.form;
        }
        
        public void Dispose() {
            if (this.form != null) {
                this.form.Dispose();
            }
            // The recursive delete also removes subfolders a test made, such as chosen.
            Directory.Delete(this.folder, true);
        }
        
        private static string[] Items(ComboBox box) {
            // Sorted so the comparison doesn't depend on listing order; items plan and budget give
            // {budget, plan}.
            return box.Items.Cast<object>().Select(item => item.ToString()).OrderBy(item => item).ToArray();
        }
        
        private static string OpenAndRead(Button button) {
            // Swaps Console.Out for a StringWriter around the click and returns what the handler
            // printed; the finally restores the previous writer even if the handler throws.
            TextWriter console = System.Console.Out;
            StringWriter output = new StringWriter();
            System.Console.SetOut(output);
            try {
                button.PerformClick();
            } finally {
                System.Console.SetOut(console);
            }
            return output.ToString();
        }
        
        /// <summary>
        /// Picks the folder in the Change Folder dialog and presses the named button, once the
        /// dialog is up.
        /// </summary>
        private void ChangeFolder(string chosen, string answer) {
            // A Windows Forms timer ticks on the UI thread, so it still runs while MenuItem6's
            // click is blocked showing the modal dialog. Every 100 ms it looks for a visible modal
            // form and disposes itself once it finds one.
            Timer timer = new Timer();
            timer.Interval = 100;
            timer.Tick += delegate {
                Form dialog = Application.OpenForms.Cast<Form>().FirstOrDefault(open => open.Modal && open.Visible);
                if (dialog != null) {
                    timer.Dispose();
                    // Mono's dialog window keeps the FolderBrowserDialog that shows it in "owner".
                    object browser = dialog.GetType().GetField("owner", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).GetValue(dialog);
                    ((FolderBrowserDialog)browser).SelectedPath = chosen;
                    // The path is set before the button is pressed, so an OK closes the dialog
                    // with chosen as its result.
                    dialog.Controls.OfType<Button>().First(button => button.Text == answer).PerformClick();
                }
            };
            timer.Start();
            // The timer starts first because this click does not return until the dialog closes.
            this.form.MenuItem6.PerformClick();
        }
        
        private static void WaitFor(System.Func<bool> condition) {
            // Polls every 20 ms for up to 10 seconds, pumping messages so queued UI work can run.
            // On timeout it returns quietly and leaves the following Assert to fail.
            System.DateTime end = System.DateTime.Now.AddSeconds(10);
            while (!condition() && System.DateTime.Now < end) {
                Application.DoEvents();
                System.Threading.Thread.Sleep(20);
            }
        }
        
        [Fact]
        public void StartListsBareExcelAndWordNamesOfTheFolderInSampleTxt() {
            Form1 form = this.Start("budget.xls", "plan.xls", "letter.doc", "notes.txt");
            Assert.Equal(new string[] {"budget", "plan"}, Items(form.ComboBox1));
            Assert.Equal(new string[] {"letter"}, Items(form.ComboBox2));
        }
        
        [Fact]
        public void AboutUsOpensTheAboutWindow() {
            this.Start().MenuItem3.PerformClick();
            About about = Application.OpenForms.OfType<About>().Single();
            Assert.True(about.Visible);
            about.Dispose();
        }
        
        [Fact]
        public void ExcelOpenStartsExcelOnThePickedWorkbook() {
            Form1 form = this.Start("budget.xls");
            form.ComboBox1.SelectedIndex = 0;
            // Expects the folder, a backslash and the file name with its extension put back; Trim
            // removes the line ending of the printed line.
            Assert.Equal("Excel opened " + this.folder + "\\budget.xls", OpenAndRead(form.Button1).Trim());
        }
        
        [Fact]
        public void WordOpenStartsWordOnThePickedDocument() {
            Form1 form = this.Start("letter.doc");
            form.ComboBox2.SelectedIndex = 0;
            Assert.Equal("Word opened " + this.folder + "\\letter.doc", OpenAndRead(form.Button2).Trim());
        }
        
        [Fact]
        public void OpenStartsNothingWhileThePlaceholderShows() {
            Form1 form = this.Start("budget.xls", "letter.doc");
            // No SelectedIndex is set, so both boxes still show their placeholder and neither
            // click may print anything.
            Assert.Equal("", OpenAndRead(form.Button1) + OpenAndRead(form.Button2));
        }
        
        [Fact]
        public void ExitEndsTheProgram() {
            Form1 form = this.Start();
            form.MenuItem2.PerformClick();
            Assert.True(form.IsDisposed);
            Assert.Null(form.NotifyIcon1.Icon);
            // Takes the quit message that Exit posts, which would end the next test's dialog.
            Application.DoEvents();
        }
        
        [Fact]
        public void HideHidesTheWindowAndItsTaskbarButton() {
            Form1 form = this.Start();
            form.MenuItem5.PerformClick();
            Assert.False(form.Visible);
            Assert.False(form.ShowInTaskbar);
        }
        
        [Fact]
        public void ClosingOnlyHidesTheWindow() {
            Form1 form = this.Start();
            form.Close();
            Assert.False(form.IsDisposed);
            Assert.False(form.Visible);
            Assert.False(form.ShowInTaskbar);
        }
        
        [Fact]
        public void DoubleClickOnTheTrayIconShowsTheWindowAgain() {
            Form1 form = this.Start();
            form.MenuItem5.PerformClick();
            // NotifyIcon has no public way to raise DoubleClick, so its protected OnDoubleClick is
            // called by reflection.
            typeof(NotifyIcon).GetMethod("OnDoubleClick", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(form.NotifyIcon1, new object[] {System.EventArgs.Empty});
            Assert.True(form.Visible);
            Assert.True(form.ShowInTaskbar);
        }
        
        [Fact]
        public void ChangeFolderSavesListsAndWatchesTheChosenFolderOnlyOnOK() {
            Form1 form = this.Start();
            string chosen = Path.Combine(this.folder, "chosen");
            Directory.CreateDirectory(chosen);
            File.WriteAllText(Path.Combine(chosen, "sheet.xls"), "");
            this.ChangeFolder(chosen, "Cancel");
            Assert.Equal(this.folder, File.ReadAllLines(Path.Combine(Application.StartupPath, "sample.txt")).Last());
            Assert.Empty(form.ComboBox1.Items);
            Assert.Null(form.watchfolder);
            this.ChangeFolder(chosen, "OK");
            Assert.Equal(chosen, File.ReadAllLines(Path.Combine(Application.StartupPath, "sample.txt")).Last());
            Assert.Equal(new string[] {"sheet"}, Items(form.ComboBox1));
            Assert.Equal(chosen, form.watchfolder.Path);
            Assert.True(form.watchfolder.EnableRaisingEvents);
        }
        
        [Fact]
        public void WatchingRelistsOnCreateDeleteAndRename() {
            Form1 form = this.Start();
            // Choosing the start folder itself with OK turns the watcher on; the folder is empty,
            // so both lists start empty.
            this.ChangeFolder(this.folder, "OK");
            File.WriteAllText(Path.Combine(this.folder, "new.xls"), "");
            WaitFor(() => form.ComboBox1.Items.Count == 1);
            Assert.Equal(new string[] {"new"}, Items(form.ComboBox1));
            // Renaming .xls to .doc must move the name from ComboBox1 to ComboBox2, so the wait is
            // on the Word list.
            File.Move(Path.Combine(this.folder, "new.xls"), Path.Combine(this.folder, "new.doc"));
            WaitFor(() => form.ComboBox2.Items.Count == 1);
            Assert.Equal(new string[0], Items(form.ComboBox1));
            Assert.Equal(new string[] {"new"}, Items(form.ComboBox2));
            File.Delete(Path.Combine(this.folder, "new.doc"));
            WaitFor(() => form.ComboBox2.Items.Count == 0);
            Assert.Equal(new string[0], Items(form.ComboBox2));
        }
    }
}
