namespace Qualerex.MassScheduling.Common.UI
{
    partial class SingleEmail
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
            this.rbSecondary = new System.Windows.Forms.RadioButton();
            this.rbPrimary = new System.Windows.Forms.RadioButton();
            this.txtPrimary = new System.Windows.Forms.TextBox();
            this.txtSecondary = new System.Windows.Forms.TextBox();
            this.rbAlternative = new System.Windows.Forms.RadioButton();
            this.txtAlternative = new System.Windows.Forms.TextBox();
            this.lblInvalidPrimary = new System.Windows.Forms.Label();
            this.lblInvalidSecondary = new System.Windows.Forms.Label();
            this.lblInvalidAlternative = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // rbSecondary
            // 
            this.rbSecondary.AutoSize = true;
            this.rbSecondary.Location = new System.Drawing.Point(14, 42);
            this.rbSecondary.Name = "rbSecondary";
            this.rbSecondary.Size = new System.Drawing.Size(104, 17);
            this.rbSecondary.TabIndex = 1;
            this.rbSecondary.TabStop = true;
            this.rbSecondary.Text = "Secondary email";
            this.rbSecondary.UseVisualStyleBackColor = true;
            this.rbSecondary.CheckedChanged += new System.EventHandler(this.rbSecondary_CheckedChanged);
            // 
            // rbPrimary
            // 
            this.rbPrimary.AutoSize = true;
            this.rbPrimary.Location = new System.Drawing.Point(14, 12);
            this.rbPrimary.Name = "rbPrimary";
            this.rbPrimary.Size = new System.Drawing.Size(87, 17);
            this.rbPrimary.TabIndex = 0;
            this.rbPrimary.TabStop = true;
            this.rbPrimary.Text = "Primary email";
            this.rbPrimary.UseVisualStyleBackColor = true;
            this.rbPrimary.CheckedChanged += new System.EventHandler(this.rbPrimary_CheckedChanged);
            // 
            // txtPrimary
            // 
            this.txtPrimary.Enabled = false;
            this.txtPrimary.Location = new System.Drawing.Point(141, 12);
            this.txtPrimary.Name = "txtPrimary";
            this.txtPrimary.Size = new System.Drawing.Size(226, 20);
            this.txtPrimary.TabIndex = 2;
            // 
            // txtSecondary
            // 
            this.txtSecondary.Enabled = false;
            this.txtSecondary.Location = new System.Drawing.Point(141, 42);
            this.txtSecondary.Name = "txtSecondary";
            this.txtSecondary.Size = new System.Drawing.Size(226, 20);
            this.txtSecondary.TabIndex = 3;
            // 
            // rbAlternative
            // 
            this.rbAlternative.AutoSize = true;
            this.rbAlternative.Location = new System.Drawing.Point(14, 72);
            this.rbAlternative.Name = "rbAlternative";
            this.rbAlternative.Size = new System.Drawing.Size(103, 17);
            this.rbAlternative.TabIndex = 4;
            this.rbAlternative.TabStop = true;
            this.rbAlternative.Text = "Alternative email";
            this.rbAlternative.UseVisualStyleBackColor = true;
            this.rbAlternative.CheckedChanged += new System.EventHandler(this.rbAlternative_CheckedChanged);
            // 
            // txtAlternative
            // 
            this.txtAlternative.Location = new System.Drawing.Point(141, 72);
            this.txtAlternative.Name = "txtAlternative";
            this.txtAlternative.Size = new System.Drawing.Size(226, 20);
            this.txtAlternative.TabIndex = 5;
            this.txtAlternative.Click += new System.EventHandler(this.txtAlternative_Click);
            this.txtAlternative.TextChanged += new System.EventHandler(this.txtAlternative_TextChanged);
            // 
            // lblInvalidPrimary
            // 
            this.lblInvalidPrimary.AutoSize = true;
            this.lblInvalidPrimary.ForeColor = System.Drawing.Color.Red;
            this.lblInvalidPrimary.Location = new System.Drawing.Point(372, 12);
            this.lblInvalidPrimary.Name = "lblInvalidPrimary";
            this.lblInvalidPrimary.Size = new System.Drawing.Size(10, 13);
            this.lblInvalidPrimary.TabIndex = 6;
            this.lblInvalidPrimary.Text = "!";
            // 
            // lblInvalidSecondary
            // 
            this.lblInvalidSecondary.AutoSize = true;
            this.lblInvalidSecondary.ForeColor = System.Drawing.Color.Red;
            this.lblInvalidSecondary.Location = new System.Drawing.Point(372, 42);
            this.lblInvalidSecondary.Name = "lblInvalidSecondary";
            this.lblInvalidSecondary.Size = new System.Drawing.Size(10, 13);
            this.lblInvalidSecondary.TabIndex = 7;
            this.lblInvalidSecondary.Text = "!";
            // 
            // lblInvalidAlternative
            // 
            this.lblInvalidAlternative.AutoSize = true;
            this.lblInvalidAlternative.ForeColor = System.Drawing.Color.Red;
            this.lblInvalidAlternative.Location = new System.Drawing.Point(372, 72);
            this.lblInvalidAlternative.Name = "lblInvalidAlternative";
            this.lblInvalidAlternative.Size = new System.Drawing.Size(10, 13);
            this.lblInvalidAlternative.TabIndex = 8;
            this.lblInvalidAlternative.Text = "!";
            // 
            // SingleEmail
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.lblInvalidAlternative);
            this.Controls.Add(this.lblInvalidSecondary);
            this.Controls.Add(this.lblInvalidPrimary);
            this.Controls.Add(this.rbAlternative);
            this.Controls.Add(this.rbPrimary);
            this.Controls.Add(this.rbSecondary);
            this.Controls.Add(this.txtAlternative);
            this.Controls.Add(this.txtPrimary);
            this.Controls.Add(this.txtSecondary);
            this.Name = "SingleEmail";
            this.Size = new System.Drawing.Size(489, 111);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.TextBox txtAlternative;
        private System.Windows.Forms.RadioButton rbAlternative;
        private System.Windows.Forms.TextBox txtSecondary;
        private System.Windows.Forms.TextBox txtPrimary;
        private System.Windows.Forms.RadioButton rbSecondary;
        private System.Windows.Forms.RadioButton rbPrimary;
        private System.Windows.Forms.Label lblInvalidPrimary;
        private System.Windows.Forms.Label lblInvalidSecondary;
        private System.Windows.Forms.Label lblInvalidAlternative;
        private Infragistics.Win.UltraWinToolTip.UltraToolTipManager ultraToolTipManager;
    }
}
