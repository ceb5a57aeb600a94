/*
 * Static disk helpers for the desktop UI: copying folders and file sets while reporting progress,
 * comparing files byte by byte, MD5 checksums, free-space and size queries, drive lists, a lazily
 * filled folder-picker TreeView, and clearing or formatting a drive. Most copy paths end in
 * CopyFileProgress, which streams 64 KiB chunks and advances a running byte total passed by ref. A
 * caller therefore sums all file sizes with GetTotalFileSize first, then passes the same total and
 * start time to every file so the overall percentage spans the whole set. SetDirectorySeparator
 * gives folder arguments a trailing separator so that target paths can be built by plain
 * concatenation. The folder picker needs a fixed order of calls: ViewFolderPicker adds drive roots
 * with a placeholder child, the form's BeforeExpand handler forwards to
 * TreeViewFolderPicker_BeforeExpand, and that handler swaps the placeholder for real subfolders.
 */
using System;
using System.Collections;
using System.Diagnostics;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;

using Microsoft.Win32;

using TalriRix.Library.Common.Dialogs;
using TalriRix.Library.Logging;
using TalriRix.Library.Interop.Win32;

namespace TalriRix.Library.Common.Disk
{
    public static class Disk
    {
        /// <summary>
        /// 1 MiB in bytes. The field is public and not readonly, so any caller can change it.
        /// </summary>
        public static int CopyChunkSize = 1048576;

        /// <summary>
        /// fileProgress and totalProgress are percentages (0 to 100) for the current file and for
        /// the whole set. bytesCopied and bytesTotal are running byte counts. totalSeconds is the
        /// time elapsed since the whole operation started.
        /// </summary>
        public delegate void CopyFilesProgressDelegate(int fileProgress, int totalProgress, long bytesCopied, long bytesTotal, double totalSeconds);

        #region Copy File routines

        /// <summary>
        /// Copy the entire contents of the specified directory to the specified target directory
        /// </summary>
        /// <param name="sourcePath"></param>
        /// <param name="destPath"></param>
        /// <param name="includeSubDirs">TRUE: Include sub directories, FALSE: Do not include sub directories</param>
        /// <param name="progressDelegate"></param>
        /// <returns></returns>
        public static bool CopyDirectory(string sourcePath, string destPath, bool includeSubDirs, CopyFilesProgressDelegate progressDelegate, bool overwriteReadOnly = false)
        {
            // Passing the literal "*.*" selects the unfiltered branch of the full overload, so
            // hidden files are copied as well.
            return CopyDirectory(sourcePath, destPath, includeSubDirs, "*.*", FileMaskSpecification.IncludeMask, progressDelegate, overwriteReadOnly);
        }

        /// <summary>
        /// Copy the entire contents of the specified directory to the specified target directory
        /// </summary>
        /// <param name="sourcePath"></param>
        /// <param name="destPath"></param>
        /// <param name="includeSubDirs">TRUE: Include sub directories, FALSE: Do not include sub directories</param>
        /// <param name="maskRegEx"></param>
        /// <param name="maskSpec"></param>
        /// <param name="progressDelegate"></param>
        /// <returns></returns>
        public static bool CopyDirectory(string sourcePath, string destPath, bool includeSubDirs, string maskRegEx, FileMaskSpecification maskSpec, CopyFilesProgressDelegate progressDelegate, bool overwriteReadOnly = false)
        {
            bool returnValue = true;

            // Both paths end with a separator after this call. The source needs it so that
            // removing its length from each FullName leaves a relative path without a leading
            // separator.
            sourcePath = SetDirectorySeparator(sourcePath);
            destPath = SetDirectorySeparator(destPath);

            // The target folder is created even when the source holds no files, so an empty source
            // still yields an empty target and a true result.
            if (!Directory.Exists(destPath))
            {
                Directory.CreateDirectory(destPath);
            }

            DirectoryInfo sourceDir = new DirectoryInfo(sourcePath);

            // With includeSubDirs the file list covers the whole tree, and the relative part of
            // each path recreates the subfolders under destPath.
            SearchOption searchOption = SearchOption.TopDirectoryOnly;
            if (includeSubDirs)
            {
                searchOption = SearchOption.AllDirectories;
            }

            // Get a list of files to copy applying the including/excluding mask
            FileInfo[] files;

            // The check is an exact string comparison. Any other mask is treated as a regular
            // expression, not as a wildcard.
            if (maskRegEx == "*.*")
            {
                files = sourceDir.GetFiles("*.*", searchOption);
            }
            else
            {
                ArrayList tempFiles = new ArrayList();
                FileInfo[] allFiles = sourceDir.GetFiles("*.*", searchOption);
                // The mask is matched ignoring case, without lower-casing it, so escapes such as \D
                // or \S keep their meaning.
                Regex r = new Regex(maskRegEx, RegexOptions.IgnoreCase);
                foreach (FileInfo f in allFiles)
                {
                    // Do not process hidden files
                    if ((f.Attributes & FileAttributes.Hidden) != FileAttributes.Hidden)
                    {
                        // IncludeMask keeps only names that match, and ExcludeMask keeps only
                        // names that do not. For example, the mask "\.tmp$" with ExcludeMask
                        // copies every non-hidden file except names ending in ".tmp". Hidden files
                        // are left out in both modes.
                        if (r.IsMatch(f.Name))
                        {
                            if (maskSpec == FileMaskSpecification.IncludeMask)
                            {
                                tempFiles.Add(f);
                            }
                        }
                        else if (maskSpec == FileMaskSpecification.ExcludeMask)
                        {
                            tempFiles.Add(f);
                        }
                    }
                }
                files = (FileInfo[])tempFiles.ToArray(typeof(FileInfo));
            }

            // All sizes are summed before copying starts, so the total percentage refers to the
            // whole selection and not to a single file.
            long totalFileSize = GetTotalFileSize(files);
            long totalBytesCopied = 0;
            DateTime startTime = DateTime.Now;

            foreach (FileInfo file in files)
            {
                // Example: source "C:\Data\", target "E:\Backup\" and file "C:\Data\Sub\a.txt"
                // give "E:\Backup\Sub\a.txt". The prefix is removed by length, so sourcePath must
                // be absolute and spelled the way FullName reports it.
                string destfilepath = destPath + file.FullName.Remove(0, sourcePath.Length);

                if (!Directory.Exists(Path.GetDirectoryName(destfilepath)))
                {
                    Directory.CreateDirectory(Path.GetDirectoryName(destfilepath));
                }

                // totalBytesCopied is passed by ref, so each file adds its bytes to the running
                // total that later files report from.
                returnValue = CopyFileProgress(file.FullName, destfilepath, ref totalBytesCopied, totalFileSize, startTime, progressDelegate, overwriteReadOnly);

                // If a copy error occurs, break of the loop
                if (returnValue == false)
                {
                    // The first failed file ends the copy. Files copied before it stay in the
                    // target.
                    break;
                }
            }

            return returnValue;
        }

