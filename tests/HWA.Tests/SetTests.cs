/*
 * Tests problem sets: installing chapters, loading practice and assignment sets, answering, moving
 * between problems, the assignment progress file, and CProblemSet and CProblem used directly.
 * MainForm's private handlers are reached by their method names. Set files, chapter folders such
 * as ch3 and the pages the form writes are read relative to the working directory, while the
 * progress file lives under Documents\HWA.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace HWA.Tests
{
    public class SetTests
    {
        /// <summary>
        /// .hwa1 files load as practice sets and .hwa2 files as assignment sets, as the test of
        /// CProblemSet below asserts.
        /// </summary>
        const string Practice = "loadProblemSetToolStripMenuItem_Click";
        const string Assignment = "loadAssignmentToolStripMenuItem_Click";

        static readonly string ProgressFile = Path.Combine(Ui.DocPath, MainForm.AssignmentProgressFile);

        public SetTests()
        {
            Ui.Install();
            // The set and problem tests below read through Documents\HWA, which MainForm makes.
            Directory.CreateDirectory(Ui.DocPath);
        }

        /// <summary>
        /// Returns the page the form has written into a chapter folder for the problem now shown.
        /// </summary>
        static string Page(string folder)
        {
            return File.ReadAllText(Path.Combine(folder, MainForm.ProblemFile));
        }

        /// <summary>
        /// Gives the page of one stored version, loaded the same way as in the last test, so the
        /// pages the form showed can be matched against the versions in the progress file.
        /// </summary>
        static string Version(string name, int version)
        {
            CProblem problem = new CProblem("", name);
            problem.GetProblemVersionCount();
            problem.LoadSelectedVersion(version);
            return problem.ProblemVersion;
        }

        /// <summary>
        /// Answer 1 maps to checkBoxA and 2 to checkBoxB, since 'A' + 2 - 1 is 'B'.
        /// </summary>
        static CheckBox Box(MainForm form, int answer)
        {
            return Ui.Get<CheckBox>(form, "checkBox" + (char)('A' + answer - 1));
        }

        /// <summary>
        /// Key is the number of the right choice, counted from 1; the solution file names it as
        /// letter 'a' + Key - 1.
        /// </summary>
        static int Key(MainForm form)
        {
            return ((CProblem)Ui.Field(form, "m_currentProblem")).Key;
        }

        /// <summary>
        /// For each chapter pair, the marker file and the problem files are deleted so that the
        /// installer has to recreate them. Answering Yes must start the install; once the marker
        /// exists, the same menu must ask about re-installing, and No is given. For "3_4", the
        /// chapter folder is "ch3" and the messages read "3 &amp; 4".
        /// </summary>
        [Fact]
        public void InstallMenusRunTheInstallersThenOfferToReinstall()
        {
            foreach (string chapters in new[] { "3_4", "5_6" })
            {
                string handler = "install" + chapters + "ToolStripMenuItem_Click";
                string chapter = "ch" + chapters[0];
                string[] files = { chapters + ".txt", "Ch" + chapters + "_Practice.hwa1", "Ch" + chapters + "_Assignment.hwa2",
                                   Path.Combine(chapter, "p1_out.hwap"), Path.Combine(chapter, "p2_key.hwap"), Path.Combine(chapter, "p2_sln.hwap") };
                foreach (string file in files) File.Delete(file);
                MainForm form = Ui.OpenMainForm();

                List<string> asked = new List<string>();
                Ui.Answer(Ui.Handler(form, handler), f =>
                {
                    asked.Add(Ui.Message(f));
                    Ui.Click(f, "Yes");
                });
                // The loop waits up to 300 times 100 ms, that is 30 seconds, because files[0], the
                // marker, can appear after the handler has returned.
                for (int i = 0; i < 300 && !File.Exists(files[0]); i++) Thread.Sleep(100);

                Assert.All(files, file => Assert.True(File.Exists(file), file));
                Ui.Answer(Ui.Handler(form, handler), f =>
                {
                    asked.Add(Ui.Message(f));
                    Ui.Click(f, "No");
                });
                form.Close();

                Assert.StartsWith("This will install the problems from chapters " + chapters.Replace("_", " & "), asked[0]);
                Assert.Equal("The problems for chapters " + chapters.Replace("_", " & ") + " appear to already be installed. Re-install?", asked[1]);
            }
        }

        [Fact]
        public void LoadPracticeSetShowsItsFirstProblemOnANewAccount()
        {
            // Deleting Documents\HWA makes the first load run as if on a fresh account.
            if (Directory.Exists(Ui.DocPath)) Directory.Delete(Ui.DocPath, true);
            MainForm form = Ui.OpenMainForm();

            List<string> said = Ui.Load(form, Practice, "Ch3_4_Practice.hwa1");

            string page = Page("ch3");
            // The letter before "None of these" is the last choice. For "d. None of these" it is
            // "d", so exactly boxes a to d must be visible.
            string last = Regex.Match(page, @"(\w)\. None of these").Groups[1].Value;
            string shown = string.Concat("abcdefgh".Where(c => Box(form, c - 'a' + 1).Visible));
            Assert.Empty(said);
            Assert.StartsWith("<html>\n<head><title>Chapter 3: Adding Fractions</title></head>\n<body>What is", page.Replace("\r", ""));
            Assert.Single(Regex.Matches(page, "None of these"));
            Assert.Equal("abcdefgh".Substring(0, "abcdefgh".IndexOf(last) + 1), shown);
            Assert.Equal("Problem #1", Ui.Get<Label>(form, "problemNumberLabel").Text);
            // Loading a practice set must not write the QR file.
            Assert.False(File.Exists(Path.Combine(Ui.DocPath, MainForm.QRFileName)));
            form.Close();
        }

        [Fact]
        public void ARandomVersionCanBeTheLastOne()
        {
            MainForm form = Ui.OpenMainForm();
            MethodInfo open = typeof(MainForm).GetMethod("OpenSelectedProblemSetFile", BindingFlags.NonPublic | BindingFlags.Instance);
            bool lastShown = false;
            // Up to 40 loads, stopping as soon as the page with the last version appears, which
            // shows that the random pick can reach the top of the range.
            for (int i = 0; i < 40 && !lastShown; i++)
            {
                open.Invoke(form, new object[] { "Ch3_4_Practice.hwa1" });
                lastShown = Page("ch3").Contains("What is 2/5 + 1/10?");
            }
            form.Close();

            Assert.True(lastShown);
        }

        [Fact]
        public void SubmitAnswerWantsOneBoxAndJudgesItAgainstTheKey()
        {
            MainForm form = Ui.OpenMainForm();
            Ui.Load(form, Practice, "Ch3_4_Practice.hwa1");
            Label feedback = Ui.Get<Label>(form, "feedbackLabel");
            int key = Key(form);

            // Submitting with no box checked and with two boxes checked must both be refused with
            // the same message.
            List<string> said = Ui.Call(form, "submitButton_Click");
            Box(form, 1).Checked = Box(form, 2).Checked = true;
            said.AddRange(Ui.Call(form, "submitButton_Click"));
            Assert.Equal(new[] { "You must choose exactly one answer!", "You must choose exactly one answer!" }, said);

            // This leaves one wrong box checked: if the key is 1, box 2 stays; otherwise box 1
            // stays. For key 3, boxes 1 and 2 are checked, box 2 is cleared and box 1 remains.
            Box(form, key == 1 ? 1 : 2).Checked = false;
            Ui.Call(form, "submitButton_Click");
            Assert.Equal("INCORRECT", feedback.Text);
            Assert.True(Ui.Get<WebBrowser>(form, "solutionHTMLControl").Visible);
            Assert.Contains("The answer is " + (char)('a' + key - 1) + ".", File.ReadAllText(Path.Combine("ch3", MainForm.SolutionFile)));

            // This clears whichever box is left and checks the key, so the next submit must be
            // judged CORRECT.
            Box(form, key == 1 ? 2 : 1).Checked = false;
            Box(form, key).Checked = true;
            Ui.Call(form, "submitButton_Click");
            Assert.Equal("CORRECT", feedback.Text);

            // In an assignment set, feedback is SUBMITTED whatever was chosen.
            Ui.Load(form, Assignment, "Ch3_4_Assignment.hwa2");
            Box(form, 1).Checked = true;
            Ui.Call(form, "submitButton_Click");
            Assert.Equal("SUBMITTED", feedback.Text);
            form.Close();
        }

        [Fact]
        public void NextAndPreviousMoveThroughTheSetAndRestoreAnswers()
        {
            MainForm form = Ui.OpenMainForm();
            Ui.Load(form, Practice, "Ch5_6_Practice.hwa1");
            Label number = Ui.Get<Label>(form, "problemNumberLabel");
            int key = Key(form);

            // Previous on the first problem and Next on the last must each be refused. Submitting
            // an answer and the successful moves must add no messages, so said holds just these
            // two, in order.
            List<string> said = Ui.Call(form, "previousProblemButton_Click");
            Box(form, key).Checked = true;
            Ui.Call(form, "submitButton_Click");
            said.AddRange(Ui.Call(form, "nextProblemButton_Click"));
            Assert.Equal("Problem #2", number.Text);
            Assert.False(Box(form, key).Checked);
            Assert.Contains("Exponents", Page("ch6"));
            said.AddRange(Ui.Call(form, "nextProblemButton_Click"));
            said.AddRange(Ui.Call(form, "previousProblemButton_Click"));

            Assert.Equal(new[] { "There are no previous problems!", "There are no more problems in this problem set!" }, said);
            Assert.Equal("Problem #1", number.Text);
            // Going back must restore both the checked answer and the CORRECT feedback of problem
            // 1.
            Assert.True(Box(form, key).Checked);
            Assert.Equal("CORRECT", Ui.Get<Label>(form, "feedbackLabel").Text);
            form.Close();
        }

        [Fact]
        public void LoadAssignmentSetKeepsItsVersionsUntilAnotherSetIsChosen()
        {
            File.Delete(ProgressFile);
            MainForm form = Ui.OpenMainForm();
            Ui.Load(form, Assignment, "Ch3_4_Assignment.hwa2");
            string first = Page("ch3");
            Ui.Call(form, "nextProblemButton_Click");
            string second = Page("ch4");
            form.Close();

            // The expected format is the set file name, '*', and then one single-digit version and
            // a comma per problem, for example "Ch3_4_Assignment.hwa2*2,1,".
            Match progress = Regex.Match(File.ReadAllText(ProgressFile), @"^Ch3_4_Assignment\.hwa2\*(\d),(\d),$");
            Assert.True(progress.Success);
            Assert.Equal(Version(@"ch3\p2", int.Parse(progress.Groups[1].Value)), first);
            Assert.Equal(Version(@"ch4\p2", int.Parse(progress.Groups[2].Value)), second);

            form = Ui.OpenMainForm();
            // Loading the same set again must show the same versions that were saved.
            Ui.Load(form, Assignment, "Ch3_4_Assignment.hwa2");
            Assert.Equal(first, Page("ch3"));
            Ui.Call(form, "nextProblemButton_Click");
            Assert.Equal(second, Page("ch4"));

            List<string> opened = new List<string>();
            Ui.Call(form, Assignment, f =>
            {
                opened.Add(f.GetType().Name);
                Ui.Choose("Ch5_6_Assignment.hwa2")(f);
            });
            form.Close();

            // Picking a different assignment set must go through the set chooser and then the
            // discard prompt. Afterwards the file must hold the Ch5_6 set with a single version
            // entry.
            Assert.Equal(new[] { "ChooseAssignmentSetForm", "ProgressFileUpdateForm" }, opened);
            Assert.Matches(@"^Ch5_6_Assignment\.hwa2\*\d,$", File.ReadAllText(ProgressFile));
        }

        [Fact]
        public void ProblemSetReadsModeAndNamesAndCountsAnswers()
        {
            CProblemSet practice = new CProblemSet();
            practice.InitializeProblems("", "Ch3_4_Practice.hwa1");
            CProblemSet set = new CProblemSet();
            set.InitializeProblems("", "Ch3_4_Assignment.hwa2");
            Assert.Equal(ProgramMode.Practice, practice.m_problemSetMode);
            Assert.Equal(ProgramMode.Assignment, set.m_problemSetMode);
            Assert.Equal(new[] { @"ch3\p2", @"ch4\p2" }, set.m_problemNames);

            // HomeworkComplete must be false while only one of the two named problems is loaded,
            // and while the second one has no answer set.
            set.m_problems.Add(new CProblem("", @"ch3\p2"));
            set.m_problems[0].m_answer = 1;
            Assert.False(set.HomeworkComplete());
            set.m_problems.Add(new CProblem("", @"ch4\p2"));
            Assert.False(set.HomeworkComplete());
            set.m_problems[1].m_answer = 2;
            Assert.True(set.HomeworkComplete());

            // MissedProblems lists the numbers of wrong problems, counted from 1 and joined by ",
            // ". With only problem 2 correct it is "1"; with none correct it is "1, 2"; with both
            // correct it is empty.
            set.m_problems[1].m_isCorrect = true;
            Assert.Equal(1, set.CorrectAnswerCount());
            Assert.Equal("1", set.MissedProblems);
            set.m_problems[1].m_isCorrect = false;
            Assert.Equal(0, set.CorrectAnswerCount());
            Assert.Equal("1, 2", set.MissedProblems);
            set.m_problems[0].m_isCorrect = set.m_problems[1].m_isCorrect = true;
            Assert.Equal(2, set.CorrectAnswerCount());
            Assert.Equal("", set.MissedProblems);
        }

        [Fact]
        public void ProblemLoadsTheKeyAndSolutionOfTheChosenVersion()
        {
            CProblem problem = new CProblem("", @"ch3\p1");

            // ch3\p1 has three versions. Version 2 asks "1/3 + 1/6", has choices up to c and key
            // 2, its page keeps no <li> items, and its solution holds only that version's working.
            Assert.Equal(3, problem.GetProblemVersionCount());
            problem.LoadSelectedVersion(2);

            Assert.Contains("What is 1/3 + 1/6?", problem.ProblemVersion);
            Assert.DoesNotContain("<li>", problem.ProblemVersion);
            Assert.Equal('c', problem.LastChoice);
            Assert.Equal(2, problem.Key);
            Assert.Contains("Solution: 1/3 + 1/6", problem.Solution);
            Assert.DoesNotContain("1/2 + 1/4", problem.Solution);
        }
    }
}
