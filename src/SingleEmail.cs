/*
 * Lets the user pick which address one patient's letter goes to: the stored primary or secondary
 * address, shown in disabled boxes, or a typed alternative. GetEmail returns the text beside
 * whichever radio button is checked. A red mark appears beside the checked option when
 * PersonEmail.IsValid rejects its text. Each radio handler and the alternative box's TextChanged
 * keep that mark current. Init stores the helper and selects primary, and ShowUpdatedResults then
 * fills the boxes from the helper's single PersonEmail.
 */
using System.Windows.Forms;
using Velneto.RISr2.r2Common.ControlIntercept;
using Velneto.RISr2.r2Common.Controls;

namespace Qualerex.MassScheduling.Common.UI
{
    public partial class SingleEmail : UserControl
    {
        #region Memebers

        UltraToolTipR2 tooltipper;
        DistributeMassSchedulingCallInLettersHelper helper;

        #endregion Memebers

        #region Ctor

        public SingleEmail()
        {
            InitializeComponent();
        }

        #endregion Ctor
        
        #region Public Members

        /// <summary>
        /// Returns the selected option's text without validating it, or an empty string if no
        /// option is checked.
        /// </summary>
        public string GetEmail()
        {
            if (rbPrimary.Checked) return txtPrimary.Text;
            if (rbSecondary.Checked) return txtSecondary.Text;
            if (rbAlternative.Checked) return txtAlternative.Text;
            return "";
        }

        /// <summary>
        /// Null or empty addresses become empty text. Clearing the alternative box fires
        /// txtAlternative_TextChanged, which refreshes that box's own mark. Here only the primary
        /// and secondary marks are set, each shown just when its button is checked and its text
        /// fails IsValid.
        /// </summary>
        private void SetMails(string primary, string secondary)
        {
            txtPrimary.Text = string.IsNullOrEmpty(primary) ? "" : primary;
            txtSecondary.Text = string.IsNullOrEmpty(secondary) ? "" : secondary;
            txtAlternative.Text = "";

            lblInvalidPrimary.Visible = rbPrimary.Checked ? !PersonEmail.IsValid(txtPrimary.Text) : false;
            lblInvalidSecondary.Visible = rbSecondary.Checked ? !PersonEmail.IsValid(txtSecondary.Text) : false;
        }

        public void Init(DistributeMassSchedulingCallInLettersHelper _helper)
        {
            helper = _helper;

            rbPrimary.Checked = true;
            // The chained assignment sets the other two buttons and their marks to false.
            rbSecondary.Checked = lblInvalidSecondary.Visible = rbAlternative.Checked = lblInvalidAlternative.Visible = false;
            rbSecondary.Checked = false;

            setToolTipsAndTranslate();   
        }        

        private void setToolTipsAndTranslate()
        {
            tooltipper = new UltraToolTipR2(ultraToolTipManager);
            tooltipper.AddToolTip(rbPrimary, "Select Email Address", "Primary email address for this patient.");
            tooltipper.AddToolTip(txtPrimary, "Select Email Address", "Primary email address for this patient.");

            tooltipper.AddToolTip(rbSecondary, "Select Email Address", "Secondary email address for this patient.");
            tooltipper.AddToolTip(txtSecondary, "Select Email Address", "Secondary email address for this patient.");

            tooltipper.AddToolTip(rbAlternative, "Select Email Address", "Insert email address for invitation letter distribution.");
            tooltipper.AddToolTip(txtAlternative, "Select Email Address", "Insert email address for invitation letter distribution.");

            rbPrimary.Text = GUIIntercept.ApplyTranslation("Primary email");
            rbSecondary.Text = GUIIntercept.ApplyTranslation("Secondary email");
            rbAlternative.Text = GUIIntercept.ApplyTranslation("Alternative email");
        }

        /// <summary>
        /// Each radio handler runs on both check and uncheck, so a mark is hidden as soon as its
        /// option is deselected.
        /// </summary>
        private void rbPrimary_CheckedChanged(object sender, System.EventArgs e)
        {
            lblInvalidPrimary.Visible = rbPrimary.Checked && !PersonEmail.IsValid(txtPrimary.Text);
        }

        private void rbSecondary_CheckedChanged(object sender, System.EventArgs e)
        {
            lblInvalidSecondary.Visible = rbSecondary.Checked && !PersonEmail.IsValid(txtSecondary.Text);
        }

        private void rbAlternative_CheckedChanged(object sender, System.EventArgs e)
        {
            lblInvalidAlternative.Visible = rbAlternative.Checked && !PersonEmail.IsValid(txtAlternative.Text);
        }

        /// <summary>
        /// Clicking the box selects the alternative option, so the typed text is what GetEmail
        /// returns.
        /// </summary>
        private void txtAlternative_Click(object sender, System.EventArgs e)
        {
            rbAlternative.Checked = true;
        }

        /// <summary>
        /// Rechecks on every edit, but shows the mark only while the alternative option is checked.
        /// </summary>
        private void txtAlternative_TextChanged(object sender, System.EventArgs e)
        {
            lblInvalidAlternative.Visible = rbAlternative.Checked && !PersonEmail.IsValid(txtAlternative.Text);
        }

        /// <summary>
        /// If the helper returns no single PersonEmail, both stored boxes are blanked.
        /// </summary>
        public void ShowUpdatedResults()
        {
            PersonEmail pMail = helper.GetSinglePersonEmail();
            
            if(pMail != null)
            {
                SetMails(pMail.PrimaryEmail, pMail.SecondaryEmail);
            }
            else
            {
                SetMails("", "");
            }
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
}
