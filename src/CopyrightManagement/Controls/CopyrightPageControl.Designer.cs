namespace Mibedex.SharedLib.UI.WinForms.CopyrightManagement.Controls
{
    partial class CopyrightPageControl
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
            this.tblAtPage = new System.Windows.Forms.TableLayoutPanel();
            this.pnlImageOuter = new System.Windows.Forms.Panel();
            this.pnlImage = new System.Windows.Forms.Panel();
            this.btnMoreInfo = new System.Windows.Forms.Button();
            this.btnAgreement = new System.Windows.Forms.Button();
            this.pnlInformationOuter = new System.Windows.Forms.Panel();
            this.pnlInformationContents = new System.Windows.Forms.Panel();
            this.pnlProductDescription = new System.Windows.Forms.Panel();
            this.txtProductDescription = new System.Windows.Forms.TextBox();
            this.pnlCopyrightAndWebAddress = new System.Windows.Forms.Panel();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.lblCopyrightDeclaration = new System.Windows.Forms.Label();
            this.lnkWebAddress = new System.Windows.Forms.LinkLabel();
            this.pnlCompany = new System.Windows.Forms.Panel();
            this.txtCompany = new System.Windows.Forms.TextBox();
            this.pnlInformation = new System.Windows.Forms.Panel();
            this.lblInformation = new System.Windows.Forms.Label();
            this.pnlCopyrightNoticeOuter = new System.Windows.Forms.Panel();
            this.pnlCopyrightNoticeContents = new System.Windows.Forms.Panel();
            this.richTxtCopyrightNotice = new System.Windows.Forms.RichTextBox();
            this.pnlCopyrightNotice = new System.Windows.Forms.Panel();
            this.lblCopyrightNotice = new System.Windows.Forms.Label();
            this.pnlModulesOuter = new System.Windows.Forms.Panel();
            this.pnlModulesContents = new System.Windows.Forms.Panel();
            this.richTxtModules = new System.Windows.Forms.RichTextBox();
            this.pnlModules = new System.Windows.Forms.Panel();
            this.lblModules = new System.Windows.Forms.Label();
            this.tblAtPage.SuspendLayout();
            this.pnlImageOuter.SuspendLayout();
            this.pnlImage.SuspendLayout();
            this.pnlInformationOuter.SuspendLayout();
            this.pnlInformationContents.SuspendLayout();
            this.pnlProductDescription.SuspendLayout();
            this.pnlCopyrightAndWebAddress.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.pnlCompany.SuspendLayout();
            this.pnlInformation.SuspendLayout();
            this.pnlCopyrightNoticeOuter.SuspendLayout();
            this.pnlCopyrightNoticeContents.SuspendLayout();
            this.pnlCopyrightNotice.SuspendLayout();
            this.pnlModulesOuter.SuspendLayout();
            this.pnlModulesContents.SuspendLayout();
            this.pnlModules.SuspendLayout();
            this.SuspendLayout();
            // 
            // tblAtPage
            // 
            this.tblAtPage.ColumnCount = 1;
            this.tblAtPage.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblAtPage.Controls.Add(this.pnlImageOuter, 0, 0);
            this.tblAtPage.Controls.Add(this.pnlInformationOuter, 0, 1);
            this.tblAtPage.Controls.Add(this.pnlCopyrightNoticeOuter, 0, 3);
            this.tblAtPage.Controls.Add(this.pnlModulesOuter, 0, 2);
            this.tblAtPage.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tblAtPage.Location = new System.Drawing.Point(0, 0);
            this.tblAtPage.Name = "tblAtPage";
            this.tblAtPage.RowCount = 4;
            this.tblAtPage.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 30F));
            this.tblAtPage.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tblAtPage.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tblAtPage.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tblAtPage.Size = new System.Drawing.Size(400, 470);
            this.tblAtPage.TabIndex = 1;
            // 
            // pnlImageOuter
            // 
            this.pnlImageOuter.BackColor = System.Drawing.Color.Gainsboro;
            this.pnlImageOuter.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlImageOuter.Controls.Add(this.pnlImage);
            this.pnlImageOuter.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlImageOuter.Location = new System.Drawing.Point(3, 3);
            this.pnlImageOuter.Name = "pnlImageOuter";
            this.pnlImageOuter.Padding = new System.Windows.Forms.Padding(4);
            this.pnlImageOuter.Size = new System.Drawing.Size(394, 135);
            this.pnlImageOuter.TabIndex = 2;
            // 
            // pnlImage
            // 
            this.pnlImage.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.pnlImage.BackColor = System.Drawing.Color.Transparent;
            this.pnlImage.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pnlImage.Controls.Add(this.btnMoreInfo);
            this.pnlImage.Controls.Add(this.btnAgreement);
            this.pnlImage.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlImage.ForeColor = System.Drawing.Color.Transparent;
            this.pnlImage.Location = new System.Drawing.Point(4, 4);
            this.pnlImage.Name = "pnlImage";
            this.pnlImage.Size = new System.Drawing.Size(384, 125);
            this.pnlImage.TabIndex = 13;
            // 
            // btnMoreInfo
            // 
            this.btnMoreInfo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnMoreInfo.AutoSize = true;
            this.btnMoreInfo.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnMoreInfo.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(161)));
            this.btnMoreInfo.ForeColor = System.Drawing.Color.Black;
            this.btnMoreInfo.Location = new System.Drawing.Point(307, 100);
            this.btnMoreInfo.Name = "btnMoreInfo";
            this.btnMoreInfo.Size = new System.Drawing.Size(74, 22);
            this.btnMoreInfo.TabIndex = 1;
            this.btnMoreInfo.Text = "More Info";
            this.btnMoreInfo.UseVisualStyleBackColor = true;
            this.btnMoreInfo.Click += new System.EventHandler(this.btnMoreInfo_Click);
            // 
            // btnAgreement
            // 
            this.btnAgreement.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnAgreement.AutoSize = true;
            this.btnAgreement.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnAgreement.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(161)));
            this.btnAgreement.ForeColor = System.Drawing.Color.Black;
            this.btnAgreement.Location = new System.Drawing.Point(227, 100);
            this.btnAgreement.Name = "btnAgreement";
            this.btnAgreement.Size = new System.Drawing.Size(74, 22);
            this.btnAgreement.TabIndex = 0;
            this.btnAgreement.Text = "Agreement";
            this.btnAgreement.UseVisualStyleBackColor = true;
            this.btnAgreement.Click += new System.EventHandler(this.btnAgreement_Click);
            // 
            // pnlInformationOuter
            // 
            this.pnlInformationOuter.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlInformationOuter.Controls.Add(this.pnlInformationContents);
            this.pnlInformationOuter.Controls.Add(this.pnlInformation);
            this.pnlInformationOuter.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlInformationOuter.Location = new System.Drawing.Point(3, 144);
            this.pnlInformationOuter.Name = "pnlInformationOuter";
            this.pnlInformationOuter.Size = new System.Drawing.Size(394, 88);
            this.pnlInformationOuter.TabIndex = 15;
            // 
            // pnlInformationContents
            // 
            this.pnlInformationContents.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlInformationContents.Controls.Add(this.pnlProductDescription);
            this.pnlInformationContents.Controls.Add(this.pnlCopyrightAndWebAddress);
            this.pnlInformationContents.Controls.Add(this.pnlCompany);
            this.pnlInformationContents.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlInformationContents.Location = new System.Drawing.Point(0, 21);
            this.pnlInformationContents.Name = "pnlInformationContents";
            this.pnlInformationContents.Size = new System.Drawing.Size(392, 65);
            this.pnlInformationContents.TabIndex = 2;
            // 
            // pnlProductDescription
            // 
            this.pnlProductDescription.BackColor = System.Drawing.Color.White;
            this.pnlProductDescription.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlProductDescription.Controls.Add(this.txtProductDescription);
            this.pnlProductDescription.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlProductDescription.Location = new System.Drawing.Point(0, 40);
            this.pnlProductDescription.Margin = new System.Windows.Forms.Padding(0);
            this.pnlProductDescription.Name = "pnlProductDescription";
            this.pnlProductDescription.Padding = new System.Windows.Forms.Padding(3);
            this.pnlProductDescription.Size = new System.Drawing.Size(390, 23);
            this.pnlProductDescription.TabIndex = 3;
            // 
            // txtProductDescription
            // 
            this.txtProductDescription.BackColor = System.Drawing.Color.White;
            this.txtProductDescription.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtProductDescription.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtProductDescription.ForeColor = System.Drawing.Color.Black;
            this.txtProductDescription.Location = new System.Drawing.Point(3, 3);
            this.txtProductDescription.Multiline = true;
            this.txtProductDescription.Name = "txtProductDescription";
            this.txtProductDescription.ReadOnly = true;
            this.txtProductDescription.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.txtProductDescription.Size = new System.Drawing.Size(382, 15);
            this.txtProductDescription.TabIndex = 2;
            this.txtProductDescription.Text = "ProductDescription";
            // 
            // pnlCopyrightAndWebAddress
            // 
            this.pnlCopyrightAndWebAddress.BackColor = System.Drawing.Color.White;
            this.pnlCopyrightAndWebAddress.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlCopyrightAndWebAddress.Controls.Add(this.splitContainer1);
            this.pnlCopyrightAndWebAddress.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlCopyrightAndWebAddress.Location = new System.Drawing.Point(0, 20);
            this.pnlCopyrightAndWebAddress.MinimumSize = new System.Drawing.Size(2, 20);
            this.pnlCopyrightAndWebAddress.Name = "pnlCopyrightAndWebAddress";
            this.pnlCopyrightAndWebAddress.Size = new System.Drawing.Size(390, 20);
            this.pnlCopyrightAndWebAddress.TabIndex = 2;
            // 
            // splitContainer1
            // 
            this.splitContainer1.BackColor = System.Drawing.Color.White;
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.Location = new System.Drawing.Point(0, 0);
            this.splitContainer1.Margin = new System.Windows.Forms.Padding(0);
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.BackColor = System.Drawing.Color.White;
            this.splitContainer1.Panel1.Controls.Add(this.lblCopyrightDeclaration);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.BackColor = System.Drawing.Color.White;
            this.splitContainer1.Panel2.Controls.Add(this.lnkWebAddress);
            this.splitContainer1.Size = new System.Drawing.Size(388, 18);
            this.splitContainer1.SplitterDistance = 231;
            this.splitContainer1.TabIndex = 0;
            // 
            // lblCopyrightDeclaration
            // 
            this.lblCopyrightDeclaration.BackColor = System.Drawing.Color.White;
            this.lblCopyrightDeclaration.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblCopyrightDeclaration.Location = new System.Drawing.Point(0, 0);
            this.lblCopyrightDeclaration.Margin = new System.Windows.Forms.Padding(0);
            this.lblCopyrightDeclaration.Name = "lblCopyrightDeclaration";
            this.lblCopyrightDeclaration.Size = new System.Drawing.Size(231, 18);
            this.lblCopyrightDeclaration.TabIndex = 0;
            this.lblCopyrightDeclaration.Text = "Copyright Declaration";
            this.lblCopyrightDeclaration.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lnkWebAddress
            // 
            this.lnkWebAddress.BackColor = System.Drawing.Color.White;
            this.lnkWebAddress.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lnkWebAddress.LinkColor = System.Drawing.Color.Blue;
            this.lnkWebAddress.Location = new System.Drawing.Point(0, 0);
            this.lnkWebAddress.Margin = new System.Windows.Forms.Padding(0);
            this.lnkWebAddress.Name = "lnkWebAddress";
            this.lnkWebAddress.Size = new System.Drawing.Size(153, 18);
            this.lnkWebAddress.TabIndex = 0;
            this.lnkWebAddress.TabStop = true;
            this.lnkWebAddress.Text = "WebAddress";
            this.lnkWebAddress.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lnkWebAddress.VisitedLinkColor = System.Drawing.Color.Magenta;
            this.lnkWebAddress.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnkWebAddress_LinkClicked);
            // 
            // pnlCompany
            // 
            this.pnlCompany.BackColor = System.Drawing.Color.White;
            this.pnlCompany.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlCompany.Controls.Add(this.txtCompany);
            this.pnlCompany.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlCompany.Location = new System.Drawing.Point(0, 0);
            this.pnlCompany.Margin = new System.Windows.Forms.Padding(0);
            this.pnlCompany.MinimumSize = new System.Drawing.Size(2, 20);
            this.pnlCompany.Name = "pnlCompany";
            this.pnlCompany.Padding = new System.Windows.Forms.Padding(3);
            this.pnlCompany.Size = new System.Drawing.Size(390, 20);
            this.pnlCompany.TabIndex = 2;
            // 
            // txtCompany
            // 
            this.txtCompany.BackColor = System.Drawing.Color.White;
            this.txtCompany.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtCompany.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtCompany.ForeColor = System.Drawing.Color.Black;
            this.txtCompany.Location = new System.Drawing.Point(3, 3);
            this.txtCompany.Name = "txtCompany";
            this.txtCompany.ReadOnly = true;
            this.txtCompany.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.txtCompany.Size = new System.Drawing.Size(382, 13);
            this.txtCompany.TabIndex = 3;
            this.txtCompany.Text = "Company";
            // 
            // pnlInformation
            // 
            this.pnlInformation.BackColor = System.Drawing.Color.Silver;
            this.pnlInformation.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlInformation.Controls.Add(this.lblInformation);
            this.pnlInformation.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlInformation.Location = new System.Drawing.Point(0, 0);
            this.pnlInformation.Name = "pnlInformation";
            this.pnlInformation.Padding = new System.Windows.Forms.Padding(2);
            this.pnlInformation.Size = new System.Drawing.Size(392, 21);
            this.pnlInformation.TabIndex = 1;
            // 
            // lblInformation
            // 
            this.lblInformation.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblInformation.Location = new System.Drawing.Point(2, 2);
            this.lblInformation.Name = "lblInformation";
            this.lblInformation.Size = new System.Drawing.Size(386, 15);
            this.lblInformation.TabIndex = 0;
            this.lblInformation.Text = "Information";
            this.lblInformation.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // pnlCopyrightNoticeOuter
            // 
            this.pnlCopyrightNoticeOuter.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlCopyrightNoticeOuter.Controls.Add(this.pnlCopyrightNoticeContents);
            this.pnlCopyrightNoticeOuter.Controls.Add(this.pnlCopyrightNotice);
            this.pnlCopyrightNoticeOuter.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlCopyrightNoticeOuter.Location = new System.Drawing.Point(3, 355);
            this.pnlCopyrightNoticeOuter.Name = "pnlCopyrightNoticeOuter";
            this.pnlCopyrightNoticeOuter.Size = new System.Drawing.Size(394, 112);
            this.pnlCopyrightNoticeOuter.TabIndex = 15;
            // 
            // pnlCopyrightNoticeContents
            // 
            this.pnlCopyrightNoticeContents.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlCopyrightNoticeContents.Controls.Add(this.richTxtCopyrightNotice);
            this.pnlCopyrightNoticeContents.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlCopyrightNoticeContents.Location = new System.Drawing.Point(0, 21);
            this.pnlCopyrightNoticeContents.Name = "pnlCopyrightNoticeContents";
            this.pnlCopyrightNoticeContents.Size = new System.Drawing.Size(392, 89);
            this.pnlCopyrightNoticeContents.TabIndex = 2;
            // 
            // richTxtCopyrightNotice
            // 
            this.richTxtCopyrightNotice.BackColor = System.Drawing.Color.White;
            this.richTxtCopyrightNotice.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.richTxtCopyrightNotice.Dock = System.Windows.Forms.DockStyle.Fill;
            this.richTxtCopyrightNotice.ForeColor = System.Drawing.Color.Black;
            this.richTxtCopyrightNotice.Location = new System.Drawing.Point(0, 0);
            this.richTxtCopyrightNotice.Name = "richTxtCopyrightNotice";
            this.richTxtCopyrightNotice.ReadOnly = true;
            this.richTxtCopyrightNotice.Size = new System.Drawing.Size(390, 87);
            this.richTxtCopyrightNotice.TabIndex = 6;
            this.richTxtCopyrightNotice.Text = "";
            // 
            // pnlCopyrightNotice
            // 
            this.pnlCopyrightNotice.BackColor = System.Drawing.Color.Silver;
            this.pnlCopyrightNotice.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlCopyrightNotice.Controls.Add(this.lblCopyrightNotice);
            this.pnlCopyrightNotice.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlCopyrightNotice.Location = new System.Drawing.Point(0, 0);
            this.pnlCopyrightNotice.Name = "pnlCopyrightNotice";
            this.pnlCopyrightNotice.Padding = new System.Windows.Forms.Padding(2);
            this.pnlCopyrightNotice.Size = new System.Drawing.Size(392, 21);
            this.pnlCopyrightNotice.TabIndex = 1;
            // 
            // lblCopyrightNotice
            // 
            this.lblCopyrightNotice.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblCopyrightNotice.Location = new System.Drawing.Point(2, 2);
            this.lblCopyrightNotice.Name = "lblCopyrightNotice";
            this.lblCopyrightNotice.Size = new System.Drawing.Size(386, 15);
            this.lblCopyrightNotice.TabIndex = 0;
            this.lblCopyrightNotice.Text = "Copyright Notice";
            this.lblCopyrightNotice.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // pnlModulesOuter
            // 
            this.pnlModulesOuter.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlModulesOuter.Controls.Add(this.pnlModulesContents);
            this.pnlModulesOuter.Controls.Add(this.pnlModules);
            this.pnlModulesOuter.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlModulesOuter.Location = new System.Drawing.Point(3, 238);
            this.pnlModulesOuter.Name = "pnlModulesOuter";
            this.pnlModulesOuter.Size = new System.Drawing.Size(394, 111);
            this.pnlModulesOuter.TabIndex = 14;
            // 
            // pnlModulesContents
            // 
            this.pnlModulesContents.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlModulesContents.Controls.Add(this.richTxtModules);
            this.pnlModulesContents.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlModulesContents.Location = new System.Drawing.Point(0, 21);
            this.pnlModulesContents.Name = "pnlModulesContents";
            this.pnlModulesContents.Size = new System.Drawing.Size(392, 88);
            this.pnlModulesContents.TabIndex = 2;
            // 
            // richTxtModules
            // 
            this.richTxtModules.BackColor = System.Drawing.Color.White;
            this.richTxtModules.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.richTxtModules.Dock = System.Windows.Forms.DockStyle.Fill;
            this.richTxtModules.ForeColor = System.Drawing.Color.Black;
            this.richTxtModules.Location = new System.Drawing.Point(0, 0);
            this.richTxtModules.Name = "richTxtModules";
            this.richTxtModules.ReadOnly = true;
            this.richTxtModules.Size = new System.Drawing.Size(390, 86);
            this.richTxtModules.TabIndex = 7;
            this.richTxtModules.Text = "";
            // 
            // pnlModules
            // 
            this.pnlModules.BackColor = System.Drawing.Color.Silver;
            this.pnlModules.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlModules.Controls.Add(this.lblModules);
            this.pnlModules.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlModules.Location = new System.Drawing.Point(0, 0);
            this.pnlModules.Name = "pnlModules";
            this.pnlModules.Padding = new System.Windows.Forms.Padding(2);
            this.pnlModules.Size = new System.Drawing.Size(392, 21);
            this.pnlModules.TabIndex = 1;
            // 
            // lblModules
            // 
            this.lblModules.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblModules.Location = new System.Drawing.Point(2, 2);
            this.lblModules.Name = "lblModules";
            this.lblModules.Size = new System.Drawing.Size(386, 15);
            this.lblModules.TabIndex = 0;
            this.lblModules.Text = "Modules";
            this.lblModules.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // CopyrightPageControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.tblAtPage);
            this.ForeColor = System.Drawing.Color.Black;
            this.Margin = new System.Windows.Forms.Padding(0);
            this.MinimumSize = new System.Drawing.Size(400, 470);
            this.Name = "CopyrightPageControl";
            this.Size = new System.Drawing.Size(400, 470);
            this.tblAtPage.ResumeLayout(false);
            this.pnlImageOuter.ResumeLayout(false);
            this.pnlImage.ResumeLayout(false);
            this.pnlImage.PerformLayout();
            this.pnlInformationOuter.ResumeLayout(false);
            this.pnlInformationContents.ResumeLayout(false);
            this.pnlProductDescription.ResumeLayout(false);
            this.pnlProductDescription.PerformLayout();
            this.pnlCopyrightAndWebAddress.ResumeLayout(false);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            this.pnlCompany.ResumeLayout(false);
            this.pnlCompany.PerformLayout();
            this.pnlInformation.ResumeLayout(false);
            this.pnlCopyrightNoticeOuter.ResumeLayout(false);
            this.pnlCopyrightNoticeContents.ResumeLayout(false);
            this.pnlCopyrightNotice.ResumeLayout(false);
            this.pnlModulesOuter.ResumeLayout(false);
            this.pnlModulesContents.ResumeLayout(false);
            this.pnlModules.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel tblAtPage;
        private System.Windows.Forms.Panel pnlInformationOuter;
        private System.Windows.Forms.Panel pnlInformationContents;
        private System.Windows.Forms.Panel pnlInformation;
        private System.Windows.Forms.Label lblInformation;
        private System.Windows.Forms.Panel pnlCopyrightNoticeOuter;
        private System.Windows.Forms.Panel pnlCopyrightNoticeContents;
        private System.Windows.Forms.Panel pnlCopyrightNotice;
        private System.Windows.Forms.Label lblCopyrightNotice;
        private System.Windows.Forms.Panel pnlImage;
        private System.Windows.Forms.Panel pnlModulesOuter;
        private System.Windows.Forms.Panel pnlModulesContents;
        private System.Windows.Forms.Panel pnlModules;
        private System.Windows.Forms.Label lblModules;
        private System.Windows.Forms.Button btnAgreement;
        private System.Windows.Forms.Panel pnlImageOuter;
        private System.Windows.Forms.RichTextBox richTxtCopyrightNotice;
        private System.Windows.Forms.RichTextBox richTxtModules;
        private System.Windows.Forms.Panel pnlCopyrightAndWebAddress;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.Label lblCopyrightDeclaration;
        private System.Windows.Forms.LinkLabel lnkWebAddress;
        private System.Windows.Forms.Panel pnlCompany;
        private System.Windows.Forms.TextBox txtCompany;
        private System.Windows.Forms.Panel pnlProductDescription;
        private System.Windows.Forms.TextBox txtProductDescription;
        private System.Windows.Forms.Button btnMoreInfo;
    }
}
