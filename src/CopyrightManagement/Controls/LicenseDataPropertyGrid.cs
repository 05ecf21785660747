using System.ComponentModel;
using System.Windows.Forms.Design;
using System.Windows.Forms.PropertyGridInternal;

namespace Mibedex.SharedLib.UI.WinForms.CopyrightManagement.Controls
{
    /// <summary>
    /// A PROPERTY GRID that shows license data and can refuse every edit
    /// </summary>
    public class LicenseDataPropertyGrid : PropertyGrid
    {
        /// <summary>
        /// SETs or GETs whether the properties of the selected object are shown read-only
        /// </summary>
        [DefaultValue(false)]
        public bool IsReadOnly
        {
            get => _isReadOnly;
            set
            {
                _isReadOnly = value;
                Refresh();
            }
        }
        private bool _isReadOnly;

        /// <summary>
        /// CREATEs the properties tab, which marks every property read-only while <see cref="IsReadOnly"/> is set
        /// </summary>
        protected override PropertyTab CreatePropertyTab(Type tabType)
        {
            return tabType == typeof(PropertiesTab) ? new LicenseDataTab(this) : base.CreatePropertyTab(tabType);
        }

        private sealed class LicenseDataTab : PropertiesTab
        {
            private readonly LicenseDataPropertyGrid _grid;

            public LicenseDataTab(LicenseDataPropertyGrid grid)
            {
                _grid = grid;
            }

            public override PropertyDescriptorCollection GetProperties(ITypeDescriptorContext context, object component, Attribute[] attributes)
            {
                var properties = base.GetProperties(context, component, attributes);
                if (!_grid.IsReadOnly)
                    return properties;

                // Each property is copied with a ReadOnlyAttribute, so the grid offers no editor
                // and sets no value.
                return new PropertyDescriptorCollection(properties.Cast<PropertyDescriptor>().Select(p => TypeDescriptor.CreateProperty(p.ComponentType, p, ReadOnlyAttribute.Yes)).ToArray());
            }
        }
    }
}
