using System.Windows.Forms;

namespace BriviLio.customcontrols
{
    /// <summary>
    /// Window that hosts the updater control and hands its state on.
    /// </summary>
    public class UpdaterWindow : Form
    {
        private ClassUpdater classUpdater;

        public UpdaterWindow()
        {
            classUpdater = new ClassUpdater();
            Text = "Update";
            AutoSize = true;
            Controls.Add(classUpdater);
        }

        public bool IsUpdateAvailable
        {
            get { return classUpdater.IsUpdateAvailable; }
        }

        public void initMonitoring(bool start)
        {
            classUpdater.initMonitoring(start);
        }
    }
}
