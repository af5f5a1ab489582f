/*
 * Keeps a tray-resident window that lists the .xls and .doc files of one folder in two drop-downs
 * and opens the chosen file in Excel or Word through late-bound COM automation. The folder path
 * lives in file_watch. Form1_Load takes it from the last line of sample.txt beside the executable,
 * and the Change Folder menu rewrites that file, rebuilds the FileSystemWatcher and refreshes both
 * lists. Listed names have their four-character extension cut off, and the open buttons add it
 * back when building the path. Closing the window only hides it, and a double-click on the tray
 * icon shows it again.
 */
namespace TFW {
    using System;
    using System.Diagnostics;
    using System.Drawing;
    using System.Runtime.CompilerServices;
    using System.Windows.Forms;
    
    public class Form1 : System.Windows.Forms.Form {
        
        [AccessedThroughProperty("MenuItem1")]
        private System.Windows.Forms.MenuItem _MenuItem1;
        
        [AccessedThroughProperty("NotifyIcon1")]
        private System.Windows.Forms.NotifyIcon _NotifyIcon1;
        
        [AccessedThroughProperty("Label2")]
        private System.Windows.Forms.Label _Label2;
        
        [AccessedThroughProperty("Label1")]
        private System.Windows.Forms.Label _Label1;
        
        [AccessedThroughProperty("ComboBox2")]
        private System.Windows.Forms.ComboBox _ComboBox2;
        
        [AccessedThroughProperty("Button2")]
        private System.Windows.Forms.Button _Button2;
        
        [AccessedThroughProperty("MenuItem9")]
        private System.Windows.Forms.MenuItem _MenuItem9;
        
        [AccessedThroughProperty("Button1")]
        private System.Windows.Forms.Button _Button1;
        
        [AccessedThroughProperty("MenuItem2")]
        private System.Windows.Forms.MenuItem _MenuItem2;
        
        [AccessedThroughProperty("MenuItem7")]
        private System.Windows.Forms.MenuItem _MenuItem7;
        
        [AccessedThroughProperty("MainMenu1")]
        private System.Windows.Forms.MainMenu _MainMenu1;
        
        [AccessedThroughProperty("MenuItem6")]
        private System.Windows.Forms.MenuItem _MenuItem6;
        
        [AccessedThroughProperty("ComboBox1")]
        private System.Windows.Forms.ComboBox _ComboBox1;
        
        [AccessedThroughProperty("MenuItem5")]
        private System.Windows.Forms.MenuItem _MenuItem5;
        
        [AccessedThroughProperty("MenuItem4")]
        private System.Windows.Forms.MenuItem _MenuItem4;
        
        [AccessedThroughProperty("MenuItem3")]
        private System.Windows.Forms.MenuItem _MenuItem3;
        
        /// <summary>
        /// Replaced by watcher_class each time the folder changes. It stays null until a folder is
        /// chosen from the Settings menu, because Form1_Load does not create a watcher.
        /// </summary>
        public System.IO.FileSystemWatcher watchfolder;
        
        /// <summary>
        /// Folder whose files are listed and opened. It is held as object and converted to string
        /// where used, and is set from sample.txt in Form1_Load or from the folder dialog in
        /// MenuItem6_Click.
        /// </summary>
        public object file_watch;
        
        public object oFile;
        
        private System.ComponentModel.IContainer components;
        
        /// <summary>
        /// Load and Closing are hooked here, before InitializeComponent builds the controls that
        /// the control properties wire to their own handlers.
        /// </summary>
        public Form1() {
            this.Load += new System.EventHandler(this.Form1_Load);
            this.Closing += new System.ComponentModel.CancelEventHandler(this.Form1_Closing);
            this.InitializeComponent();
        }
        
