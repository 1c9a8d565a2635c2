/*
 * Loads one encrypted homework problem, picks out a single numbered version of it, and writes that
 * version and its solution as standalone HTML pages. The constructor decrypts the problem into a
 * scratch file in the documents folder, reads it and builds a shared HTML header.
 * GetProblemVersionCount must run before LoadSelectedVersion, which writes the chosen version,
 * finds its last choice letter, and decrypts the key and solution files for that version.
 */
#region Using Directives
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;

using EncryptionLib;
#endregion

namespace HWA
{
    class CProblem
    {
        public const string PROBLEM = "_out.hwap";
        public const string KEY = "_key.hwap";
        public const string SOLUTION = "_sln.hwap";
        public const string CHOICETAG = "Choice ";
        public const string SOLUTIONTAG = "Solution:";
        /// <summary>
        /// Set by other code; CProblemSet.CorrectAnswerCount counts problems where this is true and
        /// lists the rest as missed.
        /// </summary>
        public bool m_isCorrect;
        

        private string m_fileNameNoSufix;
        private string m_filePath;
        private string m_fileName;
        private string m_htmlProblem;
        private string m_problemVersion;
        private char m_lastChoice;
        private List<int> m_versionIndexes;
        /// <summary>
        /// Text before the problem's "&lt;body" tag plus a bare "&lt;body&gt;", used to open both
        /// the version page and the solution page.
        /// </summary>
        private string m_header;
        private int m_key;
        private string m_solution;
        private int m_versionIndex;

        private string m_docPath;

        public string FilePath
        {
            get { return m_filePath; }
        }

        public string ProblemVersion
        {
            get { return m_problemVersion; }
            
        }

        public char LastChoice
        {
            get { return m_lastChoice; }
        }

        public int Key
        {
            get { return m_key; }
        }

        public string Solution
        {
            get { return m_solution; }
        }

        /// <summary>
        /// -1 marks an unanswered problem; CProblemSet.HomeworkComplete treats any -1 as
        /// unfinished.
        /// </summary>
        public int m_answer = -1;
        private string m_footer = "</body></html>";

        public CProblem(string path, string fileName)
        {
            m_fileNameNoSufix = fileName;
            m_fileName = fileName + PROBLEM;
            m_filePath = path;

            try
            {
                m_docPath = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
                m_docPath = m_docPath + @"\HWA\";

                // The scratch file named by MainForm.QRFileName is also the decrypt target in
                // LoadKey, LoadSolution and CProblemSet.
                EncryptionUtils.DecryptFile(EncryptionLib.XCryptEngine.AlgorithmType.RM, "ENCRYPTION_PASSWORD_PLACEHOLDER", path + m_fileName, m_docPath + MainForm.QRFileName);

                FileStream fs = new FileStream(m_docPath + MainForm.QRFileName, FileMode.Open);
                StreamReader sr = new StreamReader(fs);
                m_htmlProblem = sr.ReadToEnd();

                sr.Close();
                fs.Close();

                MainForm.ClearQRFile();

                CreateProblemHeader();
                m_versionIndexes = new List<int>();

            }
            catch (Exception ex)
            {
                MessageBox.Show("Error: " + ex.Message + " If you are running Windows Vista, try disabling User Authentication Control.", "HWA error");
                // Rethrows after the message, so the caller never gets a half-built problem; a
                // missing "<body" tag also ends up here because Substring rejects index -1.
                throw;
            }
        }

        private void CreateProblemHeader()
        {
            int bodyIndex = m_htmlProblem.IndexOf("<body");
            m_header = m_htmlProblem.Substring(0, bodyIndex);
            m_header = m_header.Insert(m_header.Length, "<body>");
        }

        /// <summary>
        /// Counts "&lt;li&gt;" tags, searching again just past each hit, and records the offset
        /// after each tag. For "&lt;li&gt;A&lt;/li&gt;&lt;li&gt;B" it records 4 and 14 and returns
        /// 2. Every call appends again to the same list.
        /// </summary>
        public int GetProblemVersionCount()
        {
            int count = 0;
            int offset = 0;

            while (true)
            {
                int index = m_htmlProblem.IndexOf("<li>", offset);

                if (index == -1)
                {
                    break;
                }
                else
                {
                    count++;
                    m_versionIndexes.Add(index + 4);

                    offset = index + 4;
                }
            }

            return count;
        }

