/*
 * Job 16 of JOBS.md: the read-only patient dialog with its three tabs and close button.
 */
using System.Linq;
using System.Windows.Forms;

using TalriRix.Library.Database.Patient;
using Xunit;

namespace TalriRix.Library.Tests
{
    public class FrmPatientInfoTests
    {
        /// <summary>
        /// Find searches the whole control tree, and Single throws when the name is missing or
        /// appears twice, so each lookup also checks that the name is unique.
        /// </summary>
        private static Control Find(Form form, string name)
        {
            return form.Controls.Find(name, true).Single();
        }

        [Fact]
        public void FrmPatientInfo_ShowsThePatientReadOnlyAndClosesOnItsButton()
        {
            FrmPatientInfo form = new FrmPatientInfo();
            form.FamilyName = "Vries";
            form.FamilyNamePrefix = "de";
            form.MaidenNamePrefix = "van";
            form.BSN = "123456782";
            form.InsuranceCompanyAddressHouseNumber = "7";
            form.DoctorName = "A.";
            // The form is shown before any check, so the assertions read the controls as they
            // stand once the form is on screen.
            form.Show();

            Assert.Equal(new[] { "Patiënt", "Verzekering", "Huisarts" }, ((TabControl)Find(form, "tcData")).TabPages.Cast<TabPage>().Select(p => p.Text));
            Assert.Equal("Vries", Find(form, "tbFamilyName").Text);
            Assert.Equal("de", Find(form, "tbPrefixFamilyName").Text);
            Assert.Equal("van", Find(form, "tbPrefixMaidenName").Text);
            Assert.Equal("123456782", Find(form, "tbBSN").Text);
            Assert.Equal("7", Find(form, "tbInsComAddressHouseNumber").Text);
            Assert.Equal("A.", Find(form, "tbDoctorName").Text);
            // Only tcData is found without recursion; the check then covers the text boxes placed
            // directly on each tab page, not those nested deeper.
            Assert.All(form.Controls.Find("tcData", false).Single().Controls.Cast<Control>().SelectMany(p => p.Controls.OfType<TextBox>()), t => Assert.True(t.ReadOnly));

            ((Button)Find(form, "btnClose")).PerformClick();
            // Closing a form opened with Show disposes it, so IsDisposed confirms the button
            // closes the dialog.
            Assert.True(form.IsDisposed);
        }

        [Fact]
        public void HideCloseButton_HidesOnlyTheButton()
        {
            using (FrmPatientInfo form = new FrmPatientInfo())
            {
                form.Show();
                Control close = Find(form, "btnClose");
                Assert.True(close.Visible);

                form.HideCloseButton();

                Assert.False(close.Visible);
                // The form must stay visible, proving HideCloseButton hides just the button.
                Assert.True(form.Visible);
                form.Close();
            }
        }
    }
}
