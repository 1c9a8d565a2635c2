/*
 * Registration dialog that stores the entered name and code through RegUtils. It reports OK or
 * Cancel to the caller through DialogResult.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace HWA
{
    public class RegForm : Form
    {
        private TextBox nameTextBox;
        private TextBox codeTextBox;
        private Label label1;
        private Label label2;
        private Button regButton;
        private Button escapeButton;

        private System.ComponentModel.IContainer components = null;

        public RegForm()
        {
            InitializeComponent();
        }

        private void regButton_Click(object sender, EventArgs e)
        {
            RegUtils.RegistryUtilities r = new RegUtils.RegistryUtilities();
            
            // Both fields must be non-empty. Otherwise nothing is written and the form stays open.
            // The subkey is created before the two values "name" and "code" are written into it.
            if ((nameTextBox.Text != "") && (codeTextBox.Text != ""))
            {
                r.AddRegistryKey(r.regKeyCurrentUser, @"Software\HWA");
                r.AddValueName_Data(r.regKeyCurrentUser, @"Software\HWA", @"name", nameTextBox.Text);
                r.AddValueName_Data(r.regKeyCurrentUser, @"Software\HWA", @"code", codeTextBox.Text);

                DialogResult = DialogResult.OK;
                Close();
            }
        }

        private void escapeButton_Click(object sender, EventArgs e)
        {
            // Closing with Cancel writes nothing.
            DialogResult = DialogResult.Cancel;
            Close();
        }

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
            this.nameTextBox = new System.Windows.Forms.TextBox();
            this.codeTextBox = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.regButton = new System.Windows.Forms.Button();
            this.escapeButton = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // nameTextBox
            // 
            this.nameTextBox.Location = new System.Drawing.Point(172, 77);
            this.nameTextBox.Name = "nameTextBox";
            this.nameTextBox.Size = new System.Drawing.Size(296, 20);
            this.nameTextBox.TabIndex = 0;
            // 
            // codeTextBox
            // 
            this.codeTextBox.Location = new System.Drawing.Point(172, 133);
            this.codeTextBox.Name = "codeTextBox";
            this.codeTextBox.Size = new System.Drawing.Size(296, 20);
            this.codeTextBox.TabIndex = 1;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(66, 77);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(69, 13);
            this.label1.TabIndex = 2;
            this.label1.Text = "Enter Name :";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(66, 133);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(89, 13);
            this.label2.TabIndex = 3;
            this.label2.Text = "Enter Reg Code :";
            // 
            // regButton
            // 
            this.regButton.Location = new System.Drawing.Point(172, 203);
            this.regButton.Name = "regButton";
            this.regButton.Size = new System.Drawing.Size(141, 23);
            this.regButton.TabIndex = 4;
            this.regButton.Text = "Register";
            this.regButton.UseVisualStyleBackColor = true;
            this.regButton.Click += new System.EventHandler(this.regButton_Click);
            // 
            // escapeButton
            // 
            this.escapeButton.Location = new System.Drawing.Point(405, 252);
            this.escapeButton.Name = "escapeButton";
            this.escapeButton.Size = new System.Drawing.Size(75, 23);
            this.escapeButton.TabIndex = 5;
            this.escapeButton.Text = "Cancel";
            this.escapeButton.UseVisualStyleBackColor = true;
            this.escapeButton.Click += new System.EventHandler(this.escapeButton_Click);
            // 
            // RegForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(492, 287);
            this.Controls.Add(this.escapeButton);
            this.Controls.Add(this.regButton);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.codeTextBox);
            this.Controls.Add(this.nameTextBox);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "RegForm";
            this.Text = "Register Software";
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