        public static bool CopyFileMultithreaded(string sourceFile, string targetFile, ref long totalBytesCopied, long totalBytesToCopy, DateTime startDateTime, CopyFilesProgressDelegate progressDelegate)
        {
            // A missing source returns false without anything being logged.
            if (!File.Exists(sourceFile))
            {
                return false;
            }

            // The source is opened here only to prove it can still be read. A failure lands in the
            // outer catch, where it is logged and false is returned.
            FileStream str1 = null;

            try
            {
                // First open file as a stream to see if file reading is still possible
                // If not, error condition is triggered so user can retry
                str1 = new FileStream(sourceFile, FileMode.Open, FileAccess.Read);

                // Use multithreaded mechanism for large file copying only
                if (str1.Length > 1048576)
                {
                    // Only files larger than 1048576 bytes use the reader and writer threads.
                    // Smaller files go through File.Copy.
                    FileReadThread oRead = new FileReadThread(sourceFile);
                    Thread tRead = new Thread(new ThreadStart(oRead.Execute));

                    // The writer is given the running total and the reader object. The overall
                    // percentage is taken from its TotalBytesCopied, which starts at the value
                    // passed in here.
                    WriteThread oWrite = new WriteThread(targetFile, totalBytesCopied, oRead);
                    Thread tWrite = new Thread(new ThreadStart(oWrite.Execute));

                    tRead.Start();
                    tWrite.Start();

                    // The calling thread polls once per second until both threads have ended, so
                    // progress is reported at most once a second.
                    while (tRead.IsAlive || tWrite.IsAlive)
                    {
                        // Progress is reported only after the reader reports a non-zero length,
                        // because that length is the divisor for the file percentage.
                        if (oRead.SourceFileLength > 0)
                        {
                            progressDelegate((int)(100L * oWrite.BytesWritten / oRead.SourceFileLength), (int)(100 * oWrite.TotalBytesCopied / totalBytesToCopy), oWrite.TotalBytesCopied, totalBytesToCopy, (DateTime.Now - startDateTime).TotalSeconds);
                        }
                        Thread.Sleep(1000);
                    }

                    // A final report after both threads end ensures the caller sees the state at
                    // completion, not the last one-second sample.
                    progressDelegate((int)(100L * oWrite.BytesWritten / oRead.SourceFileLength), (int)(100 * oWrite.TotalBytesCopied / totalBytesToCopy), oWrite.TotalBytesCopied, totalBytesToCopy, (DateTime.Now - startDateTime).TotalSeconds);

                    // The running total is advanced by the full source length whether or not the
                    // copy succeeded.
                    totalBytesCopied += oRead.SourceFileLength;
                    // The copy counts as successful only when both the reader and the writer
                    // report success.
                    return (oRead.Result && oWrite.Result);
                }
                else
                {
                    try
                    {
                        // File.Copy without the overwrite flag throws when the target exists. That
                        // case is logged and returns false.
                        File.Copy(sourceFile, targetFile);
                        totalBytesCopied += str1.Length;
                        // As in CopyFileProgress, a set with nothing to copy gets no report, which
                        // keeps the division away from zero.
                        if (totalBytesToCopy > 0)
                        {
                            progressDelegate(100, (int)(100 * totalBytesCopied / totalBytesToCopy), totalBytesCopied, totalBytesToCopy, (DateTime.Now - startDateTime).TotalSeconds);
                        }
                        return true;
                    }
                    catch (Exception ex1)
                    {
                        ErrorLogger.WriteExceptionToLog(ex1);
                        return false;
                    }
                }

            }
            catch (Exception ex)
            {
                ErrorLogger.WriteExceptionToLog(ex);
                return false;
            }
            finally
            {
                // The finally block closes the probing stream on every return path, including the
                // early returns inside the try.
                if (str1 != null)
                {
                    str1.Close();
                }
            }
        }

