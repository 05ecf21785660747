namespace Mibedex.SharedLib.UI.WinForms.CopyrightManagement.Controls
{
    partial class CopyrightLicenseAgreementControl
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer? components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support.
        /// </summary>
        private void InitializeComponent()
        {
            this.txtAgreement = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // txtAgreement
            // 
            this.txtAgreement.BackColor = System.Drawing.Color.White;
            this.txtAgreement.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtAgreement.ForeColor = System.Drawing.Color.Black;
            this.txtAgreement.Location = new System.Drawing.Point(0, 0);
            this.txtAgreement.Multiline = true;
            this.txtAgreement.Name = "txtAgreement";
            this.txtAgreement.ReadOnly = true;
            this.txtAgreement.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtAgreement.Size = new System.Drawing.Size(250, 250);
            this.txtAgreement.TabIndex = 0;
            // 
            // CopyrightLicenseAgreementControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.txtAgreement);
            this.Name = "CopyrightLicenseAgreementControl";
            this.Size = new System.Drawing.Size(250, 250);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.TextBox txtAgreement;
    }
}
