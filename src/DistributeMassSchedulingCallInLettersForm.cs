/*
 * A fixed modal dialog that wraps the distribution control with OK and Cancel buttons. Init loads
 * recipients by SPS key with all of them selected and no deselect callback. Afterwards the caller
 * reads DeliveryMethod, SendTo and Copies, which forward to the control. OK closes the dialog only
 * when print has a printer chosen, or when email has no invalid addresses left. Cancel closes it
 * through the DialogResult set in the designer.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Velneto.RISr2.r2Common.Controls;

namespace Qualerex.MassScheduling.Common.UI
{
    public class DistributeMassSchedulingCallInLettersForm : System.Windows.Forms.Form
    {
        #region Members
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnOK;
        private DistributeMassSchedulingCallInLettersControl distributeMassSchedulingCallInLettersControl1;
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        #endregion Members

        #region C'tor

        public DistributeMassSchedulingCallInLettersForm()
        {
            InitializeComponent();
        }
        #endregion

        /// <summary>
        /// Uses the passed text as the window caption instead of the designer default.
        /// </summary>
        public DistributeMassSchedulingCallInLettersForm(string printText) : this()
        {
            Text = printText;
        }

        /// <summary>
        /// Must be called before showing the dialog, because the control's properties depend on the
        /// helper built here.
        /// </summary>
        public void Init(List<decimal> keys)
        {

            distributeMassSchedulingCallInLettersControl1.Init(keys, PatientEmailsLevel.SPS, null, true);
        }

        #region public properties
        public int DeliveryMethod
        {
            get
            {
                return distributeMassSchedulingCallInLettersControl1.DeliveryMethod;

            }
        }

        public string SendTo
        {
            get
            {
                return distributeMassSchedulingCallInLettersControl1.SendTo;
            }
        }

        public int Copies
        {
            get
            {
                return distributeMassSchedulingCallInLettersControl1.Copies;
            }
        }
        #endregion

        #region  Private (UI) Events

        /// <summary>
        /// The checks run in order: missing printer name first, then invalid emails. For print,
        /// ContainInvalidMails is always false, so a named printer goes straight to OK. Setting
        /// DialogResult closes a dialog shown with ShowDialog.
        /// </summary>
        private void btnOK_Click(object sender, System.EventArgs e)
        {
            if (distributeMassSchedulingCallInLettersControl1.IsPrint && distributeMassSchedulingCallInLettersControl1.PrinterName == "")
            {
                MessageBoxCS.Show("Please select a printer or contact your administrator", "Invalid Printer", MessageBoxButtons.OK);
            }
            else if (!distributeMassSchedulingCallInLettersControl1.ContainInvalidMails)
            {
                DialogResult = DialogResult.OK;
            }
            else
            {
                MessageBoxCS.Show("There are still invalid emails in this distribution list. Cannot continue.", "Invalid Emails", MessageBoxButtons.OK);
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

        #region initializeComponent

        private void InitializeComponent()
        {
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnOK = new System.Windows.Forms.Button();
            this.distributeMassSchedulingCallInLettersControl1 = new Qualerex.MassScheduling.Common.UI.DistributeMassSchedulingCallInLettersControl();

            this.SuspendLayout();
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(422, 148);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 24);
            this.btnCancel.TabIndex = 22;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(342, 148);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 24);
            this.btnOK.TabIndex = 21;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // distributeMassSchedulingCallInLettersControl1
            // 
            this.distributeMassSchedulingCallInLettersControl1.Location = new System.Drawing.Point(13, 12);
            this.distributeMassSchedulingCallInLettersControl1.Name = "distributeMassSchedulingCallInLettersControl1";
            this.distributeMassSchedulingCallInLettersControl1.Size = new System.Drawing.Size(484, 172);
            this.distributeMassSchedulingCallInLettersControl1.TabIndex = 23;
            // 
            // DistributeMassSchedulingCallInLettersForm
            // 
            this.AccessibleName = "JustTranslate";
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(504, 176);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.distributeMassSchedulingCallInLettersControl1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DistributeMassSchedulingCallInLettersForm";
            this.Text = "Mass Report Printing";
            this.ResumeLayout(false);
        }

        #endregion

    }
}