        /// <summary>
        /// Copies the file specified to the location specified showing the progress of the operation. The copy operation reads chuncks of bytes at a time.
        /// </summary>
        /// <param name="sourcePath">Original file</param>
        /// <param name="targetPath">New file</param>
        /// <param name="pgBar">Progress bar control</param>
        /// <returns></returns>
        public static bool CopyFileProgress(string sourcePath, string targetPath, ProgressBar pgBar)
        {
            // Any exception is logged and returns false. Streams already opened are closed in
            // finally.
            FileStream fsSource = null;
            FileStream fsDestination = null;
            try
            {
                // Open Existing file as stream for reading
                fsSource = new FileStream(sourcePath, FileMode.Open, FileAccess.Read);
                // Create new file with FileMode.Create flag passed
                fsDestination = new FileStream(targetPath, FileMode.Create);
                FileInfo f = new FileInfo(sourcePath);
                // Progress bar iteration
                int iIterations = (int)(f.Length / CopyFileChunkSize);
                // The bar gets one step per full 64 KiB chunk, with the count truncated. A
                // 200,000-byte file gives Maximum 3 but five reads (three full chunks, 3,392
                // bytes, then 0). A file under 64 KiB gives Maximum 0, so the bar never moves.
                if (pgBar != null)
                {
                    pgBar.Minimum = 0;
                    pgBar.Maximum = iIterations;
                    pgBar.Value = 0;
                }
                // Buffer with bytes read
                byte[] byBuffer = new byte[CopyFileChunkSize];
                int iBytesRead;
                // Since file may be huge.. read chunck by chunck
                do
                {

                    // Read chunck of bytes
                    iBytesRead = fsSource.Read(byBuffer, 0, byBuffer.Length);
                    // Write chunck of bytes
                    fsDestination.Write(byBuffer, 0, iBytesRead);
                    if (pgBar != null)
                    {
                        // This cap keeps Value from passing Maximum, because the loop makes more
                        // reads than the truncated step count.
                        if (pgBar.Value < pgBar.Maximum)
                        {
                            // valid increment
                            pgBar.Value += 1;
                            // Application.DoEvents runs every tenth step so the form can repaint
                            // during a long copy on the UI thread.
                            if (pgBar.Value % 10 == 0)
                            {
                                Application.DoEvents();
                            }
                        }
                    }
                    // If bytes read are greater than zero continue
                } while (iBytesRead > 0);
                // Close the source File Stream
                fsSource.Close();
                // Close the destination File Stream
                fsDestination.Close();
                // This overload leaves the target's last-write time at the moment of copying. The
                // delegate overload copies the source's time instead.
                return true;
            }
            catch (Exception ex)
            {
                ErrorLogger.WriteExceptionToLog(ex);
                return false;
            }
            finally
            {
                if (fsSource != null)
                {
                    fsSource.Close();
                }
                if (fsDestination != null)
                {
                    fsDestination.Close();
                }
            }
        }

        /// <summary>
        /// Copies the file specified to the location specified showing the progress of the operation. The copy operation reads chuncks of bytes at a time.
        /// </summary>
        /// <param name="sourcePath">Original file</param>
        /// <param name="targetPath">New file</param>
        /// <param name="progressDelegate">Delegate which is called when progress is made</param>
        /// <param name="totalBytesCopied">Total number of bytes copied until now</param>
        /// <param name="totalBytesToCopy">Total number of bytes to copy</param>
        /// <param name="startTime">Time when total copy operation started</param>
        
        public static bool CopyFileProgress(string sourcePath, string targetPath, ref long totalBytesCopied, long totalBytesToCopy, DateTime startTime, CopyFilesProgressDelegate progressDelegate, bool overwriteReadOnly = false)
        {
            FileStream fsSource = null;
            FileStream fsDestination = null;
            try
            {
                fsSource = new FileStream(sourcePath, FileMode.Open, FileAccess.Read);

                // Without overwriteReadOnly, an existing read-only target makes the FileStream
                // below throw, and the copy returns false. With the flag set, the attributes are
                // cleared and the file deleted first.
                if (File.Exists(targetPath))
                {
                    if (overwriteReadOnly)
                    {
                        File.SetAttributes(targetPath, FileAttributes.Normal);
                        File.Delete(targetPath);
                    }
                }

                // FileMode.Create truncates an existing writable target, so old content longer
                // than the source is not left behind.
                fsDestination = new FileStream(targetPath, FileMode.Create);
                FileInfo f = new FileInfo(sourcePath);

                byte[] byBuffer = new byte[CopyFileChunkSize];
                int iBytesRead;
                // totalReadFile counts only this file and drives the file percentage. The ref
                // total also carries bytes from earlier files.
                long totalReadFile = 0;

                // Since file may be huge.. read chunk by chunk
                do
                {
                    // Read chunk of bytes
                    iBytesRead = fsSource.Read(byBuffer, 0, byBuffer.Length);
                    fsDestination.Write(byBuffer, 0, iBytesRead);

                    totalReadFile += iBytesRead;
                    totalBytesCopied += iBytesRead;

                    TimeSpan interval = DateTime.Now - startTime;

                    // The callback is skipped for empty files or an empty set, which keeps both
                    // divisions away from zero. A null delegate is allowed here.
                    if(progressDelegate != null && f.Length > 0 && totalBytesToCopy > 0)
                    {
                        // The callback runs once per read, including the final zero-byte read, so
                        // the last report repeats the previous one. Example: a 153,600-byte file
                        // gives reports at 42, 85, 100 and 100 percent.
                        progressDelegate((int) (((double) totalReadFile / f.Length) * 100), (int) (((double) totalBytesCopied / totalBytesToCopy) * 100), totalBytesCopied, totalBytesToCopy, interval.TotalSeconds);
                    }

                } while (iBytesRead > 0);

                fsSource.Close();
                fsDestination.Close();

                // The source's write time is copied only after both streams are closed, so the
                // final writes cannot change it again.
                File.SetLastWriteTime(targetPath, File.GetLastWriteTime(sourcePath));

                return true;
            }
            catch (Exception ex)
            {
                // Any I/O error is logged and returns false. The caller's running total keeps the
                // bytes counted before the error.
                ErrorLogger.WriteExceptionToLog(ex);
                return false;
            }
            finally
            {
                // Streams left open by an error are closed here.
                if (fsSource != null)
                {
                    fsSource.Close();
                }
                if (fsDestination != null)
                {
                    fsDestination.Close();
                }
            }
        }

