/*
 * Helpers for the tests: temp folders, files of a given size, the error log, a loop-mounted
 * ext2 image that stands for a drive, and answering the MessageBox that Disk shows.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

namespace TalriRix.Library.Tests
{
    internal static class TestSupport
    {
        public static readonly string LogFile = Path.Combine(Path.GetTempPath(), "TalriRix.Library.log");

        public static long LogLength()
        {
            return File.Exists(LogFile) ? new FileInfo(LogFile).Length : 0;
        }

        public static string LogSince(long offset)
        {
            byte[] all = File.Exists(LogFile) ? File.ReadAllBytes(LogFile) : new byte[0];
            return System.Text.Encoding.UTF8.GetString(all, (int)offset, all.Length - (int)offset);
        }

        public static string WriteFile(string folder, string name, int size, int seed = 1)
        {
            string path = Path.Combine(folder, name);
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            byte[] data = new byte[size];
            new Random(seed).NextBytes(data);
            File.WriteAllBytes(path, data);
            return path;
        }

        public static void Run(string file, string arguments)
        {
            ProcessStartInfo info = new ProcessStartInfo(file, arguments) { UseShellExecute = false, RedirectStandardError = true };
            using (Process p = Process.Start(info))
            {
                string error = p.StandardError.ReadToEnd();
                p.WaitForExit();
                if (p.ExitCode != 0)
                {
                    throw new InvalidOperationException(file + " " + arguments + ": " + error);
                }
            }
        }

        /// <summary>
        /// Runs the action while a timer answers the first MessageBox it opens with the named
        /// button. Returns the box's text, or null when none was shown.
        /// </summary>
        public static string AnswerMessageBox(string button, Action action)
        {
            string text = null;
            using (Timer timer = new Timer { Interval = 100 })
            {
                timer.Tick += (s, e) =>
                {
                    Form box = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().Name == "MessageBoxForm");
                    if (box != null)
                    {
                        timer.Stop();
                        text = (string)box.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(box);
                        box.Controls.OfType<Button>().First(b => b.Text == button).PerformClick();
                    }
                };
                timer.Start();
                action();
            }
            return text;
        }
    }

    internal sealed class TempFolder : IDisposable
    {
        public readonly string Path = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "trx-" + Guid.NewGuid().ToString("N"));

        public TempFolder()
        {
            Directory.CreateDirectory(Path);
        }

        public void Dispose()
        {
            if (Directory.Exists(Path))
            {
                Directory.Delete(Path, true);
            }
        }
    }

    /// <summary>
    /// A 4 MiB ext2 image mounted on a fresh folder (needs root), so that Mono's DriveInfo sees a
    /// drive of its own that a test may empty.
    /// </summary>
    internal sealed class LoopMount : IDisposable
    {
        private readonly string image = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "trx-" + Guid.NewGuid().ToString("N") + ".ext2");
        public readonly string Path;
        private bool mounted;

        public LoopMount()
        {
            Path = image.Substring(0, image.Length - 5) + "-mnt";
            using (FileStream fs = File.Create(image))
            {
                fs.SetLength(4 * 1048576);
            }
            TestSupport.Run("mkfs.ext2", "-q -F \"" + image + "\"");
            Directory.CreateDirectory(Path);
            TestSupport.Run("mount", "-o loop \"" + image + "\" \"" + Path + "\"");
            mounted = true;
        }

        public void Dispose()
        {
            if (mounted)
            {
                TestSupport.Run("umount", "\"" + Path + "\"");
                mounted = false;
            }
            if (Directory.Exists(Path))
            {
                Directory.Delete(Path, true);
            }
            File.Delete(image);
        }
    }
}
