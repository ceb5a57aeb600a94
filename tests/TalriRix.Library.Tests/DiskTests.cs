/*
 * Jobs 6 to 14 of JOBS.md: clearing a drive, comparing files, checksums, sizes, free space, drives,
 * path checks, the folder picker and formatting a drive (against the format.com stand-in).
 */
using System;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;

using TalriRix.Library.Common.Dialogs;
using TalriRix.Library.Common.Disk;
using Xunit;

namespace TalriRix.Library.Tests
{
    /// <summary>
    /// Tests that touch a whole drive work on a LoopMount image instead of a real disk. Tests that
    /// change the thread's culture or the current directory put it back in a finally block, so an
    /// assert failure cannot leak the change into later tests.
    /// </summary>
    public class DiskTests
    {
        [Fact]
        public void ClearDisk_EmptiesTheRootOfAMountedImageButKeepsHiddenFiles()
        {
            using (LoopMount mount = new LoopMount())
            {
                TestSupport.WriteFile(mount.Path, "folder/inner.txt", 10);
                TestSupport.WriteFile(mount.Path, "visible.txt", 10);
                TestSupport.WriteFile(mount.Path, ".hidden", 10);
                // Never reach a real drive: the call goes ahead only for the image's own root.
                Assert.Equal(mount.Path, new DriveInfo(mount.Path).RootDirectory.FullName);

                // Folders and visible files at the root must go, and the dot file must stay.
                Assert.True(Disk.ClearDisk(mount.Path));

                Assert.Empty(Directory.GetDirectories(mount.Path));
                Assert.Equal(new[] { Path.Combine(mount.Path, ".hidden") }, Directory.GetFiles(mount.Path));
            }
        }

        [Fact]
        public void ClearDisk_UnknownDriveReturnsFalseAndLogs()
        {
            long log = TestSupport.LogLength();

            // There is no drive Q: here. The call must log an ArgumentException and return false
            // instead of throwing.
            Assert.False(Disk.ClearDisk("Q:\\"));

            Assert.Contains("ArgumentException", TestSupport.LogSince(log));
        }

        [Fact]
        public void CompareFiles_AndExistsSameFile_CompareEveryByte()
        {
            using (TempFolder folder = new TempFolder())
            {
                string a = TestSupport.WriteFile(folder.Path, "a", 3000);
                string same = TestSupport.WriteFile(folder.Path, "same", 3000);
                byte[] data = File.ReadAllBytes(a);
                // One bit flipped at byte 2500 keeps both files at 3000 bytes, so only a
                // comparison of the contents can tell them apart.
                data[2500] ^= 1;
                string changed = Path.Combine(folder.Path, "changed");
                File.WriteAllBytes(changed, data);
                string shorter = TestSupport.WriteFile(folder.Path, "shorter", 2999);
                string missing = Path.Combine(folder.Path, "missing");

                Assert.True(Disk.CompareFiles(a, same));
                Assert.False(Disk.CompareFiles(a, changed));
                Assert.False(Disk.CompareFiles(a, shorter));
                // Two missing paths count as equal files for CompareFiles. The ExistsSameFile
                // overload with out parameters returns false and tells which of the two files
                // exist.
                Assert.True(Disk.CompareFiles(missing, missing));
                Assert.True(Disk.ExistsSameFile(a, same));
                Assert.False(Disk.ExistsSameFile(a, changed));

                bool aExists, missingExists;
                Assert.False(Disk.ExistsSameFile(a, missing, out aExists, out missingExists));
                Assert.True(aExists);
                Assert.False(missingExists);

                // Files are opened for reading only: the same file under two spellings, and files
                // on read-only media.
                Assert.True(Disk.CompareFiles(a, Path.Combine(folder.Path, "./a")));
                using (LoopMount mount = new LoopMount())
                {
                    string f = TestSupport.WriteFile(mount.Path, "f", 3000);
                    string g = TestSupport.WriteFile(mount.Path, "g", 3000);
                    // The remount makes the image read-only, so the files on it can only be opened
                    // for reading.
                    TestSupport.Run("mount", "-o remount,ro \"" + mount.Path + "\"");
                    Assert.True(Disk.CompareFiles(f, g));
                }
            }
        }

