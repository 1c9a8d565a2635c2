// Stand-in for the publisher's chapter installers, CH3_4.exe and CH5_6.exe, which cannot be had
// here. HWA's build puts this one program beside HWA.exe under both names. Run in the program
// folder, it installs the sample problems of the chapters in its name (the plain pages in 3_4/ or
// 5_6/ beside it, built into it), encrypted as HWA reads them, then writes the marker file that
// the File menu looks for (3_4.txt or 5_6.txt).
using System.IO;
using System.Reflection;
using EncryptionLib;

namespace ChapterInstaller
{
    static class Program
    {
        static void Main()
        {
            Assembly self = Assembly.GetEntryAssembly();
            string chapters = Path.GetFileNameWithoutExtension(self.Location).Substring(2);

            foreach (string resource in self.GetManifestResourceNames())
            {
                string file = resource.Replace('\\', '/');
                if (!file.StartsWith(chapters + "/")) continue;
                file = file.Substring(chapters.Length + 1);

                string plain = Path.GetTempFileName();
                using (Stream input = self.GetManifestResourceStream(resource))
                using (FileStream output = File.Create(plain))
                {
                    input.CopyTo(output);
                }

                Directory.CreateDirectory(Path.GetDirectoryName(Path.GetFullPath(file)));
                EncryptionUtils.EncryptFile(XCryptEngine.AlgorithmType.RM, "ENCRYPTION_PASSWORD_PLACEHOLDER", plain, file);
                File.Delete(plain);
            }

            File.WriteAllText(chapters + ".txt", "installed");
        }
    }
}
