namespace HWA
{
    partial class MainForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.problemNumberLabel = new System.Windows.Forms.Label();
            this.submitHomeworkButton = new System.Windows.Forms.Button();
            this.feedbackLabel = new System.Windows.Forms.Label();
            this.checkBoxH = new System.Windows.Forms.CheckBox();
            this.checkBoxG = new System.Windows.Forms.CheckBox();
            this.submitButton = new System.Windows.Forms.Button();
            this.previousProblemButton = new System.Windows.Forms.Button();
            this.nextProblemButton = new System.Windows.Forms.Button();
            this.checkBoxF = new System.Windows.Forms.CheckBox();
            this.checkBoxE = new System.Windows.Forms.CheckBox();
            this.checkBoxD = new System.Windows.Forms.CheckBox();
            this.checkBoxC = new System.Windows.Forms.CheckBox();
            this.checkBoxB = new System.Windows.Forms.CheckBox();
            this.checkBoxA = new System.Windows.Forms.CheckBox();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.problemHTMLControl = new System.Windows.Forms.WebBrowser();
            this.solutionHTMLControl = new System.Windows.Forms.WebBrowser();
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.fileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.loadProblemSetToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.loadAssignmentToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.install3_4ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.install5_6toolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.viewCertificatesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.exitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.helpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.programUsageToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.aboutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.panel1.SuspendLayout();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.menuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(45, 350);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(79, 13);
            this.label1.TabIndex = 7;
            this.label1.Text = "Answer Region";
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.problemNumberLabel);
            this.panel1.Controls.Add(this.submitHomeworkButton);
            this.panel1.Controls.Add(this.feedbackLabel);
            this.panel1.Controls.Add(this.checkBoxH);
            this.panel1.Controls.Add(this.checkBoxG);
            this.panel1.Controls.Add(this.submitButton);
            this.panel1.Controls.Add(this.previousProblemButton);
            this.panel1.Controls.Add(this.nextProblemButton);
            this.panel1.Controls.Add(this.checkBoxF);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Controls.Add(this.checkBoxE);
            this.panel1.Controls.Add(this.checkBoxD);
            this.panel1.Controls.Add(this.checkBoxC);
            this.panel1.Controls.Add(this.checkBoxB);
            this.panel1.Controls.Add(this.checkBoxA);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Right;
            this.panel1.Location = new System.Drawing.Point(496, 24);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(172, 489);
            this.panel1.TabIndex = 8;
            // 
            // problemNumberLabel
            // 
            this.problemNumberLabel.AutoSize = true;
            this.problemNumberLabel.Location = new System.Drawing.Point(45, 3);
            this.problemNumberLabel.Name = "problemNumberLabel";
            this.problemNumberLabel.Size = new System.Drawing.Size(101, 13);
            this.problemNumberLabel.TabIndex = 25;
            this.problemNumberLabel.Text = "No Problem Loaded";
            // 
            // submitHomeworkButton
            // 
            this.submitHomeworkButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.submitHomeworkButton.Location = new System.Drawing.Point(15, 442);
            this.submitHomeworkButton.Name = "submitHomeworkButton";
            this.submitHomeworkButton.Size = new System.Drawing.Size(145, 23);
            this.submitHomeworkButton.TabIndex = 24;
            this.submitHomeworkButton.Text = "Submit Homework";
            this.submitHomeworkButton.UseVisualStyleBackColor = true;
            this.submitHomeworkButton.Visible = false;
            this.submitHomeworkButton.Click += new System.EventHandler(this.submitHomeworkButton_Click);
            // 
            // feedbackLabel
            // 
            this.feedbackLabel.AutoSize = true;
            this.feedbackLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.feedbackLabel.ForeColor = System.Drawing.Color.DarkRed;
            this.feedbackLabel.Location = new System.Drawing.Point(21, 212);
            this.feedbackLabel.Name = "feedbackLabel";
            this.feedbackLabel.Size = new System.Drawing.Size(0, 24);
            this.feedbackLabel.TabIndex = 23;
            // 
            // checkBoxH
            // 
            this.checkBoxH.AutoSize = true;
            this.checkBoxH.Location = new System.Drawing.Point(15, 192);
            this.checkBoxH.Name = "checkBoxH";
            this.checkBoxH.Size = new System.Drawing.Size(32, 17);
            this.checkBoxH.TabIndex = 22;
            this.checkBoxH.Text = "h";
            this.checkBoxH.UseVisualStyleBackColor = true;
            this.checkBoxH.Visible = false;
            // 
            // checkBoxG
            // 
            this.checkBoxG.AutoSize = true;
            this.checkBoxG.Location = new System.Drawing.Point(15, 169);
            this.checkBoxG.Name = "checkBoxG";
            this.checkBoxG.Size = new System.Drawing.Size(32, 17);
            this.checkBoxG.TabIndex = 21;
            this.checkBoxG.Text = "g";
            this.checkBoxG.UseVisualStyleBackColor = true;
            this.checkBoxG.Visible = false;
            // 
            // submitButton
            // 
            this.submitButton.Location = new System.Drawing.Point(25, 252);
            this.submitButton.Name = "submitButton";
            this.submitButton.Size = new System.Drawing.Size(121, 23);
            this.submitButton.TabIndex = 20;
            this.submitButton.Text = "Submit Answer";
            this.submitButton.UseVisualStyleBackColor = true;
            this.submitButton.Click += new System.EventHandler(this.submitButton_Click);
            // 
            // previousProblemButton
            // 
            this.previousProblemButton.Location = new System.Drawing.Point(10, 303);
            this.previousProblemButton.Name = "previousProblemButton";
            this.previousProblemButton.Size = new System.Drawing.Size(75, 23);
            this.previousProblemButton.TabIndex = 19;
            this.previousProblemButton.Text = "Previous";
            this.previousProblemButton.UseVisualStyleBackColor = true;
            this.previousProblemButton.Click += new System.EventHandler(this.previousProblemButton_Click);
            // 
            // nextProblemButton
            // 
            this.nextProblemButton.Location = new System.Drawing.Point(94, 303);
            this.nextProblemButton.Name = "nextProblemButton";
            this.nextProblemButton.Size = new System.Drawing.Size(75, 23);
            this.nextProblemButton.TabIndex = 18;
            this.nextProblemButton.Text = "Next";
            this.nextProblemButton.UseVisualStyleBackColor = true;
            this.nextProblemButton.Click += new System.EventHandler(this.nextProblemButton_Click);
            // 
            // checkBoxF
            // 
            this.checkBoxF.AutoSize = true;
            this.checkBoxF.Location = new System.Drawing.Point(15, 146);
            this.checkBoxF.Name = "checkBoxF";
            this.checkBoxF.Size = new System.Drawing.Size(29, 17);
            this.checkBoxF.TabIndex = 17;
            this.checkBoxF.Text = "f";
            this.checkBoxF.UseVisualStyleBackColor = true;
            this.checkBoxF.Visible = false;
            // 
            // checkBoxE
            // 
            this.checkBoxE.AutoSize = true;
            this.checkBoxE.Location = new System.Drawing.Point(15, 122);
            this.checkBoxE.Name = "checkBoxE";
            this.checkBoxE.Size = new System.Drawing.Size(32, 17);
            this.checkBoxE.TabIndex = 16;
            this.checkBoxE.Text = "e";
            this.checkBoxE.UseVisualStyleBackColor = true;
            this.checkBoxE.Visible = false;
            // 
            // checkBoxD
            // 
            this.checkBoxD.AutoSize = true;
            this.checkBoxD.Location = new System.Drawing.Point(15, 98);
            this.checkBoxD.Name = "checkBoxD";
            this.checkBoxD.Size = new System.Drawing.Size(32, 17);
            this.checkBoxD.TabIndex = 15;
            this.checkBoxD.Text = "d";
            this.checkBoxD.UseVisualStyleBackColor = true;
            this.checkBoxD.Visible = false;
            // 
            // checkBoxC
            // 
            this.checkBoxC.AutoSize = true;
            this.checkBoxC.Location = new System.Drawing.Point(15, 74);
            this.checkBoxC.Name = "checkBoxC";
            this.checkBoxC.Size = new System.Drawing.Size(32, 17);
            this.checkBoxC.TabIndex = 14;
            this.checkBoxC.Text = "c";
            this.checkBoxC.UseVisualStyleBackColor = true;
            this.checkBoxC.Visible = false;
            // 
            // checkBoxB
            // 
            this.checkBoxB.AutoSize = true;
            this.checkBoxB.Location = new System.Drawing.Point(15, 50);
            this.checkBoxB.Name = "checkBoxB";
            this.checkBoxB.Size = new System.Drawing.Size(32, 17);
            this.checkBoxB.TabIndex = 13;
            this.checkBoxB.Text = "b";
            this.checkBoxB.UseVisualStyleBackColor = true;
            this.checkBoxB.Visible = false;
            // 
            // checkBoxA
            // 
            this.checkBoxA.AutoSize = true;
            this.checkBoxA.Location = new System.Drawing.Point(15, 26);
            this.checkBoxA.Name = "checkBoxA";
            this.checkBoxA.Size = new System.Drawing.Size(32, 17);
            this.checkBoxA.TabIndex = 12;
            this.checkBoxA.Text = "a";
            this.checkBoxA.UseVisualStyleBackColor = true;
            this.checkBoxA.Visible = false;
            // 
            // splitContainer1
            // 
            this.splitContainer1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.splitContainer1.Location = new System.Drawing.Point(0, 27);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.problemHTMLControl);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.solutionHTMLControl);
            this.splitContainer1.Size = new System.Drawing.Size(490, 474);
            this.splitContainer1.SplitterDistance = 255;
            this.splitContainer1.TabIndex = 21;
            // 
            // problemHTMLControl
            // 
            this.problemHTMLControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.problemHTMLControl.Location = new System.Drawing.Point(0, 0);
            this.problemHTMLControl.MinimumSize = new System.Drawing.Size(20, 20);
            this.problemHTMLControl.Name = "problemHTMLControl";
            this.problemHTMLControl.Size = new System.Drawing.Size(490, 255);
            this.problemHTMLControl.TabIndex = 13;
            // 
            // solutionHTMLControl
            // 
            this.solutionHTMLControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.solutionHTMLControl.Location = new System.Drawing.Point(0, 0);
            this.solutionHTMLControl.MinimumSize = new System.Drawing.Size(20, 20);
            this.solutionHTMLControl.Name = "solutionHTMLControl";
            this.solutionHTMLControl.Size = new System.Drawing.Size(490, 215);
            this.solutionHTMLControl.TabIndex = 15;
            this.solutionHTMLControl.Visible = false;
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.fileToolStripMenuItem,
            this.helpToolStripMenuItem});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(668, 24);
            this.menuStrip1.TabIndex = 12;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // fileToolStripMenuItem
            // 
            this.fileToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.loadProblemSetToolStripMenuItem,
            this.loadAssignmentToolStripMenuItem,
            this.toolStripSeparator3,
            this.install3_4ToolStripMenuItem,
            this.install5_6toolStripMenuItem,
            this.toolStripSeparator1,
            this.viewCertificatesToolStripMenuItem,
            this.toolStripSeparator2,
            this.exitToolStripMenuItem});
            this.fileToolStripMenuItem.Name = "fileToolStripMenuItem";
            this.fileToolStripMenuItem.Size = new System.Drawing.Size(37, 20);
            this.fileToolStripMenuItem.Text = "File";
            // 
            // loadProblemSetToolStripMenuItem
            // 
            this.loadProblemSetToolStripMenuItem.Name = "loadProblemSetToolStripMenuItem";
            this.loadProblemSetToolStripMenuItem.Size = new System.Drawing.Size(217, 22);
            this.loadProblemSetToolStripMenuItem.Text = "Load Practice Set";
            this.loadProblemSetToolStripMenuItem.Click += new System.EventHandler(this.loadProblemSetToolStripMenuItem_Click);
            // 
            // loadAssignmentToolStripMenuItem
            // 
            this.loadAssignmentToolStripMenuItem.Name = "loadAssignmentToolStripMenuItem";
            this.loadAssignmentToolStripMenuItem.Size = new System.Drawing.Size(217, 22);
            this.loadAssignmentToolStripMenuItem.Text = "Load Assignment Set";
            this.loadAssignmentToolStripMenuItem.Click += new System.EventHandler(this.loadAssignmentToolStripMenuItem_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(214, 6);
            // 
            // install3_4ToolStripMenuItem
            // 
            this.install3_4ToolStripMenuItem.Name = "install3_4ToolStripMenuItem";
            this.install3_4ToolStripMenuItem.Size = new System.Drawing.Size(217, 22);
            this.install3_4ToolStripMenuItem.Text = "Install Ch 3 and 4 Problems";
            this.install3_4ToolStripMenuItem.Click += new System.EventHandler(this.install3_4ToolStripMenuItem_Click);
            // 
            // install5_6toolStripMenuItem
            // 
            this.install5_6toolStripMenuItem.Name = "install5_6toolStripMenuItem";
            this.install5_6toolStripMenuItem.Size = new System.Drawing.Size(217, 22);
            this.install5_6toolStripMenuItem.Text = "Install Ch 5 and 6 Problems";
            this.install5_6toolStripMenuItem.Click += new System.EventHandler(this.install5_6ToolStripMenuItem_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(214, 6);
            // 
            // viewCertificatesToolStripMenuItem
            // 
            this.viewCertificatesToolStripMenuItem.Name = "viewCertificatesToolStripMenuItem";
            this.viewCertificatesToolStripMenuItem.Size = new System.Drawing.Size(217, 22);
            this.viewCertificatesToolStripMenuItem.Text = "View Certificates";
            this.viewCertificatesToolStripMenuItem.Click += new System.EventHandler(this.viewCertificatesToolStripMenuItem_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(214, 6);
            // 
            // exitToolStripMenuItem
            // 
            this.exitToolStripMenuItem.Name = "exitToolStripMenuItem";
            this.exitToolStripMenuItem.Size = new System.Drawing.Size(217, 22);
            this.exitToolStripMenuItem.Text = "Exit";
            this.exitToolStripMenuItem.Click += new System.EventHandler(this.exitToolStripMenuItem_Click);
            // 
            // helpToolStripMenuItem
            // 
            this.helpToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.programUsageToolStripMenuItem,
            this.aboutToolStripMenuItem});
            this.helpToolStripMenuItem.Name = "helpToolStripMenuItem";
            this.helpToolStripMenuItem.Size = new System.Drawing.Size(44, 20);
            this.helpToolStripMenuItem.Text = "Help";
            // 
            // programUsageToolStripMenuItem
            // 
            this.programUsageToolStripMenuItem.Name = "programUsageToolStripMenuItem";
            this.programUsageToolStripMenuItem.Size = new System.Drawing.Size(155, 22);
            this.programUsageToolStripMenuItem.Text = "Program Usage";
            this.programUsageToolStripMenuItem.Click += new System.EventHandler(this.programUsageToolStripMenuItem_Click);
            // 
            // aboutToolStripMenuItem
            // 
            this.aboutToolStripMenuItem.Name = "aboutToolStripMenuItem";
            this.aboutToolStripMenuItem.Size = new System.Drawing.Size(155, 22);
            this.aboutToolStripMenuItem.Text = "About";
            this.aboutToolStripMenuItem.Click += new System.EventHandler(this.aboutToolStripMenuItem_Click);
            // 
            // MainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(668, 513);
            this.Controls.Add(this.splitContainer1);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.menuStrip1);
            this.MainMenuStrip = this.menuStrip1;
            this.Name = "MainForm";
            this.Text = "Homework Assistant";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem fileToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem loadProblemSetToolStripMenuItem;
        private System.Windows.Forms.WebBrowser problemHTMLControl;
        private System.Windows.Forms.Button submitButton;
        private System.Windows.Forms.Button previousProblemButton;
        private System.Windows.Forms.Button nextProblemButton;
        private System.Windows.Forms.CheckBox checkBoxF;
        private System.Windows.Forms.CheckBox checkBoxE;
        private System.Windows.Forms.CheckBox checkBoxD;
        private System.Windows.Forms.CheckBox checkBoxC;
        private System.Windows.Forms.CheckBox checkBoxB;
        private System.Windows.Forms.CheckBox checkBoxA;
        private System.Windows.Forms.ToolStripMenuItem helpToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem programUsageToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem aboutToolStripMenuItem;
        private System.Windows.Forms.WebBrowser solutionHTMLControl;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.CheckBox checkBoxH;
        private System.Windows.Forms.CheckBox checkBoxG;
        private System.Windows.Forms.Label feedbackLabel;
        private System.Windows.Forms.Button submitHomeworkButton;
        private System.Windows.Forms.ToolStripMenuItem exitToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem loadAssignmentToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem viewCertificatesToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.Label problemNumberLabel;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripMenuItem install3_4ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem install5_6toolStripMenuItem;
    }
}
