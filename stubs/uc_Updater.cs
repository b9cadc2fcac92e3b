// Stand-in for the maker's updater control (ClassRoomUpdater.uc_Updater). It reads the newest
// version from the text at the address in the CLASSROOM_UPDATE_URL environment variable (a file,
// or an http address on this machine), and says whether it is above the entry assembly's version.
using System;
using System.Net;
using System.Reflection;
using System.Windows.Forms;

namespace ClassRoomUpdater
{
    public class uc_Updater : UserControl
    {
        private readonly Timer timer = new Timer { Interval = 60000 };
        private readonly Label lblVersion = new Label { Dock = DockStyle.Fill };

        public bool IsUpdateAvailable { get; set; }

        public uc_Updater()
        {
            Controls.Add(lblVersion);
            timer.Tick += (sender, e) => CheckForUpdate();
        }

        /// <summary>true checks now, then every minute; false stops.</summary>
        public void initMonitoring(bool start)
        {
            timer.Enabled = start;
            if (start)
            {
                CheckForUpdate();
            }
        }

        private void CheckForUpdate()
        {
            string address = Environment.GetEnvironmentVariable("CLASSROOM_UPDATE_URL");
            if (string.IsNullOrEmpty(address))
            {
                return;
            }
            try
            {
                using (WebClient client = new WebClient())
                {
                    Version newest = Version.Parse(client.DownloadString(address).Trim());
                    lblVersion.Text = "Newest version: " + newest;
                    IsUpdateAvailable = newest > Assembly.GetEntryAssembly().GetName().Version;
                }
            }
            catch (Exception)
            {
            }
        }
    }
}
