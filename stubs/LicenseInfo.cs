// Stand-in for the maker's licensing data (Mibedex.SharedLib.Licensing.Data.LicenseInfo), which no
// registry serves. Only the members that the copyright page and its license viewers use.
namespace Mibedex.SharedLib.Licensing.Data
{
    /// <summary>
    /// The data of one license that the copyright page shows
    /// </summary>
    public class LicenseInfo
    {
        /// <summary>
        /// Name of the licensed project, shown in the titles of the license windows
        /// </summary>
        public string? ProjectName { get; set; }

        /// <summary>
        /// Text of the license agreement, shown by the agreement viewer
        /// </summary>
        public string? AgreementText { get; set; }

        /// <summary>
        /// True when the license carries an agreement text
        /// </summary>
        public bool IsAgreementIncluded => !string.IsNullOrEmpty(AgreementText);
    }
}
