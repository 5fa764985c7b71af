/*
 * A dialog for correcting recipients' addresses. On Load, the map passed to the constructor is
 * copied into a DataTable and shown in an editable grid, with each row colored by whether the
 * address of the configured mail type is valid. Save copies changed primary and secondary
 * addresses back into the same PersonEmail objects and sends the changed rows to the data store.
 * Closing with unsaved edits asks for confirmation.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using Velneto.RISr2.UI.Utils;
using Velneto.RISr2.r2Common.ControlIntercept;
using Velneto.RISr2.r2Common.Controls;

using Velneto.RISr2.Datastore;
using Velneto.RISr2.Datastore.WebReference;
using Velneto.RISr2.r2Common.Utils;
using Velneto.RISr2.Web.Security.Common;




namespace Qualerex.MassScheduling.Common.UI
{
    public class FixEmailForm : Form
    {
        #region members
        /// <summary>
        /// Built from problematicPatients on Load; Save and the closing check both rely on its
        /// change tracking.
        /// </summary>
        private System.Data.DataTable patientsEmails;
        /// <summary>
        /// Its keys go into the PersonEmailKey column, so Save can find each PersonEmail object
        /// again.
        /// </summary>
        private System.Collections.Hashtable problematicPatients;
        private UltraToolTipR2 tooltipper;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.Panel panel5;
        private Infragistics.Win.UltraWinGrid.UltraGrid ugPatientsEmails;
        private System.Windows.Forms.BindingSource patientsEmailsBindingSource;
        private Infragistics.Win.UltraWinToolTip.UltraToolTipManager ultraToolTipManager;
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        #endregion members

        #region C'tor
        public FixEmailForm(System.Collections.Hashtable prbPatientEmails)
        {
            InitializeComponent();
            problematicPatients = prbPatientEmails;

            setToolTipsAndTranslate();
        }
        #endregion
        #region Helpers
        public void setToolTipsAndTranslate()
        {
            tooltipper = new UltraToolTipR2(ultraToolTipManager);

            tooltipper.AddToolTip(ugPatientsEmails, "Modify Invalid Emails", "Edit the Patients' Primary or Secondary Email");
            tooltipper.AddToolTip(btnSave, "Save Changes", "The changes will be saved to database.");
            Text = GUIIntercept.ApplyTranslation(Text);

        }

        /// <summary>
        /// The final AcceptChanges marks the loaded rows as unchanged, so GetChanges later returns
        /// only rows the user edited.
        /// </summary>
        private void setDataTable()
        {
            patientsEmails = new DataTable();
            patientsEmails.Columns.Add("PersonEmailKey", typeof(decimal));
            patientsEmails.Columns.Add("PersonKey", typeof(decimal));
            patientsEmails.Columns.Add("PatientId", typeof(string));
            patientsEmails.Columns.Add("FirstName", typeof(string));
            patientsEmails.Columns.Add("LastName", typeof(string));
            patientsEmails.Columns.Add("PrimaryEmail", typeof(string));
            patientsEmails.Columns.Add("SecondaryEmail", typeof(string));

            PersonEmail pe;
            foreach (DictionaryEntry kv in problematicPatients)
            {
                pe = (PersonEmail)kv.Value;
                patientsEmails.Rows.Add(new object[] { kv.Key, pe.PersonKey, pe.PatientId, pe.FirstName, pe.LastName, pe.PrimaryEmail, pe.SecondaryEmail });
            }
            patientsEmails.AcceptChanges();

        }
        #endregion Helpers

        #region private Events
        /// <summary>
        /// GetChanges returns null when nothing was edited; the update is then skipped and the form
        /// just closes.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            System.Data.DataTable table = patientsEmails.GetChanges();



            if (table != null && table.Rows.Count > 0)
            {
                foreach (DataRow row in table.Rows)
                {
                    // Column 0 is PersonEmailKey, the map key written in setDataTable.
                    PersonEmail pe = (PersonEmail)problematicPatients[(decimal)row[0]];
                    pe.PrimaryEmail = row["PrimaryEmail"].ToString();
                    pe.SecondaryEmail = row["SecondaryEmail"].ToString();
                }

                DataSet ds = new DataSet();
                ds.Tables.Add(table);


                // Update in database
                ((ServiceWse)RISDataStore.getInstance()).updateMultiplePersonsEmails(ds);

                // Clears the pending changes so the Close below does not show the unsaved-changes
                // prompt.
                patientsEmails.AcceptChanges();
            }
            this.Close();
        }

        /// <summary>
        /// The table is built here rather than in the constructor and bound through the binding
        /// source; binding raises the grid's InitializeLayout and InitializeRow.
        /// </summary>
        private void FixEmailForm_Load(object sender, EventArgs e)
        {
            setDataTable();
            patientsEmailsBindingSource.DataSource = patientsEmails;
            this.ugPatientsEmails.DataSource = patientsEmailsBindingSource;
        }





        #endregion

        #region grid




        #region initializingGrid

        

        /// <summary>
        /// Hides both key columns and makes the patient id and name columns selectable but not
        /// editable. The two email columns enter edit mode with their text selected when clicked.
        /// </summary>
        private void ugPatientsEmails_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {

            UtilsLib.ModifyGridHeaders(ref ugPatientsEmails);       
            ugPatientsEmails.DisplayLayout.ViewStyle = ViewStyle.SingleBand;


            ugPatientsEmails.DisplayLayout.Override.ActiveAppearancesEnabled = DefaultableBoolean.False;
            ugPatientsEmails.DisplayLayout.Override.SelectTypeRow = SelectType.Single;


            ugPatientsEmails.DisplayLayout.Override.RowSelectors = DefaultableBoolean.False;

            e.Layout.AutoFitStyle = AutoFitStyle.ResizeAllColumns;

            e.Layout.Bands[0].Columns["PersonEmailKey"].Hidden = e.Layout.Bands[0].Columns["PersonKey"].Hidden= true;
            e.Layout.Override.HeaderClickAction = HeaderClickAction.SortSingle;
            e.Layout.AutoFitStyle = AutoFitStyle.ResizeAllColumns;


            e.Layout.Bands[0].Columns["PatientId"].CellActivation = e.Layout.Bands[0].Columns["FirstName"].CellActivation = e.Layout.Bands[0].Columns["LastName"].CellActivation = Activation.ActivateOnly;



            e.Layout.Bands[0].Columns["PrimaryEmail"].CellClickAction = e.Layout.Bands[0].Columns["SecondaryEmail"].CellClickAction = CellClickAction.EditAndSelectText;



            e.Layout.Bands[0].Columns["LastName"].SortIndicator = SortIndicator.None;
        }
        #endregion

        /// <summary>
        /// Runs for each row as it is bound or changed. Only the address matching the static
        /// PersonEmail.PersonMailType counts: with Primary set, a row with a valid primary and an
        /// empty secondary turns green, and the reverse turns pink.
        /// </summary>
        private void ugPatientsEmails_InitializeRow(object sender, InitializeRowEventArgs e)
        {
            if (PersonEmail.PersonMailType == MailType.Primary && PersonEmail.IsValid(e.Row.Cells["PrimaryEmail"].Value.ToString())
                    || (PersonEmail.PersonMailType == MailType.Secondary && PersonEmail.IsValid(e.Row.Cells["SecondaryEmail"].Value.ToString())))
            {
                //this email is fine
                e.Row.Appearance.BackColor = Color.LightGreen;
            }
            else
            {
                //this email is not valid
                e.Row.Appearance.BackColor = Color.LightPink;
            }
           
        }
        #endregion

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
           
        }

        #region Form Close Event
        /// <summary>
        /// Moves focus to the Close button first, so an open grid cell edit is committed before
        /// GetChanges is checked. Answering No cancels the close. After Save, the changes have
        /// already been accepted, so no prompt appears.
        /// </summary>
        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            this.btnClose.Focus();

            System.Data.DataTable table = patientsEmails.GetChanges();


            if (table != null && table.Rows.Count > 0)//if there are unsaved row, ask the user
            {
                if (MessageBoxCS.Show("Your changes were not saved. Are you sure you want to close?", "Unsaved Changes", MessageBoxButtons.YesNo) == DialogResult.No)
                {

                    e.Cancel = true;
                }
            }

        }
        #endregion

        #region Dispose of resources

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #endregion

        #region Windows.Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.ultraToolTipManager = new Infragistics.Win.UltraWinToolTip.UltraToolTipManager(this.components);
            this.btnSave = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.panel5 = new System.Windows.Forms.Panel();
            this.ugPatientsEmails = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.patientsEmailsBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.panel5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ugPatientsEmails)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.patientsEmailsBindingSource)).BeginInit();
            this.SuspendLayout();
            // 
            // btnSave
            // 
            this.btnSave.Location = new System.Drawing.Point(662, 448);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(75, 23);
            this.btnSave.TabIndex = 1;
            this.btnSave.Text = "Save";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnClose
            // 
            this.btnClose.Location = new System.Drawing.Point(756, 448);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(75, 23);
            this.btnClose.TabIndex = 2;
            this.btnClose.Text = "Close";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // panel5
            // 
            this.panel5.Controls.Add(this.ugPatientsEmails);
            this.panel5.Location = new System.Drawing.Point(12, 23);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(821, 408);
            this.panel5.TabIndex = 22;
            // 
            // ugPatientsEmails
            // 
            this.ugPatientsEmails.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ugPatientsEmails.Location = new System.Drawing.Point(0, 0);
            this.ugPatientsEmails.Name = "ugPatientsEmails";
            this.ugPatientsEmails.Size = new System.Drawing.Size(821, 408);
            this.ugPatientsEmails.TabIndex = 0;
            this.ugPatientsEmails.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.ugPatientsEmails_InitializeLayout);
            this.ugPatientsEmails.InitializeRow += new Infragistics.Win.UltraWinGrid.InitializeRowEventHandler(this.ugPatientsEmails_InitializeRow);
            // 
            // patientsEmailsBindingSource
            // 
            this.patientsEmailsBindingSource.AllowNew = false;
            // 
            // FixEmailForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(845, 480);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.panel5);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FixEmailForm";
            this.Text = "Modify Invalid Emails";
            this.Load += new System.EventHandler(this.FixEmailForm_Load);
            this.panel5.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ugPatientsEmails)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.patientsEmailsBindingSource)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
