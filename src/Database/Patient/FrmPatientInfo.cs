/*
 * Shows one patient's details in read-only text boxes spread over three tab pages: patient,
 * insurer and family doctor. Each public property is write-only and copies its string straight
 * into one box's Text, with no formatting or checks, and nothing reads the values back. A caller
 * builds the form, sets the properties it has data for, and shows it. Fields left unset stay
 * empty. The close button closes the form, and HideCloseButton lets the caller remove that button
 * first.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace TalriRix.Library.Database.Patient
{
    public class FrmPatientInfo : Form
        {
            private IContainer components;
            /// <summary>
            /// Anchored bottom-right, so it stays in the lower-right corner when the form is
            /// resized. HideCloseButton only changes its visibility.
            /// </summary>
            private Button btnClose;
            /// <summary>
            /// Anchored on all four sides, so it grows with the form. It holds the pages in the
            /// order patient, insurance, doctor, and SelectedIndex 0 makes it open on the patient
            /// page.
            /// </summary>
            private TabControl tcData;
            private TabPage tpPatient;
            private TextBox tbBirthPlace;
            private Label lblBirthPlace;
            private TextBox tbAddressPlace;
            private Label lblAddressPlace;
            private TextBox tbUsualName;
            private Label lblUsualName;
            private TextBox tbGender;
            private Label lblGender;
            private TextBox tbBirthDate;
            private Label lblBirthDate;
            private TextBox tbPhoneWork;
            private Label lblPhoneWork;
            private TextBox tbPhoneHome;
            private Label lblPhoneHome;
            /// <summary>
            /// Filled by MaidenNamePrefix, not by FamilyNamePrefix. The two prefix boxes are easy
            /// to swap by mistake.
            /// </summary>
            private TextBox tbPrefixMaidenName;
            private Label lblPrefixMaidenName;
            /// <summary>
            /// Filled by FamilyNamePrefix. It sits beside the family-name box, one row above the
            /// maiden-name prefix.
            /// </summary>
            private TextBox tbPrefixFamilyName;
            private Label lblPrefixFamilyName;
            private TextBox tbMaidenName;
            private Label lblMaidenName;
            private TextBox tbFamilyName;
            private Label lblFamilyName;
            private TextBox tbInitials;
            /// <summary>
            /// Labels the initials box (tbInitials) with the text "Voorletters".
            /// </summary>
            private Label lblInitials;
            private TextBox tbAddressZipCode;
            private Label lblAddressZipCode;
            private TextBox tbAddressHouseNumber;
            private Label lblAddressHouseNumber;
            private TextBox tbAddressStreet;
            private Label lblAddressStreet;
            private Label lblAddress;
            private TextBox tbId;
            private Label lblId;
            private TabPage tpInsurance;
            private TextBox tbInsComCode;
            private Label lblCompanyCode;
            private TextBox tbInsComName;
            private Label lblCompanyName;
            /// <summary>
            /// The house-number label on the insurance tab. It is positioned next to
            /// tbInsComAddressHouseNumber, although the two are declared apart.
            /// </summary>
            private Label lblInsComAddressHouseNumber;
            private TextBox tbInsComAddressCity;
            private Label lblInsComAddressCity;
            private TextBox tbInsComAddressZipCode;
            private Label lblInsComAddressZipCode;
            private TextBox tbInsComAddressHouseNumber;
            private TextBox tbInsComAddressStreet;
            private Label lblInsComAddressStreet;
            private TextBox tbPolicyNumber;
            private Label lblPolicyNumber;
            private TextBox tbInsComPhoneNumber;
            private Label lblInsComPhoneNumber;
            private TabPage tpFamilyDoctor;
            private TextBox tbDoctorFamilyName;
            private Label lblDoctorFamilyName;
            /// <summary>
            /// Filled by DoctorName, yet its label reads "Voorletters", the same as the patient's
            /// initials label.
            /// </summary>
            private TextBox tbDoctorName;
            private Label lblDoctorName;
            private TextBox tbDoctorGender;
            private Label lblDoctorGender;
            private TextBox tbDoctorAddressCity;
            private Label lblDoctorAddressCity;
            private TextBox tbDoctorAddressZipCode;
            private Label lblDoctorAddressZipCode;
            private TextBox tbDoctorAddressHouseNumber;
            private Label lblDoctorAddressHouseNumber;
            private TextBox tbDoctorAddressStreet;
            private Label lblDoctorAddressStreet;
            private Label lblDoctorAddress;
            private TextBox tbDoctorPhoneNumber;
            private Label lblDoctorPhoneNumber;
            /// <summary>
            /// Unlike the other patient-tab controls, the BSN label and box get no Margin setting.
            /// They sit in the row at y 172–175 below the name rows.
            /// </summary>
            private Label lblBSN;
            private TextBox tbBSN;

        /// <summary>
        /// Write-only, like every property below. Setting it before the form is shown or while it
        /// is open updates the box immediately. A null value shows as an empty box.
        /// </summary>
        public string AddressHouseNumber
            {
                set
                {
                    this.tbAddressHouseNumber.Text = value;
                }
            }

        public string AddressStreet
            {
                set
                {
                    this.tbAddressStreet.Text = value;
                }
            }

        public string AddressZipCode
            {
                set
                {
                    this.tbAddressZipCode.Text = value;
                }
            }

        public string AddressPlace
            {
                set
                {
                    this.tbAddressPlace.Text = value;
                }
            }

        /// <summary>
        /// Goes to tbBSN on the patient tab.
        /// </summary>
        public string BSN
            {
                set
                {
                    this.tbBSN.Text = value;
                }
            }

        public string BirthDate
            {
                set
                {
                    this.tbBirthDate.Text = value;
                }
            }

        public string BirthPlace
            {
                set
                {
                    this.tbBirthPlace.Text = value;
                }
            }

        public string Gender
            {
                set
                {
                    this.tbGender.Text = value;
                }
            }

        public string Id
            {
                set
                {
                    this.tbId.Text = value;
                }
            }

        public string Initials
            {
                set
                {
                    this.tbInitials.Text = value;
                }
            }

        public string MaidenName
            {
                set
                {
                    this.tbMaidenName.Text = value;
                }
            }

        /// <summary>
        /// Writes to tbPrefixMaidenName, the right-hand box in the maiden-name row.
        /// </summary>
        public string MaidenNamePrefix
            {
                set
                {
                    this.tbPrefixMaidenName.Text = value;
                }
            }

        public string FamilyName
            {
                set
                {
                    this.tbFamilyName.Text = value;
                }
            }

        /// <summary>
        /// Writes to tbPrefixFamilyName, the right-hand box in the family-name row.
        /// </summary>
        public string FamilyNamePrefix
            {
                set
                {
                    this.tbPrefixFamilyName.Text = value;
                }
            }

        public string UsualName
            {
                set
                {
                    this.tbUsualName.Text = value;
                }
            }

        public string PhoneHome
            {
                set
                {
                    this.tbPhoneHome.Text = value;
                }
            }

        public string PhoneWork
            {
                set
                {
                    this.tbPhoneWork.Text = value;
                }
            }

        /// <summary>
        /// The insurance-tab properties fill tpInsurance, which is only visible once the user
        /// selects that tab. Setting them beforehand is still fine, because the boxes already
        /// exist.
        /// </summary>
        public string InsuranceCompanyCode
            {
                set
                {
                    this.tbInsComCode.Text = value;
                }
            }

        public string InsuranceCompanyName
            {
                set
                {
                    this.tbInsComName.Text = value;
                }
            }

        public string InsuranceCompanyPhoneNumber
            {
                set
                {
                    this.tbInsComPhoneNumber.Text = value;
                }
            }

        public string InsuranceCompanyAddressCity
            {
                set
                {
                    this.tbInsComAddressCity.Text = value;
                }
            }

        public string InsuranceCompanyAddressStreet
            {
                set
                {
                    this.tbInsComAddressStreet.Text = value;
                }
            }

        /// <summary>
        /// The insurer's house number has its own narrow box to the right of the street box,
        /// matching the layout of the patient's own address.
        /// </summary>
        public string InsuranceCompanyAddressHouseNumber
            {
                set
                {
                    this.tbInsComAddressHouseNumber.Text = value;
                }
            }

        public string InsuranceCompanyAddressZipCode
            {
                set
                {
                    this.tbInsComAddressZipCode.Text = value;
                }
            }

        public string PolicyNumber
            {
                set
                {
                    this.tbPolicyNumber.Text = value;
                }
            }

        /// <summary>
        /// The doctor-tab properties fill tpFamilyDoctor in the same way as the other tabs, one box
        /// per property.
        /// </summary>
        public string DoctorAddressCity
            {
                set
                {
                    this.tbDoctorAddressCity.Text = value;
                }
            }

        public string DoctorAddressStreet
            {
                set
                {
                    this.tbDoctorAddressStreet.Text = value;
                }
            }

        public string DoctorAddressHouseNumber
            {
                set
                {
                    this.tbDoctorAddressHouseNumber.Text = value;
                }
            }

        public string DoctorAddressZipCode
            {
                set
                {
                    this.tbDoctorAddressZipCode.Text = value;
                }
            }

        public string DoctorFamilyName
            {
                set
                {
                    this.tbDoctorFamilyName.Text = value;
                }
            }

        public string DoctorGender
            {
                set
                {
                    this.tbDoctorGender.Text = value;
                }
            }

        public string DoctorPhoneNumber
            {
                set
                {
                    this.tbDoctorPhoneNumber.Text = value;
                }
            }

        /// <summary>
        /// Fills the box labelled as initials on the doctor tab, not a full name.
        /// </summary>
        public string DoctorName
            {
                set
                {
                    this.tbDoctorName.Text = value;
                }
            }

        /// <summary>
        /// Every setter depends on the boxes that InitializeComponent creates here. Because the
        /// constructor always runs it, a property set right after construction never meets a null
        /// field.
        /// </summary>
        public FrmPatientInfo()
            {
                this.InitializeComponent();
            }

        /// <summary>
        /// Wired to btnClose.Click in InitializeComponent. Close raises the closing events; a form
        /// shown modelessly is then disposed, while one shown with ShowDialog is only hidden.
        /// </summary>
        private void btnClose_Click(object sender, EventArgs e)
            {
                this.Close();
            }

        /// <summary>
        /// Only sets Visible to false, and nothing in this class turns the button back on. The tab
        /// control keeps its size, so the strip at the bottom stays blank. The window can still be
        /// closed from its title bar.
        /// </summary>
        public void HideCloseButton()
            {
                this.btnClose.Visible = false;
            }

        /// <summary>
        /// components is disposed only during an explicit dispose and only when it is non-null. The
        /// base call then disposes the child controls held in Controls.
        /// </summary>
        protected override void Dispose(bool disposing)
            {
                if(disposing && this.components != null)
                    this.components.Dispose();
                base.Dispose(disposing);
            }

        /// <summary>
        /// Layout is suspended on the tab control, the three pages and the form while the controls
        /// are created and positioned, then resumed in one pass. PerformLayout on each page applies
        /// the AutoSize labels. Every text box is ReadOnly, so users can select and copy values but
        /// not edit them. The form uses a fixed tool-window border, has no maximize box, has a
        /// minimum size of 595 by 495, and opens centred on the screen.
        /// </summary>
        private void InitializeComponent()
            {
                this.btnClose = new Button();
                this.tcData = new TabControl();
                this.tpPatient = new TabPage();
                this.tbBirthPlace = new TextBox();
                this.lblBirthPlace = new Label();
                this.tbAddressPlace = new TextBox();
                this.lblAddressPlace = new Label();
                this.tbUsualName = new TextBox();
                this.lblUsualName = new Label();
                this.tbGender = new TextBox();
                this.lblGender = new Label();
                this.tbBirthDate = new TextBox();
                this.lblBirthDate = new Label();
                this.tbPhoneWork = new TextBox();
                this.lblPhoneWork = new Label();
                this.tbPhoneHome = new TextBox();
                this.lblPhoneHome = new Label();
                this.tbPrefixMaidenName = new TextBox();
                this.lblPrefixMaidenName = new Label();
                this.tbPrefixFamilyName = new TextBox();
                this.lblPrefixFamilyName = new Label();
                this.tbMaidenName = new TextBox();
                this.lblMaidenName = new Label();
                this.tbFamilyName = new TextBox();
                this.lblFamilyName = new Label();
                this.tbInitials = new TextBox();
                this.lblInitials = new Label();
                this.tbAddressZipCode = new TextBox();
                this.lblAddressZipCode = new Label();
                this.tbAddressHouseNumber = new TextBox();
                this.lblAddressHouseNumber = new Label();
                this.tbAddressStreet = new TextBox();
                this.lblAddressStreet = new Label();
                this.lblAddress = new Label();
                this.tbId = new TextBox();
                this.lblId = new Label();
                this.tpInsurance = new TabPage();
                this.tbInsComPhoneNumber = new TextBox();
                this.lblInsComPhoneNumber = new Label();
                this.tbPolicyNumber = new TextBox();
                this.lblPolicyNumber = new Label();
                this.lblInsComAddressHouseNumber = new Label();
                this.tbInsComAddressCity = new TextBox();
                this.lblInsComAddressCity = new Label();
                this.tbInsComAddressZipCode = new TextBox();
                this.lblInsComAddressZipCode = new Label();
                this.tbInsComAddressHouseNumber = new TextBox();
                this.tbInsComAddressStreet = new TextBox();
                this.lblInsComAddressStreet = new Label();
                this.tbInsComName = new TextBox();
                this.lblCompanyName = new Label();
                this.tbInsComCode = new TextBox();
                this.lblCompanyCode = new Label();
                this.tpFamilyDoctor = new TabPage();
                this.tbDoctorPhoneNumber = new TextBox();
                this.lblDoctorPhoneNumber = new Label();
                this.lblDoctorAddress = new Label();
                this.tbDoctorAddressCity = new TextBox();
                this.lblDoctorAddressCity = new Label();
                this.tbDoctorAddressZipCode = new TextBox();
                this.lblDoctorAddressZipCode = new Label();
                this.tbDoctorAddressHouseNumber = new TextBox();
                this.lblDoctorAddressHouseNumber = new Label();
                this.tbDoctorAddressStreet = new TextBox();
                this.lblDoctorAddressStreet = new Label();
                this.tbDoctorGender = new TextBox();
                this.lblDoctorGender = new Label();
                this.tbDoctorFamilyName = new TextBox();
                this.lblDoctorFamilyName = new Label();
                this.tbDoctorName = new TextBox();
                this.lblDoctorName = new Label();
                this.lblBSN = new Label();
                this.tbBSN = new TextBox();
                this.tcData.SuspendLayout();
                this.tpPatient.SuspendLayout();
                this.tpInsurance.SuspendLayout();
                this.tpFamilyDoctor.SuspendLayout();
                this.SuspendLayout();
                this.btnClose.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
                this.btnClose.Location = new System.Drawing.Point(485, 437);
                this.btnClose.Margin = new Padding(4);
                this.btnClose.Name = "btnClose";
                this.btnClose.Size = new System.Drawing.Size(100, 28);
                this.btnClose.TabIndex = 23;
                this.btnClose.Text = "Sluiten";
                this.btnClose.UseVisualStyleBackColor = true;
                this.btnClose.Click += new EventHandler(this.btnClose_Click);
                this.tcData.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
                this.tcData.Controls.Add(this.tpPatient);
                this.tcData.Controls.Add(this.tpInsurance);
                this.tcData.Controls.Add(this.tpFamilyDoctor);
                this.tcData.Location = new System.Drawing.Point(0, 0);
                this.tcData.Margin = new Padding(4);
                this.tcData.Name = "tcData";
                this.tcData.SelectedIndex = 0;
                this.tcData.Size = new System.Drawing.Size(589, 429);
                this.tcData.TabIndex = 34;
                this.tpPatient.Controls.Add(this.tbBSN);
                this.tpPatient.Controls.Add(this.lblBSN);
                this.tpPatient.Controls.Add(this.tbBirthPlace);
                this.tpPatient.Controls.Add(this.lblBirthPlace);
                this.tpPatient.Controls.Add(this.tbAddressPlace);
                this.tpPatient.Controls.Add(this.lblAddressPlace);
                this.tpPatient.Controls.Add(this.tbUsualName);
                this.tpPatient.Controls.Add(this.lblUsualName);
                this.tpPatient.Controls.Add(this.tbGender);
                this.tpPatient.Controls.Add(this.lblGender);
                this.tpPatient.Controls.Add(this.tbBirthDate);
                this.tpPatient.Controls.Add(this.lblBirthDate);
                this.tpPatient.Controls.Add(this.tbPhoneWork);
                this.tpPatient.Controls.Add(this.lblPhoneWork);
                this.tpPatient.Controls.Add(this.tbPhoneHome);
                this.tpPatient.Controls.Add(this.lblPhoneHome);
                this.tpPatient.Controls.Add(this.tbPrefixMaidenName);
                this.tpPatient.Controls.Add(this.lblPrefixMaidenName);
                this.tpPatient.Controls.Add(this.tbPrefixFamilyName);
                this.tpPatient.Controls.Add(this.lblPrefixFamilyName);
                this.tpPatient.Controls.Add(this.tbMaidenName);
                this.tpPatient.Controls.Add(this.lblMaidenName);
                this.tpPatient.Controls.Add(this.tbFamilyName);
                this.tpPatient.Controls.Add(this.lblFamilyName);
                this.tpPatient.Controls.Add(this.tbInitials);
                this.tpPatient.Controls.Add(this.lblInitials);
                this.tpPatient.Controls.Add(this.tbAddressZipCode);
                this.tpPatient.Controls.Add(this.lblAddressZipCode);
                this.tpPatient.Controls.Add(this.tbAddressHouseNumber);
                this.tpPatient.Controls.Add(this.lblAddressHouseNumber);
                this.tpPatient.Controls.Add(this.tbAddressStreet);
                this.tpPatient.Controls.Add(this.lblAddressStreet);
                this.tpPatient.Controls.Add(this.lblAddress);
                this.tpPatient.Controls.Add(this.tbId);
                this.tpPatient.Controls.Add(this.lblId);
                this.tpPatient.Location = new System.Drawing.Point(4, 25);
                this.tpPatient.Margin = new Padding(4);
                this.tpPatient.Name = "tpPatient";
                this.tpPatient.Padding = new Padding(4);
                this.tpPatient.Size = new System.Drawing.Size(581, 400);
                this.tpPatient.TabIndex = 0;
                this.tpPatient.Text = "Patiënt";
                this.tpPatient.UseVisualStyleBackColor = true;
                this.tbBirthPlace.Location = new System.Drawing.Point(431, 43);
                this.tbBirthPlace.Margin = new Padding(4);
                this.tbBirthPlace.Name = "tbBirthPlace";
                this.tbBirthPlace.ReadOnly = true;
                this.tbBirthPlace.Size = new System.Drawing.Size(121, 22);
                this.tbBirthPlace.TabIndex = 66;
                this.lblBirthPlace.AutoSize = true;
                this.lblBirthPlace.Location = new System.Drawing.Point(344, 47);
                this.lblBirthPlace.Margin = new Padding(4, 0, 4, 0);
                this.lblBirthPlace.Name = "lblBirthPlace";
                this.lblBirthPlace.Size = new System.Drawing.Size(77, 17);
                this.lblBirthPlace.TabIndex = 65;
                this.lblBirthPlace.Text = "Geb.plaats";
                this.lblBirthPlace.TextAlign = System.Drawing.ContentAlignment.TopRight;
                this.tbAddressPlace.Location = new System.Drawing.Point(107, 297);
                this.tbAddressPlace.Margin = new Padding(4);
                this.tbAddressPlace.Name = "tbAddressPlace";
                this.tbAddressPlace.ReadOnly = true;
                this.tbAddressPlace.Size = new System.Drawing.Size(285, 22);
                this.tbAddressPlace.TabIndex = 64;
                this.lblAddressPlace.AutoSize = true;
                this.lblAddressPlace.Location = new System.Drawing.Point(29, 301);
                this.lblAddressPlace.Margin = new Padding(4, 0, 4, 0);
                this.lblAddressPlace.Name = "lblAddressPlace";
                this.lblAddressPlace.Size = new System.Drawing.Size(47, 17);
                this.lblAddressPlace.TabIndex = 63;
                this.lblAddressPlace.Text = "Plaats";
                this.tbUsualName.Location = new System.Drawing.Point(431, 75);
                this.tbUsualName.Margin = new Padding(4);
                this.tbUsualName.Name = "tbUsualName";
                this.tbUsualName.ReadOnly = true;
                this.tbUsualName.Size = new System.Drawing.Size(121, 22);
                this.tbUsualName.TabIndex = 62;
                this.lblUsualName.AutoSize = true;
                this.lblUsualName.Location = new System.Drawing.Point(344, 79);
                this.lblUsualName.Margin = new Padding(4, 0, 4, 0);
                this.lblUsualName.Name = "lblUsualName";
                this.lblUsualName.Size = new System.Drawing.Size(77, 17);
                this.lblUsualName.TabIndex = 61;
                this.lblUsualName.Text = "Roepnaam";
                this.lblUsualName.TextAlign = System.Drawing.ContentAlignment.TopRight;
                this.tbGender.Location = new System.Drawing.Point(431, 11);
                this.tbGender.Margin = new Padding(4);
                this.tbGender.Name = "tbGender";
                this.tbGender.ReadOnly = true;
                this.tbGender.Size = new System.Drawing.Size(121, 22);
                this.tbGender.TabIndex = 60;
                this.lblGender.AutoSize = true;
                this.lblGender.Location = new System.Drawing.Point(357, 15);
                this.lblGender.Margin = new Padding(4, 0, 4, 0);
                this.lblGender.Name = "lblGender";
                this.lblGender.Size = new System.Drawing.Size(64, 17);
                this.lblGender.TabIndex = 59;
                this.lblGender.Text = "Geslacht";
                this.lblGender.TextAlign = System.Drawing.ContentAlignment.TopRight;
                this.tbBirthDate.Location = new System.Drawing.Point(107, 43);
                this.tbBirthDate.Margin = new Padding(4);
                this.tbBirthDate.Name = "tbBirthDate";
                this.tbBirthDate.ReadOnly = true;
                this.tbBirthDate.Size = new System.Drawing.Size(205, 22);
                this.tbBirthDate.TabIndex = 58;
                this.lblBirthDate.AutoSize = true;
                this.lblBirthDate.Location = new System.Drawing.Point(16, 47);
                this.lblBirthDate.Margin = new Padding(4, 0, 4, 0);
                this.lblBirthDate.Name = "lblBirthDate";
                this.lblBirthDate.Size = new System.Drawing.Size(78, 17);
                this.lblBirthDate.TabIndex = 57;
                this.lblBirthDate.Text = "Geb.datum";
                this.tbPhoneWork.Location = new System.Drawing.Point(107, 361);
                this.tbPhoneWork.Margin = new Padding(4);
                this.tbPhoneWork.Name = "tbPhoneWork";
                this.tbPhoneWork.ReadOnly = true;
                this.tbPhoneWork.Size = new System.Drawing.Size(285, 22);
                this.tbPhoneWork.TabIndex = 56;
                this.lblPhoneWork.AutoSize = true;
                this.lblPhoneWork.Location = new System.Drawing.Point(16, 365);
                this.lblPhoneWork.Margin = new Padding(4, 0, 4, 0);
                this.lblPhoneWork.Name = "lblPhoneWork";
                this.lblPhoneWork.Size = new System.Drawing.Size(71, 17);
                this.lblPhoneWork.TabIndex = 55;
                this.lblPhoneWork.Text = "Tel (werk)";
                this.tbPhoneHome.Location = new System.Drawing.Point(107, 329);
                this.tbPhoneHome.Margin = new Padding(4);
                this.tbPhoneHome.Name = "tbPhoneHome";
                this.tbPhoneHome.ReadOnly = true;
                this.tbPhoneHome.Size = new System.Drawing.Size(285, 22);
                this.tbPhoneHome.TabIndex = 54;
                this.lblPhoneHome.AutoSize = true;
                this.lblPhoneHome.Location = new System.Drawing.Point(16, 333);
                this.lblPhoneHome.Margin = new Padding(4, 0, 4, 0);
                this.lblPhoneHome.Name = "lblPhoneHome";
                this.lblPhoneHome.Size = new System.Drawing.Size(72, 17);
                this.lblPhoneHome.TabIndex = 53;
                this.lblPhoneHome.Text = "Tel (thuis)";
                this.tbPrefixMaidenName.Location = new System.Drawing.Point(431, 139);
                this.tbPrefixMaidenName.Margin = new Padding(4);
                this.tbPrefixMaidenName.Name = "tbPrefixMaidenName";
                this.tbPrefixMaidenName.ReadOnly = true;
                this.tbPrefixMaidenName.Size = new System.Drawing.Size(121, 22);
                this.tbPrefixMaidenName.TabIndex = 52;
                this.lblPrefixMaidenName.AutoSize = true;
                this.lblPrefixMaidenName.Location = new System.Drawing.Point(321, 143);
                this.lblPrefixMaidenName.Margin = new Padding(4, 0, 4, 0);
                this.lblPrefixMaidenName.Name = "lblPrefixMaidenName";
                this.lblPrefixMaidenName.Size = new System.Drawing.Size(102, 17);
                this.lblPrefixMaidenName.TabIndex = 51;
                this.lblPrefixMaidenName.Text = "voorvoegsel(s)";
                this.lblPrefixMaidenName.TextAlign = System.Drawing.ContentAlignment.TopRight;
                this.tbPrefixFamilyName.Location = new System.Drawing.Point(431, 107);
                this.tbPrefixFamilyName.Margin = new Padding(4);
                this.tbPrefixFamilyName.Name = "tbPrefixFamilyName";
                this.tbPrefixFamilyName.ReadOnly = true;
                this.tbPrefixFamilyName.Size = new System.Drawing.Size(121, 22);
                this.tbPrefixFamilyName.TabIndex = 50;
                this.lblPrefixFamilyName.AutoSize = true;
                this.lblPrefixFamilyName.Location = new System.Drawing.Point(321, 111);
                this.lblPrefixFamilyName.Margin = new Padding(4, 0, 4, 0);
                this.lblPrefixFamilyName.Name = "lblPrefixFamilyName";
                this.lblPrefixFamilyName.Size = new System.Drawing.Size(102, 17);
                this.lblPrefixFamilyName.TabIndex = 49;
                this.lblPrefixFamilyName.Text = "voorvoegsel(s)";
                this.lblPrefixFamilyName.TextAlign = System.Drawing.ContentAlignment.TopRight;
                this.tbMaidenName.Location = new System.Drawing.Point(107, 139);
                this.tbMaidenName.Margin = new Padding(4);
                this.tbMaidenName.Name = "tbMaidenName";
                this.tbMaidenName.ReadOnly = true;
                this.tbMaidenName.Size = new System.Drawing.Size(205, 22);
                this.tbMaidenName.TabIndex = 48;
                this.lblMaidenName.AutoSize = true;
                this.lblMaidenName.Location = new System.Drawing.Point(16, 143);
                this.lblMaidenName.Margin = new Padding(4, 0, 4, 0);
                this.lblMaidenName.Name = "lblMaidenName";
                this.lblMaidenName.Size = new System.Drawing.Size(79, 17);
                this.lblMaidenName.TabIndex = 47;
                this.lblMaidenName.Text = "Eigennaam";
                this.tbFamilyName.Location = new System.Drawing.Point(107, 107);
                this.tbFamilyName.Margin = new Padding(4);
                this.tbFamilyName.Name = "tbFamilyName";
                this.tbFamilyName.ReadOnly = true;
                this.tbFamilyName.Size = new System.Drawing.Size(205, 22);
                this.tbFamilyName.TabIndex = 46;
                this.lblFamilyName.AutoSize = true;
                this.lblFamilyName.Location = new System.Drawing.Point(16, 111);
                this.lblFamilyName.Margin = new Padding(4, 0, 4, 0);
                this.lblFamilyName.Name = "lblFamilyName";
                this.lblFamilyName.Size = new System.Drawing.Size(84, 17);
                this.lblFamilyName.TabIndex = 45;
                this.lblFamilyName.Text = "Achternaam";
                this.tbInitials.Location = new System.Drawing.Point(107, 75);
                this.tbInitials.Margin = new Padding(4);
                this.tbInitials.Name = "tbInitials";
                this.tbInitials.ReadOnly = true;
                this.tbInitials.Size = new System.Drawing.Size(205, 22);
                this.tbInitials.TabIndex = 44;
                this.lblInitials.AutoSize = true;
                this.lblInitials.Location = new System.Drawing.Point(16, 79);
                this.lblInitials.Margin = new Padding(4, 0, 4, 0);
                this.lblInitials.Name = "lblInitials";
                this.lblInitials.Size = new System.Drawing.Size(77, 17);
                this.lblInitials.TabIndex = 43;
                this.lblInitials.Text = "Voorletters";
                this.tbAddressZipCode.Location = new System.Drawing.Point(107, 265);
                this.tbAddressZipCode.Margin = new Padding(4);
                this.tbAddressZipCode.Name = "tbAddressZipCode";
                this.tbAddressZipCode.ReadOnly = true;
                this.tbAddressZipCode.Size = new System.Drawing.Size(285, 22);
                this.tbAddressZipCode.TabIndex = 42;
                this.lblAddressZipCode.AutoSize = true;
                this.lblAddressZipCode.Location = new System.Drawing.Point(29, 269);
                this.lblAddressZipCode.Margin = new Padding(4, 0, 4, 0);
                this.lblAddressZipCode.Name = "lblAddressZipCode";
                this.lblAddressZipCode.Size = new System.Drawing.Size(67, 17);
                this.lblAddressZipCode.TabIndex = 41;
                this.lblAddressZipCode.Text = "Postcode";
                this.tbAddressHouseNumber.Location = new System.Drawing.Point(431, 233);
                this.tbAddressHouseNumber.Margin = new Padding(4);
                this.tbAddressHouseNumber.Name = "tbAddressHouseNumber";
                this.tbAddressHouseNumber.ReadOnly = true;
                this.tbAddressHouseNumber.Size = new System.Drawing.Size(121, 22);
                this.tbAddressHouseNumber.TabIndex = 40;
                this.lblAddressHouseNumber.AutoSize = true;
                this.lblAddressHouseNumber.Location = new System.Drawing.Point(401, 237);
                this.lblAddressHouseNumber.Margin = new Padding(4, 0, 4, 0);
                this.lblAddressHouseNumber.Name = "lblAddressHouseNumber";
                this.lblAddressHouseNumber.Size = new System.Drawing.Size(21, 17);
                this.lblAddressHouseNumber.TabIndex = 39;
                this.lblAddressHouseNumber.Text = "nr";
                this.tbAddressStreet.Location = new System.Drawing.Point(107, 233);
                this.tbAddressStreet.Margin = new Padding(4);
                this.tbAddressStreet.Name = "tbAddressStreet";
                this.tbAddressStreet.ReadOnly = true;
                this.tbAddressStreet.Size = new System.Drawing.Size(285, 22);
                this.tbAddressStreet.TabIndex = 38;
                this.lblAddressStreet.AutoSize = true;
                this.lblAddressStreet.Location = new System.Drawing.Point(29, 237);
                this.lblAddressStreet.Margin = new Padding(4, 0, 4, 0);
                this.lblAddressStreet.Name = "lblAddressStreet";
                this.lblAddressStreet.Size = new System.Drawing.Size(46, 17);
                this.lblAddressStreet.TabIndex = 37;
                this.lblAddressStreet.Text = "Straat";
                this.lblAddress.AutoSize = true;
                this.lblAddress.Location = new System.Drawing.Point(16, 206);
                this.lblAddress.Margin = new Padding(4, 0, 4, 0);
                this.lblAddress.Name = "lblAddress";
                this.lblAddress.Size = new System.Drawing.Size(82, 17);
                this.lblAddress.TabIndex = 36;
                this.lblAddress.Text = "Hoofdadres";
                this.tbId.Location = new System.Drawing.Point(107, 11);
                this.tbId.Margin = new Padding(4);
                this.tbId.Name = "tbId";
                this.tbId.ReadOnly = true;
                this.tbId.Size = new System.Drawing.Size(205, 22);
                this.tbId.TabIndex = 35;
                this.lblId.AutoSize = true;
                this.lblId.Location = new System.Drawing.Point(16, 15);
                this.lblId.Margin = new Padding(4, 0, 4, 0);
                this.lblId.Name = "lblId";
                this.lblId.Size = new System.Drawing.Size(19, 17);
                this.lblId.TabIndex = 34;
                this.lblId.Text = "Id";
                this.tpInsurance.Controls.Add(this.tbInsComPhoneNumber);
                this.tpInsurance.Controls.Add(this.lblInsComPhoneNumber);
                this.tpInsurance.Controls.Add(this.tbPolicyNumber);
                this.tpInsurance.Controls.Add(this.lblPolicyNumber);
                this.tpInsurance.Controls.Add(this.lblInsComAddressHouseNumber);
                this.tpInsurance.Controls.Add(this.tbInsComAddressCity);
                this.tpInsurance.Controls.Add(this.lblInsComAddressCity);
                this.tpInsurance.Controls.Add(this.tbInsComAddressZipCode);
                this.tpInsurance.Controls.Add(this.lblInsComAddressZipCode);
                this.tpInsurance.Controls.Add(this.tbInsComAddressHouseNumber);
                this.tpInsurance.Controls.Add(this.tbInsComAddressStreet);
                this.tpInsurance.Controls.Add(this.lblInsComAddressStreet);
                this.tpInsurance.Controls.Add(this.tbInsComName);
                this.tpInsurance.Controls.Add(this.lblCompanyName);
                this.tpInsurance.Controls.Add(this.tbInsComCode);
                this.tpInsurance.Controls.Add(this.lblCompanyCode);
                this.tpInsurance.Location = new System.Drawing.Point(4, 25);
                this.tpInsurance.Margin = new Padding(4);
                this.tpInsurance.Name = "tpInsurance";
                this.tpInsurance.Padding = new Padding(4);
                this.tpInsurance.Size = new System.Drawing.Size(581, 380);
                this.tpInsurance.TabIndex = 1;
                this.tpInsurance.Text = "Verzekering";
                this.tpInsurance.UseVisualStyleBackColor = true;
                this.tbInsComPhoneNumber.Location = new System.Drawing.Point(143, 171);
                this.tbInsComPhoneNumber.Margin = new Padding(4);
                this.tbInsComPhoneNumber.Name = "tbInsComPhoneNumber";
                this.tbInsComPhoneNumber.ReadOnly = true;
                this.tbInsComPhoneNumber.Size = new System.Drawing.Size(253, 22);
                this.tbInsComPhoneNumber.TabIndex = 76;
                this.lblInsComPhoneNumber.AutoSize = true;
                this.lblInsComPhoneNumber.Location = new System.Drawing.Point(33, 175);
                this.lblInsComPhoneNumber.Margin = new Padding(4, 0, 4, 0);
                this.lblInsComPhoneNumber.Name = "lblInsComPhoneNumber";
                this.lblInsComPhoneNumber.Size = new System.Drawing.Size(64, 17);
                this.lblInsComPhoneNumber.TabIndex = 75;
                this.lblInsComPhoneNumber.Text = "Telefoon";
                this.tbPolicyNumber.Location = new System.Drawing.Point(143, 203);
                this.tbPolicyNumber.Margin = new Padding(4);
                this.tbPolicyNumber.Name = "tbPolicyNumber";
                this.tbPolicyNumber.ReadOnly = true;
                this.tbPolicyNumber.Size = new System.Drawing.Size(412, 22);
                this.tbPolicyNumber.TabIndex = 74;
                this.lblPolicyNumber.AutoSize = true;
                this.lblPolicyNumber.Location = new System.Drawing.Point(16, 207);
                this.lblPolicyNumber.Margin = new Padding(4, 0, 4, 0);
                this.lblPolicyNumber.Name = "lblPolicyNumber";
                this.lblPolicyNumber.Size = new System.Drawing.Size(89, 17);
                this.lblPolicyNumber.TabIndex = 73;
                this.lblPolicyNumber.Text = "Polisnummer";
                this.lblInsComAddressHouseNumber.AutoSize = true;
                this.lblInsComAddressHouseNumber.Location = new System.Drawing.Point(404, 79);
                this.lblInsComAddressHouseNumber.Margin = new Padding(4, 0, 4, 0);
                this.lblInsComAddressHouseNumber.Name = "lblInsComAddressHouseNumber";
                this.lblInsComAddressHouseNumber.Size = new System.Drawing.Size(21, 17);
                this.lblInsComAddressHouseNumber.TabIndex = 72;
                this.lblInsComAddressHouseNumber.Text = "nr";
                this.tbInsComAddressCity.Location = new System.Drawing.Point(143, 139);
                this.tbInsComAddressCity.Margin = new Padding(4);
                this.tbInsComAddressCity.Name = "tbInsComAddressCity";
                this.tbInsComAddressCity.ReadOnly = true;
                this.tbInsComAddressCity.Size = new System.Drawing.Size(253, 22);
                this.tbInsComAddressCity.TabIndex = 71;
                this.lblInsComAddressCity.AutoSize = true;
                this.lblInsComAddressCity.Location = new System.Drawing.Point(33, 143);
                this.lblInsComAddressCity.Margin = new Padding(4, 0, 4, 0);
                this.lblInsComAddressCity.Name = "lblInsComAddressCity";
                this.lblInsComAddressCity.Size = new System.Drawing.Size(47, 17);
                this.lblInsComAddressCity.TabIndex = 70;
                this.lblInsComAddressCity.Text = "Plaats";
                this.tbInsComAddressZipCode.Location = new System.Drawing.Point(143, 107);
                this.tbInsComAddressZipCode.Margin = new Padding(4);
                this.tbInsComAddressZipCode.Name = "tbInsComAddressZipCode";
                this.tbInsComAddressZipCode.ReadOnly = true;
                this.tbInsComAddressZipCode.Size = new System.Drawing.Size(253, 22);
                this.tbInsComAddressZipCode.TabIndex = 69;
                this.lblInsComAddressZipCode.AutoSize = true;
                this.lblInsComAddressZipCode.Location = new System.Drawing.Point(33, 111);
                this.lblInsComAddressZipCode.Margin = new Padding(4, 0, 4, 0);
                this.lblInsComAddressZipCode.Name = "lblInsComAddressZipCode";
                this.lblInsComAddressZipCode.Size = new System.Drawing.Size(67, 17);
                this.lblInsComAddressZipCode.TabIndex = 68;
                this.lblInsComAddressZipCode.Text = "Postcode";
                this.tbInsComAddressHouseNumber.Location = new System.Drawing.Point(433, 75);
                this.tbInsComAddressHouseNumber.Margin = new Padding(4);
                this.tbInsComAddressHouseNumber.Name = "tbInsComAddressHouseNumber";
                this.tbInsComAddressHouseNumber.ReadOnly = true;
                this.tbInsComAddressHouseNumber.Size = new System.Drawing.Size(121, 22);
                this.tbInsComAddressHouseNumber.TabIndex = 67;
                this.tbInsComAddressStreet.Location = new System.Drawing.Point(143, 75);
                this.tbInsComAddressStreet.Margin = new Padding(4);
                this.tbInsComAddressStreet.Name = "tbInsComAddressStreet";
                this.tbInsComAddressStreet.ReadOnly = true;
                this.tbInsComAddressStreet.Size = new System.Drawing.Size(253, 22);
                this.tbInsComAddressStreet.TabIndex = 66;
                this.lblInsComAddressStreet.AutoSize = true;
                this.lblInsComAddressStreet.Location = new System.Drawing.Point(33, 79);
                this.lblInsComAddressStreet.Margin = new Padding(4, 0, 4, 0);
                this.lblInsComAddressStreet.Name = "lblInsComAddressStreet";
                this.lblInsComAddressStreet.Size = new System.Drawing.Size(46, 17);
                this.lblInsComAddressStreet.TabIndex = 65;
                this.lblInsComAddressStreet.Text = "Straat";
                this.tbInsComName.Location = new System.Drawing.Point(143, 43);
                this.tbInsComName.Margin = new Padding(4);
                this.tbInsComName.Name = "tbInsComName";
                this.tbInsComName.ReadOnly = true;
                this.tbInsComName.Size = new System.Drawing.Size(412, 22);
                this.tbInsComName.TabIndex = 39;
                this.lblCompanyName.AutoSize = true;
                this.lblCompanyName.Location = new System.Drawing.Point(16, 47);
                this.lblCompanyName.Margin = new Padding(4, 0, 4, 0);
                this.lblCompanyName.Name = "lblCompanyName";
                this.lblCompanyName.Size = new System.Drawing.Size(104, 17);
                this.lblCompanyName.TabIndex = 38;
                this.lblCompanyName.Text = "Naam instelling";
                this.tbInsComCode.Location = new System.Drawing.Point(143, 11);
                this.tbInsComCode.Margin = new Padding(4);
                this.tbInsComCode.Name = "tbInsComCode";
                this.tbInsComCode.ReadOnly = true;
                this.tbInsComCode.Size = new System.Drawing.Size(412, 22);
                this.tbInsComCode.TabIndex = 37;
                this.lblCompanyCode.AutoSize = true;
                this.lblCompanyCode.Location = new System.Drawing.Point(16, 15);
                this.lblCompanyCode.Margin = new Padding(4, 0, 4, 0);
                this.lblCompanyCode.Name = "lblCompanyCode";
                this.lblCompanyCode.Size = new System.Drawing.Size(100, 17);
                this.lblCompanyCode.TabIndex = 36;
                this.lblCompanyCode.Text = "Code instelling";
                this.tpFamilyDoctor.Controls.Add(this.tbDoctorPhoneNumber);
                this.tpFamilyDoctor.Controls.Add(this.lblDoctorPhoneNumber);
                this.tpFamilyDoctor.Controls.Add(this.lblDoctorAddress);
                this.tpFamilyDoctor.Controls.Add(this.tbDoctorAddressCity);
                this.tpFamilyDoctor.Controls.Add(this.lblDoctorAddressCity);
                this.tpFamilyDoctor.Controls.Add(this.tbDoctorAddressZipCode);
                this.tpFamilyDoctor.Controls.Add(this.lblDoctorAddressZipCode);
                this.tpFamilyDoctor.Controls.Add(this.tbDoctorAddressHouseNumber);
                this.tpFamilyDoctor.Controls.Add(this.lblDoctorAddressHouseNumber);
                this.tpFamilyDoctor.Controls.Add(this.tbDoctorAddressStreet);
                this.tpFamilyDoctor.Controls.Add(this.lblDoctorAddressStreet);
                this.tpFamilyDoctor.Controls.Add(this.tbDoctorGender);
                this.tpFamilyDoctor.Controls.Add(this.lblDoctorGender);
                this.tpFamilyDoctor.Controls.Add(this.tbDoctorFamilyName);
                this.tpFamilyDoctor.Controls.Add(this.lblDoctorFamilyName);
                this.tpFamilyDoctor.Controls.Add(this.tbDoctorName);
                this.tpFamilyDoctor.Controls.Add(this.lblDoctorName);
                this.tpFamilyDoctor.Location = new System.Drawing.Point(4, 25);
                this.tpFamilyDoctor.Margin = new Padding(4);
                this.tpFamilyDoctor.Name = "tpFamilyDoctor";
                this.tpFamilyDoctor.Padding = new Padding(4);
                this.tpFamilyDoctor.Size = new System.Drawing.Size(581, 380);
                this.tpFamilyDoctor.TabIndex = 2;
                this.tpFamilyDoctor.Text = "Huisarts";
                this.tpFamilyDoctor.UseVisualStyleBackColor = true;
                this.tbDoctorPhoneNumber.Location = new System.Drawing.Point(107, 203);
                this.tbDoctorPhoneNumber.Margin = new Padding(4);
                this.tbDoctorPhoneNumber.Name = "tbDoctorPhoneNumber";
                this.tbDoctorPhoneNumber.ReadOnly = true;
                this.tbDoctorPhoneNumber.Size = new System.Drawing.Size(285, 22);
                this.tbDoctorPhoneNumber.TabIndex = 76;
                this.lblDoctorPhoneNumber.AutoSize = true;
                this.lblDoctorPhoneNumber.Location = new System.Drawing.Point(29, 207);
                this.lblDoctorPhoneNumber.Margin = new Padding(4, 0, 4, 0);
                this.lblDoctorPhoneNumber.Name = "lblDoctorPhoneNumber";
                this.lblDoctorPhoneNumber.Size = new System.Drawing.Size(64, 17);
                this.lblDoctorPhoneNumber.TabIndex = 75;
                this.lblDoctorPhoneNumber.Text = "Telefoon";
                this.lblDoctorAddress.AutoSize = true;
                this.lblDoctorAddress.Location = new System.Drawing.Point(16, 79);
                this.lblDoctorAddress.Margin = new Padding(4, 0, 4, 0);
                this.lblDoctorAddress.Name = "lblDoctorAddress";
                this.lblDoctorAddress.Size = new System.Drawing.Size(45, 17);
                this.lblDoctorAddress.TabIndex = 74;
                this.lblDoctorAddress.Text = "Adres";
                this.tbDoctorAddressCity.Location = new System.Drawing.Point(107, 171);
                this.tbDoctorAddressCity.Margin = new Padding(4);
                this.tbDoctorAddressCity.Name = "tbDoctorAddressCity";
                this.tbDoctorAddressCity.ReadOnly = true;
                this.tbDoctorAddressCity.Size = new System.Drawing.Size(285, 22);
                this.tbDoctorAddressCity.TabIndex = 72;
                this.lblDoctorAddressCity.AutoSize = true;
                this.lblDoctorAddressCity.Location = new System.Drawing.Point(29, 175);
                this.lblDoctorAddressCity.Margin = new Padding(4, 0, 4, 0);
                this.lblDoctorAddressCity.Name = "lblDoctorAddressCity";
                this.lblDoctorAddressCity.Size = new System.Drawing.Size(47, 17);
                this.lblDoctorAddressCity.TabIndex = 71;
                this.lblDoctorAddressCity.Text = "Plaats";
                this.tbDoctorAddressZipCode.Location = new System.Drawing.Point(107, 139);
                this.tbDoctorAddressZipCode.Margin = new Padding(4);
                this.tbDoctorAddressZipCode.Name = "tbDoctorAddressZipCode";
                this.tbDoctorAddressZipCode.ReadOnly = true;
                this.tbDoctorAddressZipCode.Size = new System.Drawing.Size(285, 22);
                this.tbDoctorAddressZipCode.TabIndex = 70;
                this.lblDoctorAddressZipCode.AutoSize = true;
                this.lblDoctorAddressZipCode.Location = new System.Drawing.Point(29, 143);
                this.lblDoctorAddressZipCode.Margin = new Padding(4, 0, 4, 0);
                this.lblDoctorAddressZipCode.Name = "lblDoctorAddressZipCode";
                this.lblDoctorAddressZipCode.Size = new System.Drawing.Size(67, 17);
                this.lblDoctorAddressZipCode.TabIndex = 69;
                this.lblDoctorAddressZipCode.Text = "Postcode";
                this.tbDoctorAddressHouseNumber.Location = new System.Drawing.Point(431, 107);
                this.tbDoctorAddressHouseNumber.Margin = new Padding(4);
                this.tbDoctorAddressHouseNumber.Name = "tbDoctorAddressHouseNumber";
                this.tbDoctorAddressHouseNumber.ReadOnly = true;
                this.tbDoctorAddressHouseNumber.Size = new System.Drawing.Size(121, 22);
                this.tbDoctorAddressHouseNumber.TabIndex = 68;
                this.lblDoctorAddressHouseNumber.AutoSize = true;
                this.lblDoctorAddressHouseNumber.Location = new System.Drawing.Point(401, 111);
                this.lblDoctorAddressHouseNumber.Margin = new Padding(4, 0, 4, 0);
                this.lblDoctorAddressHouseNumber.Name = "lblDoctorAddressHouseNumber";
                this.lblDoctorAddressHouseNumber.Size = new System.Drawing.Size(21, 17);
                this.lblDoctorAddressHouseNumber.TabIndex = 67;
                this.lblDoctorAddressHouseNumber.Text = "nr";
                this.tbDoctorAddressStreet.Location = new System.Drawing.Point(107, 107);
                this.tbDoctorAddressStreet.Margin = new Padding(4);
                this.tbDoctorAddressStreet.Name = "tbDoctorAddressStreet";
                this.tbDoctorAddressStreet.ReadOnly = true;
                this.tbDoctorAddressStreet.Size = new System.Drawing.Size(285, 22);
                this.tbDoctorAddressStreet.TabIndex = 66;
                this.lblDoctorAddressStreet.AutoSize = true;
                this.lblDoctorAddressStreet.Location = new System.Drawing.Point(29, 111);
                this.lblDoctorAddressStreet.Margin = new Padding(4, 0, 4, 0);
                this.lblDoctorAddressStreet.Name = "lblDoctorAddressStreet";
                this.lblDoctorAddressStreet.Size = new System.Drawing.Size(46, 17);
                this.lblDoctorAddressStreet.TabIndex = 65;
                this.lblDoctorAddressStreet.Text = "Straat";
                this.tbDoctorGender.Location = new System.Drawing.Point(429, 11);
                this.tbDoctorGender.Margin = new Padding(4);
                this.tbDoctorGender.Name = "tbDoctorGender";
                this.tbDoctorGender.ReadOnly = true;
                this.tbDoctorGender.Size = new System.Drawing.Size(123, 22);
                this.tbDoctorGender.TabIndex = 62;
                this.lblDoctorGender.AutoSize = true;
                this.lblDoctorGender.Location = new System.Drawing.Point(356, 15);
                this.lblDoctorGender.Margin = new Padding(4, 0, 4, 0);
                this.lblDoctorGender.Name = "lblDoctorGender";
                this.lblDoctorGender.Size = new System.Drawing.Size(64, 17);
                this.lblDoctorGender.TabIndex = 61;
                this.lblDoctorGender.Text = "Geslacht";
                this.lblDoctorGender.TextAlign = System.Drawing.ContentAlignment.TopRight;
                this.tbDoctorFamilyName.Location = new System.Drawing.Point(107, 43);
                this.tbDoctorFamilyName.Margin = new Padding(4);
                this.tbDoctorFamilyName.Name = "tbDoctorFamilyName";
                this.tbDoctorFamilyName.ReadOnly = true;
                this.tbDoctorFamilyName.Size = new System.Drawing.Size(445, 22);
                this.tbDoctorFamilyName.TabIndex = 50;
                this.lblDoctorFamilyName.AutoSize = true;
                this.lblDoctorFamilyName.Location = new System.Drawing.Point(16, 47);
                this.lblDoctorFamilyName.Margin = new Padding(4, 0, 4, 0);
                this.lblDoctorFamilyName.Name = "lblDoctorFamilyName";
                this.lblDoctorFamilyName.Size = new System.Drawing.Size(84, 17);
                this.lblDoctorFamilyName.TabIndex = 49;
                this.lblDoctorFamilyName.Text = "Achternaam";
                this.tbDoctorName.Location = new System.Drawing.Point(107, 11);
                this.tbDoctorName.Margin = new Padding(4);
                this.tbDoctorName.Name = "tbDoctorName";
                this.tbDoctorName.ReadOnly = true;
                this.tbDoctorName.Size = new System.Drawing.Size(240, 22);
                this.tbDoctorName.TabIndex = 48;
                this.lblDoctorName.AutoSize = true;
                this.lblDoctorName.Location = new System.Drawing.Point(16, 15);
                this.lblDoctorName.Margin = new Padding(4, 0, 4, 0);
                this.lblDoctorName.Name = "lblDoctorName";
                this.lblDoctorName.Size = new System.Drawing.Size(77, 17);
                this.lblDoctorName.TabIndex = 47;
                this.lblDoctorName.Text = "Voorletters";
                this.lblBSN.AutoSize = true;
                this.lblBSN.Location = new System.Drawing.Point(16, 175);
                this.lblBSN.Name = "lblBSN";
                this.lblBSN.Size = new System.Drawing.Size(36, 17);
                this.lblBSN.TabIndex = 67;
                this.lblBSN.Text = "BSN";
                this.tbBSN.Location = new System.Drawing.Point(107, 172);
                this.tbBSN.Name = "tbBSN";
                this.tbBSN.ReadOnly = true;
                this.tbBSN.Size = new System.Drawing.Size(205, 22);
                this.tbBSN.TabIndex = 68;
                this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
                this.AutoScaleMode = AutoScaleMode.Font;
                this.ClientSize = new System.Drawing.Size(589, 469);
                this.Controls.Add(this.tcData);
                this.Controls.Add(this.btnClose);
                this.FormBorderStyle = FormBorderStyle.FixedToolWindow;
                this.Margin = new Padding(4);
                this.MaximizeBox = false;
                this.MinimumSize = new System.Drawing.Size(595, 495);
                this.Name = "FrmPatientInfo";
                this.StartPosition = FormStartPosition.CenterScreen;
                this.Text = "Patient data";
                this.tcData.ResumeLayout(false);
                this.tpPatient.ResumeLayout(false);
                this.tpPatient.PerformLayout();
                this.tpInsurance.ResumeLayout(false);
                this.tpInsurance.PerformLayout();
                this.tpFamilyDoctor.ResumeLayout(false);
                this.tpFamilyDoctor.PerformLayout();
                this.ResumeLayout(false);
            }
        }
}
