/*
 * Dialog that lists the assignment-set files in the current directory and lets the user pick one.
 * The caller reads the public combo box after the dialog closes.
 */
using System;
using System.IO;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace HWA
{
    public class ChooseAssignmentSetForm : Form
    {
        public ComboBox selectSetComboBox;
        private Button selectButton;
        private Label label1;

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
            this.selectSetComboBox = new System.Windows.Forms.ComboBox();
            this.selectButton = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // selectSetComboBox
            // 
            this.selectSetComboBox.FormattingEnabled = true;
            this.selectSetComboBox.ItemHeight = 13;
            this.selectSetComboBox.Location = new System.Drawing.Point(25, 41);
            this.selectSetComboBox.Name = "selectSetComboBox";
            this.selectSetComboBox.Size = new System.Drawing.Size(238, 21);
            this.selectSetComboBox.TabIndex = 1;
            // 
            // selectButton
            // 
            this.selectButton.Location = new System.Drawing.Point(25, 68);
            this.selectButton.Name = "selectButton";
            this.selectButton.Size = new System.Drawing.Size(101, 23);
            this.selectButton.TabIndex = 2;
            this.selectButton.Text = "Select";
            this.selectButton.UseVisualStyleBackColor = true;
            this.selectButton.Click += new System.EventHandler(this.selectButton_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(22, 9);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(247, 20);
            this.label1.TabIndex = 3;
            this.label1.Text = "Click arrow for more problem sets.";
            // 
            // ChooseAssignmentSetForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(401, 103);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.selectButton);
            this.Controls.Add(this.selectSetComboBox);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.Name = "ChooseAssignmentSetForm";
            this.Text = "Choose Assignment Problem Set";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private IContainer components = null;

        public ChooseAssignmentSetForm()
        {
            InitializeComponent();

            // Directory.GetFiles(".") returns names starting with ".\", so the last dot always
            // exists. A name with no extension compares its whole path and does not match, and
            // Substring(2) strips that prefix for display.
            string[] fileNames = Directory.GetFiles(@".");
            int dotIndex;
            string extension = "";
            foreach(string name in fileNames)
            {
                dotIndex = name.LastIndexOf(".");
                extension = name.Substring(dotIndex);
                if (extension == MainForm.AssignmentSetFileExtension)
                {
                    AddToSelectSetComboBox(name.Substring(2));
                }
            }

            // Preselects the first file so Select works without opening the list.
            if (selectSetComboBox.Items.Count > 0) selectSetComboBox.SelectedIndex = 0;
        }

        private void AddToSelectSetComboBox(string filename)
        {
            selectSetComboBox.Items.Add(filename);
        }

        private void selectButton_Click(object sender, EventArgs e)
        {
            // Closes only when something is selected; otherwise the click does nothing.
            if(selectSetComboBox.SelectedIndex != -1) Close();
        }
    }
}
