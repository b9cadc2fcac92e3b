/*
 * A window that downloads one file from a source URI to a local path, shows progress in a bar and
 * closes when the transfer ends. The two-argument constructor stores both paths. Loading the
 * window stretches it to the primary screen's working width and starts the download, whose
 * progress and completion events then drive the bar and the closing.
 */
namespace BriviLio.customcontrols
{
    /// <summary>
    /// Interaction logic for DownloaderWindow.xaml
    /// </summary>
    public partial class DownloaderWindow : System.Windows.Window
    {
        private string _sourcepath;
        private string _destinationpath;

        public DownloaderWindow()
        {
            InitializeComponent();
        }

        public DownloaderWindow(string sourcepath, string destinationpath)
        {
            InitializeComponent();
            _sourcepath = sourcepath;
            _destinationpath = destinationpath;
        }

        private void Window_Loaded(object sender, System.Windows.RoutedEventArgs e)
        {
            this.Width = System.Windows.Forms.Screen.PrimaryScreen.WorkingArea.Width;
            StartDownload(_sourcepath,_destinationpath);
        }

        private void StartDownload(string sourcepath, string destinationpath)
        {
            // FileInfo is used here only to find the destination's folder, which must exist before
            // WebClient can write the file into it.
            System.IO.FileInfo f = new System.IO.FileInfo(destinationpath);
            if (!System.IO.Directory.Exists(f.DirectoryName))
                DirectoryCreate(f.DirectoryName, true);

            System.Net.WebClient client = new System.Net.WebClient();
            client.DownloadProgressChanged += new System.Net.DownloadProgressChangedEventHandler(DownloadProgressChanged);
            client.DownloadFileCompleted += new System.ComponentModel.AsyncCompletedEventHandler(DownloadFileCompleted);
            // The returned task is not awaited, so progress and completion arrive only through the
            // handlers wired above.
            client.DownloadFileTaskAsync(new System.Uri(sourcepath), destinationpath);
        }

        private void DirectoryCreate(string destDirName, bool copySubDirs)
        {
            try
            {
                if (!System.IO.Directory.Exists(destDirName))
                    System.IO.Directory.CreateDirectory(destDirName);
            }
            catch (System.Exception ex)
            {
                // A failure to create the folder is only reported in a message box, and the
                // download still starts afterwards.
                System.Windows.Forms.MessageBox.Show(ex.Message);
            }
        }

        private void DownloadProgressChanged(object sender, System.Net.DownloadProgressChangedEventArgs e)
        {
            double bytesIn = e.BytesReceived;
            double totalBytes = e.TotalBytesToReceive;
            // An unknown or zero size leaves the bar as it is.
            if (totalBytes <= 0)
                return;
            // For example, 512 of 2048 bytes gives 25, and Truncate drops any fraction, so 33.3
            // shows as 33.
            double percentage = bytesIn / totalBytes * 100;
            pb1.Value = System.Math.Truncate(percentage);
        }

        private void DownloadFileCompleted(object sender, System.ComponentModel.AsyncCompletedEventArgs e)
        {
            // Closes the window however the download ended; a failure is shown first.
            if (e.Error != null)
                System.Windows.Forms.MessageBox.Show(e.Error.Message);
            this.Close();
        }
    }
}
