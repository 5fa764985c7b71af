/*
 * Lets the user choose how call-in letters go out, by printer or by email, and shows the matching
 * sub-control below the selector. Init builds a DistributeMassSchedulingCallInLettersHelper, which
 * loads the recipients' addresses, and then binds the method list. After that, each selection
 * change or CheckedChanged call reruns refresh, which puts one child into DistributionPanel: the
 * print control, a single-recipient email control or a multi-recipient email control. The print
 * control is created once and kept. The email controls are rebuilt only when the Helper instance
 * changes. Callers read DeliveryMethod, SendTo, Copies and ContainInvalidMails after the user
 * confirms.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Data.SqlClient;
using Velneto.RISr2.r2Common.Controls;
using Velneto.RISr2.UI.Utils;
using Velneto.RISr2.r2Common.ControlIntercept;
using Velneto.RISr2.Datastore;
using Velneto.RISr2.Configuration;

using Velneto.RISr2.r2Common.Utils;
using Velneto.RISr2.Web.Security.Common;

namespace Qualerex.MassScheduling.Common.UI
{
    public class DistributeMassSchedulingCallInLettersControl : System.Windows.Forms.UserControl
    {
        #region Members
        private UltraToolTipR2 tooltipper;
        private PrintControl printControl;
        private MultiEmail multiEmailControl;
        private SingleEmail singleEmailControl;
        private System.Windows.Forms.ComboBox cbDistributionMethod;
        private System.Windows.Forms.Label lblDeliveryMethod;
        private System.Windows.Forms.Panel DistributePanelTitle;
        private Infragistics.Win.UltraWinToolTip.UltraToolTipManager ultraToolTipManager;

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Panel DistributionPanel;
        #endregion Members

        #region C'tor

        public DistributeMassSchedulingCallInLettersControl()
        {
            InitializeComponent();
        }

        #endregion
        #region helpers

        #region populate delivery method
        /// <summary>
        /// Binds the two configured method keys to the combo box, stored by key and shown by name.
        /// The printer entry is added first, and the selection handler treats index 0 as print, so
        /// this add order matters. If both configured keys are equal, Dictionary.Add throws
        /// ArgumentException.
        /// </summary>
        private void PopulateDeliveryMethod()
        {
            Dictionary<int, string> dict = new Dictionary<int, string>();
            dict.Add(((SystemConfiguration)GUIConfiguration.getInstance()).PrintDeliveryMethodKey, "Printer");
            dict.Add(((SystemConfiguration)GUIConfiguration.getInstance()).EmailDeliveryMethodKey, "EMail");
            // Binding can raise SelectedIndexChanged, and its handler reads Helper, so Helper must
            // already be set when this runs.
            this.cbDistributionMethod.DataSource = new BindingSource(dict, null);
            this.cbDistributionMethod.DisplayMember = "Value";
            this.cbDistributionMethod.ValueMember = "Key";
            cbDistributionMethod.Select(0, 1);
        }
        #endregion
        #endregion
        #region Public Properties

        /// <summary>
        /// Unboxes the selected configured key. Before Init binds the list, SelectedValue is null
        /// and the cast throws.
        /// </summary>
        public int DeliveryMethod
        {
            get
            {
                return (int)cbDistributionMethod.SelectedValue;
            }

        }


        public string PrinterName
        {
            get { return printControl.PrinterName; }
        }

        public int Copies
        {
            get { return printControl.Copies; }
        }

        /// <summary>
        /// Forwards to Helper, so it works only after Init.
        /// </summary>
        public decimal[] GetValidatedMailsSPSDistributionInfo()
        {
            return Helper.GetValidatedMailsSPSDistributionInfo();
        }

        /// <summary>
        /// Returns an empty string until refresh has created the single-email control.
        /// </summary>
        public string GetSingleEmail()
        {
            if (singleEmailControl != null)
            {
                return singleEmailControl.GetEmail();
            }
            else
            {
                return "";
            }
        }

        /// <summary>
        /// Gives the distribution target. When printing it is the printer name. With one recipient
        /// it is the address typed into the single-email control. Otherwise it is the word PRIMARY
        /// or SECONDARY, chosen by the static PersonEmail.PersonMailType.
        /// </summary>
        public string SendTo
        {
            get
            {
                if (IsPrint)
                {
                    return PrinterName;
                }
                else
                {
                    if (IsSingle)
                    {
                        return GetSingleEmail();
                    }
                    else
                    {
                        return PersonEmail.PersonMailType == MailType.Primary ? "PRIMARY" : "SECONDARY";
                    }
                }
            }

        }

        /// <summary>
        /// Recreated by each Init call. refresh compares each email control's Helper with this
        /// reference to decide whether to rebuild that control.
        /// </summary>
        public DistributeMassSchedulingCallInLettersHelper Helper
        {

            get;
            private set;
        }
        #endregion

        #region publi methods
        /// <summary>
        /// Must run before any other member that uses Helper. The order is: translate the label,
        /// build the helper (which loads the emails), hook the optional deselect callback,
        /// optionally select every loaded recipient, and only then bind the method list, so the
        /// first refresh sees the final selection.
        /// </summary>
        public void Init(List<decimal> keys, PatientEmailsLevel level, dlgDeselectPatients deselectPatientsMethod, bool selectAll)
        {
            setToolTipsAndTranslate();
            Helper = new DistributeMassSchedulingCallInLettersHelper(keys, level);
            if (deselectPatientsMethod != null)
            {
                Helper.DeselectMethod += deselectPatientsMethod;
            }
            if (selectAll)
            {
                Helper.SelectAllPatients();
            }
            this.PopulateDeliveryMethod();
        }

        public void setToolTipsAndTranslate()
        {
            tooltipper = new UltraToolTipR2(ultraToolTipManager);

            tooltipper.AddToolTip(cbDistributionMethod, "Distribution Method", "Select distribution method.");
            this.lblDeliveryMethod.Text = GUIIntercept.ApplyTranslation(this.lblDeliveryMethod.Text);
        }

        /// <summary>
        /// Set only by the selection handler; it is true when the first (printer) entry is chosen.
        /// </summary>
        public bool IsPrint { get; private set; }

        public bool IsSingle { get; private set; }

        /// <summary>
        /// Print never blocks. With several recipients this is true while the helper still counts
        /// any problematic address. With one recipient it checks the address currently in the
        /// single-email control, so an edit there is what counts.
        /// </summary>
        public bool ContainInvalidMails
        {
            get
            {
                //if its a print list then its always fine for posting
                if (IsPrint)
                {
                    return false;
                }

                //multiple emails - two option. 1 - no problematic emails. return false; 2 - invalid emails return true
                else if (!Helper.IsSingle)
                {
                    if (Helper.ProblemticEmailNum == 0)
                    {
                        return false;

                    }
                    return true;
                }

                //single email - two option. 1 - valid emails. return false; 2 - invalid emails return true
                else
                {
                    if (PersonEmail.IsValid(GetSingleEmail()))
                    {
                        return false;

                    }
                    return true;
                }
            }

        }

        /// <summary>
        /// AddPatients clears the old selection first, so these keys become the whole selection.
        /// The panel is then rebuilt for a single or a multiple selection.
        /// </summary>
        public void CheckedChanged(List<decimal> keys)
        {
            Helper.AddPatients(keys);
            refresh(Helper.IsSingle);
        }

        /// <summary>
        /// Leaves exactly one child in DistributionPanel. Clearing the panel only detaches
        /// controls; the children stay in fields and are disposed in Dispose.
        /// </summary>
        private void refresh(bool isSingle)
        {
            IsSingle = isSingle;
            if (IsPrint) //print - need linked controls but the refresh is without the map, dictionaries and the helper.
            {
                DistributionPanel.Controls.Clear();
                if (printControl == null)
                {
                    printControl = new PrintControl();
                    printControl.Init();
                }
                DistributionPanel.Controls.Add(printControl);
            }

            else //multiple or single := need an email control with a few refeshes
            {
                if (IsSingle)
                {
                    DistributionPanel.Controls.Clear();
                    //init only if needed

                    if (singleEmailControl == null || singleEmailControl.Helper != Helper)
                    {
                        // The existing control was built for an earlier Helper, so it is disposed
                        // and replaced instead of reused.
                        if (singleEmailControl != null)
                            singleEmailControl.Dispose();
                        singleEmailControl = new SingleEmail();
                        singleEmailControl.Init(Helper);

                    }
                    // Runs on every refresh, even for a reused control, so the control reflects
                    // the current selection.
                    singleEmailControl.ShowUpdatedResults();
                    DistributionPanel.Controls.Add(singleEmailControl);

                }


                else //email - more than one patient selected
                {
                    DistributionPanel.Controls.Clear();
                    //init only if needed
                    if (multiEmailControl == null || multiEmailControl.Helper != Helper)
                    {
                        // Same replacement rule as the single-email branch, applied to the
                        // multi-recipient control.
                        if (multiEmailControl != null)
                            multiEmailControl.Dispose();
                        multiEmailControl = new MultiEmail();
                        multiEmailControl.Init(Helper);

                    }
                    multiEmailControl.ShowUpdatedResults();
                    DistributionPanel.Controls.Add(multiEmailControl);
                }


            }
        }
        #endregion

        #region events
        /// <summary>
        /// Index 0 is the printer entry that PopulateDeliveryMethod adds first; any other index
        /// means email.
        /// </summary>
        private void cbDistributionMethod_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cbDistributionMethod.SelectedIndex == 0)
            {
                IsPrint = true;
            }
            else
            {
                IsPrint = false;
            }
            refresh(Helper.IsSingle);
        }
        #endregion


        /// <summary>
        /// Re-reads one person's addresses into the helper's cache. The email controls are not
        /// redrawn here.
        /// </summary>
        public void ReloadSinglePatientEmailDetails(decimal personKey)
        {
            Helper.ReloadSinglePatientEmailDetails(personKey);
        }
        #region Dispose of resources

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                    components.Dispose();
                // The panel holds only the current child; the others were removed from it.
                if (printControl != null)
                    printControl.Dispose();
                if (singleEmailControl != null)
                    singleEmailControl.Dispose();
                if (multiEmailControl != null)
                    multiEmailControl.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion

        #region Windows.Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.ultraToolTipManager = new Infragistics.Win.UltraWinToolTip.UltraToolTipManager(this.components);
            this.cbDistributionMethod = new System.Windows.Forms.ComboBox();
            this.lblDeliveryMethod = new System.Windows.Forms.Label();
            this.DistributePanelTitle = new System.Windows.Forms.Panel();
            this.DistributionPanel = new System.Windows.Forms.Panel();
            this.DistributePanelTitle.SuspendLayout();
            this.SuspendLayout();
            // 
            // ultraToolTipManager
            // 
            this.ultraToolTipManager.ContainingControl = this;
            // 
            // cbDistributionMethod
            // 
            this.cbDistributionMethod.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbDistributionMethod.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cbDistributionMethod.FormattingEnabled = true;
            this.cbDistributionMethod.Location = new System.Drawing.Point(142, 9);
            this.cbDistributionMethod.Name = "cbDistributionMethod";
            this.cbDistributionMethod.Size = new System.Drawing.Size(226, 21);
            this.cbDistributionMethod.TabIndex = 26;
            this.cbDistributionMethod.SelectedIndexChanged += new System.EventHandler(this.cbDistributionMethod_SelectedIndexChanged);
            // 
            // lblDeliveryMethod
            // 
            this.lblDeliveryMethod.AutoSize = true;
            this.lblDeliveryMethod.Location = new System.Drawing.Point(14, 12);
            this.lblDeliveryMethod.Name = "lblDeliveryMethod";
            this.lblDeliveryMethod.Size = new System.Drawing.Size(101, 13);
            this.lblDeliveryMethod.TabIndex = 25;
            this.lblDeliveryMethod.Text = "Distribution Method:";
            // 
            // DistributePanelTitle
            // 
            this.DistributePanelTitle.Controls.Add(this.cbDistributionMethod);
            this.DistributePanelTitle.Controls.Add(this.lblDeliveryMethod);
            this.DistributePanelTitle.Dock = System.Windows.Forms.DockStyle.Top;
            this.DistributePanelTitle.Location = new System.Drawing.Point(0, 0);
            this.DistributePanelTitle.Name = "DistributePanelTitle";
            this.DistributePanelTitle.Size = new System.Drawing.Size(494, 41);
            this.DistributePanelTitle.TabIndex = 31;
            // 
            // DistributionPanel
            // 
            this.DistributionPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.DistributionPanel.Location = new System.Drawing.Point(0, 41);
            this.DistributionPanel.Name = "DitributionPanel";
            this.DistributionPanel.Size = new System.Drawing.Size(494, 141);
            this.DistributionPanel.TabIndex = 32;
            // 
            // DistributeMassSchedulingCallInLettersControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.DistributionPanel);
            this.Controls.Add(this.DistributePanelTitle);

            this.Name = "DistributeMassSchedulingCallInLettersControl";
            this.Size = new System.Drawing.Size(494, 182);
            this.DistributePanelTitle.ResumeLayout(false);
            this.DistributePanelTitle.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
