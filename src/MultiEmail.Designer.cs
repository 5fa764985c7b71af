namespace Qualerex.MassScheduling.Common.UI
{
    partial class MultiEmail
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.ultraToolTipManager = new Infragistics.Win.UltraWinToolTip.UltraToolTipManager(this.components);
            this.rbPrimary = new System.Windows.Forms.RadioButton();
            this.rbSecondary = new System.Windows.Forms.RadioButton();
            this.lblInvalidMail = new System.Windows.Forms.Label();
            this.lblModify = new System.Windows.Forms.LinkLabel();
            this.lblDeselect = new System.Windows.Forms.LinkLabel();
            this.multiEmailPanel = new System.Windows.Forms.Panel();
            this.multiEmailPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // ultraToolTipManager
            // 
            this.ultraToolTipManager.ContainingControl = this;
            // 
            // rbPrimary
            // 
            this.rbPrimary.AutoSize = true;
            this.rbPrimary.Location = new System.Drawing.Point(14, 12);
            this.rbPrimary.Name = "rbPrimary";
            this.rbPrimary.Size = new System.Drawing.Size(86, 17);
            this.rbPrimary.TabIndex = 0;
            this.rbPrimary.TabStop = true;
            this.rbPrimary.Text = "Primary email";
            this.rbPrimary.UseVisualStyleBackColor = true;
            this.rbPrimary.CheckedChanged += new System.EventHandler(this.rb_CheckedChanged);
            // 
            // rbSecondary
            // 
            this.rbSecondary.AutoSize = true;
            this.rbSecondary.Location = new System.Drawing.Point(14, 42);
            this.rbSecondary.Name = "rbSecondary";
            this.rbSecondary.Size = new System.Drawing.Size(103, 17);
            this.rbSecondary.TabIndex = 1;
            this.rbSecondary.TabStop = true;
            this.rbSecondary.Text = "Secondary email";
            this.rbSecondary.UseVisualStyleBackColor = true;
            // 
            // lblInvalidMail
            // 
            this.lblInvalidMail.AutoSize = true;
            this.lblInvalidMail.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.lblInvalidMail.ForeColor = System.Drawing.Color.Red;
            this.lblInvalidMail.Location = new System.Drawing.Point(14, 72);
            this.lblInvalidMail.Name = "lblInvalidMail";
            this.lblInvalidMail.Size = new System.Drawing.Size(411, 20);
            this.lblInvalidMail.TabIndex = 2;
            this.lblInvalidMail.Text = "* Note: There are {0} patients with invalid email addresses";
            // 
            // lblModify
            // 
            this.lblModify.AutoSize = true;
            this.lblModify.Location = new System.Drawing.Point(14, 97);
            this.lblModify.Name = "lblModify";
            this.lblModify.Size = new System.Drawing.Size(70, 13);
            this.lblModify.TabIndex = 4;
            this.lblModify.TabStop = true;
            this.lblModify.Text = "Modify emails";
            this.lblModify.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lblModify_LinkClicked);
            // 
            // lblDeselect
            // 
            this.lblDeselect.AutoSize = true;
            this.lblDeselect.Location = new System.Drawing.Point(116, 97);
            this.lblDeselect.Name = "lblDeselect";
            this.lblDeselect.Size = new System.Drawing.Size(49, 13);
            this.lblDeselect.TabIndex = 5;
            this.lblDeselect.TabStop = true;
            this.lblDeselect.Text = "Deselect";
            this.lblDeselect.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lblDeselect_LinkClicked);
            // 
            // multiEmailPanel
            // 
            this.multiEmailPanel.Controls.Add(this.rbPrimary);
            this.multiEmailPanel.Controls.Add(this.rbSecondary);
            this.multiEmailPanel.Controls.Add(this.lblInvalidMail);
            this.multiEmailPanel.Controls.Add(this.lblModify);
            this.multiEmailPanel.Controls.Add(this.lblDeselect);
            this.multiEmailPanel.Location = new System.Drawing.Point(4, 4);
            this.multiEmailPanel.Name = "multiEmailPanel";
            this.multiEmailPanel.Size = new System.Drawing.Size(482, 122);
            this.multiEmailPanel.TabIndex = 6;
            // 
            // MultiEmail
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.multiEmailPanel);
            this.Name = "MultiEmail";
            this.Size = new System.Drawing.Size(489, 131);
            this.multiEmailPanel.ResumeLayout(false);
            this.multiEmailPanel.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        public System.Windows.Forms.LinkLabel lblDeselect;
        public System.Windows.Forms.LinkLabel lblModify;
        public System.Windows.Forms.Label lblInvalidMail;
        public System.Windows.Forms.RadioButton rbSecondary;
        public System.Windows.Forms.RadioButton rbPrimary;
        private System.Windows.Forms.Panel multiEmailPanel;
        private Infragistics.Win.UltraWinToolTip.UltraToolTipManager ultraToolTipManager;
    }
}
