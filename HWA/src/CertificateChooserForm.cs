/*
 * Lets the user pick one of the .jpg certificates saved under the personal documents folder and
 * opens it for viewing. The constructor fills the combo box with bare file names and preselects
 * the first one. The View handler joins the chosen name back onto m_certPath, opens a
 * CertificateForm for that file and closes the chooser.
 */
using System;
using System.IO;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace HWA
{
    public class CertificateChooserForm : Form
    {
        public ComboBox selectCertificateComboBox;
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
            this.selectCertificateComboBox = new System.Windows.Forms.ComboBox();
            this.selectButton = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // selectCertificateComboBox
            // 
            this.selectCertificateComboBox.FormattingEnabled = true;
            this.selectCertificateComboBox.Location = new System.Drawing.Point(25, 41);
            this.selectCertificateComboBox.Name = "selectCertificateComboBox";
            this.selectCertificateComboBox.Size = new System.Drawing.Size(238, 21);
            this.selectCertificateComboBox.TabIndex = 1;
            // 
            // selectButton
            // 
            this.selectButton.Location = new System.Drawing.Point(25, 68);
            this.selectButton.Name = "selectButton";
            this.selectButton.Size = new System.Drawing.Size(101, 23);
            this.selectButton.TabIndex = 2;
            this.selectButton.Text = "View";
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
            this.label1.Text = "Click arrow for more certificates.";
            // 
            // CertificateChooserForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(401, 103);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.selectButton);
            this.Controls.Add(this.selectCertificateComboBox);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.Name = "CertificateChooserForm";
            this.Text = "View Certificates";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private IContainer components = null;
        /// <summary>
        /// Folder the list was read from; the click handler needs it because the combo box holds
        /// only file names.
        /// </summary>
        private string m_certPath;

        public CertificateChooserForm()
        {
            InitializeComponent();

            // Lists the certificate images saved in Documents\HWA\certificates by file name.
            m_certPath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), "HWA", "certificates");
            foreach (string name in Directory.GetFiles(m_certPath, "*.jpg"))
            {
                selectCertificateComboBox.Items.Add(Path.GetFileName(name));
            }

            // Preselecting the first entry lets View work at once; with no files the index stays
            // -1 and the button does nothing.
            if (selectCertificateComboBox.Items.Count > 0) selectCertificateComboBox.SelectedIndex = 0;
        }

        private void selectButton_Click(object sender, EventArgs e)
        {
            // opens the chosen certificate; does nothing while none is selected
            if (selectCertificateComboBox.SelectedIndex != -1)
            {
                new CertificateForm(Path.Combine(m_certPath, selectCertificateComboBox.SelectedItem.ToString())).Show();
                // The certificate was opened with Show, not ShowDialog, so it stays open after the
                // chooser closes.
                Close();
            }
        }
    }
}
