using System.Linq;
using System.Windows.Controls;

namespace BriviLio.customcontrols
{
    /// <summary>
    /// Interaction logic for ucSettingsTab.xaml
    /// </summary>
    public partial class ucSettingsTab : UserControl
    {
        public ucSettingsTab()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Lists each licence in Settings.Default.DKLic: institute, order and expiry date.
        /// </summary>
        public void loadLicenseInfo()
        {
            if (Properties.Settings.Default.DKLic != null)
            {
                lstLicenses.ItemsSource = Properties.Settings.Default.DKLic.Select(l =>
                    l.InstituteName + "   Order " + l.OrderId + "   Expires " + l.ExpiryDate.ToShortDateString()).ToList();
            }
        }
    }
}
