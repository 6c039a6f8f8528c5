/*
 * Tests LogFileOperation file writing, reading, sizing and deleting. The constructor points
 * ConfigConst.StartupPath at a fresh random temp folder, and each result is read back from its Log
 * subfolder. Dispose then removes the whole folder.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;
using Xunit;

// ConfigConst is process-wide, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Brisalin.IBOSS.PRD.WCF.Hosting.Tests
{
    public class LogFileOperationTests : IDisposable
    {
        private readonly string m_startupPath;

        public LogFileOperationTests()
        {
            m_startupPath = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Directory.CreateDirectory(m_startupPath);
            ConfigConst.StartupPath = m_startupPath;
        }

        public void Dispose()
        {
            // Recursive, so the Log subfolder and its files go too.
            Directory.Delete(m_startupPath, true);
        }

        private string LogPath(string p_fileName)
        {
            return Path.Combine(m_startupPath, "Log", p_fileName);
        }

        [Fact]
        public void WritesOnlyWhenSwitchedOnExceptErrorAndFatal()
        {
            LogFileOperation.Debug("run", false, "d0");
            LogFileOperation.Info("run", false, "i0");
            LogFileOperation.Warn("run", false, "w0");
            LogFileOperation.Debug("run", true, "d1");
            LogFileOperation.Info("run", true, "i1");
            LogFileOperation.Warn("run", true, "w1");
            LogFileOperation.Error("run", "e1");
            LogFileOperation.Fatal("run", "f1");
            // An empty name must leave no file, as the count of two files below shows.
            LogFileOperation.Error("", "lost");
            // A name with an extension is kept as given, while "run" gets ".log" added.
            LogFileOperation.Error("batch.txt", "kept");

            string[] v_lines = File.ReadAllLines(LogPath("run.log"), Encoding.UTF8);
            string[] v_expected = { "(Debug) - d1", "(Info) - i1", "(Warn) - w1", "(Error) - e1", "(Fatal) - f1" };
            Assert.Equal(v_expected.Length, v_lines.Length);
            for (int i = 0; i < v_expected.Length; i++)
            {
                // Each line is a timestamp in yyyy-MM-dd HH:mm:ss,fff form, followed directly by
                // the level in parentheses. The three calls with false must have written nothing.
                Assert.Matches(@"^\d{4}-\d{2}-\d{2} \d{2}:\d{2}:\d{2},\d{3}" + Regex.Escape(v_expected[i]) + "$", v_lines[i]);
            }
            Assert.EndsWith("(Error) - kept", File.ReadAllText(LogPath("batch.txt")).TrimEnd());
            Assert.Equal(2, Directory.GetFiles(Path.Combine(m_startupPath, "Log")).Length);
        }

        [Fact]
        public void CreateSqlFileReplacesEarlierFile()
        {
            LogFileOperation.CreateSqlFile("batch.sql", new List<string> { "old 1", "old 2", "old 3" });
            LogFileOperation.CreateSqlFile("batch.sql", new List<string> { "select 1", "select 2" });

            // The second call overwrites the file, so none of the three old lines remain.
            Assert.Equal(new[] { "select 1", "select 2" }, File.ReadAllLines(LogPath("batch.sql"), Encoding.UTF8));
        }

        [Fact]
        public void ReadSizeAndDeleteFile()
        {
            LogFileOperation.Error("run", "e1");
            byte[] v_bytes = File.ReadAllBytes(LogPath("run.log"));

            Assert.Equal(v_bytes, LogFileOperation.ReadFile("run"));
            // GetFileSize takes the full file name, while ReadFile and DeleteLogFile add ".log"
            // themselves.
            Assert.Equal(v_bytes.LongLength, LogFileOperation.GetFileSize("run.log"));

            LogFileOperation.DeleteLogFile("run");

            Assert.False(File.Exists(LogPath("run.log")));
            // A missing file reports size 0 and does not throw.
            Assert.Equal(0, LogFileOperation.GetFileSize("run"));
            // A missing file is read as this message's UTF-8 bytes, built with a backslash path.
            Assert.Equal(m_startupPath + @"\Log\run.log 日志文件不存在！", Encoding.UTF8.GetString(LogFileOperation.ReadFile("run")));
        }
    }
}