        protected override void Dispose(bool disposing) {
            // components owns NotifyIcon1, because InitializeComponent creates the icon with this
            // container, so disposing the container here also disposes the tray icon.
            if (disposing && (this.components != null)) {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }
        
        /// <summary>
        /// Setting the property moves the Click handler: it is detached from the previous button
        /// and attached to the new one, so the assignment in InitializeComponent is what connects
        /// Button1_Click. MenuItem2, MenuItem3, MenuItem5, MenuItem6, Button2 and NotifyIcon1
        /// follow the same pattern with their matching event. The other control properties only
        /// store the value. Synchronized makes each setter lock the form instance while it runs.
        /// </summary>
        internal virtual System.Windows.Forms.Button Button1 {
            get {
                return this._Button1;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set {
                if ((this._Button1 != null)) {
                    this._Button1.Click -= new System.EventHandler(this.Button1_Click);
                }
                this._Button1 = value;
                if ((this._Button1 != null)) {
                    this._Button1.Click += new System.EventHandler(this.Button1_Click);
                }
            }
        }
        
        internal virtual System.Windows.Forms.ComboBox ComboBox1 {
            get {
                return this._ComboBox1;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set {
                this._ComboBox1 = value;
            }
        }
        
        internal virtual System.Windows.Forms.MainMenu MainMenu1 {
            get {
                return this._MainMenu1;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set {
                this._MainMenu1 = value;
            }
        }
        
        internal virtual System.Windows.Forms.MenuItem MenuItem1 {
            get {
                return this._MenuItem1;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set {
                this._MenuItem1 = value;
            }
        }
        
        internal virtual System.Windows.Forms.MenuItem MenuItem2 {
            get {
                return this._MenuItem2;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set {
                if ((this._MenuItem2 != null)) {
                    this._MenuItem2.Click -= new System.EventHandler(this.MenuItem2_Click);
                }
                this._MenuItem2 = value;
                if ((this._MenuItem2 != null)) {
                    this._MenuItem2.Click += new System.EventHandler(this.MenuItem2_Click);
                }
            }
        }
        
        internal virtual System.Windows.Forms.MenuItem MenuItem3 {
            get {
                return this._MenuItem3;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set {
                if ((this._MenuItem3 != null)) {
                    this._MenuItem3.Click -= new System.EventHandler(this.MenuItem3_Click);
                }
                this._MenuItem3 = value;
                if ((this._MenuItem3 != null)) {
                    this._MenuItem3.Click += new System.EventHandler(this.MenuItem3_Click);
                }
            }
        }
        
        internal virtual System.Windows.Forms.MenuItem MenuItem4 {
            get {
                return this._MenuItem4;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set {
                this._MenuItem4 = value;
            }
        }
        
        internal virtual System.Windows.Forms.MenuItem MenuItem5 {
            get {
                return this._MenuItem5;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set {
                if ((this._MenuItem5 != null)) {
                    this._MenuItem5.Click -= new System.EventHandler(this.MenuItem5_Click);
                }
                this._MenuItem5 = value;
                if ((this._MenuItem5 != null)) {
                    this._MenuItem5.Click += new System.EventHandler(this.MenuItem5_Click);
                }
            }
        }
        
        internal virtual System.Windows.Forms.MenuItem MenuItem6 {
            get {
                return this._MenuItem6;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set {
                if ((this._MenuItem6 != null)) {
                    this._MenuItem6.Click -= new System.EventHandler(this.MenuItem6_Click);
                }
                this._MenuItem6 = value;
                if ((this._MenuItem6 != null)) {
                    this._MenuItem6.Click += new System.EventHandler(this.MenuItem6_Click);
                }
            }
        }
        
        internal virtual System.Windows.Forms.MenuItem MenuItem7 {
            get {
                return this._MenuItem7;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set {
                this._MenuItem7 = value;
            }
        }
        
        internal virtual System.Windows.Forms.MenuItem MenuItem9 {
            get {
                return this._MenuItem9;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set {
                this._MenuItem9 = value;
            }
        }
        
        internal virtual System.Windows.Forms.Button Button2 {
            get {
                return this._Button2;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set {
                if ((this._Button2 != null)) {
                    this._Button2.Click -= new System.EventHandler(this.Button2_Click);
                }
                this._Button2 = value;
                if ((this._Button2 != null)) {
                    this._Button2.Click += new System.EventHandler(this.Button2_Click);
                }
            }
        }
        
        internal virtual System.Windows.Forms.ComboBox ComboBox2 {
            get {
                return this._ComboBox2;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set {
                this._ComboBox2 = value;
            }
        }
        
        internal virtual System.Windows.Forms.Label Label1 {
            get {
                return this._Label1;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set {
                this._Label1 = value;
            }
        }
        
        internal virtual System.Windows.Forms.Label Label2 {
            get {
                return this._Label2;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set {
                this._Label2 = value;
            }
        }
        
        internal virtual System.Windows.Forms.NotifyIcon NotifyIcon1 {
            get {
                return this._NotifyIcon1;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set {
                if ((this._NotifyIcon1 != null)) {
                    this._NotifyIcon1.DoubleClick -= new System.EventHandler(this.NotifyIcon1_DoubleClick);
                }
                this._NotifyIcon1 = value;
                if ((this._NotifyIcon1 != null)) {
                    this._NotifyIcon1.DoubleClick += new System.EventHandler(this.NotifyIcon1_DoubleClick);
                }
            }
        }
        
        /// <summary>
        /// Creates the controls through their properties, which hooks the handlers, and lays out
        /// two label, combo and button rows at y 8 to 24 and 56 to 72. The menu bar is File (Hide,
        /// separator, Exit) and Settings (Change Folder, separator, About Us). Both icons come from
        /// the form's resources, and the tray icon is visible from the start and belongs to
        /// components.
        /// </summary>
        [DebuggerStepThrough()]
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(Form1));
            this.Button1 = new System.Windows.Forms.Button();
            this.ComboBox1 = new System.Windows.Forms.ComboBox();
            this.MainMenu1 = new System.Windows.Forms.MainMenu();
            this.MenuItem1 = new System.Windows.Forms.MenuItem();
            this.MenuItem5 = new System.Windows.Forms.MenuItem();
            this.MenuItem4 = new System.Windows.Forms.MenuItem();
            this.MenuItem2 = new System.Windows.Forms.MenuItem();
            this.MenuItem7 = new System.Windows.Forms.MenuItem();
            this.MenuItem6 = new System.Windows.Forms.MenuItem();
            this.MenuItem9 = new System.Windows.Forms.MenuItem();
            this.MenuItem3 = new System.Windows.Forms.MenuItem();
            this.Button2 = new System.Windows.Forms.Button();
            this.ComboBox2 = new System.Windows.Forms.ComboBox();
            this.Label1 = new System.Windows.Forms.Label();
            this.Label2 = new System.Windows.Forms.Label();
            this.NotifyIcon1 = new System.Windows.Forms.NotifyIcon(this.components);
            this.SuspendLayout();
            // 
            // Button1
            // 
            this.Button1.Location = new System.Drawing.Point(288, 24);
            this.Button1.Name = "Button1";
            this.Button1.Size = new System.Drawing.Size(75, 24);
            this.Button1.TabIndex = 3;
            this.Button1.Text = "Open";
            // 
            // ComboBox1
            // 
            this.ComboBox1.Location = new System.Drawing.Point(8, 24);
            this.ComboBox1.Name = "ComboBox1";
            this.ComboBox1.Size = new System.Drawing.Size(272, 21);
            this.ComboBox1.TabIndex = 2;
            this.ComboBox1.Text = "Select a Macro";
            // 
            // MainMenu1
            // 
            this.MainMenu1.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
                        this.MenuItem1,
                        this.MenuItem7});
            // 
            // MenuItem1
            // 
            this.MenuItem1.Index = 0;
            this.MenuItem1.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
                        this.MenuItem5,
                        this.MenuItem4,
                        this.MenuItem2});
            this.MenuItem1.Text = "&File";
            // 
            // MenuItem5
            // 
            this.MenuItem5.Index = 0;
            this.MenuItem5.Text = "&Hide";
            // 
            // MenuItem4
            // 
            this.MenuItem4.Index = 1;
            this.MenuItem4.Text = "-";
            // 
            // MenuItem2
            // 
            this.MenuItem2.Index = 2;
            this.MenuItem2.Text = "&Exit";
            // 
            // MenuItem7
            // 
            this.MenuItem7.Index = 1;
            this.MenuItem7.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
                        this.MenuItem6,
                        this.MenuItem9,
                        this.MenuItem3});
            this.MenuItem7.Text = "&Settings";
            // 
            // MenuItem6
            // 
            this.MenuItem6.Index = 0;
            this.MenuItem6.Text = "&Change Folder";
            // 
            // MenuItem9
            // 
            this.MenuItem9.Index = 1;
            this.MenuItem9.Text = "-";
            // 
            // MenuItem3
            // 
            this.MenuItem3.Index = 2;
            this.MenuItem3.Text = "&About Us";
            // 
            // Button2
            // 
            this.Button2.Location = new System.Drawing.Point(288, 72);
            this.Button2.Name = "Button2";
            this.Button2.Size = new System.Drawing.Size(75, 24);
            this.Button2.TabIndex = 5;
            this.Button2.Text = "Open";
            // 
            // ComboBox2
            // 
            this.ComboBox2.Location = new System.Drawing.Point(8, 72);
            this.ComboBox2.Name = "ComboBox2";
            this.ComboBox2.Size = new System.Drawing.Size(272, 21);
            this.ComboBox2.TabIndex = 4;
            this.ComboBox2.Text = "Select a Macro";
            // 
            // Label1
            // 
            this.Label1.Location = new System.Drawing.Point(8, 8);
            this.Label1.Name = "Label1";
            this.Label1.Size = new System.Drawing.Size(100, 16);
            this.Label1.TabIndex = 6;
            this.Label1.Text = "Excel Documents";
            // 
            // Label2
            // 
            this.Label2.Location = new System.Drawing.Point(8, 56);
            this.Label2.Name = "Label2";
            this.Label2.Size = new System.Drawing.Size(100, 16);
            this.Label2.TabIndex = 7;
            this.Label2.Text = "Word Documents";
            // 
            // NotifyIcon1
            // 
            this.NotifyIcon1.Icon = ((System.Drawing.Icon)(resources.GetObject("NotifyIcon1.Icon")));
            this.NotifyIcon1.Text = "The File Opener";
            this.NotifyIcon1.Visible = true;
            // 
            // Form1
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.BackColor = System.Drawing.SystemColors.Control;
            this.ClientSize = new System.Drawing.Size(376, 111);
            this.Controls.Add(this.Label2);
            this.Controls.Add(this.Label1);
            this.Controls.Add(this.Button2);
            this.Controls.Add(this.ComboBox2);
            this.Controls.Add(this.Button1);
            this.Controls.Add(this.ComboBox1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Menu = this.MainMenu1;
            this.Name = "Form1";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "The File Opener";
            this.ResumeLayout(false);
        }
        
        private void Form1_Load(object sender, System.EventArgs e) {
            string inputintxt = null;
            // The loop keeps only the last line read, so a multi-line sample.txt yields its final
            // line, and an empty file leaves file_watch null. File.OpenText throws if sample.txt
            // is absent, and nothing in this handler catches it.
            System.IO.StreamReader indexfile = System.IO.File.OpenText((System.Windows.Forms.Application.StartupPath + "\\sample.txt"));
            while ((indexfile.Peek() != -1)) {
                inputintxt = indexfile.ReadLine();
            }
            this.file_watch = inputintxt;
            indexfile.Close();
            object vFile;
            object tempvFile;
            // Dir with a pattern returns the first matching name, and each argumentless Dir() call
            // returns the next one, ending with an empty string. ObjTst compares against that
            // empty string to stop the loop.
            vFile = Microsoft.VisualBasic.FileSystem.Dir(Microsoft.VisualBasic.CompilerServices.Conversions.ToString(Microsoft.VisualBasic.CompilerServices.ObjectType.StrCatObj(this.file_watch, "\\*.xls")), Microsoft.VisualBasic.FileAttribute.Normal);
            for (; (Microsoft.VisualBasic.CompilerServices.ObjectType.ObjTst(vFile, "" , false) != 0); vFile = Microsoft.VisualBasic.FileSystem.Dir()) {
                tempvFile = Microsoft.VisualBasic.CompilerServices.NewLateBinding.LateGet(vFile, null, "length", new object[ 0], null, null, null);
                // Each name loses its last four characters, the extension: "Budget.xls" has length
                // 10, and substring(0, 6) gives "Budget". Button1_Click appends ".xls" again when
                // it builds the path.
                this.ComboBox1.Items.Add(Microsoft.VisualBasic.CompilerServices.NewLateBinding.LateGet(vFile, null, "substring", new object[ 2]{0, Microsoft.VisualBasic.CompilerServices.ObjectType.SubObj(tempvFile, 4)}, null, null, null));
            }
            // Dir keeps a single enumeration, so the .xls loop has to finish before this new
            // pattern starts. ComboBox2 is cleared here, while ComboBox1 is filled without
            // clearing because it starts empty at load.
            this.ComboBox2.Items.Clear();
            vFile = Microsoft.VisualBasic.FileSystem.Dir(Microsoft.VisualBasic.CompilerServices.Conversions.ToString(Microsoft.VisualBasic.CompilerServices.ObjectType.StrCatObj(this.file_watch, "\\*.doc")), Microsoft.VisualBasic.FileAttribute.Normal);
            for (; (Microsoft.VisualBasic.CompilerServices.ObjectType.ObjTst(vFile, "" , false) != 0); vFile = Microsoft.VisualBasic.FileSystem.Dir()) {
                tempvFile = Microsoft.VisualBasic.CompilerServices.NewLateBinding.LateGet(vFile, null, "length", new object[ 0], null, null, null);
                this.ComboBox2.Items.Add(Microsoft.VisualBasic.CompilerServices.NewLateBinding.LateGet(vFile, null, "substring", new object[ 2]{0, Microsoft.VisualBasic.CompilerServices.ObjectType.SubObj(tempvFile, 4)}, null, null, null));
            }
        }
        
        /// <summary>
        /// Cancelling turns every close request into a hide. The form leaves the taskbar but stays
        /// reachable through the tray icon, and NotifyIcon1_DoubleClick undoes both steps.
        /// </summary>
        private void Form1_Closing(object sender, System.ComponentModel.CancelEventArgs e) {
            e.Cancel = true;
            this.ShowInTaskbar = false;
            this.Hide();
        }
        
        /// <summary>
        /// Builds a new watcher on file_watch each time it is called, after disposing the one
        /// on the previous folder. Events are raised only for directory-name, file-name and
        /// attribute changes.
        /// </summary>
        private void watcher_class() {
            if ((this.watchfolder != null)) {
                this.watchfolder.Dispose();
            }
            this.watchfolder = new System.IO.FileSystemWatcher();
            // The path must name an existing directory, because setting Path throws otherwise. The
            // folder dialog in MenuItem6_Click supplies one.
            this.watchfolder.Path = Microsoft.VisualBasic.CompilerServices.Conversions.ToString(this.file_watch);
            // SynchronizingObject makes the watcher raise its events on the form's UI thread.
            // update_listings needs this because it edits the combo boxes.
            this.watchfolder.SynchronizingObject = this;
            this.watchfolder.NotifyFilter = System.IO.NotifyFilters.DirectoryName;
            this.watchfolder.NotifyFilter = this.watchfolder.NotifyFilter | System.IO.NotifyFilters.FileName;
            this.watchfolder.NotifyFilter = this.watchfolder.NotifyFilter | System.IO.NotifyFilters.Attributes;
            // Changed, Created and Deleted share logchange, which reacts only to Created and
            // Deleted.
            this.watchfolder.Changed += new System.IO.FileSystemEventHandler(this.logchange);
            this.watchfolder.Created += new System.IO.FileSystemEventHandler(this.logchange);
            this.watchfolder.Deleted += new System.IO.FileSystemEventHandler(this.logchange);
            this.watchfolder.Renamed += new System.IO.RenamedEventHandler(this.logrename);
            // Raising is switched on only after the path, filters and handlers are all in place.
            this.watchfolder.EnableRaisingEvents = true;
        }
        
        /// <summary>
        /// Changed events, which with this filter come from attribute changes, leave the lists as
        /// they are. Created and Deleted rebuild both lists, even when the file is neither .xls nor
        /// .doc.
        /// </summary>
        private void logchange(object source, System.IO.FileSystemEventArgs e) {
            if ((e.ChangeType == System.IO.WatcherChangeTypes.Created)) {
                this.update_listings();
            }
            if ((e.ChangeType == System.IO.WatcherChangeTypes.Deleted)) {
                this.update_listings();
            }
        }
        
        /// <summary>
        /// Any rename rebuilds both lists, which covers a file whose new or old name matches the
        /// .xls or .doc pattern.
        /// </summary>
        public void logrename(object source, System.IO.RenamedEventArgs e) {
            this.update_listings();
        }
        
        /// <summary>
        /// Runs the same two Dir enumerations as Form1_Load, but clears ComboBox1 as well. Repeated
        /// calls therefore replace both lists rather than append to them.
        /// </summary>
        private void update_listings() {
            this.ComboBox1.Items.Clear();
            object vFile;
            object tempvFile;
            vFile = Microsoft.VisualBasic.FileSystem.Dir(Microsoft.VisualBasic.CompilerServices.Conversions.ToString(Microsoft.VisualBasic.CompilerServices.ObjectType.StrCatObj(this.file_watch, "\\*.xls")), Microsoft.VisualBasic.FileAttribute.Normal);
            for (; (Microsoft.VisualBasic.CompilerServices.ObjectType.ObjTst(vFile, "" , false) != 0); vFile = Microsoft.VisualBasic.FileSystem.Dir()) {
                tempvFile = Microsoft.VisualBasic.CompilerServices.NewLateBinding.LateGet(vFile, null, "length", new object[ 0], null, null, null);
                this.ComboBox1.Items.Add(Microsoft.VisualBasic.CompilerServices.NewLateBinding.LateGet(vFile, null, "substring", new object[ 2]{0, Microsoft.VisualBasic.CompilerServices.ObjectType.SubObj(tempvFile, 4)}, null, null, null));
            }
            this.ComboBox2.Items.Clear();
            vFile = Microsoft.VisualBasic.FileSystem.Dir(Microsoft.VisualBasic.CompilerServices.Conversions.ToString(Microsoft.VisualBasic.CompilerServices.ObjectType.StrCatObj(this.file_watch, "\\*.doc")), Microsoft.VisualBasic.FileAttribute.Normal);
            for (; (Microsoft.VisualBasic.CompilerServices.ObjectType.ObjTst(vFile, "" , false) != 0); vFile = Microsoft.VisualBasic.FileSystem.Dir()) {
                tempvFile = Microsoft.VisualBasic.CompilerServices.NewLateBinding.LateGet(vFile, null, "length", new object[ 0], null, null, null);
                this.ComboBox2.Items.Add(Microsoft.VisualBasic.CompilerServices.NewLateBinding.LateGet(vFile, null, "substring", new object[ 2]{0, Microsoft.VisualBasic.CompilerServices.ObjectType.SubObj(tempvFile, 4)}, null, null, null));
            }
        }
        
        /// <summary>
        /// Hides the form the same way as Form1_Closing, reached from File &gt; Hide. The tray icon
        /// restores the window.
        /// </summary>
        private void MenuItem5_Click(object sender, System.EventArgs e) {
            this.ShowInTaskbar = false;
            this.Hide();
        }
        
        /// <summary>
        /// Only an OK result changes anything. sample.txt is overwritten with the chosen path, so
        /// the next start lists the same folder. file_watch is set before watcher_class because the
        /// new watcher reads its path from it. update_listings then refills both boxes at once
        /// rather than waiting for a file event.
        /// </summary>
        private void MenuItem6_Click(object sender, System.EventArgs e) {
            System.Windows.Forms.FolderBrowserDialog f = new System.Windows.Forms.FolderBrowserDialog();
            object choosenfolder;
            if ((f.ShowDialog() == System.Windows.Forms.DialogResult.OK)) {
                choosenfolder = f.SelectedPath;
                System.IO.StreamWriter indexfile = System.IO.File.CreateText((System.Windows.Forms.Application.StartupPath + "\\sample.txt"));
                indexfile.WriteLine(Microsoft.VisualBasic.CompilerServices.Conversions.ToString(choosenfolder));
                indexfile.Close();
                this.file_watch = choosenfolder;
                this.watcher_class();
                this.update_listings();
            }
        }
        
        /// <summary>
        /// Opens a new modeless About window on each click.
        /// </summary>
        private void MenuItem3_Click(object sender, System.EventArgs e) {
            About f = new About();
            f.Show();
        }
        
        /// <summary>
        /// This is the only way out of the program. Form1_Closing cancels every other close, so it is
        /// unhooked before Application.Exit closes the form.
        /// </summary>
        private void MenuItem2_Click(object sender, System.EventArgs e) {
            // Disposing the icon first takes it out of the tray before the program ends.
            this.NotifyIcon1.Dispose();
            this.Closing -= new System.ComponentModel.CancelEventHandler(this.Form1_Closing);
            System.Windows.Forms.Application.Exit();
        }
        
        private void Button1_Click(object sender, System.EventArgs e) {
            // The placeholder text means nothing was chosen. The comparison is binary, so case
            // matters. Any other text, including a name typed into the box, is turned into a path.
            if ((Microsoft.VisualBasic.CompilerServices.StringType.StrCmp(this.ComboBox1.Text, "Select a Macro", false) == 0)) {
                return;
            }
            String oPath;
            object oExcel;
            object oWorkbooks;
            // Rebuilds the full name by adding back the stripped extension: folder C:\Books and
            // item "Budget" give C:\Books\Budget.xls.
            oPath = Microsoft.VisualBasic.CompilerServices.Conversions.ToString(Microsoft.VisualBasic.CompilerServices.ObjectType.StrCatObj(Microsoft.VisualBasic.CompilerServices.ObjectType.StrCatObj(Microsoft.VisualBasic.CompilerServices.ObjectType.StrCatObj(this.file_watch, "\\"), this.ComboBox1.Text), ".xls"));
            // CreateObject starts a new Excel automation instance on each click. It is made
            // visible before the workbook is opened, so the window appears even while the open is
            // still in progress.
            oExcel = Microsoft.VisualBasic.Interaction.CreateObject("Excel.Application", "");
            oWorkbooks = Microsoft.VisualBasic.CompilerServices.NewLateBinding.LateGet(oExcel, null, "Workbooks", new object[ 0], null, null, null);
            Microsoft.VisualBasic.CompilerServices.NewLateBinding.LateSet(oExcel, null, "Visible", new object[ 1]{true}, null, null);
            object[] openArgs = new object[1] {oPath};
            // openIsByRef marks the argument as passable by reference. LateCall leaves the flag
            // set when it was passed that way, and the value that Open may have written back is
            // then copied into oPath.
            bool[] openIsByRef = new bool[1] {true};
            Microsoft.VisualBasic.CompilerServices.NewLateBinding.LateCall(oWorkbooks, null, "Open", openArgs, null, null, openIsByRef, true);
            if (openIsByRef[0]) {
                oPath = Microsoft.VisualBasic.CompilerServices.Conversions.ToString(openArgs[0]);
            }
        }
        
        /// <summary>
        /// Works like Button1_Click but for Word: the same placeholder check, ".doc" appended to
        /// the selected name, and a new Word instance whose Documents.Open receives the path.
        /// </summary>
        private void Button2_Click(object sender, System.EventArgs e) {
            if ((Microsoft.VisualBasic.CompilerServices.StringType.StrCmp(this.ComboBox2.Text, "Select a Macro", false) == 0)) {
                return;
            }
            String oPath;
            object oWord;
            object oDocuments;
            oPath = Microsoft.VisualBasic.CompilerServices.Conversions.ToString(Microsoft.VisualBasic.CompilerServices.ObjectType.StrCatObj(Microsoft.VisualBasic.CompilerServices.ObjectType.StrCatObj(Microsoft.VisualBasic.CompilerServices.ObjectType.StrCatObj(this.file_watch, "\\"), this.ComboBox2.Text), ".doc"));
            oWord = Microsoft.VisualBasic.Interaction.CreateObject("Word.Application", "");
            oDocuments = Microsoft.VisualBasic.CompilerServices.NewLateBinding.LateGet(oWord, null, "Documents", new object[ 0], null, null, null);
            Microsoft.VisualBasic.CompilerServices.NewLateBinding.LateSet(oWord, null, "Visible", new object[ 1]{true}, null, null);
            object[] openArgs = new object[1] {oPath};
            bool[] openIsByRef = new bool[1] {true};
            Microsoft.VisualBasic.CompilerServices.NewLateBinding.LateCall(oDocuments, null, "Open", openArgs, null, null, openIsByRef, true);
            if (openIsByRef[0]) {
                oPath = Microsoft.VisualBasic.CompilerServices.Conversions.ToString(openArgs[0]);
            }
        }
        
        /// <summary>
        /// Undoes the hide from Form1_Closing and MenuItem5_Click by restoring the taskbar entry
        /// and showing the form.
        /// </summary>
        private void NotifyIcon1_DoubleClick(object sender, System.EventArgs e) {
            this.ShowInTaskbar = true;
            this.Show();
        }
    }
}
