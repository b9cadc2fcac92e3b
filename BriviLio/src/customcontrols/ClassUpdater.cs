/*
 * Wraps an inner updater control so callers can read or set its update-available flag and start or
 * stop its monitoring, with every call passed straight through to that control.
 */
using ClassRoomUpdater;

namespace BriviLio.customcontrols
{
    public partial class ClassUpdater : System.Windows.Forms.UserControl
    {
        private bool _IsUpdateAvailable = false;

        public ClassUpdater()
        {
            InitializeComponent();
        }

        public bool IsUpdateAvailable
        {
            get
            {
                return this.uc_Updater1.IsUpdateAvailable;
            }
            set
            {
                _IsUpdateAvailable = value;
                this.uc_Updater1.IsUpdateAvailable = value;
            }
        }

        public void initMonitoring(bool start)
        {
            uc_Updater1.initMonitoring(start);
        }
    }
}
