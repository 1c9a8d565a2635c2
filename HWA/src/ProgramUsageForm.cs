/*
 * Shows the help page, which sits next to the executable, in an embedded browser filling a
 * fixed-size dialog.
 */
#region Using Directives

using System;
using System.Windows.Forms;

#endregion

namespace HWA
{
    public class ProgramUsageForm : Form
    {
        public const string HelpFile = "Homework Assistant Help.htm";
        private WebBrowser helpBrowser;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.helpBrowser = new System.Windows.Forms.WebBrowser();
            this.SuspendLayout();
            // 
            // helpBrowser
            // 
            this.helpBrowser.Dock = System.Windows.Forms.DockStyle.Fill;
            this.helpBrowser.Location = new System.Drawing.Point(0, 0);
            this.helpBrowser.MinimumSize = new System.Drawing.Size(20, 20);
            this.helpBrowser.Name = "helpBrowser";
            this.helpBrowser.Size = new System.Drawing.Size(1285, 884);
            this.helpBrowser.TabIndex = 0;
            // 
            // ProgramUsageForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1285, 884);
            this.Controls.Add(this.helpBrowser);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.Name = "ProgramUsageForm";
            this.Text = "ProgramUsageForm";
            this.ResumeLayout(false);

        }

        private System.ComponentModel.IContainer components = null;

        public ProgramUsageForm()
        {
            InitializeComponent();

            string filePath = Application.ExecutablePath;
            // Keeps the executable's folder, including the final backslash, so the help file is
            // found there and not in the working directory.
            filePath = filePath.Substring(0, filePath.LastIndexOf(@"\")+1);
            this.helpBrowser.Navigate(filePath + HelpFile);
        }
    }
}
