/*
 * Shows a single certificate image, read from the path given to the constructor. The picture box
 * fills the 650 by 800 window and zooms the image to fit it, keeping its proportions.
 */
using System;
using System.IO;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace HWA
{
    /// <summary>
    /// Shows one certificate image.
    /// </summary>
    public class CertificateForm : Form
    {
        private PictureBox certificatePictureBox;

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
            this.certificatePictureBox = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.certificatePictureBox)).BeginInit();
            this.SuspendLayout();
            // 
            // certificatePictureBox
            // 
            this.certificatePictureBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.certificatePictureBox.Location = new System.Drawing.Point(0, 0);
            this.certificatePictureBox.Name = "certificatePictureBox";
            this.certificatePictureBox.Size = new System.Drawing.Size(650, 800);
            this.certificatePictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.certificatePictureBox.TabIndex = 0;
            this.certificatePictureBox.TabStop = false;
            // 
            // CertificateForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(650, 800);
            this.Controls.Add(this.certificatePictureBox);
            this.Name = "CertificateForm";
            this.Text = "Certificate";
            ((System.ComponentModel.ISupportInitialize)(this.certificatePictureBox)).EndInit();
            this.ResumeLayout(false);

        }

        private IContainer components = null;

        public CertificateForm(string path)
        {
            InitializeComponent();

            // The image is copied out of the stream, so the file is closed again at once: it is
            // deleted later.
            using (FileStream fs = new FileStream(path, FileMode.Open, FileAccess.Read))
            using (Image image = Image.FromStream(fs))
            {
                // Image.FromStream needs its stream for as long as that image lives, which is why
                // a separate Bitmap is made before both usings end.
                certificatePictureBox.Image = new Bitmap(image);
            }
        }
    }
}