        /// <summary>
        /// Copies the files specified to the location specified showing the progress of the operation. The copy operation reads chuncks of bytes
        /// </summary>
        /// <param name="sourceFiles"></param>
        /// <param name="targetFolder"></param>
        /// <param name="progressDelegate"></param>
        /// <returns></returns>
        public static bool CopyFilesMultithreaded(FileInfo[] sourceFiles, string targetFolder, CopyFilesProgressDelegate progressDelegate)
        {
            // Every file lands directly in targetFolder under its own name, so the folder
            // structure is flattened. Two sources with the same name target the same path.
            targetFolder = SetDirectorySeparator(targetFolder);
            long totalBytesCopied = 0;

            DateTime startDateTime = DateTime.Now;
            long totalBytesToCopy = GetTotalFileSize(sourceFiles);

            foreach (FileInfo f in sourceFiles)
            {
                // The first failure stops the loop and returns false.
                if (!CopyFileMultithreaded(f.FullName, targetFolder + f.Name, ref totalBytesCopied, totalBytesToCopy, startDateTime, progressDelegate))
                {
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Copies the files specified to the location specified showing the progress of the operation.
        /// </summary>
        /// <param name="sourceFiles"></param>
        /// <param name="targetFolder"></param>
        /// <param name="progressDelegate"></param>
        public static bool CopyFilesProgress(FileInfo[] sourceFiles, string targetFolder, CopyFilesProgressDelegate progressDelegate)
        {
            // Unlike the multithreaded variant, this loop keeps going after a failed file and
            // returns false once any file has failed.
            bool returnValue = true;
            targetFolder = SetDirectorySeparator(targetFolder);
            long totalBytesCopied = 0;

            DateTime startTime = DateTime.Now;
            long totalBytesToCopy = GetTotalFileSize(sourceFiles);

            foreach (FileInfo f in sourceFiles)
            {
                // overwriteReadOnly keeps its default of false here, so a read-only target fails
                // that file.
                if (!CopyFileProgress(f.FullName, targetFolder + f.Name, ref totalBytesCopied, totalBytesToCopy, startTime, progressDelegate))
                {
                    returnValue = false;
                }
            }

            return returnValue;
        }

        /// <summary>
        /// Copies the files specified to the location specified showing the progress of the operation. The copy operation reads chuncks of bytes
        /// </summary>
        /// <param name="sourceFiles"></param>
        /// <param name="targetFolder"></param>
        /// <param name="pgBarFile"></param>
        /// <param name="pgBarTotal"></param>
        public static bool CopyFilesProgress(FileInfo[] sourceFiles, string targetFolder, ProgressBar pgBarFile, ProgressBar pgBarTotal)
        {
            // As in the delegate overload, the loop goes on after a failed file and returns false
            // once any file has failed.
            bool returnValue = true;


            // The total bar counts files, one step per file, regardless of their sizes.
            if (pgBarTotal != null)
            {
                pgBarTotal.Minimum = 0;
                pgBarTotal.Maximum = sourceFiles.Length;
                pgBarTotal.Value = 0;
            }

            targetFolder = SetDirectorySeparator(targetFolder);

            foreach (FileInfo f in sourceFiles)
            {
                // The per-file bar is reset by each call, so it restarts from zero for every file.
                if (!CopyFileProgress(f.FullName, targetFolder + f.Name, pgBarFile))
                {
                    returnValue = false;
                }
                if (pgBarTotal != null)
                {
                    pgBarTotal.Value += 1;
                }
            }

            return returnValue;
        }

        /// <summary>
        /// Copies the files specified to the location specified showing the progress of the
        /// operation per file
        /// </summary>
        /// <param name="sourceFiles"></param>
        /// <param name="targetFolder"></param>
        /// <param name="progressDelegate"></param>
        public static bool CopyFilesProgressSimple(FileInfo[] sourceFiles, string targetFolder, CopyFilesProgressDelegate progressDelegate)
        {
            // Files are copied whole with File.Copy, so each file reports only 0 percent before it
            // starts and 100 percent after it ends.
            targetFolder = SetDirectorySeparator(targetFolder);
            int fileCounter = 0;

            long totalBytesCopied = 0;
            long totalBytesToCopy = GetTotalFileSize(sourceFiles);

            DateTime startTime = DateTime.Now;

            foreach (FileInfo f in sourceFiles)
            {
                // Example with four files: before the third file the total is 2 * 100 / 4 = 50.
                // After it the total is 3 * 100 / 4 = 75.
                progressDelegate(0, fileCounter * 100 / sourceFiles.Length, totalBytesCopied, totalBytesToCopy, (DateTime.Now - startTime).TotalSeconds);

                try
                {
                    // The overwrite flag is true, so existing targets are replaced without asking.
                    File.Copy(f.FullName, targetFolder + f.Name, true);
                    totalBytesCopied += f.Length;
                }
                catch (Exception ex)
                {
                    ErrorLogger.WriteExceptionToLog(ex);
                    ErrorLogger.WriteLogFormat("Error copying file {0}", new object[] { f.Name });
                    // The first failure logs the exception and the file name, then stops the whole
                    // set.
                    return false;
                }

                fileCounter++;
                progressDelegate(100, fileCounter * 100 / sourceFiles.Length, totalBytesCopied, totalBytesToCopy, (DateTime.Now - startTime).TotalSeconds);
            }

            return true;
        }

        /// <summary>
        /// Copies the file specified to the location specified. Asks for confirmation if destination file already exists.
        /// Asked for confirmation also if destination file is older than source file or smaller than source file. 
        /// </summary>
        /// <param name="destFilePath">Original file</param>
        /// <param name="fileToCopyPath">New file</param>
        public static bool CopyFileWarnOlderSmaller(string destFilePath, string fileToCopyPath)
        {
            // The destination comes first in the argument list, the reverse of File.Copy's order.
            // The copy always overwrites once the user has confirmed.
            if (ConfirmCopyFileWarnOlderSmaller(destFilePath, fileToCopyPath))
            {
                File.Copy(fileToCopyPath, destFilePath, true);
                return true;
            }
            return false;
        }
        #endregion

        #region Disk functions

        public static bool ClearDisk(string driveName)
        {
            try
            {
                // driveName is anything DriveInfo accepts, such as "E" or "E:\". Only the root of
                // that drive is emptied.
                DriveInfo di = new DriveInfo(driveName);
                DirectoryInfo d = di.RootDirectory;

                // Every folder at the root is deleted recursively, whatever its attributes.
                DirectoryInfo[] dirs = d.GetDirectories();
                foreach (DirectoryInfo dir in dirs)
                {
                    dir.Delete(true);
                }

                FileInfo[] files = d.GetFiles();
                foreach (FileInfo file in files)
                {
                    // At the root, only files that are neither hidden nor system are deleted.
                    if (((file.Attributes & FileAttributes.Hidden) != FileAttributes.Hidden) && ((file.Attributes & FileAttributes.System) != FileAttributes.System))
                    {
                        file.Delete();
                    }
                }

            }
            catch (Exception ex)
            {
                // An exception stops the clearing part way. Anything deleted before it stays
                // deleted, and the method returns false.
                ErrorLogger.WriteExceptionToLog(ex);
                return false;
            }

            return true;
        }
        #endregion

        #region File Functions

        /// <summary>
        /// Compare files without checking for size and date/time
        /// </summary>
        /// <param name="file1"></param>
        /// <param name="file2"></param>
        /// <returns></returns>
        public static bool CompareFiles(string file1, string file2)
        {
            // Identical path strings count as equal without opening either file. Paths that differ
            // only in spelling are still opened and compared.
            if (file1 == file2)
            {
                return true;
            }

            // Exceptions from opening either file are not caught and reach the caller. Both are
            // opened for reading only, so read-only files and media can be compared.
            FileStream str1 = new FileStream(file1, FileMode.Open, FileAccess.Read);
            FileStream str2 = null;
            try
            {
                str2 = new FileStream(file2, FileMode.Open, FileAccess.Read);

                // Files of different lengths are rejected before any content is read.
                if (str1.Length != str2.Length)
                {
                    return false;
                }

                // Content is compared in 1 KiB blocks. A difference in how many bytes the two
                // reads return also counts as a mismatch.
                byte[] byTemp1 = new byte[1024];
                byte[] byTemp2 = new byte[1024];

                int iBytesRead1;
                do
                {
                    iBytesRead1 = str1.Read(byTemp1, 0, byTemp1.Length);
                    int iBytesRead2 = str2.Read(byTemp2, 0, byTemp2.Length);

                    if (iBytesRead1 != iBytesRead2)
                    {
                        return false;
                    }

                    for (int i = 0; i < iBytesRead1; i++)
                    {
                        if (byTemp1[i] != byTemp2[i])
                        {
                            return false;
                        }
                    }
                } while (iBytesRead1 > 0);

                return true;

            }
            finally
            {
                // Both streams are closed on every exit, including the early returns inside the
                // try and a failure to open the second file.
                str1.Close();
                if (str2 != null)
                {
                    str2.Close();
                }
            }
        }

        public static bool ConfirmCopyFileWarnOlderSmaller(string destFilePath, string fileToCopyPath)
        {
            // When no destination file exists, there is nothing to overwrite, so the copy is
            // confirmed without a dialog.
            if (!File.Exists(destFilePath))
            {
                return true;
            }
            FileInfo fiOld = new FileInfo(destFilePath);
            FileInfo fiNew = new FileInfo(fileToCopyPath);
            // The question can gain up to two warning lines, one when the new file is smaller and
            // one when it is older. Both can appear together.
            StringBuilder sb = new StringBuilder(string.Format("Bestand {0} bestaat al. Overschrijven?", destFilePath));
            if (fiNew.Length < fiOld.Length)
            {
                sb.AppendLine("\nWaarschuwing: het nieuwe bestand is kleiner dan het bestaande bestand!");
            }
            if (fiNew.LastWriteTime < fiOld.LastWriteTime)
            {
                sb.AppendLine("\nWaarschuwing: het nieuwe bestand is ouder dan het bestaande bestand!");
            }
            // Only the Yes button confirms. No or closing the dialog returns false.
            DialogResult r = MessageBox.Show(sb.ToString(), "Waarschuwing", MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
            return (r == DialogResult.Yes);
        }

        /// <summary>
        /// Tests whether two file names refer to the same file and have the same modification date/time. 
        /// </summary>
        /// <param name="file1"></param>
        /// <param name="file2"></param>
        /// <returns></returns>
        public static bool ExistsSameFile(string file1, string file2)
        {
            bool file1Exists;
            bool file2Exists;

            return ExistsSameFile(file1, file2, out file1Exists, out file2Exists);
        }

        /// <summary>
        /// Tests whether two file names refer to the same file and have the same modification date/time. 
        /// </summary>
        /// <param name="file1"></param>
        /// <param name="file2"></param>
        /// <param name="file1Exists"></param>
        /// <param name="file2Exists"></param>
        /// <returns></returns>
        public static bool ExistsSameFile(string file1, string file2, out bool file1Exists, out bool file2Exists)
        {

            // Both out flags are set before any other check, so a caller can tell which file was
            // missing when false is returned.
            file1Exists = File.Exists(file1);
            file2Exists = File.Exists(file2);

            if (!file1Exists || !file2Exists)
            {
                return false;
            }

            // The length check avoids opening either file when the sizes already differ. Equal
            // lengths fall through to the full byte comparison.
            FileInfo fi1 = new FileInfo(file1);
            FileInfo fi2 = new FileInfo(file2);

            // Test quickest and simplest first
            if (fi1.Length != fi2.Length)
            {
                return false;
            }

            return CompareFiles(file1, file2);
        }

        /// <summary>
        /// Get encoded md5 value
        /// </summary>
        /// <param name="file"></param>
        /// <param name="useMemoryStream"></param>
        /// <returns></returns>
        public static string GetCheckSum(string file, bool useMemoryStream)
        {
            // With useMemoryStream the whole file is read into memory before hashing. Otherwise
            // the hash is computed while reading from disk.
            if (useMemoryStream)
            {
                using (var stream = new MemoryStream(File.ReadAllBytes(file)))
                {
                    var md5 = System.Security.Cryptography.MD5.Create();
                    byte[] hashArray = md5.ComputeHash(stream);
                    // BitConverter.ToString writes the 16 MD5 bytes as upper-case hex pairs joined
                    // by hyphens, 47 characters in all.
                    return BitConverter.ToString(hashArray);
                }
            }
            else
            {
                using (var stream = File.OpenRead(file))
                {
                    var md5 = System.Security.Cryptography.MD5.Create();
                    byte[] hashArray = md5.ComputeHash(stream);
                    return BitConverter.ToString(hashArray);
                }
            }
        }

        /// <summary>
        /// Returns the size of the specified directory, including subdirectories
        /// </summary>
        /// <param name="path"></param>
        /// <returns></returns>
        public static long GetDirSize(string path)
        {
            // A missing folder returns -1, so callers can tell it from an empty folder, which
            // returns 0.
            if (!Directory.Exists(path))
            {
                return -1;
            }
            DirectoryInfo d = new DirectoryInfo(path);
            // The sum covers every file in every subfolder, hidden ones included.
            FileInfo[] fi = d.GetFiles("*.*", SearchOption.AllDirectories);
            return GetTotalFileSize(fi);
        }

        /// <summary>
        /// Return the first CD or DVD drive on this machine
        /// </summary>
        /// <returns></returns>
        public static DriveInfo GetFirstCDDrive()
        {
            // Drives are checked in the order DriveInfo.GetDrives returns them. The result is null
            // when there is no CD or DVD drive.
            DriveInfo[] diArray = DriveInfo.GetDrives();
            foreach (DriveInfo d in diArray)
            {
                if (d.DriveType == DriveType.CDRom)
                {
                    return d;
                }
            }
            return null;
        }

        /// <summary>
        /// Get free disk space in bytes of specified drive
        /// </summary>
        /// <param name="path"></param>
        /// <returns></returns>
        public static long GetFreeDiskSpace(string path)
        {
            // AvailableFreeSpace is the space open to the current user, which can be less than the
            // drive's total free space.
            DriveInfo drive = new DriveInfo(path);
            return drive.AvailableFreeSpace;
        }

        /// <summary>
        /// Get free disk space in bytes of specified drive in an alternative way (should be able to work also for floppy, boot disk, etc.)
        /// </summary>
        /// <param name="path"></param>
        /// <returns></returns>
        public static long GetFreeDiskSpaceWin32(string path)
        {
            long totalNumberOfFreeBytes = 0;
            long numberOfBytesAvailableForWritingToUser = 0;
            long totalNumberOfBytes = 0;
            // The trailing separator turns a drive name such as "C:" into the root "C:\", not the
            // current folder on that drive.
            path = SetDirectorySeparator(path);

            // The three counters are passed by ref in the order available-to-user, total size,
            // total free. This method returns the first one.
            if (Interop.Win32.Win32.GetDiskFreeSpaceEx(path, ref numberOfBytesAvailableForWritingToUser, ref totalNumberOfBytes, ref totalNumberOfFreeBytes))
            {
                return numberOfBytesAvailableForWritingToUser;
            }
            // -1 marks a failed query, so callers must check for it before using the value as a
            // size.
            return -1;
        }

        /// <summary>
        /// Get total disk size in bytes of specified drive in an alternative way (should be able to work also for floppy, boot disk, etc.)
        /// </summary>
        /// <param name="path"></param>
        /// <returns></returns>
        public static long GetDiskSizeWin32(string path)
        {
            long totalNumberOfFreeBytes = 0;
            long numberOfBytesAvailableForWritingToUser = 0;
            long totalNumberOfBytes = 0;
            path = SetDirectorySeparator(path);

            if (Interop.Win32.Win32.GetDiskFreeSpaceEx(path, ref numberOfBytesAvailableForWritingToUser, ref totalNumberOfBytes, ref totalNumberOfFreeBytes))
            {
                // The same query as the free-space method, but this method returns the total-size
                // counter.
                return totalNumberOfBytes;
            }
            return -1;
        }

        public static DriveInfo[] GetRemovableDrives()
        {
            ArrayList returnValue = new ArrayList();
            DriveInfo[] diArray = DriveInfo.GetDrives();
            foreach (DriveInfo d in diArray)
            {
                if (d.DriveType == DriveType.Removable)
                {
                    // Drive A: is never listed, even when it is removable.
                    if (!d.Name.StartsWith("A:\\"))
                    {
                        returnValue.Add(d);
                    }
                }
            }
            return (DriveInfo[])returnValue.ToArray(typeof(DriveInfo));
        }

        public static string GetSelectedPathFromFolderPickerTreeView(TreeView tv)
        {
            StringBuilder sb = new StringBuilder();
            TreeNode selectedNode = tv.SelectedNode;

            // The path is built from the selected node up to the root, with each node's text and a
            // separator put in front; a root such as "C:\" or "/" keeps its own single separator.
            for (TreeNode n = selectedNode; (n != null); n = n.Parent)
            {
                sb.Insert(0, n.Text.TrimEnd(Path.DirectorySeparatorChar) + Path.DirectorySeparatorChar);
            }

            return SetDirectorySeparator(sb.ToString());
        }

        /// <summary>
        /// Get the size of the specified size rounded to kilobytes (1024 bytes), megabytes (1048576 bytes), etc.
        /// </summary>
        /// <param name="size"></param>
        /// <param name="showDecimals"></param>
        /// <returns></returns>
        public static string GetSizeAsString(long size, bool showDecimals)
        {
            // Math.Abs would throw an OverflowException for long.MinValue, so that value is shown
            // as "-" before it gets there.
            if (size == long.MinValue)
            {
                return "-";
            }

            double len = Math.Abs(size);

            string[] sizes = { "{0} bytes", "{0} KB", "{0} MB", "{0} GB", "{0} TB", "{0} PB", "{0} EB", "{0} ZB", "{0} YB" };
            int order = 0;
            while (order < sizes.Length - 1 && len >= 1024)
            {
                // Each step divides by 1024 and truncates to two decimals. Example: 1536 gives 1.5
                // KB. 1048575 gives 1023.99, which stays below 1024, so the result is "1,023.99
                // KB" and not "1 MB".
                len = (long)(100 * len / 1024) / 100.0;
                order++;
            }
            // Without decimals the value is rounded to a whole number.
            string result = string.Format(sizes[order], (showDecimals ? len.ToString("###,###,##0.##") : len.ToString("###,###,##0")));

            if (size < 0)
            {
                // The sign is put back after formatting, because the absolute value was used for
                // scaling.
                result = result.Insert(0, "-");
            }

            return result;

        }

        public static long GetTotalFileSize(FileInfo[] files)
        {
            // An empty array yields 0.
            long totalFileSize = 0;
            foreach (FileInfo f in files)
            {
                totalFileSize = totalFileSize + f.Length;
            }
            return totalFileSize;
        }

        /// <summary>
        /// Tests whether the specified path has less free space than the specified margin
        /// </summary>
        /// <param name="path"></param>
        /// <param name="margin">If specified margin is smaller than 100, margin is supposed to be a percentage, otherwise the margin itself is taken</param>
        /// <returns></returns>
        public static bool IsDiskFull(string path, long margin)
        {
            DriveInfo drive = new DriveInfo(path);
            long marginSize;

            // Margins below 100 are percentages of the total size. For example, 10 on a 500 GB
            // drive means 50 GB. Margins of 100 and above are byte counts, so 100 means 100 bytes,
            // not 100 percent.
            if (margin < 100)
            {
                marginSize = (long)(drive.TotalSize * (margin / 100.00d));
            }
            else
            {
                marginSize = margin;
            }

            // TotalFreeSpace ignores per-user quotas. Free space exactly equal to the margin
            // already counts as full.
            return (drive.TotalFreeSpace <= marginSize);
        }

        /// <summary>
        /// Validates whether specified path is a correct path
        /// </summary>
        /// <param name="path">The path to be validated</param>
        public static bool IsValidPath(string path)
        {
            // The path must start with a drive letter and colon or with a backslash. It is
            // followed either by a lone backslash or by segments that begin with a backslash and a
            // non-backslash character and contain none of / : * ? < > " |. "C:\" and "C:\Data"
            // pass. "C:" and "C:Data" fail.
            Regex r = new Regex(@"^(([a-zA-Z]\:)|(\\))(\\{1}|((\\{1})[^\\]([^/:*?<>""|]*))+)$");
            return r.IsMatch(path);
        }

        /// <summary>
        /// Appends a slash to a path if it is a directory path instead of a file path. Test is made with File.Exists
        /// </summary>
        /// <param name="aPath">The path to perform the function upon</param>
        public static string SetDirectorySeparator(string aPath)
        {
            // Any path that is not an existing file gets a separator, including paths that do not
            // exist yet. "D:\backup" becomes "D:\backup\", and an existing file path is returned
            // unchanged.
            if (!File.Exists(aPath))
            {
                if (!aPath.EndsWith(Path.DirectorySeparatorChar.ToString()))
                {
                    aPath = aPath + Path.DirectorySeparatorChar;
                }
            }
            return aPath;
        }
        #endregion

        #region TreeView Folder Picker utility methods

        /// <summary>
        /// Executes nodes to be shown if node is exanded, must be called in tree view's before expand event.
        /// </summary>
        /// <param name="e"></param>
        public static void TreeViewFolderPicker_BeforeExpand(TreeViewCancelEventArgs e)
        {
            // Check whether a placeholder is in place. If not, the result tree has already been expanded.
            // Only after that action, the tree should be expanded.
            if (e.Node.Nodes.Count == 1 && e.Node.FirstNode.Text == "@Placeholder@")
            {
                // The full path is rebuilt from the node texts, walking up through the parents to
                // the drive root, without doubling the separator a root already ends with.
                string path = e.Node.Text;
                for (TreeNode n = e.Node.Parent; (n != null); n = n.Parent)
                {
                    path = path.Insert(0, n.Text.TrimEnd(Path.DirectorySeparatorChar) + Path.DirectorySeparatorChar);
                }

                if (Directory.Exists(path))
                {
                    // The placeholder is cleared before the real subfolders are added. A node that
                    // has already been expanded no longer matches the placeholder check, so it is
                    // not loaded twice.
                    e.Node.Nodes.Clear();
                    ViewFoldersAsSubNodes(path, e.Node);
                }

            }
        }

        /// <summary>
        /// Shows a TreeView as a folder picker
        /// </summary>
        /// <param name="tv"></param>
        /// <param name="removableDrivesOnly"></param>
        /// <param name="includeNetworkDrives"></param>
        public static void ViewFolderPicker(TreeView tv, bool removableDrivesOnly, bool includeNetworkDrives)
        {
            ViewFolderPicker(tv, removableDrivesOnly, includeNetworkDrives, false);
        }

        /// <summary>
        /// Shows a TreeView as a folder picker
        /// </summary>
        /// <param name="tv"></param>
        /// <param name="removableDrivesOnly"></param>
        /// <param name="includeNetworkDrives"></param>
        /// <param name="hideTrueCrypt"></param>
        public static void ViewFolderPicker(TreeView tv, bool removableDrivesOnly, bool includeNetworkDrives, bool hideTrueCrypt)
        {
            // The tree is rebuilt from scratch on every call, so earlier expansions are lost.
            tv.Nodes.Clear();
            DriveInfo[] drives = DriveInfo.GetDrives();

            foreach (DriveInfo drive in drives)
            {
                bool includeDrive = true;

                // With hideTrueCrypt, a ready drive whose root contains a folder with that fixed
                // name is left out, whatever the other filters say.
                if (hideTrueCrypt && drive.IsReady && Directory.Exists(Path.Combine(drive.RootDirectory.FullName, "TrueCrypt")))
                {
                    includeDrive = false;
                }

                // The removable-only filter and the network filter can each exclude a drive on
                // their own. A drive needs to pass every check.
                if (removableDrivesOnly)
                {
                    if (drive.DriveType != DriveType.Removable)
                    {
                        includeDrive = false;
                    }
                }
                if (!includeNetworkDrives)
                {
                    if (drive.DriveType == DriveType.Network)
                    {
                        includeDrive = false;
                    }
                }

                if (includeDrive)
                {
                    // Drives that are not ready, such as an empty card reader, get no node at all.
                    if (drive.IsReady)
                    {
                        TreeNode dirNode = tv.Nodes.Add(drive.RootDirectory.FullName);

                        try
                        {
                            DirectoryInfo[] sub = drive.RootDirectory.GetDirectories();
                            if (sub.Length > 0)
                            {
                                // The placeholder gives the root node an expand glyph without
                                // reading the whole tree up front. Roots without subfolders get
                                // none.
                                dirNode.Nodes.Add("@Placeholder@");
                            }
                        }
                        catch (Exception ex)
                        {
                            // A root that cannot be listed is logged and stays as a node without
                            // an expand glyph.
                            ErrorLogger.WriteExceptionToLog(ex);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Shows subfolders of specified directory as subnodes of parent tree node
        /// </summary>
        /// <param name="path"></param>
        /// <param name="parentNode"></param>
        public static void ViewFoldersAsSubNodes(string path, TreeNode parentNode)
        {
            // Layout is suspended while nodes are added and resumed at the end, so the tree is
            // laid out once rather than once per node.
            parentNode.TreeView.SuspendLayout();
            DirectoryInfo di = new DirectoryInfo(path);
            // Subfolders are sorted by name with DirectoryInfoComparer before nodes are added, so
            // the tree shows them alphabetically.
            DirectoryInfo[] subDirs = di.GetDirectories();

            // Sort directories by name
            Array.Sort(subDirs, new DirectoryInfoComparer());

            foreach (DirectoryInfo d in subDirs)
            {
                try
                {
                    // The node is added before its children are read. A folder that cannot be
                    // listed still shows up, just without an expand glyph.
                    TreeNode dirNode = parentNode.Nodes.Add(d.Name);

                    DirectoryInfo[] sub = d.GetDirectories();
                    if (sub.Length > 0)
                    {
                        dirNode.Nodes.Add("@Placeholder@");
                    }
                }
                catch (Exception ex)
                {
                    // A failure on one subfolder is logged and the loop moves on to the next one.
                    ErrorLogger.WriteExceptionToLog(ex);
                    // Reading directory gave an error... ignore folder and continue reading as normal
                }
            }
            parentNode.TreeView.ResumeLayout();
        }
        #endregion

        #region Miscellaneous
        public static bool WaitForDrive(DriveInfo drive, int timeOutInSeconds)
        {
            // The wait cursor is restored in finally even if the loop throws.
            Cursor.Current = Cursors.WaitCursor;
            try
            {
                // The drive is polled once per second while the message loop keeps running. With a
                // timeout of 5 and a drive that never becomes ready, this waits about five
                // seconds. A timeout of 0 does not wait.
                for (int i = 0; !drive.IsReady && i < timeOutInSeconds; i++)
                {
                    Application.DoEvents();
                    Thread.Sleep(1000);
                }
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
            // The result is read again after the loop, so a drive that becomes ready during the
            // last sleep still counts.
            return drive.IsReady;
        }

        /// <summary>
        /// 64 KiB (65536 bytes). This is the buffer size for both CopyFileProgress
        /// overloads and the step size of the progress-bar variant.
        /// </summary>
        private const int CopyFileChunkSize = 64 * 1024;

        #region Formatting

        /// <summary>
        /// Format a drive in FAT format with a specified volume label
        /// </summary>
        /// <returns></returns>
        [Obsolete("Does not work properly, program hangs!!! Discovered 07-MAY-2009")]
        public static bool FormatDrive(string label, string driveName)
        {
            try
            {
                // Backslashes are trimmed so that "E:\" becomes "E:". /Y skips the confirmation
                // prompt, /FS:FAT picks the file system, /V sets the label and /X forces the
                // volume to dismount first. Output is redirected and no window is created.
                Process f = new Process
                {
                    StartInfo =
                    {
                        FileName = @"c:\windows\system32\format.com",
                        Arguments = string.Format("{0} /Y /FS:FAT /V:{1} /X", driveName.Trim('\\'), label),
                        CreateNoWindow = true,
                        UseShellExecute = false,
                        RedirectStandardOutput = true
                    }
                };

                f.Start();
                // The waiting dialog is given the running process and a message to show while it
                // waits.
                WaitingDialog.WaitForProcess(f, "Formatteren bezig, even geduld...");
            }
            catch (Exception ex)
            {
                ErrorLogger.WriteExceptionToLog(ex);
                return false;
            }
            // True means the process was started and the wait returned without an exception. The
            // exit code of format.com is never read.
            return true;
        }
        #endregion

        #endregion
    }

    /// <summary>
    /// An IComparer for sorting DirectoryInfo arrays by folder name, used by the folder picker.
    /// </summary>
    public class DirectoryInfoComparer : IComparer
    {
        #region IComparer Members

        public int Compare(object x, object y)
        {
            if (x is DirectoryInfo && y is DirectoryInfo)
            {
                // string.Compare is culture-sensitive, so the order follows the current culture's
                // rules for names.
                return string.Compare(((DirectoryInfo)x).Name, ((DirectoryInfo)y).Name);
            }
            // Any argument that is not a DirectoryInfo, null included, throws instead of being
            // ordered.
            throw new NotSupportedException("Cannot compare any objects other than DirectoryInfo");
        }

        #endregion
    }
}
