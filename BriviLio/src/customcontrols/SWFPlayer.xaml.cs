/*
 * Shows a SWF file in a window through swfControl1, preferring a copy already in the application
 * base directory. LoadContent keeps the trimmed path in SWFPath and either loads the local file or
 * shows pb1 and starts an asynchronous download into the base directory. The progress handler
 * fills pb1, and the completion handler rebuilds the file name from SWFPath, then either loads the
 * file or removes it and reports the error. The close button raises MediaClosed so the owner can
 * react.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.IO;
using System.Net;
using AxShockwaveFlashObjects;
using System.Windows.Forms.Integration;

namespace BriviLio.customcontrols
{
    /// <summary>
    /// Interaction logic for SWFPlayer.xaml
    /// </summary>
    public partial class SWFPlayer : Window
    {
        /// <summary>
        /// Set by LoadContent and read again by the download completion handler to find the saved
        /// file.
        /// </summary>
        string SWFPath;
        public SWFPlayer()
        {
            InitializeComponent();
        }

        private void button1_Click(object sender, RoutedEventArgs e)
        {
            if (MediaClosed != null)
                MediaClosed(this, new RoutedEventArgs());
        }

        internal void LoadContent(string _SwfPath)
        {
            SWFPath = _SwfPath.Trim();     
            // Only the last path segment is kept, so "units/ch1/intro.swf" is looked up and saved
            // as intro.swf directly in the base directory; paths sharing a file name share one
            // local copy.
            FileInfo fi = new FileInfo(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, SWFPath));
            string fileName = fi.Name;
            if (File.Exists(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, fileName)))
            {
                swfControl1.LoadFile(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, fileName));
            }
            else{
                pb1.Visibility = Visibility.Visible;
                startDownload(SWFPath,fileName);
            }
        }

        void startDownload(string swfpath, string filename)
        {
            WebClient client = new WebClient();
            client.DownloadProgressChanged += new DownloadProgressChangedEventHandler(client_DownloadProgressChanged);
            client.DownloadFileCompleted += new System.ComponentModel.AsyncCompletedEventHandler(client_DownloadFileCompleted);
            // The remote address takes the full relative path, while the local target uses only
            // the file name.
            client.DownloadFileAsync(new Uri("https://datastore.example/content/de/" + swfpath), Path.Combine(AppDomain.CurrentDomain.BaseDirectory, filename));
        }

        void client_DownloadProgressChanged(object sender, DownloadProgressChangedEventArgs e)
        {
            double bytesIn = e.BytesReceived;
            double totalBytes = e.TotalBytesToReceive;
            // TotalBytesToReceive is -1 when the server sends no length; the bar then stays as it
            // was.
            if (totalBytes <= 0)
                return;
            // For example 256 of 1024 bytes gives 25, truncated before it is shown.
            double percentage = bytesIn / totalBytes * 100;
            pb1.Value = System.Math.Truncate(percentage);
        }

        void client_DownloadFileCompleted(object sender, System.ComponentModel.AsyncCompletedEventArgs e)
        {
            FileInfo fi = new FileInfo(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, SWFPath));
            string fileName = fi.Name;
            // On error or cancellation nothing is loaded; the message includes the error text only
            // when an exception exists.
            if (e.Error != null || e.Cancelled)
            {
                pb1.Visibility = Visibility.Hidden;
                // A failed download leaves no partial file to be loaded next time.
                if (File.Exists(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, fileName)))
                    File.Delete(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, fileName));
                MessageBox.Show("Content could not be downloaded." + (e.Error != null ? "\n" + e.Error.Message : ""), "Download Failed");
                return;
            }
            
            // Loads from the same base-directory file name that startDownload wrote to.
            swfControl1.LoadFile(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, fileName));
            pb1.Visibility = Visibility.Hidden;
        }


        public event RoutedEventHandler MediaClosed;
    }
}
