/*
 * Lets the user choose whether patients' primary or secondary addresses are used, and shows how
 * many patients have an invalid address in that field. Checking a radio button sets the static
 * PersonEmail.PersonMailType, which drives every PersonEmail's ActiveMail and IsProblematic. It
 * then asks the helper to recount and refreshes the note. The Modify and Deselect links pass the
 * problem patients to a fix dialog or to the helper, then recount the same way. Init must run
 * before any handler, because each handler uses the stored helper.
 */
using System;
using System.Windows.Forms;
using Velneto.RISr2.Datastore.WebReference;
using Velneto.RISr2.r2Common.ControlIntercept;
using Velneto.RISr2.r2Common.Controls;

namespace Qualerex.MassScheduling.Common.UI
{
    public partial class MultiEmail : UserControl
    {   
        #region Memebers

        UltraToolTipR2 tooltipper;
        /// <summary>
        /// Set in Init from whether the helper has a DeselectMethod, and decides whether the
        /// Deselect link may appear.
        /// </summary>
        bool lblDeselectCanBeVisible;
        DistributeMassSchedulingCallInLettersHelper helper;

        #endregion Memebers

        #region Ctor

        public MultiEmail()
        {
            InitializeComponent();
        }

        #endregion Ctor

        #region Private Methods

        /// <summary>
        /// Zero clears the note and hides both links. Otherwise, for example, 3 yields "* Note:
        /// There are 3 patients with invalid email addresses" after translation, shows Modify, and
        /// shows Deselect only when it is allowed.
        /// </summary>
        private void SetProblematicMailsNum(int problematicEmailNum)
        {
            if (problematicEmailNum == 0)
            {
                lblInvalidMail.Text = "";
                lblDeselect.Visible = lblModify.Visible = false;
            }
            else
            {
                lblInvalidMail.Text = string.Format(GUIIntercept.ApplyTranslation("* Note: There are {0} patients with invalid email addresses"), problematicEmailNum.ToString());
                lblModify.Visible = true;
                lblDeselect.Visible = lblDeselectCanBeVisible;
            }
        }

        #endregion Private Methods

        #region Events Handling

        /// <summary>
        /// Wired only to rbPrimary, but both buttons share a panel, so checking either one flips
        /// rbPrimary and fires this. The mail type is set first so that every PersonEmail answers
        /// for the chosen field when the helper recounts.
        /// </summary>
        private void rb_CheckedChanged(object sender, EventArgs e)
        {
            PersonEmail.PersonMailType = rbPrimary.Checked ? MailType.Primary : MailType.Secondary;
            helper.calcProblematicPatientEmails();
            SetProblematicMailsNum(helper.ProblemticEmailNum);
        }

        #endregion Events Handling

        #region Public Members

        /// <summary>
        /// Stores the helper before checking rbPrimary, because that check can fire
        /// rb_CheckedChanged, which recounts through the helper.
        /// </summary>
        public void Init(DistributeMassSchedulingCallInLettersHelper _helper)
        {
            helper = _helper;

            PersonEmail.PersonMailType = MailType.Primary;
            rbPrimary.Checked = true;
            lblDeselectCanBeVisible = helper.DeselectMethod != null;

            setToolTipsAndTranslate();
        }

        private void setToolTipsAndTranslate()
        {
            tooltipper = new UltraToolTipR2(ultraToolTipManager);
            tooltipper.AddToolTip(rbPrimary, "Select Email Address", "The primary email address will be used for distribution.");
            tooltipper.AddToolTip(rbSecondary, "Select Email Address", "The secondary email address will be used for distribution.");
            tooltipper.AddToolTip(lblDeselect, "Remove Patients", "Removes from the list all patients with invalid emails.");
            tooltipper.AddToolTip(lblModify, "Modify Invalid Emails", "Opens a window for modifying invalid emails.");

            rbPrimary.Text = GUIIntercept.ApplyTranslation(rbPrimary.Text);
            rbSecondary.Text = GUIIntercept.ApplyTranslation(rbSecondary.Text);
        }

        private void lblModify_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // A modally shown form is not disposed when it closes, so it is disposed here, and the
            // recount then picks up any edits.
            FixEmailForm frm = new FixEmailForm(helper.GetProblematicPatients());
            frm.ShowDialog();
            frm.Dispose();
            helper.calcProblematicPatientEmails();
            SetProblematicMailsNum(helper.ProblemticEmailNum);
        }

        private void lblDeselect_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Recounts so the note reflects the patients that remain.
            helper.deselecProblematic();
            helper.calcProblematicPatientEmails();
            SetProblematicMailsNum(helper.ProblemticEmailNum);
        }
                
        /// <summary>
        /// Redisplays the helper's current count without recounting.
        /// </summary>
        public void ShowUpdatedResults()
        {
            SetProblematicMailsNum(helper.ProblemticEmailNum);
        }

        public DistributeMassSchedulingCallInLettersHelper Helper
        {
            get
            {
                return helper;
            }
        }

        #endregion Public Members
    }

    public class PersonEmail
    {
        public PersonEmail(decimal person_key, string patient_id, string first, string last, string primary, string secondary)
        {
            PersonKey = person_key;
            PatientId = patient_id;
            FirstName = first;
            LastName = last;
            SecondaryEmail = secondary;
            PrimaryEmail = primary;
        }

        #region Properties

        /// <summary>
        /// Static, so one setting switches ActiveMail for every instance at once.
        /// </summary>
        static public MailType PersonMailType { get; set; }

        public string PatientId { get; set; }

        public string FirstName { get; set; }

        public string LastName { get; set; }

        public decimal PersonKey { get; set; }

        public string PrimaryEmail { get; set; }

        public string SecondaryEmail { get; set; }

        public string ActiveMail
        {
            get
            {
                return PersonMailType == MailType.Primary ? PrimaryEmail : SecondaryEmail;
            }
        }

        public bool IsProblematic
        {
            get
            {
                return !IsValid(ActiveMail);
            }
        }

        #endregion Properties

        #region Static Methods
        public static bool IsValid(string email)
        {
            System.Text.RegularExpressions.Regex objRegExp = new System.Text.RegularExpressions.Regex(@"^[a-zA-Z0-9._%-]+@[a-zA-Z0-9.-]+\.[a-zA-Z]+$");
            System.Text.RegularExpressions.Match match = objRegExp.Match(email);
            return match.Success;
        }
        #endregion
    }

    public enum MailType {Primary, Secondary};
}
