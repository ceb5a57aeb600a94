/*
 * Jobs 1 to 5 and 15 of JOBS.md: copying folders, files and file sets with progress, the
 * multithreaded copy, the confirmed copy, and the error log that their failures write to.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Windows.Forms;

using TalriRix.Library.Common.Disk;
using Xunit;

namespace TalriRix.Library.Tests
{
    /// <summary>
    /// Every test builds its files in TempFolder instances inside using blocks. The tests that
    /// check failures read the log length before the call and pass it to TestSupport.LogSince
    /// afterwards, so the search for an error covers the newly written text and not older entries.
    /// </summary>
    public class DiskCopyTests
    {
        /// <summary>
        /// One progress report as the copy methods pass it to their delegate. The elapsed seconds
        /// are not kept because no test can predict them.
        /// </summary>
        private struct Report
        {
            public int File, Total;
            public long Copied, ToCopy;
        }

        /// <summary>
        /// Adapts a list to the five parameters of the progress delegate, so a test can assert
        /// afterwards on the whole sequence of reports in the order they arrived.
        /// </summary>
        private static Disk.CopyFilesProgressDelegate Into(List<Report> reports)
        {
            return (file, total, copied, toCopy, seconds) => reports.Add(new Report { File = file, Total = total, Copied = copied, ToCopy = toCopy });
        }

        /// <summary>
        /// Lists the files below a folder as paths relative to it, sorted, so that whole trees can
        /// be compared as arrays. The extra 1 in Substring strips the separator after the folder,
        /// so "/tmp/x/sub/b.bin" under "/tmp/x" becomes "sub/b.bin".
        /// </summary>
        private static string[] FilesUnder(string folder)
        {
            return Directory.GetFiles(folder, "*", SearchOption.AllDirectories).Select(f => f.Substring(folder.Length + 1)).OrderBy(f => f).ToArray();
        }

        /// <summary>
        /// The overload without a mask must copy the dot file, which the masked overload in the
        /// next test leaves out. It must also create the "copy" folder, which does not exist
        /// beforehand.
        /// </summary>
        [Fact]
        public void CopyDirectory_CopiesTheWholeTreeHiddenFilesIncluded()
        {
            using (TempFolder source = new TempFolder())
            using (TempFolder target = new TempFolder())
            {
                TestSupport.WriteFile(source.Path, "a.txt", 10);
                TestSupport.WriteFile(source.Path, ".hidden", 20);
                string big = TestSupport.WriteFile(source.Path, "sub/b.bin", 200000);
                List<Report> reports = new List<Report>();

                Assert.True(Disk.CopyDirectory(source.Path, Path.Combine(target.Path, "copy"), true, Into(reports)));

                Assert.Equal(new[] { ".hidden", "a.txt", "sub/b.bin" }, FilesUnder(Path.Combine(target.Path, "copy")));
                // Equal bytes in the largest file show that its pieces were written whole and in
                // order.
                Assert.Equal(File.ReadAllBytes(big), File.ReadAllBytes(Path.Combine(target.Path, "copy/sub/b.bin")));
                // The last report must close the copy at 100% of 10 + 20 + 200000 = 200030 bytes,
                // so the hidden file counts in the total as well.
                Assert.Equal(100, reports.Last().Total);
                Assert.Equal(200030, reports.Last().Copied);
            }
        }

        /// <summary>
        /// The source holds Keep.TXT, skip.log, .hidden.txt and sub/deep.txt. Case is ignored, so
        /// \.txt$ takes Keep.TXT and \.LOG$ excludes skip.log. .hidden.txt is never copied,
        /// although \.txt$ matches it. Without subfolders, only the top-level file remains.
        /// </summary>
        [Theory]
        [InlineData(@"\.txt$", FileMaskSpecification.IncludeMask, true, new[] { "Keep.TXT", "sub/deep.txt" })]
        [InlineData(@"\.txt$", FileMaskSpecification.IncludeMask, false, new[] { "Keep.TXT" })]
        [InlineData(@"\.LOG$", FileMaskSpecification.ExcludeMask, true, new[] { "Keep.TXT", "sub/deep.txt" })]
        [InlineData(@"\.LOG$", FileMaskSpecification.ExcludeMask, false, new[] { "Keep.TXT" })]
        [InlineData(@"^\D+\.txt$", FileMaskSpecification.IncludeMask, true, new[] { "Keep.TXT", "sub/deep.txt" })]
        public void CopyDirectory_MaskSelectsVisibleFilesIgnoringCase(string mask, FileMaskSpecification spec, bool includeSubDirs, string[] expected)
        {
            using (TempFolder source = new TempFolder())
            using (TempFolder target = new TempFolder())
            {
                TestSupport.WriteFile(source.Path, "Keep.TXT", 10);
                TestSupport.WriteFile(source.Path, "skip.log", 10);
                TestSupport.WriteFile(source.Path, ".hidden.txt", 10);
                TestSupport.WriteFile(source.Path, "sub/deep.txt", 10);

                // The final null passes no progress delegate, so the copy must run without
                // reporting.
                Assert.True(Disk.CopyDirectory(source.Path, target.Path, includeSubDirs, mask, spec, null));

                Assert.Equal(expected, FilesUnder(target.Path));
            }
        }

        [Fact]
        public void CopyDirectory_FailedFileReturnsFalse()
        {
            using (TempFolder source = new TempFolder())
            using (TempFolder target = new TempFolder())
            {
                TestSupport.WriteFile(source.Path, "a.txt", 10);
                // A folder in the way of the target file makes its copy fail.
                Directory.CreateDirectory(Path.Combine(target.Path, "a.txt"));

                // A single failed file is enough for the whole folder copy to return false.
                Assert.False(Disk.CopyDirectory(source.Path, target.Path, false, null));
            }
        }

        /// <summary>
        /// Expects the bar's Maximum to be the number of full chunks in the file and the bar to
        /// step once per full chunk. For 200000 bytes both end at 3, so the shorter last piece adds
        /// no step.
        /// </summary>
        [Fact]
        public void CopyFileProgress_ProgressBarStepsOncePerFullChunk()
        {
            using (TempFolder folder = new TempFolder())
            using (ProgressBar bar = new ProgressBar())
            {
                string source = TestSupport.WriteFile(folder.Path, "s.bin", 200000);
                string target = Path.Combine(folder.Path, "t.bin");

                Assert.True(Disk.CopyFileProgress(source, target, bar));

                Assert.Equal(File.ReadAllBytes(source), File.ReadAllBytes(target));
                Assert.Equal(3, bar.Maximum);
                Assert.Equal(3, bar.Value);

                // A missing source must make the call return false and write a
                // FileNotFoundException entry, not throw at the test.
                long log = TestSupport.LogLength();
                Assert.False(Disk.CopyFileProgress(Path.Combine(folder.Path, "missing"), target, bar));
                Assert.Contains("FileNotFoundException", TestSupport.LogSince(log));
            }
        }

        [Fact]
        public void CopyFileProgress_DelegateReportsRunningTotalsAndKeepsWriteTime()
        {
            using (TempFolder folder = new TempFolder())
            {
                string source = TestSupport.WriteFile(folder.Path, "s.bin", 153600);
                File.SetLastWriteTime(source, new DateTime(2001, 2, 3, 4, 5, 6));
                string target = Path.Combine(folder.Path, "t.bin");
                List<Report> reports = new List<Report>();
                // The count starts at 153600, as if an earlier file of that size were already
                // done. This file's 153600 bytes must bring it to the 307200 total.
                long copied = 153600;

                Assert.True(Disk.CopyFileProgress(source, target, ref copied, 307200, DateTime.Now, Into(reports)));

                // File shares are truncated, and each total is the 50% already done plus half the
                // file's share: 50 + 42/2 = 71, and 50 + 85/2 = 92.5 cut to 92. The 100 comes
                // twice at the end.
                Assert.Equal(new[] { 42, 85, 100, 100 }, reports.Select(r => r.File));
                Assert.Equal(new[] { 71, 92, 100, 100 }, reports.Select(r => r.Total));
                Assert.Equal(307200, copied);
                Assert.Equal(File.ReadAllBytes(source), File.ReadAllBytes(target));
                // The target must take over the source's last write time rather than the time of
                // the copy. The fixed past date makes a chance match unlikely.
                Assert.Equal(File.GetLastWriteTime(source), File.GetLastWriteTime(target));
            }
        }

        [Fact]
        public void CopyFileProgress_OverwriteReadOnlyReplacesTheTarget()
        {
            using (TempFolder folder = new TempFolder())
            {
                string source = TestSupport.WriteFile(folder.Path, "s.bin", 1000);
                string target = TestSupport.WriteFile(folder.Path, "t.bin", 5000, 2);
                // The existing target is larger than the source and read-only. The final true
                // argument must let the copy replace it, and equal bytes prove that no tail of the
                // old 5000 bytes is left.
                File.SetAttributes(target, FileAttributes.ReadOnly);
                long copied = 0;

                Assert.True(Disk.CopyFileProgress(source, target, ref copied, 1000, DateTime.Now, null, true));

                Assert.Equal(File.ReadAllBytes(source), File.ReadAllBytes(target));
            }
        }

        [Fact]
        public void CopyFileProgress_DelegateErrorReturnsFalseAndLogs()
        {
            using (TempFolder folder = new TempFolder())
            {
                long log = TestSupport.LogLength();
                long copied = 0;

                // A missing source must give false and a FileNotFoundException in the log instead
                // of an exception reaching the test.
                Assert.False(Disk.CopyFileProgress(Path.Combine(folder.Path, "missing"), Path.Combine(folder.Path, "t"), ref copied, 1, DateTime.Now, null));

                Assert.Contains("FileNotFoundException", TestSupport.LogSince(log));
            }
        }

        /// <summary>
        /// A folder named b blocks only the second file. The copy must still go on to c, the set
        /// must return false, and the last report's ToCopy must still be 300, the size of all three
        /// files including the failed one.
        /// </summary>
        [Fact]
        public void CopyFilesProgress_DelegateGoesOnAfterAFailedFile()
        {
            using (TempFolder source = new TempFolder())
            using (TempFolder target = new TempFolder())
            {
                FileInfo[] files = new[] { "a", "b", "c" }.Select(n => new FileInfo(TestSupport.WriteFile(source.Path, n, 100))).ToArray();
                Directory.CreateDirectory(Path.Combine(target.Path, "b"));
                List<Report> reports = new List<Report>();

                Assert.False(Disk.CopyFilesProgress(files, target.Path, Into(reports)));

                Assert.True(File.Exists(Path.Combine(target.Path, "a")));
                Assert.True(File.Exists(Path.Combine(target.Path, "c")));
                Assert.Equal(300, reports.Last().ToCopy);
            }
        }

        [Fact]
        public void CopyFilesProgress_TotalBarStepsOncePerFile()
        {
            using (TempFolder source = new TempFolder())
            using (TempFolder target = new TempFolder())
            using (ProgressBar fileBar = new ProgressBar())
            using (ProgressBar totalBar = new ProgressBar())
            {
                FileInfo[] files = new[] { "a", "b" }.Select(n => new FileInfo(TestSupport.WriteFile(source.Path, n, 200000))).ToArray();

                // The total bar counts files, so two files give Maximum and Value 2.
                Assert.True(Disk.CopyFilesProgress(files, target.Path, fileBar, totalBar));

                Assert.Equal(2, totalBar.Maximum);
                Assert.Equal(2, totalBar.Value);
                // Value 3 matches the three full chunks of one 200000-byte file, not six, so the
                // file bar starts over for each file.
                Assert.Equal(3, fileBar.Value);
                Assert.Equal(File.ReadAllBytes(files[1].FullName), File.ReadAllBytes(Path.Combine(target.Path, "b")));

                // A failed first file fails the set, though the last one copies; no files is no failure.
                Directory.CreateDirectory(Path.Combine(target.Path, "again/a"));
                Assert.False(Disk.CopyFilesProgress(files, Path.Combine(target.Path, "again"), fileBar, totalBar));
                // An empty array counts as a successful copy, not as a failure.
                Assert.True(Disk.CopyFilesProgress(new FileInfo[0], target.Path, fileBar, totalBar));
            }
        }

        /// <summary>
        /// This overload reports only before and after each file, read as File/Total. With two
        /// 100-byte files the reports are 0/0 before a, 100/50 after a, 0/50 before b and 100/100
        /// after b, each file being half the total.
        /// </summary>
        [Fact]
        public void CopyFilesProgressSimple_ReportsBeforeAndAfterEachFile()
        {
            using (TempFolder source = new TempFolder())
            using (TempFolder target = new TempFolder())
            {
                FileInfo[] files = new[] { "a", "b" }.Select(n => new FileInfo(TestSupport.WriteFile(source.Path, n, 100))).ToArray();
                // An existing 5000-byte a must be replaced without a question, leaving the 100
                // bytes of the source.
                TestSupport.WriteFile(target.Path, "a", 5000);
                List<Report> reports = new List<Report>();

                Assert.True(Disk.CopyFilesProgressSimple(files, target.Path, Into(reports)));

                Assert.Equal(new[] { "0/0", "100/50", "0/50", "100/100" }, reports.Select(r => r.File + "/" + r.Total));
                Assert.Equal(200, reports.Last().Copied);
                Assert.Equal(100, new FileInfo(Path.Combine(target.Path, "a")).Length);
            }
        }

        [Fact]
        public void CopyFilesProgressSimple_ErrorReturnsFalseAndLogsBothEntries()
        {
            using (TempFolder source = new TempFolder())
            {
                FileInfo[] files = { new FileInfo(TestSupport.WriteFile(source.Path, "a.txt", 100)) };
                long log = TestSupport.LogLength();

                // The delegate does nothing, because only the return value and the log are
                // checked.
                Assert.False(Disk.CopyFilesProgressSimple(files, Path.Combine(source.Path, "no/such/folder"), (a, b, c, d, e) => { }));

                string logged = TestSupport.LogSince(log);
                // The first pattern anchors the exception entry at the start of the new log text:
                // date, time, then the exception's type name.
                Assert.Matches(@"^\d{4}-\d\d-\d\d \d\d:\d\d:\d\d \S*Exception: ", logged);
                // The second pattern anchors the "Error copying file" entry at the very end of the
                // new text, so both entries are written, exception first. The optional \r accepts
                // either platform's line ending.
                Assert.Matches(@"\n\d{4}-\d\d-\d\d \d\d:\d\d:\d\d Error copying file a\.txt\r?\n$", logged);
            }
        }

        [Fact]
        public void CopyFilesMultithreaded_CopiesLargeAndSmallFiles()
        {
            using (TempFolder source = new TempFolder())
            using (TempFolder target = new TempFolder())
            {
                // Six chunks of 1 MiB and more: more than the reader may queue at once.
                FileInfo[] files = { new FileInfo(TestSupport.WriteFile(source.Path, "large", 6 * 1048576 + 123)), new FileInfo(TestSupport.WriteFile(source.Path, "small", 1000)) };
                List<Report> reports = new List<Report>();

                // More than four chunks means the reader fills its queue of four at least once and
                // must wait until the writer takes a chunk.
                Assert.True(Disk.CopyFilesMultithreaded(files, target.Path, Into(reports)));

                foreach (FileInfo f in files)
                {
                    Assert.Equal(File.ReadAllBytes(f.FullName), File.ReadAllBytes(Path.Combine(target.Path, f.Name)));
                }
                Assert.Equal(100, reports.Last().Total);
                // The expected sum is the large file's 6 MiB + 123 plus the small file's 1000,
                // giving 6 MiB + 1123.
                Assert.Equal(6 * 1048576 + 1123, reports.Last().Copied);

                // A set of empty files has no total to divide by, and still copies.
                Assert.True(Disk.CopyFilesMultithreaded(new[] { new FileInfo(TestSupport.WriteFile(source.Path, "empty", 0)) }, target.Path, Into(reports)));
            }
        }

        [Fact]
        public void CopyFilesMultithreaded_WriteErrorReturnsFalseWithoutHanging()
        {
            using (TempFolder source = new TempFolder())
            {
                FileInfo[] files = { new FileInfo(TestSupport.WriteFile(source.Path, "large", 3 * 1048576)) };
                long log = TestSupport.LogLength();
                Stopwatch watch = Stopwatch.StartNew();

                // The target folder does not exist, so opening the target with FileMode.Create
                // throws DirectoryNotFoundException in the writer. The 5-second limit catches a
                // copy in which one thread waits for the other forever.
                Assert.False(Disk.CopyFilesMultithreaded(files, Path.Combine(source.Path, "no/such/folder"), (a, b, c, d, e) => { }));

                Assert.True(watch.Elapsed.TotalSeconds < 5);
                Assert.Contains("DirectoryNotFoundException", TestSupport.LogSince(log));
            }
        }

        [Fact]
        public void CopyFileWarnOlderSmaller_AsksOnlyWhenTheTargetExistsAndWarns()
        {
            using (TempFolder folder = new TempFolder())
            {
                string source = TestSupport.WriteFile(folder.Path, "new", 100);
                string target = Path.Combine(folder.Path, "old");
                bool result = false;

                // AnswerMessageBox answers the box with the given button and returns its text, or
                // null when no box appeared. With no target yet, the copy must go ahead without
                // asking and return true.
                Assert.Null(TestSupport.AnswerMessageBox("Yes", () => result = Disk.CopyFileWarnOlderSmaller(target, source)));
                Assert.True(result);

                // The existing target is larger and newer: both warnings, and No keeps it.
                TestSupport.WriteFile(folder.Path, "old", 500, 2);
                File.SetLastWriteTime(source, DateTime.Now.AddDays(-1));
                string text = TestSupport.AnswerMessageBox("No", () => result = Disk.CopyFileWarnOlderSmaller(target, source));
                Assert.False(result);
                Assert.Contains("kleiner", text);
                Assert.Contains("ouder", text);
                // The target still holding 500 bytes shows that the No answer kept the old file.
                Assert.Equal(500, new FileInfo(target).Length);

                // A larger, newer file only asks, and Yes copies it.
                TestSupport.WriteFile(folder.Path, "new", 1000);
                text = TestSupport.AnswerMessageBox("Yes", () => result = Disk.CopyFileWarnOlderSmaller(target, source));
                Assert.True(result);
                Assert.DoesNotContain("Waarschuwing", text);
                Assert.Equal(1000, new FileInfo(target).Length);
            }
        }
    }
}
