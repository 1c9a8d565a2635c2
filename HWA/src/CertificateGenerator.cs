/*
 * Draws a student's homework results onto a certificate template image and returns the image. The
 * template is loaded once, in the constructor, and each call to InjectResults draws on that same
 * bitmap, so a second call adds its text over the first.
 */
#region Using Directives

using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Security.Cryptography;
using System.Windows.Forms;

#endregion

namespace HWA
{
    public class CertificateGenerator
    {
        private Bitmap m_baseImage;
        private Graphics m_graphics;

        private string m_programVersion;

        public CertificateGenerator(string version)
        {
            // Relative path, so the template is read from the current working directory.
            m_baseImage = new Bitmap("CertTemplate.jpg");
            m_graphics = Graphics.FromImage(m_baseImage);

            m_programVersion = version;
        }

        public Bitmap InjectResults(string studentName, string regCode, string problemSet, string score, string validationCode, string missedProblems)
        {
            m_graphics.TextRenderingHint = System.Drawing.Text.TextRenderingHint.AntiAlias;

            StringFormat drawFormat = new StringFormat();
            drawFormat.Alignment = StringAlignment.Center;

            m_graphics.DrawString("Homework Assistant Certificate", new Font("Tahoma", 16), Brushes.Black, new PointF(650, 100), drawFormat);
            m_graphics.DrawString("Version " + m_programVersion, new Font("Tahoma", 12), Brushes.Black, new PointF(650, 175), drawFormat);
            m_graphics.DrawString(studentName, new Font("Tahoma", 12), Brushes.Black, new PointF(650, 300), drawFormat);
            m_graphics.DrawString(regCode, new Font("Tahoma", 10), Brushes.Black, new PointF(650, 400), drawFormat);

            m_graphics.DrawString(problemSet, new Font("Tahoma", 12), Brushes.Black, new PointF(650, 500), drawFormat);
            m_graphics.DrawString(score, new Font("Tahoma", 12), Brushes.Black, new PointF(650, 600), drawFormat);
            // Missed lists shorter than 30 characters go on one line. Longer lists break after the
            // first comma found at or after index 30. For "1, 2, ... 10, 11, 12" (37 characters),
            // index 30 is the space after "10,", the next comma follows "11", and the lines become
            // "1, ... 11," and " 12". If no comma follows, the break falls at index 30.
            if (missedProblems.Length < 30)
            {
                m_graphics.DrawString("List of problems missed : " + missedProblems, new Font("Tahoma", 10), Brushes.Black, new PointF(650, 800), drawFormat);
            }
            else
            {
                string workStr = missedProblems.Substring(30);
                int commaIndex = workStr.IndexOf(",");
                int templineIndex = 30 + commaIndex;
                string firstLine = missedProblems.Substring(0, templineIndex+1);
                string secondLine = missedProblems.Substring(templineIndex+1);
                
                m_graphics.DrawString("List of problems missed : " + firstLine, new Font("Tahoma", 10), Brushes.Black, new PointF(650, 800), drawFormat);
                m_graphics.DrawString(secondLine, new Font("Tahoma", 10), Brushes.Black, new PointF(700, 850), drawFormat);
            }

            // Uses DateTime.Now.ToString, so the format follows the current culture.
            m_graphics.DrawString(DateTime.Now.ToString(), new Font("Tahoma", 12), Brushes.Black, new PointF(650, 1300), drawFormat);
            m_graphics.DrawString(validationCode, new Font("Tahoma", 12), Brushes.Black, new PointF(650, 1500), drawFormat);

            // The same bitmap the graphics object draws on, not a copy.
            return m_baseImage;
        }
    }
}
