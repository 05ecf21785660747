using Mibedex.SharedLib.Licensing.Data;

using System.ComponentModel;
using System.Diagnostics;
using System.Globalization;

namespace Mibedex.SharedLib.UI.WinForms.CopyrightManagement.Controls
{
    /// <summary>
    /// A class for customized USER CONTROL
    /// </summary>
    public partial class CopyrightPageControl : UserControl
    {
        private Type? _childrenFormType;
        private LicenseInfo? _licenseInfo;
        private Form? _parentForm;

        /// <summary>
        /// SETs or GETs this control's PRODUCT DESCRIPTION property
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public String ProductDescription
        {
            get
            {
                // The text box is read-only, so this value only changes through the setter.
                return this.txtProductDescription.Text;
            }
            set
            {
                this.txtProductDescription.Text = value;
            }
        }

        /// <summary>
        /// SETs or GETs this control's COMPANY property
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public string Company
        {
            get
            {
                return this.txtCompany.Text;
            }
            set
            {
                this.txtCompany.Text = value;
            }
        }


        /// <summary>
        /// SETs or GETs this control's COPYRIGHT DECLARATION property
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public String CopyrightDeclaration
        {
            get
            {
                return this.lblCopyrightDeclaration.Text;
            }
            set
            {
                this.lblCopyrightDeclaration.Text = value;
            }
        }


        /// <summary>
        /// SETs or GETs this control's WEB ADDRESS property
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public String WebAddress
        {
            get
            {
                return this.lnkWebAddress.Text;
            }
            set
            {
                this.lnkWebAddress.Text = value;
            }
        }


        /// <summary>
        /// SETs or GETs this control's IMAGE property, shown as the background of the image panel
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Image? Image
        {
            get
            {
                // The image is stretched over the whole panel. The Agreement and More Info buttons
                // sit on top of it at the bottom right.
                return this.pnlImage.BackgroundImage;
            }
            set
            {
                // Null clears the image and leaves the panel transparent.
                this.pnlImage.BackgroundImage = value;
            }
        }


        /// <summary>
        /// Create a new instance of this CONTROL
        /// </summary>
        public CopyrightPageControl()
        {
            InitializeComponent();
        }



        #region Additional Code

        /// <summary>
        /// HANDLEs CLICK events of btnAgreement
        /// </summary>
        /// <param name="sender">The btnAgreement button</param>
        /// <param name="e">Not used</param>
        private void btnAgreement_Click(object? sender, EventArgs e)
        {
            // These checks match the visibility rules set in PrepareViewers, so a click before
            // PrepareViewers has run, or without an included agreement, opens nothing.
            if (_parentForm != null && _childrenFormType != null && _licenseInfo != null && _licenseInfo.IsAgreementIncluded)
            {

                // The child type must derive from Form and have a public parameterless
                // constructor. Otherwise Activator throws, or the cast throws
                // InvalidCastException.
                Form f = (Form) Activator.CreateInstance(_childrenFormType)!;
                f.SuspendLayout();
                // Removes any controls the child type's constructor added, so the viewer docked
                // below is the only content.
                f.Controls.Clear();
                // With ProjectName "Alpha" the title is "License Agreement for 'Alpha'"; with a
                // null or empty name it is just "License Agreement".
                f.Text = string.Format(CultureInfo.InvariantCulture, "License Agreement{0}", (string.IsNullOrEmpty(_licenseInfo.ProjectName) ? string.Empty : string.Format(CultureInfo.InvariantCulture, " for '{0}'", _licenseInfo.ProjectName)));
                f.AutoSize = true;
                // GrowOnly lets the window enlarge to fit the docked viewer but never shrink below
                // its design size.
                f.AutoSizeMode = AutoSizeMode.GrowOnly;
                f.ControlBox = true;
                f.FormBorderStyle = FormBorderStyle.SizableToolWindow;
                f.MaximizeBox = false;
                f.MinimizeBox = false;
                f.Name = "agreementForm";
                // Keeps the viewer above other windows, the owner included, until it is closed.
                f.TopMost = true;

                var g = new CopyrightLicenseAgreementControl();
                g.SuspendLayout();
                g.Name = "licenseAgreementViewerControl";
                g.Dock = DockStyle.Fill;

                g.LicenseInfo = _licenseInfo;
                f.Controls.Add(g);

                // The viewer's layout is resumed before the form's, and neither forces a layout
                // pass; layout runs when the form is shown.
                g.ResumeLayout(false);

                f.ResumeLayout(false);

                // The window is modeless and owned by the parent form, so it closes and minimizes
                // with it. Each click opens another window.
                f.Show(_parentForm);
            }
        }


