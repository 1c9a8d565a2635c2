/*
 * Reads an encrypted problem-set file that lists problem names and a mode flag, and scores the
 * CProblem objects that other code adds to m_problems. InitializeProblems has to run first,
 * because the completion check compares against the names it parses.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;

#region Using Directives
using EncryptionLib;
#endregion

namespace HWA
{
    class CProblemSet
    {
        public List<CProblem> m_problems;
        private string m_filePath;
        private string m_setFile;
        public string[] m_problemNames;
        private string m_missedProblems;
        private string m_docPath;

        public string MissedProblems
        {
            get { return m_missedProblems; }
            set { m_missedProblems = value; }
        }

        public ProgramMode m_problemSetMode = ProgramMode.Assignment;

        public CProblemSet()
        {
            m_problems = new List<CProblem>();
        }

        /// <summary>
        /// Decrypts the set file, trims it and reads its first character as a mode flag: "P"
        /// selects Practice, and anything else keeps the Assignment default. That character is
        /// always dropped before the rest is split on '*', so "Pa*b*c" gives Practice with names a,
        /// b and c. An empty file makes m_setFile[0] throw. The catch shows a message but does not
        /// rethrow, so m_problemNames can stay null.
        /// </summary>
        public void InitializeProblems(string path, string fileName)
        {
            m_filePath = path;

            try
            {
                m_docPath = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
                m_docPath = m_docPath + @"\HWA\";

                EncryptionUtils.DecryptFile(EncryptionLib.XCryptEngine.AlgorithmType.RM, "ENCRYPTION_PASSWORD_PLACEHOLDER", path + fileName, m_docPath + MainForm.QRFileName);

                FileStream fs = new FileStream(m_docPath + MainForm.QRFileName, FileMode.Open);
                StreamReader sr = new StreamReader(fs);
                m_setFile = sr.ReadToEnd();

                sr.Close();
                fs.Close();

                MainForm.ClearQRFile();

                m_setFile = m_setFile.Trim();
                
                string first = m_setFile[0].ToString();

                if (first == "P")
                {
                    m_problemSetMode = ProgramMode.Practice;
                }

                m_setFile = m_setFile.Substring(1);

                m_problemNames = m_setFile.Split('*');

            }
            catch (Exception ex)
            {
                MessageBox.Show("Error: " + ex.Message + " If you are receiving this error while trying to load chapter 3, 4, 5, or 6 problems, please re-install that chapter's problems from the file menu", "HWA error");
            }
        }

        /// <summary>
        /// Returns false while fewer problems are loaded than names were listed. Otherwise it
        /// returns true only if no problem still has m_answer equal to -1.
        /// </summary>
        public bool HomeworkComplete()
        {
            bool wasComplete = true;

            if (m_problems.Count < m_problemNames.Length) return false;

            foreach (CProblem p in m_problems)
            {
                if (p.m_answer == -1)
                {
                    wasComplete = false;
                }
            }
            return wasComplete;
        }

        /// <summary>
        /// Builds a 1-based, comma-separated list of missed problems and strips the trailing ", ".
        /// If problems 2 and 5 are wrong, MissedProblems becomes "2, 5".
        /// </summary>
        public int CorrectAnswerCount()
        {
            int correctAnswers = 0;
            int problemNumber = 1;
            m_missedProblems = "";

            foreach (CProblem p in m_problems)
            {
                if (p.m_isCorrect)
                {
                    correctAnswers++;
                }
                else
                {
                    m_missedProblems += problemNumber.ToString() + ", ";
                }
                ++problemNumber;
            }

            if (m_missedProblems != "")
            {
                m_missedProblems = m_missedProblems.Substring(0, m_missedProblems.Length - 2);
            }

            return correctAnswers;
        }
    }
}
