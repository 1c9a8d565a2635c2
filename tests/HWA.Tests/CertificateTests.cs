/*
 * Tests the certificate features of MainForm: homework submission, the chooser and viewer forms,
 * the help page, deleting certificates on exit or close, and how CertificateGenerator breaks a
 * long missed-problem list. The tests share the Documents\HWA folder and its certificates
 * subfolder, so each one deletes or copies the files it depends on before acting. Forms a test
 * opens are closed at its end, because later steps look them up in Application.OpenForms and
 * expect exactly one.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace HWA.Tests
{
    public class CertificateTests
    {
        static readonly string Certificates = Path.Combine(Ui.DocPath, "certificates");

        public CertificateTests()
        {
            Ui.Install();
        }

        static void Answer(MainForm form)
        {
            Ui.Get<CheckBox>(form, "checkBoxA").Checked = true;
            Ui.Call(form, "submitButton_Click");
        }

        /// <summary>
        /// Single throws when no CertificateForm or more than one is open, so a leftover viewer
        /// from one step fails the next lookup.
        /// </summary>
        static CertificateForm Shown()
        {
            return Application.OpenForms.OfType<CertificateForm>().Single();
        }

        [Fact]
        public void SubmitHomeworkMakesACertificateOnlyWhenEveryProblemIsAnswered()
        {
            string cert = Path.Combine(Certificates, "certificate_Ch5_6_Assignment.jpg");
            string progress = Path.Combine(Ui.DocPath, MainForm.AssignmentProgressFile);
            File.Delete(progress);
            // Removing the folder ensures that a certificate found later can only come from this
            // run.
            if (Directory.Exists(Certificates)) Directory.Delete(Certificates, true);
            MainForm form = Ui.OpenMainForm();
            Ui.Load(form, "loadAssignmentToolStripMenuItem_Click", "Ch5_6_Assignment.hwa2");
            Answer(form);

            // With only the first of the set's problems answered, homework must be refused and no
            // certificate written.
            List<string> said = Ui.Call(form, "submitHomeworkButton_Click");
            Assert.False(File.Exists(cert));
            Ui.Call(form, "nextProblemButton_Click");
            Answer(form);
            said.AddRange(Ui.Call(form, "submitHomeworkButton_Click"));

            Assert.Equal(new[] { "Not all problems have been submitted! You must submit all problems before submitting homework.",
                                 "Homework successfully submitted." }, said);
            // The using releases the file lock before the form is closed, since closing deletes
            // the certificates.
            using (Image image = Image.FromFile(cert))
            {
                Assert.Equal(ImageFormat.Jpeg, image.RawFormat);
                Assert.Equal(new Size(1300, 1600), image.Size);
            }
            Assert.False(File.Exists(progress));
            // A successful submission leaves exactly one viewer open, which has to be closed
            // before the main form.
            Shown().Close();
            form.Close();
        }

        [Fact]
        public void ViewCertificatesListsTheSavedOnesAndOpensTheChosenOne()
        {
            MainForm form = Ui.OpenMainForm();
            File.Copy("CertTemplate.jpg", Path.Combine(Certificates, "certificate_A.jpg"), true);
            // The 10 by 20 image is told apart from the template by its size, so the check further
            // down proves that the chosen file, not the first one, was loaded.
            using (Bitmap small = new Bitmap(10, 20)) small.Save(Path.Combine(Certificates, "certificate_B.jpg"), ImageFormat.Jpeg);

            Ui.Handler(form, "viewCertificatesToolStripMenuItem_Click")();
            CertificateChooserForm chooser = Application.OpenForms.OfType<CertificateChooserForm>().Single();
            // The names are sorted first because Directory.GetFiles does not promise any order.
            Assert.Equal(new[] { "certificate_A.jpg", "certificate_B.jpg" },
                         chooser.selectCertificateComboBox.Items.Cast<string>().OrderBy(s => s));
            chooser.selectCertificateComboBox.SelectedItem = "certificate_B.jpg";
            Ui.Click(chooser, "View");

            Assert.Equal(new Size(10, 20), Ui.Get<PictureBox>(Shown(), "certificatePictureBox").Image.Size);
            // The chooser must have closed itself after opening the viewer.
            Assert.DoesNotContain(chooser, Application.OpenForms.Cast<Form>());
            Shown().Close();
            form.Close();
        }

        [Fact]
        public void ProgramUsageFindsItsHelpPage()
        {
            MainForm form = Ui.OpenMainForm();
            List<Form> opened = new List<Form>();
            Ui.Call(form, "programUsageToolStripMenuItem_Click", f =>
            {
                opened.Add(f);
                f.Close();
            });
            form.Close();
            opened.ForEach(f => f.Dispose());

            Assert.Equal(new[] { "ProgramUsageForm" }, opened.Select(f => f.GetType().Name));
            Assert.Contains("Submit Homework", File.ReadAllText(ProgramUsageForm.HelpFile));
        }

        [Fact]
        public void ExitAndClosingTheWindowDeleteTheCertificates()
        {
            string cert = Path.Combine(Certificates, "certificate_A.jpg");
            MainForm form = Ui.OpenMainForm();
            File.Copy("CertTemplate.jpg", cert, true);
            Ui.Handler(form, "exitToolStripMenuItem_Click")();
            // Application.DoEvents runs the queued window messages so that the exit has taken
            // effect before the checks.
            Application.DoEvents();
            Assert.False(File.Exists(cert));
            Assert.False(form.Visible);

            form = Ui.OpenMainForm();
            File.Copy("CertTemplate.jpg", cert, true);
            // Closing the window directly must delete the certificates just as Exit does.
            form.Close();
            Assert.False(File.Exists(cert));
        }

        /// <summary>
        /// Draws the expected missed-list text onto the template: Tahoma 10, antialiased and
        /// centred, with the first line at (650, 800) and the optional continuation at (700, 850).
        /// </summary>
        static Bitmap Template(params string[] lines)
        {
            Bitmap image = new Bitmap("CertTemplate.jpg");
            using (Graphics g = Graphics.FromImage(image))
            {
                g.TextRenderingHint = System.Drawing.Text.TextRenderingHint.AntiAlias;
                StringFormat centred = new StringFormat { Alignment = StringAlignment.Center };
                g.DrawString("List of problems missed : " + lines[0], new Font("Tahoma", 10), Brushes.Black, new PointF(650, 800), centred);
                if (lines.Length > 1) g.DrawString(lines[1], new Font("Tahoma", 10), Brushes.Black, new PointF(700, 850), centred);
            }
            return image;
        }

        /// <summary>
        /// Only rows 780 to 899 are compared, the band that holds both missed-list lines, so the
        /// other fields do not matter.
        /// </summary>
        static void AssertSameLines(Bitmap expected, Bitmap actual)
        {
            for (int y = 780; y < 900; y++)
                for (int x = 0; x < expected.Width; x++)
                    Assert.Equal(expected.GetPixel(x, y), actual.GetPixel(x, y));
        }

        /// <summary>
        /// shortList is 29 characters and stays on one line. longList is 37 characters, and its
        /// comma at index 29 comes before 30, so the split falls after the comma at index 33: line
        /// one ends "11," and line two is " 12".
        /// </summary>
        [Fact]
        public void MissedListOf30OrMoreCharactersIsSplitAfterTheFirstCommaFromIndex30()
        {
            string shortList = "1, 2, 3, 4, 5, 6, 7, 8, 9, 10";
            string longList = "1, 2, 3, 4, 5, 6, 7, 8, 9, 10, 11, 12";

            AssertSameLines(Template(shortList), new CertificateGenerator(MainForm.Version).InjectResults("", "", "", "", "", shortList));
            AssertSameLines(Template("1, 2, 3, 4, 5, 6, 7, 8, 9, 10, 11,", " 12"),
                            new CertificateGenerator(MainForm.Version).InjectResults("", "", "", "", "", longList));
        }
    }
}