        /// <summary>
        /// HANDLEs CLICK events of btnMoreInfo
        /// </summary>
        /// <param name="sender">The btnMoreInfo button</param>
        /// <param name="e">Not used</param>
        private void btnMoreInfo_Click(object? sender, EventArgs e)
        {
            if (_parentForm != null && _childrenFormType != null && _licenseInfo != null)
            {
                // Same construction rules as the agreement window: Form-derived type with a
                // parameterless constructor.
                Form f = (Form) Activator.CreateInstance(_childrenFormType)!;
                f.SuspendLayout();
                f.Controls.Clear();
                // With ProjectName "Alpha" the title is "License Info for 'Alpha'"; with a null or
                // empty name it is just "License Info".
                f.Text = string.Format(CultureInfo.InvariantCulture, "License Info{0}", (string.IsNullOrEmpty(_licenseInfo.ProjectName) ? string.Empty : string.Format(CultureInfo.InvariantCulture, " for '{0}'", _licenseInfo.ProjectName)));
                f.AutoSize = true;
                f.AutoSizeMode = AutoSizeMode.GrowOnly;
                f.ControlBox = true;
                f.FormBorderStyle = FormBorderStyle.SizableToolWindow;
                f.MaximizeBox = false;
                f.MinimizeBox = false;
                f.Name = "moreInfoForm";
                f.TopMost = true;


                var g = new LicenseDataPropertyGrid();
                g.SuspendLayout();
                g.Name = "customizedPropertyGrid";
                g.Dock = DockStyle.Fill;

                // The grid only shows the license data; edits through it are blocked.
                g.IsReadOnly = true;
                // The grid reads the same LicenseInfo instance held by this control. Later changes
                // to that instance show the next time a window is opened.
                g.SelectedObject = _licenseInfo;
                f.Controls.Add(g);

                g.ResumeLayout(false);

                f.ResumeLayout(false);

                f.Show(_parentForm);
            }
        }


        /// <summary>
        /// HANDLEs the LINK CLICKED event
        /// </summary>
        /// <param name="sender">The object invoking this event, in this case the WEB ADDRESS link</param>
        /// <param name="e">Not used</param>
        private void lnkWebAddress_LinkClicked(object? sender, LinkLabelLinkClickedEventArgs e)
        {
            //handles visited link coloring.
            lnkWebAddress.LinkVisited = true;

            //Just throw an application to the brower so that the the system
            //can identify the default browser of the operatinig system.
            Process.Start(new ProcessStartInfo(lnkWebAddress.Text) { UseShellExecute = true });
        }


        /// <summary>
        /// PREPAREs viewer of the program.
        /// </summary>
        /// <param name="parentForm">Parent FORM of the main program. SHOULD NOT be <b>null!</b></param>
        /// <param name="childrenFormType">The TYPE of the children FORM to be created</param>
        /// <param name="licenseInfo">The <see cref="LicenseInfo"/> used to prepare the viewer.</param>
        /// <exception cref="CognibaseArgumentNullException"></exception>
        public void PrepareViewers(Form parentForm, Type childrenFormType, LicenseInfo licenseInfo)
        {
            // Parent form and child form type are required, but licenseInfo may be null; then both
            // buttons stay hidden and both click handlers do nothing.
            _parentForm = parentForm ?? throw new CognibaseArgumentNullException(nameof(parentForm), "Parent FORM cannot be null...");
            _childrenFormType = childrenFormType ?? throw new CognibaseArgumentNullException(nameof(childrenFormType), "Children FORM Type cannot be null...");
            _licenseInfo = licenseInfo;

            // Button visibility is fixed here from the given licenseInfo. Calling this again with
            // other data updates both buttons.
            btnMoreInfo.Visible = licenseInfo != null;
            // The agreement button needs both a license and IsAgreementIncluded; the click handler
            // checks the same flag again.
            btnAgreement.Visible = licenseInfo != null && licenseInfo.IsAgreementIncluded;
        }


        /// <summary>
        /// SETs the MODULES <paramref name="text"/> contents. 
        /// Requires that the <paramref name="isRtf"/> parameter should tell if the text is an RTF or not.
        /// </summary>
        /// <param name="text">Text to be assigned to the MODULES control</param>
        /// <param name="isRtf">Parameter indicating if the <paramref name="text"/> is RTF or not.</param>
        public void SetModules(string text, bool isRtf)
        {
            // Assigning text that is not valid RTF to Rtf throws ArgumentException, so isRtf must
            // match the content.
            if (isRtf)
                richTxtModules.Rtf = text;
            else
                richTxtModules.Text = text;
        }


        /// <summary>
        /// SETs the COPYRIGHT NOTICE <paramref name="text"/> contents. 
        /// Requires that the <paramref name="isRtf"/> parameter should tell if the text is an RTF or not.
        /// </summary>
        /// <param name="text">Text to be assigned to the COPYRIGHT NOTICE control</param>
        /// <param name="isRtf">Parameter indicating if the <paramref name="text"/> is RTF or not.</param>
        public void SetCopyrightNotice(string text, bool isRtf)
        {
            // Same rule as SetModules: invalid RTF passed with isRtf true throws.
            if (isRtf)
                richTxtCopyrightNotice.Rtf = text;
            else
                richTxtCopyrightNotice.Text = text;
        }
        #endregion
    }
}
