/*
 * Exercises EnvParameter saving and loading a settings object. The parameterless constructor uses
 * EnvInfo.xml in the current folder and the path constructor a given file. ReadFile hands back the
 * very default instance when the file is missing or unreadable, and a failing write surfaces as an
 * exception.
 */
using Xunit;
using ObreRen.IO;

namespace ObreRen.Tests
{
    // ---------------------------------------
    //	環境パラメータ 保存・読込
    // ---------------------------------------
    public class Settings
    {
        public string Name = "既定";
        public int Count = 1;
    }

    public class EnvParameterTests
    {
        /// <summary>
        /// A random name under the temp folder keeps each test's files apart.
        /// </summary>
        private static string NewDir()
        {
            string dir = System.IO.Path.Combine(System.IO.Path.GetTempPath(), System.IO.Path.GetRandomFileName());
            System.IO.Directory.CreateDirectory(dir);
            return dir;
        }

        [Fact]
        public void WritesAndReadsBackInCurrentFolder()
        {
            string dir = NewDir();
            string before = System.IO.Directory.GetCurrentDirectory();
            try
            {
                // The default file follows the current directory, so the test moves into a fresh
                // folder and moves back in finally.
                System.IO.Directory.SetCurrentDirectory(dir);
                new EnvParameter().WriteFile(new Settings { Name = "設定", Count = 5 });
                Assert.True(System.IO.File.Exists(FilePath.CurrentDirCombine("EnvInfo.xml")));
                Settings rv = (Settings)new EnvParameter().ReadFile(new Settings());
                Assert.Equal("設定", rv.Name);
                Assert.Equal(5, rv.Count);
            }
            finally
            {
                System.IO.Directory.SetCurrentDirectory(before);
            }
        }

        [Fact]
        public void WritesAndReadsBackNamedFile()
        {
            string file = System.IO.Path.Combine(NewDir(), "app.xml");
            new EnvParameter(file).WriteFile(new Settings { Name = "別名", Count = 7 });
            Settings rv = (Settings)new EnvParameter(file).ReadFile(new Settings());
            Assert.Equal("別名", rv.Name);
            Assert.Equal(7, rv.Count);
        }

        [Fact]
        public void MissingOrBrokenFileLeavesDefaults()
        {
            string dir = NewDir();
            Settings defaults = new Settings { Name = "初期", Count = 3 };
            // Assert.Same shows that ReadFile returns the passed object itself, not a new one.
            Assert.Same(defaults, new EnvParameter(System.IO.Path.Combine(dir, "none.xml")).ReadFile(defaults));

            string broken = System.IO.Path.Combine(dir, "broken.xml");
            // This is truncated XML that cannot be parsed.
            System.IO.File.WriteAllText(broken, "<Settings><Name>壊れ");
            Assert.Same(defaults, new EnvParameter(broken).ReadFile(defaults));
        }

        /// <summary>
        /// A private class with no members, used as an object that WriteFile cannot save.
        /// </summary>
        private class Unsaved
        {
        }

        [Fact]
        public void FailedWriteIsReported()
        {
            string file = System.IO.Path.Combine(NewDir(), "app.xml");
            Assert.ThrowsAny<System.Exception>(() => new EnvParameter(file).WriteFile(new Unsaved()));
        }
    }
}