        [Fact]
        public void GetCheckSum_GivesTheMd5OfTheContentEitherWay()
        {
            using (TempFolder folder = new TempFolder())
            {
                string file = Path.Combine(folder.Path, "abc");
                File.WriteAllText(file, "abc");

                // The expected value is the well-known MD5 test vector for "abc", written as
                // dash-separated hex pairs. Both values of the flag must give the same digest.
                Assert.Equal("90-01-50-98-3C-D2-4F-B0-D6-96-3F-7D-28-E1-7F-72", Disk.GetCheckSum(file, true));
                Assert.Equal("90-01-50-98-3C-D2-4F-B0-D6-96-3F-7D-28-E1-7F-72", Disk.GetCheckSum(file, false));
            }
        }

        [Fact]
        public void GetDirSize_SumsTheWholeTreeAndMarksAMissingFolder()
        {
            using (TempFolder folder = new TempFolder())
            {
                TestSupport.WriteFile(folder.Path, "a", 5);
                TestSupport.WriteFile(folder.Path, ".h", 3);
                TestSupport.WriteFile(folder.Path, "sub/b", 7);

                // 5 + 3 + 7 = 15, so the hidden file and the file in the subfolder count too. A
                // missing folder gives -1 instead of an exception.
                Assert.Equal(15, Disk.GetDirSize(folder.Path));
                Assert.Equal(-1, Disk.GetDirSize(Path.Combine(folder.Path, "missing")));
            }
        }

        /// <summary>
        /// Sizes scale by powers of 1024. 1536 is 1.5 KB, or 2 KB without decimals. 1048575 / 1024
        /// = 1023.999..., shown as 1,023.99 KB, so decimals are cut, where rounding would give
        /// 1,024.00. Negative sizes keep their sign, and long.MinValue, which has no positive
        /// counterpart, gives "-".
        /// </summary>
        [Theory]
        [InlineData(0L, false, "0 bytes")]
        [InlineData(1023L, true, "1,023 bytes")]
        [InlineData(1536L, true, "1.5 KB")]
        [InlineData(1536L, false, "2 KB")]
        [InlineData(1048575L, true, "1,023.99 KB")]
        [InlineData(1048576L, true, "1 MB")]
        [InlineData(-1536L, true, "-1.5 KB")]
        [InlineData(long.MinValue, true, "-")]
        public void GetSizeAsString_ScalesByPowersOf1024(long size, bool showDecimals, string expected)
        {
            CultureInfo culture = Thread.CurrentThread.CurrentCulture;
            // The invariant culture fixes ',' as the thousands separator and '.' as the decimal
            // point that the expected strings use.
            Thread.CurrentThread.CurrentCulture = CultureInfo.InvariantCulture;
            try
            {
                Assert.Equal(expected, Disk.GetSizeAsString(size, showDecimals));
            }
            finally
            {
                Thread.CurrentThread.CurrentCulture = culture;
            }
        }

        /// <summary>
        /// Margins below 100 are read as percentages and others as byte counts. 0% never counts as
        /// full, and 99% does as long as the temp volume is less than 99% free. 100 bytes of free
        /// space are available, and long.MaxValue bytes never are.
        /// </summary>
        [Fact]
        public void IsDiskFull_TakesMarginsBelow100AsPercentages()
        {
            string temp = Path.GetTempPath();

            Assert.True(Disk.GetFreeDiskSpace(temp) > 0);
            Assert.False(Disk.IsDiskFull(temp, 0));
            Assert.True(Disk.IsDiskFull(temp, 99));
            Assert.False(Disk.IsDiskFull(temp, 100));
            Assert.True(Disk.IsDiskFull(temp, long.MaxValue));
        }

        [Fact]
        public void Win32DiskSpace_MatchesTheDriveOrGivesMinusOne()
        {
            using (TempFolder folder = new TempFolder())
            {
                // Both values come from the GetDiskFreeSpaceEx declaration. The size must equal
                // DriveInfo's TotalSize, the free space must lie between 1 and that size, and a
                // missing folder must give -1.
                long size = Disk.GetDiskSizeWin32(folder.Path);
                long free = Disk.GetFreeDiskSpaceWin32(folder.Path);

                Assert.Equal(new DriveInfo(folder.Path).TotalSize, size);
                Assert.InRange(free, 1, size);
                Assert.Equal(-1, Disk.GetDiskSizeWin32(Path.Combine(folder.Path, "missing")));
                Assert.Equal(-1, Disk.GetFreeDiskSpaceWin32(Path.Combine(folder.Path, "missing")));
            }
        }

