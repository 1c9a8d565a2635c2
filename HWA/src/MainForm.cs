/*
 * Runs the homework assistant's main window. On construction it checks for another running copy
 * and keeps showing a registration dialog until a stored name and code pass an HMAC check, then
 * starts a worker thread that exits the app if either check failed. Menu handlers pick a practice
 * or assignment set, OpenSelectedProblemSetFile resolves its folder, and LoadProblem shows a
 * problem, picks or replays its version and reveals only the answer boxes it needs. In assignment
 * mode each chosen version is appended to a progress file so a reload replays the same versions,
 * and submitting homework signs the score and saves a JPEG certificate.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Text;
using System.IO;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using EncryptionLib;
using System.Diagnostics;
using RegUtils;

namespace HWA
{
    /// <summary>
    /// Main window of the homework assistant.
    /// </summary>
    public partial class MainForm : Form, IDisposable
    {
        #region constants

        public const bool LAB_VERSION = false;
        public const string Version = "1.3";
        public const XCryptEngine.AlgorithmType ALGO = XCryptEngine.AlgorithmType.TRIPLE_DES;
        /// <summary>
        /// HMAC-MD5 key that RegistrationCodeAppearsValid uses to derive the accepted registration
        /// codes.
        /// </summary>
        public const string XQ41DELTA = "<registration-hmac-key>";
        /// <summary>
        /// HMAC-MD5 key that CreateCertFileVerification uses to sign the certificate data.
        /// </summary>
        public const string CertificateHmacKey = "<certificate-hmac-key>";
        public const string QRFileName = "qr.zz3";
        /// <summary>
        /// Subkey under the current user's registry hive whose "name" and "code" values
        /// LoadRegistrationInfo reads.
        /// </summary>
        public const string RegKey = @"Software\HWA";
        public const string PracticeSetFileExtension = ".hwa1";
        /// <summary>
        /// Its length is cut from the end of the assignment file name to get the homework set name
        /// printed on the certificate.
        /// </summary>
        public const string AssignmentSetFileExtension = ".hwa2";
        public const string ProblemFileExtension = ".hwap";
        public const string RegistrationFile = @"c:\dr42.dll";
        /// <summary>
        /// ProblemFile and SolutionFile are opened from the folder at the front of each problem
        /// name; AssignmentProgressFile lives in m_docPath.
        /// </summary>
        public const string ProblemFile = "currentProblem.htm";
        public const string SolutionFile = "currentSolution.htm";
        public const string AssignmentProgressFile = "currentProgress.txt";

        #endregion

        #region member_vars

        /// <summary>
        /// Version number per problem index, parsed from or appended to the progress file; entry i
        /// is the version shown for problem i.
        /// </summary>
        private List<int> m_progressFileProblemVersions;
        /// <summary>
        /// Set only when an assignment set is loaded; submitHomeworkButton_Click builds the set
        /// name and certificate file name from it.
        /// </summary>
        private string m_problemSetFilename;
        private Random m_rand;
        /// <summary>
        /// Prefix of each certificate file name, which becomes "certificate_" + set name + ".jpg".
        /// </summary>
        private string m_certFile = "certificate_";
        private CProblemSet m_problemSet;
        /// <summary>
        /// Zero-based position in the problem set; the label shows it plus one.
        /// </summary>
        private int m_currentProblemIndex = 0;
        private CProblem m_currentProblem;
        /// <summary>
        /// Folder of the loaded set, always ending in a backslash, e.g. m_execPath + "ch3\\".
        /// </summary>
        private string m_filePath;
        /// <summary>
        /// Ordered a to h, so list index i holds answer choice i + 1.
        /// </summary>
        private List<CheckBox> m_answerBoxes;
        private string m_studentName = "";
        private string m_registrationCode = "";
        private string m_verificationCode = "";
        /// <summary>
        /// Documents folder plus "\\HWA\\", with a trailing backslash, so file names are appended
        /// straight on.
        /// </summary>
        private string m_docPath;
        /// <summary>
        /// Folder of the executable with a trailing backslash; problem set paths are resolved
        /// against it.
        /// </summary>
        private string m_execPath;
        /// <summary>
        /// Both flags are set in the constructor and read by CheckRegistration on the worker thread
        /// to decide whether to exit.
        /// </summary>
        private bool m_registrationFailed = false;
        private bool m_alreadyRunning = false;

        // used for lab purposes to bypass the registry registration lookup
        public static String LabStudentName = "";
        public static string LabRegCode = "";
        #endregion

        #region methods
        /// <summary>
        /// Constructor
        /// </summary>
        public MainForm()
        {
            // Must run before CreateAnswerBoxList, because the checkbox fields stay null until the
            // designer code creates them.
            InitializeComponent();

            // initialize random number generator
            m_rand = new Random();

            // The list also includes this process, so only a count above one means another copy is
            // running.
            System.Diagnostics.Process[] hwaProcesses =
            System.Diagnostics.Process.GetProcessesByName("HWA");
            if (hwaProcesses.Length > 1)
            {
                // The constructor goes on; the exit itself happens later in CheckRegistration.
                m_alreadyRunning = true;
                MessageBox.Show("The HWA application is already running!");
            }

            //initialize the answer option checkboxes
            CreateAnswerBoxList();

            //get student populated registration info from Windows registry
            DialogResult res = DialogResult.OK;
            // Each failed lookup shows RegForm and then reads the registry again; Cancel marks
            // registration as failed and leaves the loop so the worker thread can close the app.
            while (!LoadRegistrationInfo())
            {
                RegForm r = new RegForm();
                res = r.ShowDialog();

                if (res == DialogResult.Cancel)
                {
                    m_registrationFailed = true;
                    break;
                }
            }

            // doc folder path
            m_docPath = Environment.GetFolderPath(Environment.SpecialFolder.Personal)
                + "\\HWA\\";
            // Application.ExecutablePath is the full path of the .exe file, so the folder is cut
            // out next, e.g. "C:\\Apps\\HWA.exe" becomes "C:\\Apps\\".
            m_execPath = Application.ExecutablePath;

            // keep only the folder of the executable
            m_execPath = m_execPath.Substring(0, m_execPath.LastIndexOf("\\") + 1);
            // Started after both failure flags have their final values; the thread's short sleep
            // gives the form time to get the window handle that BeginInvoke needs.
            Thread t = new Thread(new ThreadStart(CheckRegistration));
            t.Start();

            // make sure the certificates folder exists
            if (!Directory.Exists(m_docPath.Replace('\\', Path.DirectorySeparatorChar) + "certificates"))
            {
                // ClearCerts lists this folder with Directory.GetFiles, which throws if the folder
                // does not exist, so it is created up front.
                Directory.CreateDirectory(m_docPath.Replace('\\', Path.DirectorySeparatorChar) + "certificates");
            }

            // for file cleanup
            this.FormClosing += new FormClosingEventHandler(MainForm_FormClosing);

        }

        /// <summary>
        /// Deletes the session's certificate images whenever the window closes.
        /// </summary>
        private void MainForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            ClearCerts();
        }

        /// <summary>
        /// This is meant to run in the background to 
        /// check registration status
        /// </summary>
        public void CheckRegistration()
        {
            // give it some time
            Thread.Sleep(250);

            // This runs on a worker thread and hands Application.Exit to the UI thread to close the
            // message loop.
            if (m_registrationFailed || m_alreadyRunning)
            {
                // Certificates are deleted on the worker thread before the exit is handed to the
                // UI thread.
                ClearCerts();
                BeginInvoke(new MethodInvoker(Application.Exit));
            }
        }

        /// <summary>
        /// Runs the same check as LoadRegistrationInfo but takes the name and code from the static
        /// lab fields and writes them into the member fields. An empty or null name, or a null
        /// code, returns false without a message.
        /// </summary>
        private bool TestRegistrationInfo()
        {
            bool registrationInfoValid = false;
            m_studentName = LabStudentName;
            m_registrationCode = LabRegCode;

            // check the lab registration data
            if (!(m_studentName == null
                || m_studentName == "")
                && m_registrationCode != null)
            {
                if (RegistrationCodeAppearsValid())
                {
                    registrationInfoValid = true;
                }
                else
                {
                    MessageBox.Show("Registration code is invalid!", "Registration Problem");
                }

            }

            return registrationInfoValid;
        }

        /// <summary>
        /// Reads "name" and "code" from the registry and checks the code. Any exception raised
        /// while reading or checking is caught and gives false, so the constructor loop shows
        /// RegForm again.
        /// </summary>
        private bool LoadRegistrationInfo()
        {
            bool registrationInfoValid = false;
            RegistryUtilities reg = new RegistryUtilities();

            try
            {
                m_studentName = reg.ReturnRegistryValue(reg.regKeyCurrentUser,
                                                        RegKey, "name").ToString();

                m_registrationCode = reg.ReturnRegistryValue(reg.regKeyCurrentUser,
                                                             RegKey,
                                                             "code").ToString();

                // check to see if registration data resides in Windows registry
                if (!(m_studentName == null
                    || m_studentName == "")
                    && m_registrationCode != null)
                {
                    if (RegistrationCodeAppearsValid())
                    {
                        registrationInfoValid = true;
                    }
                    else
                    {
                        // Returning false here also sends the constructor loop back to RegForm.
                        MessageBox.Show("Registration code is invalid!", "Registration Problem");
                    }

                }

            }
            catch { }

            return registrationInfoValid;
        }

        /// <summary>
        /// Accepts the stored code if it matches any of the 10000 HMAC-MD5 hashes of "hwa0" to
        /// "hwa9999" under XQ41DELTA. Each hash is written as 32 lowercase hex digits and compared
        /// without regard to case, so a call can cost up to 10000 hash computations.
        /// m_registrationCode must not be null, because ToLower is called on it.
        /// </summary>
        private bool RegistrationCodeAppearsValid()
        {
            bool valid = false;

            HMACMD5 mytest = new HMACMD5(System.Text.Encoding.UTF8.GetBytes(XQ41DELTA));
            byte[] hashCode;
            String hashPhrase = "";
            for (int i = 0; i < 10000; i++)
            {
                hashPhrase = "hwa" + i.ToString();
                hashCode = mytest.ComputeHash(System.Text.Encoding.UTF8.GetBytes(hashPhrase));

                StringBuilder builder = new StringBuilder();
                for (int bi = 0; bi < hashCode.Length; bi++)
                {
                    // "X2" writes each byte as two uppercase hex digits, e.g. 0x0A gives "0A"; the
                    // string is lowercased below before the compare.
                    builder.Append(hashCode[bi].ToString("X2"));
                }

                String regCode = builder.ToString();
                regCode = regCode.ToLower();

                if (regCode == m_registrationCode.ToLower())
                {
                    valid = true;
                    break;
                }
            }

            return valid;
        }

        /// <summary>
        /// The order here sets the answer numbering: checkBoxA is answer 1 and checkBoxH is answer
        /// 8.
        /// </summary>
        private void CreateAnswerBoxList()
        {
	       m_answerBoxes = new List< CheckBox >();

	       m_answerBoxes.Add( checkBoxA );
	       m_answerBoxes.Add( checkBoxB );
	       m_answerBoxes.Add( checkBoxC );
	       m_answerBoxes.Add( checkBoxD );
	       m_answerBoxes.Add( checkBoxE );
	       m_answerBoxes.Add( checkBoxF );
           m_answerBoxes.Add(checkBoxG);
           m_answerBoxes.Add(checkBoxH);
        }

        /// <summary>
        /// Unchecks every box and clears the feedback; box visibility is left as it is.
        /// </summary>
        private void ClearAnswerChoices()
        {
	       foreach( CheckBox c in m_answerBoxes )
	       {
		       c.Checked = false ;
	       }

           feedbackLabel.Text = "";
        }

        /// <summary>
        /// Returns how many boxes are checked and sets answer to the 1-based position of the last
        /// checked one, e.g. b and d checked returns 2 with answer 4. answer is left unchanged when
        /// nothing is checked.
        /// </summary>
        private int SelectionCount( ref int answer)
        {
	       int sc = 0;
	       int i = 0;

	       foreach ( CheckBox c in m_answerBoxes )
	       {
		       if( c.Checked )
		       {
			       answer = (i + 1);
			       sc++;
		       }

		       i++;
	       }

	       return sc;
        }

        /// <summary>
        /// answerChoice must be 1 to 8; any other value is outside the list's range and throws.
        /// </summary>
        private void CheckAnswerBox( int answerChoice)
        {
            m_answerBoxes[answerChoice - 1].Checked = true;
        }

        /// <summary>
        /// Practice sets never set m_problemSetFilename, so that field still holds the last
        /// assignment name.
        /// </summary>
        private void loadProblemSetToolStripMenuItem_Click(object sender, EventArgs e)
        {
            //  reset Student's place in Practice Mode
            m_currentProblemIndex = 0;

            // make sure the Submit Homework button is not visible
            submitHomeworkButton.Visible = false;

            // allow student to choose problem set
            ChoosePracticeSetForm choosePractice = new ChoosePracticeSetForm();
            choosePractice.ShowDialog();

            // The selected set name is treated as a path relative to the executable folder by
            // OpenSelectedProblemSetFile.
            String selection = choosePractice.selectSetComboBox.SelectedItem.ToString();

            OpenSelectedProblemSetFile(selection);
        }

        private void loadAssignmentToolStripMenuItem_Click(object sender, EventArgs e)
        {
            //  reset Student's place in the set
            m_currentProblemIndex = 0;

            // make sure the Submit Homework button is not visible
            submitHomeworkButton.Visible = false;

            // allow student to choose problem set
            ChooseAssignmentSetForm chooseAssignment = new ChooseAssignmentSetForm();
            chooseAssignment.ShowDialog();

            // The selection is stored in both variables: one for loading now, one for the progress
            // file and the certificate later.
            String selection = m_problemSetFilename =
                chooseAssignment.selectSetComboBox.SelectedItem.ToString();

            //open or create assignment progress file
            FileStream fs = new FileStream(m_docPath + AssignmentProgressFile, FileMode.OpenOrCreate);
            StreamReader sr = new StreamReader(fs);
            String progress = sr.ReadToEnd();

            sr.Close();
            fs.Close();

            // An empty or malformed file is reset to the set name and "*" with no versions.
            if (progress == "" || progress.IndexOf("*") == -1)
            {
                progress = m_problemSetFilename + "*";
                using (StreamWriter pw = File.CreateText(m_docPath + AssignmentProgressFile))
                {
                    pw.Write(m_problemSetFilename + "*");
                    pw.Close();
                }
            }

            int aPos = progress.IndexOf("*");
            String fName = progress.Substring(0, aPos);

            // The progress belongs to a different set: Cancel closes the application, OK
            // overwrites the file and drops the old versions.
            if (fName != m_problemSetFilename)
            {
                ProgressFileUpdateForm pFile = new ProgressFileUpdateForm();
                DialogResult res = pFile.ShowDialog();
                if (res == DialogResult.Cancel)
                {
                    Application.Exit();
                    return;
                }
                else
                {
                    using (StreamWriter pw = File.CreateText(m_docPath + AssignmentProgressFile))
                    {
                        pw.Write(m_problemSetFilename + "*");
                        pw.Close();
                    }

                    progress = m_problemSetFilename + "*";
                }
            }

            // E.g. "ch3set.hwa2*2,1,3," yields versions [2, 1, 3]; RemoveEmptyEntries drops the
            // empty piece after the trailing comma, and a token that is not a number makes
            // Int32.Parse throw.
            m_progressFileProblemVersions = new List<int>();
            aPos = progress.IndexOf("*");

            // if the stuff appears after the *
            if (progress.Length > aPos)
            {
                String sub = progress.Substring(aPos + 1);
                String[] tok = sub.Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);

                foreach (String s in tok)
                {
                    m_progressFileProblemVersions.Add(Int32.Parse(s));
                }
            }

            // load the problem set
            OpenSelectedProblemSetFile(selection);
        }

        /// <summary>
        /// File.Exists on a bare file name resolves it against the current working directory; the
        /// answer only changes the wording of the prompt.
        /// </summary>
        private void install3_4ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            string message = "This will install the problems from chapters 3 & 4.  The installation process can take several minutes. Proceed?";
            DialogResult result;

            if (File.Exists("3_4.txt"))
            {
                message = "The problems for chapters 3 & 4 appear to already be installed. Re-install?";
            }

            result = 
                MessageBox.Show(message, "Install Chapters 3 & 4", MessageBoxButtons.YesNo);

            if (result == DialogResult.Yes)
            {
                // Starts the installer and returns at once without waiting for it to finish.
                Process.Start("CH3_4.exe");
            }
        }

        private void install5_6ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            string message = "This will install the problems from chapters 5 & 6.  The installation process can take several minutes. Proceed?";
            DialogResult result;

            if (File.Exists("5_6.txt"))
            {
                message = "The problems for chapters 5 & 6 appear to already be installed. Re-install?";
            }

            result =
                MessageBox.Show(message, "Install Chapters 5 & 6", MessageBoxButtons.YesNo);

            if (result == DialogResult.Yes)
            {
                Process.Start("CH5_6.exe");
            }
        }

        /// <summary>
        /// Splits the selection at its last backslash, e.g. "ch3\\set.hwa1" gives folder m_execPath
        /// + "ch3\\" and name "set.hwa1"; with no backslash the folder is m_execPath itself.
        /// Callers reset m_currentProblemIndex to 0 first, so the first problem is loaded.
        /// </summary>
        private void OpenSelectedProblemSetFile(String selectedFile)
        {
            //  stuff to do when a new problem set is loaded
            ClearAnswerChoices();   // if an answer was selected for previous problem clear it
            feedbackLabel.Text = ""; // clear any feedback

            // create new problem set
            m_problemSet = new CProblemSet();

            // first figure the path and file name
            String path = "";
            String name = "";

            if (selectedFile.IndexOf("\\") == -1)
            {
                path = m_execPath;
                name = selectedFile;
            }
            else
            {
                path = selectedFile.Substring(0, selectedFile.LastIndexOf("\\") + 1);
                name = selectedFile.Substring(selectedFile.LastIndexOf("\\") + 1);
                path = m_execPath + path;
            }

            // save the problemset path
            m_filePath = path;

            // let the problem set figure out how it should be initialized
            m_problemSet.InitializeProblems(m_filePath, name);

            // assignment sets can be submitted as homework
            if (m_problemSet.m_problemSetMode == ProgramMode.Assignment)
            {
                // Both load handlers hide this button beforehand, so it shows only for assignment
                // sets.
                submitHomeworkButton.Visible = true;
            }

           LoadProblem(m_currentProblemIndex);
        }

        private void HideAnswerBoxes()
        {
            foreach (CheckBox c in m_answerBoxes)
            {
                c.Visible = false;
            }
        }

        /// <summary>
        /// Problems are built lazily: navigation moves one step at a time, so a new index always
        /// equals m_problems.Count and the new problem is added at that index. Revisited problems
        /// reuse the stored object, keeping their version and answer.
        /// </summary>
        private void LoadProblem( int index)
        {
            // if the problem has already been loaded
            // just restore from memory and increment index
            // otherwise, grab a random version and add it to the end of the set
            if (m_problemSet.m_problems.Count > index)
            {
                // Rewrites the problem and solution HTML files from the stored object, because
                // those files only ever hold the last problem loaded.
                m_currentProblem = m_problemSet.m_problems[index];
                m_currentProblem.WriteProblemFile();
                m_currentProblem.WriteSolutionFile();

                // An m_answer of -1 means not yet answered; otherwise the earlier choice and its
                // feedback are shown again.
                if (m_currentProblem.m_answer != -1)
                {
                    CheckAnswerBox(m_currentProblem.m_answer);
                    UpdateFeedbackLabel(m_currentProblem.m_isCorrect);
                }
            }
            else
            {
                solutionHTMLControl.Visible = false;

                // create the problem
                m_currentProblem = new CProblem(m_execPath, m_problemSet.m_problemNames[index]);
                // Added before the version is chosen, at the position equal to index.
                m_problemSet.m_problems.Add(m_currentProblem);

                //figure out how many versions this problem has
                int versionCount = m_currentProblem.GetProblemVersionCount();

                // A problem with no versions stops the load with an exception.
                if (versionCount == 0)
                    throw new Exception("Problem not found!");

                int goodVersion;

                // if we're in assignment mode and an assignment progress file
                // has been loaded
                if ((m_problemSet.m_problemSetMode == ProgramMode.Assignment)
                    && m_progressFileProblemVersions.Count > index)
                {
                    // just use the version in the set
                    goodVersion = m_progressFileProblemVersions[index];
                }
                else
                {
                    //select a random version
                    goodVersion = m_rand.Next(1, versionCount + 1);

                    //since we are in assignment mode we have to record the version to
                    //the assignment progress file
                    if (m_problemSet.m_problemSetMode == ProgramMode.Assignment)
                    {
                        // Appends "v," so the file stays in step with
                        // m_progressFileProblemVersions and a later reload replays the same
                        // version.
                        using (StreamWriter pw = File.AppendText(m_docPath
                                                               + AssignmentProgressFile))
                        {
                            pw.Write(goodVersion.ToString() + ",");
                            pw.Close();
                        }

                        m_progressFileProblemVersions.Add(goodVersion);
                    }
                }

                //load the chosen version into the problem
                m_currentProblem.LoadSelectedVersion(goodVersion);
            }

            // clear all check boxes and set only the relevant ones to visible
            problemHTMLControl.Navigate(
                m_filePath + 
                m_problemSet.m_problemNames[index].Substring(
                0, m_problemSet.m_problemNames[index].IndexOf("\\") + 1 ) +  ProblemFile);

            // The page opened above is ProblemFile in the folder given by the problem name up to
            // its first backslash, e.g. "ch3\\p12" gives m_filePath + "ch3\\currentProblem.htm";
            // with no backslash the prefix is empty.
            HideAnswerBoxes();

            // LastChoice is a character, and each box shows when LastChoice is at or past its
            // letter, e.g. 'd' shows a to d; anything below 'a' shows none.
            if ( m_currentProblem.LastChoice >= 'a' )
                checkBoxA.Visible = true;
            if ( m_currentProblem.LastChoice >= 'b' )
                checkBoxB.Visible = true;
            if ( m_currentProblem.LastChoice >= 'c' )
                checkBoxC.Visible = true;
            if ( m_currentProblem.LastChoice >= 'd' )
                checkBoxD.Visible = true;
            if ( m_currentProblem.LastChoice >= 'e' )
                checkBoxE.Visible = true;
            if ( m_currentProblem.LastChoice >= 'f' )
                checkBoxF.Visible = true;
            if ( m_currentProblem.LastChoice >= 'g' )
                checkBoxG.Visible = true;
            if ( m_currentProblem.LastChoice >= 'h' )
                checkBoxH.Visible = true;

            // The index is updated only after the problem has loaded, so a load that throws keeps
            // the old position.
            m_currentProblemIndex = index;

	       problemNumberLabel.Text = "Problem #" + (m_currentProblemIndex + 1);
        }

        private void submitButton_Click(object sender, EventArgs e)
        {
            //check to see if answer was correct
	       int selectOne = 0 ;
            // selectOne is only used when exactly one box is checked; answering again overwrites
            // the stored answer.
            if (SelectionCount(ref selectOne) != 1)
            {
                MessageBox.Show("You must choose exactly one answer!");
		       return;
	       }
	       
            bool isCorrect = false ;
	       // Key is compared with the 1-based choice, e.g. box c means 3.
	       if(selectOne == m_currentProblem.Key)
		       isCorrect = true ;
	       
	       m_currentProblem.m_answer = selectOne;
	       m_currentProblem.m_isCorrect = isCorrect ;
            UpdateFeedbackLabel( isCorrect);
	       
	       if( isCorrect == false)
	       {
               if (m_problemSet.m_problemSetMode == ProgramMode.Practice)
                {
                    // In practice mode a wrong answer opens the solution page, built like the
                    // problem path but from the problem's FilePath.
                    solutionHTMLControl.Navigate(
                        m_currentProblem.FilePath + 
                        m_problemSet.m_problemNames[m_currentProblemIndex].Substring(
                            0, m_problemSet.m_problemNames[m_currentProblemIndex].IndexOf("\\") + 1 ) + SolutionFile);
                    
                    solutionHTMLControl.Visible = true;
		       }
	       }
        }

        private void nextProblemButton_Click(object sender, EventArgs e)
        {
	       // The last valid index is Length - 1, e.g. with 5 names the button stops at index 4.
	       if( m_currentProblemIndex + 1 > m_problemSet.m_problemNames.Length - 1)
	       {
                MessageBox.Show("There are no more problems in this problem set!");
	       }
	       else
	       {
		       ClearAnswerChoices(); 
		       LoadProblem( m_currentProblemIndex + 1);
   	           solutionHTMLControl.Visible = false;
	       }
        }

        private void previousProblemButton_Click(object sender, EventArgs e)
        {
	       if( m_currentProblemIndex - 1 < 0)
	       {
                MessageBox.Show("There are no previous problems!");
	       }
	       else
	       {
		       ClearAnswerChoices(); 
		       LoadProblem( m_currentProblemIndex - 1);
   	           solutionHTMLControl.Visible = false;
	       }
        }

        /// <summary>
        /// Only practice mode reveals correctness; assignment mode only confirms the answer was
        /// recorded.
        /// </summary>
        private void UpdateFeedbackLabel( bool isCorrect)
        {
            if (m_problemSet.m_problemSetMode == ProgramMode.Practice)
            {
                if (isCorrect)
                {
                    feedbackLabel.ForeColor = Color.DarkGreen;
                    feedbackLabel.Text = "CORRECT";
                }
                else
                {
                    feedbackLabel.ForeColor = Color.DarkRed;
                    feedbackLabel.Text = "INCORRECT";
                }
            }
            else
            {
                feedbackLabel.ForeColor = Color.DarkBlue;
                feedbackLabel.Text = "SUBMITTED";
            }
        }

        /// <summary>
        /// Runs only once HomeworkComplete passes. It scores the set, signs the result, deletes the
        /// progress file and saves and shows a certificate image.
        /// </summary>
        private void submitHomeworkButton_Click(object sender, EventArgs e)
        {
            String certData = "";
            String line1, line2, line3, line4, line5;
 
            if (m_problemSet.HomeworkComplete())
            {
                //  now submit homework
                int correctAnswers = m_problemSet.CorrectAnswerCount();

                // E.g. 7 correct of 10 gives "7 / 10 = 70%"; 2 of 3 gives the unrounded float text
                // "66.66667%".
                String scoreLine = correctAnswers.ToString() + " / " +
                    m_problemSet.m_problems.Count.ToString()
                    + " = " + ((float)correctAnswers / m_problemSet.m_problems.Count * 100).ToString() +
                    "%";

                // Removes the set file extension, e.g. "ch3set.hwa2" becomes "ch3set".
                String homeWorkSet = m_problemSetFilename.Substring(0, m_problemSetFilename.Length - AssignmentSetFileExtension.Length);

                // Signs the concatenated name, code, set name and correct count, so changing any
                // of them on the certificate no longer matches this value.
                m_verificationCode = CreateCertFileVerification(m_studentName + m_registrationCode + homeWorkSet + correctAnswers.ToString());

                certData += (line1 = "Student Name : " + m_studentName + "\r\n");
                certData += (line2 = "Registration Code: " + m_registrationCode + "\r\n\r\n");
                certData += (line3 = "Homework Set : " + homeWorkSet + "\r\n");
                certData += (line4 = "Homework Score : " + scoreLine + "\r\n\r\n\r\n");

                certData += (line5 = m_verificationCode);

                MessageBox.Show("Homework successfully submitted.");
                this.submitHomeworkButton.Visible = false;

                //clean up
                File.Delete((m_docPath + AssignmentProgressFile).Replace('\\', Path.DirectorySeparatorChar));

                //make the certificate
                CertificateGenerator gen = new CertificateGenerator(Version);

                // Each line passed here already carries its own CRLF endings, and the verification
                // code comes last.
                System.Drawing.Bitmap cert = gen.InjectResults(line1,
                                                               line2,
                                                               line3,
                                                               line4,
                                                               line5,
                                                               m_problemSet.MissedProblems);

                string docPath = Environment.GetFolderPath(Environment.SpecialFolder.Personal)
                    + "\\HWA\\";

                // save the jpg to My Documents
                SaveJpeg(docPath +
                         "certificates\\" +
                         m_certFile +
                         homeWorkSet +
                         ".jpg",
                         cert,
                         100);

                // The same path SaveJpeg wrote, which the preview form opens.
                string tmpPath = docPath + "certificates\\" + m_certFile + homeWorkSet + ".jpg";
                // Open preview window
                CertificateForm frm = new CertificateForm(tmpPath);
                frm.Show();
            }
            else
            {
                MessageBox.Show("Not all problems have been submitted! You must submit all problems before submitting homework.");
            }
        }

        /// <summary>
        /// Saves at the given quality (100 is the top of the JPEG 0 to 100 scale) and then disposes
        /// the bitmap, so callers must not use it afterwards. If no JPEG encoder is found it
        /// returns without saving.
        /// </summary>
        private void SaveJpeg( string path, Bitmap img, long quality)
        { 
            // Encoder parameter for image quality 
            EncoderParameter qualityParam = 
                new EncoderParameter( System.Drawing.Imaging.Encoder.Quality, quality); 
            // Jpeg image codec 
            ImageCodecInfo jpegCodec = getEncoderInfo("image/jpeg"); 
            if( jpegCodec == null) 
                return;

                EncoderParameters encoderParams = new EncoderParameters(1); 
            encoderParams.Param[0] = qualityParam; 
            img.Save( path.Replace('\\', Path.DirectorySeparatorChar), jpegCodec, encoderParams); 
            img.Dispose();
        } 

        /// <summary>
        /// Linear search of the installed encoders by MIME type; returns null when none matches.
        /// </summary>
        private ImageCodecInfo getEncoderInfo( String mimeType) 
        { 
            ImageCodecInfo[] encoders = ImageCodecInfo.GetImageEncoders(); 
            for 
                (int j = 0; j < encoders.Length; ++j) 
            { 
                if ( encoders[j].MimeType == mimeType) 
                    return encoders[j]; 
            } 
            return null; 
        } 

        /// <summary>
        /// HMAC-MD5 of the seed under CertificateHmacKey, returned as 32 lowercase hex digits.
        /// </summary>
        private String CreateCertFileVerification(String seedInfo)
        {
            HMACMD5 hmac = new HMACMD5(System.Text.Encoding.UTF8.GetBytes(CertificateHmacKey));
            byte[] hashCode;

            hashCode = hmac.ComputeHash(System.Text.Encoding.UTF8.GetBytes(seedInfo));

            StringBuilder builder = new StringBuilder();
            for (int bi = 0; bi < hashCode.Length; bi++)
            {
                builder.Append(hashCode[bi].ToString("X2"));
            }

            return builder.ToString().ToLower();
        }

        /// <summary>
        /// Static so it can be called without a form; File.Delete does not throw when the file is
        /// absent.
        /// </summary>
        public static void ClearQRFile()
        {
            string docPath = Environment.GetFolderPath(Environment.SpecialFolder.Personal)
                                                + "\\HWA\\";

            // clear the qr file in the documents folder
            File.Delete((docPath + QRFileName).Replace('\\', Path.DirectorySeparatorChar));
        }

        private void exitToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ClearCerts();
            Application.Exit();
        }

        private void programUsageToolStripMenuItem_Click(object sender, EventArgs e)
        {
	       ProgramUsageForm usageForm = new ProgramUsageForm();
	       usageForm.ShowDialog();
        }

        private void aboutToolStripMenuItem_Click(object sender, EventArgs e)
        {
	       MessageBox.Show("VALTETIA Software\r\nVersion 1.3 2010\r\nAll rights reserved.", "About Homework Assistant");
        }

        private void viewCertificatesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            CertificateChooserForm f = new CertificateChooserForm();
            f.Show();
        }

        /// <summary>
        /// Deletes every .jpg in the certificates folder, so saved certificates last only until the
        /// app closes or exits.
        /// </summary>
        private void ClearCerts()
        {
            foreach (string cert in Directory.GetFiles(m_docPath.Replace('\\', Path.DirectorySeparatorChar) + "certificates", "*.jpg"))
            {
                File.Delete(cert);
            }
        }

        #region IDisposable Members

        /// <summary>
        /// Explicit interface implementation, reached only through an IDisposable reference: it
        /// clears certificates and then runs the form's own disposal.
        /// </summary>
        void IDisposable.Dispose()
        {
            ClearCerts();
            Dispose();
        }

        #endregion
        #endregion
    }
}
