/*
 * Builds a fixed-size, centered dialog with no maximize or minimize box that holds one centered
 * label with the program name. The constructor runs InitializeComponent, which creates the label
 * through the Label1 property and adds it to the form.
 */
namespace TFW {
    using System;
    using System.Diagnostics;
    using System.Runtime.CompilerServices;
    
    /// <summary>
    /// The window opened by Settings &gt; About Us. It shows the program's name.
    /// </summary>
    public class About : System.Windows.Forms.Form {
        
        [AccessedThroughProperty("Label1")]
        private System.Windows.Forms.Label _Label1;
        
        private System.ComponentModel.IContainer components;
        
        public About() {
            this.InitializeComponent();
        }
        
        /// <summary>
        /// Disposes the designer container only on an explicit dispose, not from the finalizer,
        /// then lets the base form release its own controls.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (disposing && (this.components != null)) {
                this.components.Dispose();
            }
            base.Dispose(disposing);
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
        
        [DebuggerStepThrough()]
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            this.Label1 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // Label1
            // 
            this.Label1.Location = new System.Drawing.Point(8, 16);
            this.Label1.Name = "Label1";
            this.Label1.Size = new System.Drawing.Size(200, 16);
            this.Label1.TabIndex = 0;
            this.Label1.Text = "The File Opener";
            this.Label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // About
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(216, 48);
            this.Controls.Add(this.Label1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "About";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "About Us";
            this.ResumeLayout(false);
        }
    }
}