        [Fact]
        public void Drives_AreFoundByTypeAndWaitedFor()
        {
            // A machine without a CD drive gives null, so the drive type is checked only when a
            // drive is returned.
            DriveInfo cd = Disk.GetFirstCDDrive();
            Assert.True(cd == null || cd.DriveType == DriveType.CDRom);
            Assert.All(Disk.GetRemovableDrives(), d => Assert.Equal(DriveType.Removable, d.DriveType));

            Assert.True(Disk.WaitForDrive(new DriveInfo(Path.GetTempPath()), 5));

            DriveInfo gone;
            using (LoopMount mount = new LoopMount())
            {
                gone = new DriveInfo(mount.Path);
            }
            // The drive was taken while the image was mounted and is gone now. WaitForDrive must
            // use up its 1-second limit before returning false, and 0.9 seconds leaves room for
            // timer granularity.
            Stopwatch watch = Stopwatch.StartNew();
            Assert.False(Disk.WaitForDrive(gone, 1));
            Assert.True(watch.Elapsed.TotalSeconds >= 0.9);
        }

        /// <summary>
        /// A valid path starts with a drive letter and backslash or with a UNC double backslash.
        /// "C:" and "C:Data" lack the backslash, and '|' is a forbidden character.
        /// </summary>
        [Theory]
        [InlineData(@"C:\", true)]
        [InlineData(@"C:\Data\file.txt", true)]
        [InlineData(@"\\server\share", true)]
        [InlineData(@"C:", false)]
        [InlineData(@"C:Data", false)]
        [InlineData(@"C:\a|b", false)]
        public void IsValidPath_NeedsADriveOrBackslashAndNoForbiddenCharacters(string path, bool expected)
        {
            Assert.Equal(expected, Disk.IsValidPath(path));
        }

        [Fact]
        public void SetDirectorySeparator_EndsFolderPathsButNotFilePaths()
        {
            using (TempFolder folder = new TempFolder())
            {
                string file = TestSupport.WriteFile(folder.Path, "f", 1);

                // On this platform the separator is '/'. An existing separator is not doubled, and
                // a file path is returned unchanged.
                Assert.Equal(folder.Path + "/", Disk.SetDirectorySeparator(folder.Path));
                Assert.Equal(folder.Path + "/", Disk.SetDirectorySeparator(folder.Path + "/"));
                Assert.Equal(file, Disk.SetDirectorySeparator(file));
            }
        }

        [Fact]
        public void ViewFolderPicker_ListsReadyDrivesThroughItsFilters()
        {
            using (LoopMount mount = new LoopMount())
            using (TreeView tv = new TreeView())
            {
                // With the fourth argument true, the TrueCrypt folder on the image must keep its
                // drive out of the tree.
                Directory.CreateDirectory(Path.Combine(mount.Path, "TrueCrypt"));

                Disk.ViewFolderPicker(tv, false, true);
                TreeNode node = tv.Nodes.Cast<TreeNode>().Single(n => n.Text == mount.Path);
                // Each listed drive gets a single @Placeholder@ child, so the tree shows an expand
                // sign before any subfolder has been read.
                Assert.Equal("@Placeholder@", node.Nodes.Cast<TreeNode>().Single().Text);

                Disk.ViewFolderPicker(tv, false, true, true);
                Assert.DoesNotContain(tv.Nodes.Cast<TreeNode>(), n => n.Text == mount.Path);

                // With the first argument true, the image's drive must be left out as well.
                Disk.ViewFolderPicker(tv, true, true);
                Assert.DoesNotContain(tv.Nodes.Cast<TreeNode>(), n => n.Text == mount.Path);
            }
        }

        [Fact]
        public void TreeViewFolderPicker_ExpandLoadsSortedSubfoldersOnceAndGivesTheSelectedPath()
        {
            using (LoopMount mount = new LoopMount())
            using (TreeView tv = new TreeView())
            {
                Directory.CreateDirectory(Path.Combine(mount.Path, "b"));
                Directory.CreateDirectory(Path.Combine(mount.Path, "a/x"));
                Disk.ViewFolderPicker(tv, false, true);
                // The handler is called directly with built event args in place of a user's
                // expand.
                Action<TreeNode> expand = n => Disk.TreeViewFolderPicker_BeforeExpand(new TreeViewCancelEventArgs(n, false, TreeViewAction.Expand));
                TreeNode root = tv.Nodes.Cast<TreeNode>().Single(n => n.Text == mount.Path);

                expand(root);
                Directory.CreateDirectory(Path.Combine(mount.Path, "c"));
                expand(root);
                // Folder c, made after the first expand, must not appear, so subfolders are read
                // only once. The names come sorted, and lost+found is the image file system's own
                // folder.
                Assert.Equal(new[] { "a", "b", "lost+found" }, root.Nodes.Cast<TreeNode>().Select(n => n.Text));
                // Folder b has no subfolders, so it gets no placeholder.
                Assert.Empty(root.Nodes[1].Nodes);

                expand(root.Nodes[0]);
                tv.SelectedNode = root.Nodes[0].Nodes[0];
                // The selected path is built from the node texts, with '/' between them and at the
                // end.
                Assert.Equal(mount.Path + "/a/x/", Disk.GetSelectedPathFromFolderPickerTreeView(tv));

                TreeNode slash = tv.Nodes.Cast<TreeNode>().Single(n => n.Text == "/");
                expand(slash);
                expand(tv.SelectedNode = slash.Nodes.Cast<TreeNode>().Single(n => n.Text == "tmp"));
                // A real, non-empty folder must have its placeholder replaced by subfolders once
                // it is expanded.
                Assert.NotEqual("@Placeholder@", tv.SelectedNode.FirstNode.Text);
                Assert.Equal("/tmp/", Disk.GetSelectedPathFromFolderPickerTreeView(tv));
            }
        }

#pragma warning disable 618
        /// <summary>
        /// Warning 618 is turned off around both FormatDrive tests because FormatDrive is marked
        /// obsolete.
        /// </summary>
        [Fact]
        public void FormatDrive_RunsFormatWithTheLabelAndClosesTheWaitingDialog()
        {
            using (TempFolder folder = new TempFolder())
            {
                // Mono checks the first name and runs the second.
                string standIn = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "format.com");
                Directory.CreateDirectory(Path.Combine(folder.Path, "c:/windows/system32"));
                TestSupport.Run("ln", "-s \"" + standIn + "\" \"" + folder.Path + "/c:\\windows\\system32\\format.com\"");
                TestSupport.Run("ln", "-s \"" + standIn + "\" \"" + folder.Path + "/c:/windows/system32/format.com\"");
                string current = Environment.CurrentDirectory;
                Environment.CurrentDirectory = folder.Path;
                try
                {
                    Assert.True(Disk.FormatDrive("BACKUP", @"E:\"));
                }
                finally
                {
                    Environment.CurrentDirectory = current;
                }

                Assert.Equal("E: /Y /FS:FAT /V:BACKUP /X", File.ReadAllText(Path.Combine(folder.Path, "format.com.args")).Trim());
                Assert.DoesNotContain(Application.OpenForms.Cast<Form>(), f => f is WaitingDialog);
            }
        }

        [Fact]
        public void FormatDrive_WithoutFormatReturnsFalseAndLogs()
        {
            using (TempFolder folder = new TempFolder())
            {
                string current = Environment.CurrentDirectory;
                Environment.CurrentDirectory = folder.Path;
                long log = TestSupport.LogLength();
                try
                {
                    // Without the symlinks in the current directory no format program can start,
                    // so the call must return false and log the exception.
                    Assert.False(Disk.FormatDrive("BACKUP", @"E:\"));
                }
                finally
                {
                    Environment.CurrentDirectory = current;
                }

                Assert.Contains("Exception", TestSupport.LogSince(log));
            }
        }
#pragma warning restore 618
    }
}