        /// <summary>
        /// problemNumber is 1-based, so 1 reads the first recorded offset; a number above the
        /// recorded count throws. The version runs from that offset to the next "&lt;/li&gt;" and
        /// is framed by header and footer.
        /// </summary>
        public void LoadSelectedVersion(int problemNumber)
        {
            m_versionIndex = m_versionIndexes[problemNumber - 1];
            
            string version = m_htmlProblem.Substring(m_versionIndex);
            int versionEndIndex = version.IndexOf("</li>");
            version = version.Substring(0, versionEndIndex);

            m_problemVersion = m_header + version + m_footer;

            WriteProblemFile();
            ParseChoices();
            LoadKey(problemNumber);
            LoadSolution(problemNumber);
        }

        /// <summary>
        /// Takes the character just before the last "." that comes before "None of these". For
        /// "...C. 7 D. 9 None of these" the last dot follows D, so m_lastChoice is 'D'. The index
        /// fits m_problemVersion because choiceString is its prefix.
        /// </summary>
        private void ParseChoices()
        {
            int noneIndex = m_problemVersion.IndexOf("None of these");
            string choiceString = m_problemVersion.Substring(0, noneIndex);

            int lastDecimalIndex = choiceString.LastIndexOf(".");
            m_lastChoice = m_problemVersion[lastDecimalIndex-1];
        }

        /// <summary>
        /// Cuts past "Choice " problemNumber times, then parses the next character as one digit.
        /// For "Choice 3 ... Choice 1" and problemNumber 2, the second cut leaves "1", so m_key is
        /// 1.
        /// </summary>
        private void LoadKey(int problemNumber)
        {
            string keyFile = m_fileNameNoSufix + KEY;

            EncryptionUtils.DecryptFile(EncryptionLib.XCryptEngine.AlgorithmType.RM, "ENCRYPTION_PASSWORD_PLACEHOLDER", m_filePath + keyFile, m_docPath + MainForm.QRFileName);

            FileStream fs = new FileStream(m_docPath + MainForm.QRFileName, FileMode.Open);
            StreamReader sr = new StreamReader(fs);
            string keys = sr.ReadToEnd();

            sr.Close();
            fs.Close();

            MainForm.ClearQRFile();

            int keyIndex = 0;

            for (int i = 0; i < problemNumber; ++i)
            {
                keyIndex = keys.IndexOf(CHOICETAG);
                keys = keys.Substring(keyIndex + CHOICETAG.Length);
            }

            m_key = Int32.Parse(keys[0].ToString());
        }

        /// <summary>
        /// Walks the "Solution:" markers the way LoadKey walks "Choice ", cuts at the next
        /// "&lt;/li&gt;" and puts the marker back in front of the text. The scratch file is cleared
        /// only after the page is written.
        /// </summary>
        private void LoadSolution(int problemNumber)
        {
            string fileName = m_fileNameNoSufix + SOLUTION;

            EncryptionUtils.DecryptFile(EncryptionLib.XCryptEngine.AlgorithmType.RM, "ENCRYPTION_PASSWORD_PLACEHOLDER", m_filePath + fileName, m_docPath + MainForm.QRFileName);

            FileStream fs = new FileStream(m_docPath + MainForm.QRFileName, FileMode.Open);
            StreamReader sr = new StreamReader(fs);
            string solutions = sr.ReadToEnd();

            sr.Close();
            fs.Close();

            int solutionIndex = 0;

            for (int i = 0; i < problemNumber; ++i)
            {
                solutionIndex = solutions.IndexOf(SOLUTIONTAG);
                solutions = solutions.Substring(solutionIndex + SOLUTIONTAG.Length);
            }

            int tagEndIndex = solutions.IndexOf("</li>");
            solutions = solutions.Substring(0, tagEndIndex);

            m_solution = m_header + SOLUTIONTAG + solutions + m_footer;

            WriteSolutionFile();

            MainForm.ClearQRFile();
        }

        /// <summary>
        /// Target is m_filePath, then m_fileName up to and including its first backslash, then
        /// MainForm.ProblemFile. For fileName "ch3\p1" that middle part is "ch3\"; with no
        /// backslash it is empty. File.CreateText replaces any earlier page.
        /// </summary>
        public void WriteProblemFile()
        {
            using (StreamWriter outFile = File.CreateText(m_filePath + m_fileName.Substring(0, m_fileName.IndexOf(@"\") + 1) + MainForm.ProblemFile))
            {
                outFile.Write(m_problemVersion);
                outFile.Close();
            }
        }

        public void WriteSolutionFile()
        {
            using (StreamWriter outFile = File.CreateText(m_filePath + m_fileName.Substring(0, m_fileName.IndexOf(@"\") + 1) + MainForm.SolutionFile))
            {
                outFile.Write(m_solution);
                outFile.Close();
            }
        }
    }
}
