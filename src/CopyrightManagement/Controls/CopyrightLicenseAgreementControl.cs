using Mibedex.SharedLib.Licensing.Data;

using System.ComponentModel;

namespace Mibedex.SharedLib.UI.WinForms.CopyrightManagement.Controls
{
    /// <summary>
    /// A USER CONTROL that shows the agreement of a license, read-only
    /// </summary>
    public partial class CopyrightLicenseAgreementControl : UserControl
    {
        private LicenseInfo? _licenseInfo;

        /// <summary>
        /// SETs or GETs the LICENSE whose agreement this control shows
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public LicenseInfo? LicenseInfo
        {
            get
            {
                return _licenseInfo;
            }
            set
            {
                _licenseInfo = value;
                this.txtAgreement.Text = value?.AgreementText ?? string.Empty;
            }
        }

        /// <summary>
        /// Create a new instance of this CONTROL
        /// </summary>
        public CopyrightLicenseAgreementControl()
        {
            InitializeComponent();
        }
    }
}
