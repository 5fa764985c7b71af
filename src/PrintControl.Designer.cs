namespace Qualerex.MassScheduling.Common.UI
{
    partial class PrintControl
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
            this.cbPrinters = new System.Windows.Forms.ComboBox();
            this.upCopies = new System.Windows.Forms.NumericUpDown();
            this.lblCopies = new System.Windows.Forms.Label();
            this.lblPrinter = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.upCopies)).BeginInit();
            this.SuspendLayout();
            // 
            // ultraToolTipManager
            // 
            this.ultraToolTipManager.ContainingControl = this;
            // 
            // cbPrinters
            // 
            this.cbPrinters.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbPrinters.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cbPrinters.FormattingEnabled = true;
            this.cbPrinters.Location = new System.Drawing.Point(141, 14);
            this.cbPrinters.Name = "cbPrinters";
            this.cbPrinters.Size = new System.Drawing.Size(226, 21);
            this.cbPrinters.TabIndex = 27;
            // 
            // upCopies
            // 
            this.upCopies.Location = new System.Drawing.Point(141, 42);
            this.upCopies.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.upCopies.Name = "upCopies";
            this.upCopies.Size = new System.Drawing.Size(73, 20);
            this.upCopies.TabIndex = 26;
            this.upCopies.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // lblCopies
            // 
            this.lblCopies.AutoSize = true;
            this.lblCopies.Location = new System.Drawing.Point(14, 42);
            this.lblCopies.Name = "lblCopies";
            this.lblCopies.Size = new System.Drawing.Size(42, 13);
            this.lblCopies.TabIndex = 25;
            this.lblCopies.Text = "Copies:";
            // 
            // lblPrinter
            // 
            this.lblPrinter.AutoSize = true;
            this.lblPrinter.Location = new System.Drawing.Point(14, 12);
            this.lblPrinter.Name = "lblPrinter";
            this.lblPrinter.Size = new System.Drawing.Size(40, 13);
            this.lblPrinter.TabIndex = 24;
            this.lblPrinter.Text = "Printer:";
            // 
            // PrintControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.lblPrinter);
            this.Controls.Add(this.cbPrinters);
            this.Controls.Add(this.lblCopies);
            this.Controls.Add(this.upCopies);
            this.Name = "PrintControl";
            this.Size = new System.Drawing.Size(460, 95);
            ((System.ComponentModel.ISupportInitialize)(this.upCopies)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.ComboBox cbPrinters;
        private System.Windows.Forms.NumericUpDown upCopies;
        private System.Windows.Forms.Label lblCopies;
        private System.Windows.Forms.Label lblPrinter;
        private Infragistics.Win.UltraWinToolTip.UltraToolTipManager ultraToolTipManager;
    }
}
