/*
 * The one short example: Example <source folder> <target folder> copies the folder with its
 * subfolders, printing each progress report, prints the target's size, then shows one made-up
 * patient in FrmPatientInfo until the dialog is closed.
 */
using System;
using System.IO;
using System.Windows.Forms;

using TalriRix.Library.Common.Disk;
using TalriRix.Library.Database.Patient;

namespace Example
{
    public static class Program
    {
        [STAThread]
        public static int Main(string[] args)
        {
            if (args.Length != 2)
            {
                Console.WriteLine("Usage: Example <source folder> <target folder>");
                return 2;
            }

            // CopyDirectory needs the source as an absolute path.
            bool copied = Disk.CopyDirectory(Path.GetFullPath(args[0]), args[1], true, (fileProgress, totalProgress, bytesCopied, bytesTotal, totalSeconds) =>
                Console.WriteLine("file {0}%, total {1}%, {2} of {3} bytes, {4:0.00} s", fileProgress, totalProgress, bytesCopied, bytesTotal, totalSeconds));
            Console.WriteLine(copied ? "Copied." : "Copy failed.");
            Console.WriteLine("Target size: {0}", Disk.GetSizeAsString(Disk.GetDirSize(args[1]), true));

            using (FrmPatientInfo form = new FrmPatientInfo())
            {
                form.Id = "1001";
                form.BSN = "123456782";
                form.Initials = "J.";
                form.FamilyName = "Vries";
                form.FamilyNamePrefix = "de";
                form.Gender = "M";
                form.BirthDate = "01-02-1970";
                form.BirthPlace = "Utrecht";
                form.AddressStreet = "Dorpsstraat";
                form.AddressHouseNumber = "12";
                form.AddressZipCode = "1234 AB";
                form.AddressPlace = "Utrecht";
                form.PhoneHome = "030-1234567";
                form.InsuranceCompanyCode = "3311";
                form.InsuranceCompanyName = "Zorgverzekeraar Voorbeeld";
                form.PolicyNumber = "P-998877";
                form.DoctorName = "A.";
                form.DoctorFamilyName = "Jansen";
                form.DoctorPhoneNumber = "030-7654321";
                form.ShowDialog();
            }
            return copied ? 0 : 1;
        }
    }
}
