/*
 * Tests the registration check at startup and RegForm itself, working on the real MainForm.RegKey
 * key under the current user's registry hive. xUnit builds a new instance for each test, so the
 * constructor clears the key before every test.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using Microsoft.Win32;
using Xunit;

namespace HWA.Tests
{
    public class RegistrationTests
    {
        public RegistrationTests()
        {
            // With false, DeleteSubKeyTree does not throw when the key is already gone.
            Registry.CurrentUser.DeleteSubKeyTree(MainForm.RegKey, false);
        }

        [Fact]
        public void StartWithoutRegistrationOpensRegFormAndCancelEndsProgram()
        {
            List<string> seen = new List<string>();
            // With nothing registered, RegForm must be the only form shown, and cancelling it must
            // end the run.
            Ui.Answer(Ui.RunProgram, f =>
            {
                seen.Add(f.Name);
                if (f is RegForm) Ui.Click(f, "Cancel");
            });

            Assert.Equal(new[] { "RegForm" }, seen);
        }

        [Fact]
        public void RegFormWritesNameAndCodeOnlyWhenBothAreFilled()
        {
            RegForm reg = new RegForm();
            bool stayedOpen = false, wroteNothing = false;
            DialogResult result = DialogResult.None;
            // The first Register click, with the code still empty, must keep the dialog open and
            // write nothing. The second click, with both fields filled, must return OK and store
            // "name" and "code".
            Ui.Answer(() => result = reg.ShowDialog(), f =>
            {
                f.Controls["nameTextBox"].Text = "Ann";
                Ui.Click(f, "Register");
                stayedOpen = f.Visible;
                wroteNothing = Registry.CurrentUser.OpenSubKey(MainForm.RegKey) == null;

                f.Controls["codeTextBox"].Text = "abc123";
                Ui.Click(f, "Register");
            });

            Assert.True(stayedOpen);
            Assert.True(wroteNothing);
            Assert.Equal(DialogResult.OK, result);
            RegistryKey key = Registry.CurrentUser.OpenSubKey(MainForm.RegKey);
            Assert.Equal("Ann", key.GetValue("name"));
            Assert.Equal("abc123", key.GetValue("code"));
        }

        [Fact]
        public void StoredInvalidCodeIsRefusedAndRegFormOpensAgain()
        {
            using (RegistryKey key = Registry.CurrentUser.CreateSubKey(MainForm.RegKey))
            {
                key.SetValue("name", "Ann");
                // The stored code only needs to be one that the program rejects.
                key.SetValue("code", "0123456789abcdef0123456789abcdef");
            }

            List<string> seen = new List<string>();
            Ui.Answer(Ui.RunProgram, f =>
            {
                if (f is RegForm)
                {
                    seen.Add("RegForm");
                    Ui.Click(f, "Cancel");
                }
                else
                {
                    seen.Add(f.Text + ": " + Ui.Message(f));
                    Ui.Click(f, "OK");
                }
            });

            // The order matters: the error message comes first, then RegForm is offered again.
            Assert.Equal(new[] { "Registration Problem: Registration code is invalid!", "RegForm" }, seen);
        }
    }
}
