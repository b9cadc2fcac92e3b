/*
 * Hosts a WPF media element that plays decrypted video, either a single file or a playlist of
 * every media file for one topic and the topics that follow it in the same chapter. LoadMedia
 * builds the list, and LoadCurrentMedia logs the item to MediaLog and resolves its path through
 * checkPath. If the file is on disk, it is decrypted to the temp folder and played; if not, it is
 * downloaded first and played when the download completes. MediaPath holds the current item's
 * resolved path, and the download completion handler compares against it to drop downloads that
 * are no longer current. Two timers run alongside: one hides the overlay controls after the mouse
 * goes still, the other moves the progress slider.
 */
using System;
using System.IO;
using System.Net;
using System.Data;
using System.Linq;
using System.Windows;
using System.IO.Compression;
using System.ComponentModel;
using System.Collections.Generic;
using Gma.UserActivityMonitor;
using System.Windows.Controls;

namespace BriviLio.customcontrols
{
    using System.Windows.Forms;

    using BriviLio.Data;
    using BriviLio.Lib;

    /// <summary>
    /// Interaction logic for MediaPlayer.xaml
    /// </summary>
    public partial class MediaPlayer : System.Windows.Controls.UserControl
    {
        /// <summary>
        /// Database access shared by every query and insert in this control.
        /// </summary>
        SQLiteHelper helper = new SQLiteHelper();

        /// <summary>
        /// Resolved on-disk path of the item now loaded, set by checkPath. It is also passed as the
        /// download's user state, so a download finishing after this changes (or after UnloadMedia
        /// nulls it) is not played.
        /// </summary>
        string MediaPath;

        /// <summary>
        /// Number of hide-timer ticks since the mouse last moved; UserControl_MouseMove resets it
        /// to zero.
        /// </summary>
        int controlsShownTicks;

        private System.Windows.Forms.Timer hideControlsTimer;

        private System.Windows.Threading.DispatcherTimer progressTimer;

        public event RoutedEventHandler MediaClosed;

        /// <summary>
        /// flag indicating media player state
        /// </summary>
        private bool mediaPlayerIsPlaying = false;

        /// <summary>
        /// flag indicating if user is dragging the progress bar cursor
        /// </summary>
        private bool userIsDraggingSlider = false;

        /// <summary>
        /// The hide timer starts disabled and is enabled only by mouse movement. The progress timer
        /// runs from construction until UnloadMedia stops it. The HookManager key subscription is
        /// also removed in UnloadMedia.
        /// </summary>
        public MediaPlayer()
        {
            this.InitializeComponent();
            HookManager.KeyDown += new KeyEventHandler(gkh_KeyDown);

            this.hideControlsTimer = new System.Windows.Forms.Timer();
            this.hideControlsTimer.Enabled = false;
            this.hideControlsTimer.Tick += new System.EventHandler(this.HideControlsTimer_Tick);
            progressTimer = new System.Windows.Threading.DispatcherTimer();
            progressTimer.Interval = TimeSpan.FromSeconds(1);
            progressTimer.Tick += new EventHandler(ProgressTimer_Tick);
            progressTimer.Start();
        }

        private void ProgressTimer_Tick(object sender, EventArgs e)
        {
            // The slider is left alone while the user drags it, so the drag position is not
            // overwritten each second. Duration is read only once the element reports a time span,
            // which it does after the media has opened.
            if (mediaElement1.Source != null && mediaElement1.NaturalDuration.HasTimeSpan && !userIsDraggingSlider)
            {
                sliProgress.Minimum = 0;
                sliProgress.Maximum = mediaElement1.NaturalDuration.TimeSpan.TotalSeconds;
                sliProgress.Value = mediaElement1.Position.TotalSeconds;
            }
        }
        private void HideControlsTimer_Tick(object sender, EventArgs e)
        {
            // The counter goes 0 to 5 over five ticks and the sixth tick hides the controls. At
            // the Forms timer's default 100 ms interval, this is roughly 0.6 s after the last
            // mouse move.
            if (this.controlsShownTicks >= 5)
            {
                this.controlsShownTicks = 0;
                this.hideControlsTimer.Enabled = false;
                this.button1.Visibility = Visibility.Hidden;
                this.playerstatus.Visibility = Visibility.Hidden;
            }
            else
            {
                this.controlsShownTicks++;
            }
        }

        private void gkh_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            // Right arrow or Page Down resumes playback, and Left arrow or Page Up pauses it.
            if (e.KeyCode == Keys.Right || e.KeyCode == Keys.Next)
            {
                this.mediaElement1.Play();
            }
            if (e.KeyCode == Keys.Left || e.KeyCode == Keys.Prior)
            {
                this.mediaElement1.Pause();
            }
        }

        /// <summary>
        /// Playlist built by LoadMedia(int); currentMedia indexes it and is moved by MediaEnded,
        /// Back and Next.
        /// </summary>
        List<mediacontent> mediaList;
        int currentMedia;

        /// <summary>
        /// Builds the playlist starting at the given topic. It takes every topic in that topic's
        /// chapter whose TopicNumber, compared as an integer, is at least the given topic's, in
        /// numeric order. For each topic it adds every mediafilemaster row with FileType 4. For
        /// example, starting at topic number 3 in a chapter with topics 1 to 5 gives topics 3, 4
        /// and 5. Nothing plays if no rows are found.
        /// </summary>
        public void LoadMedia(int TopicID)
        {
            DataTable dt = this.helper.GetData(string.Format("select TopicID from topicmaster where ChapterID = (Select chapterid from TopicMaster where TopicID = {0}) and " +
                "  TopicNumber >=Cast((Select TopicNumber from topicmaster where topicid = {0}) as Integer) order by Cast(TopicNumber as Integer)", TopicID));
            mediaList= new List<mediacontent>();
            
            currentMedia = 0;


            foreach (DataRow row in dt.Rows)
            {
                DataTable dtMF = this.helper.GetData(string.Format("Select MFChapterID, MFTopicID, MFPath from mediafilemaster where MFTopicId ={0} and FileType=4", Convert.ToString(row["TopicId"])));
                foreach (DataRow rowMF in dtMF.Rows)
                {
                    mediacontent mc = new mediacontent();
                    mc.chapterid = Convert.ToInt32(rowMF["MFChapterId"]);
                    mc.topicid = Convert.ToInt32(rowMF["MFTopicId"]);
                    mc.MFPath = Convert.ToString(rowMF["MFPath"]);

                    mediaList.Add(mc);
                }
            }

            mediaElement1.MediaEnded += MediaElement1_MediaEnded;
            if (mediaList.Count > 0)
                LoadCurrentMedia(currentMedia);
        }
        
        private void MediaElement1_MediaEnded(object sender, RoutedEventArgs e)
        {
            // Auto-advances to the next item. After the last item, playback simply stops.
            if(currentMedia < mediaList.Count-1)
            {
                currentMedia++;
                LoadCurrentMedia(currentMedia);
            }
        }

        /// <summary>
        /// Assumes the chapter/topic query returns at least one row, since Rows[0] is read
        /// directly.
        /// </summary>
        private void LoadCurrentMedia(int currmedia)
        {
            DataTable dtCHP = this.helper.GetData(string.Format("Select SubjectStandardid, CM.ChapterID, Chapternumber,ChapterName,TopicID, TopicNumber,TopicName, (Select Count(*) from mediafilemaster MF where MF.[StandardSubjectMapID] = CM.SubjectStandardid and MF.FileType=4) as cnt from chaptermaster CM inner join TopicMaster TM ON CM.ChapterID = TM.ChapterID where CM.chapterid = {0} and TM.TopicID = {1}", mediaList[currmedia].chapterid, mediaList[currmedia].topicid));
            // Joins the saved standards and subjects on StandardId and keeps the pairs whose
            // SubjectId equals the chapter's subjectstandardid. One MediaLog row is written for
            // each match.
            var subject = (from std in Properties.Settings.Default.StandardList join sub in Properties.Settings.Default.SubjectList on std.StandardId equals sub.StandardId
                           select new { std, sub }).Where(a => a.sub.SubjectId == Convert.ToInt32(dtCHP.Rows[0]["subjectstandardid"]))
                           .Select(a => new StandarddSubject()
                           {
                               BoardId = a.std.BoardId,
                               StandardId = a.std.StandardId,
                               StandardCode = a.std.StandardCode,
                               StandardName = a.std.StandardName,
                               SubjectId = a.sub.SubjectId,
                               SubjectName = a.sub.SubjectName
                           }).ToList();
            foreach (StandarddSubject s in subject)
            {
                // Text values have single quotes doubled so they fit inside the quoted SQL
                // literals.
                this.helper.runLICCmd(string.Format("Insert into MediaLog (StandardID,StandardName,SubjectID,SubjectName,ChapterID,ChapterNumber,ChapterName,TopicID,TopicName,CreatedDate) values({0},'{1}',{2},'{3}',{4},'{5}','{6}',{7},'{8}','{9}')", Convert.ToString(s.StandardId), (s.StandardName ?? "").Replace("'", "''"), Convert.ToString(s.SubjectId), (s.SubjectName ?? "").Replace("'", "''"),
                    Convert.ToString(dtCHP.Rows[0]["ChapterID"]), Convert.ToString(dtCHP.Rows[0]["ChapterNumber"]), Convert.ToString(dtCHP.Rows[0]["ChapterName"]).Replace("'","''"),
                    Convert.ToString(dtCHP.Rows[0]["TopicID"]), Convert.ToString(dtCHP.Rows[0]["TopicName"]).Replace("'", "''"), DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss")));
            }
            
            MediaPath = checkPath(mediaList[currmedia].MFPath.Trim());
            var _filename = new FileInfo(MediaPath).Name;
            // A zero-length file is deleted so the next check treats it as missing and downloads
            // it again.
            if (System.IO.File.Exists(MediaPath.Replace("/", "\\")))
            {
                FileInfo fi = new FileInfo(MediaPath.Replace("/", "\\"));
                if (fi.Length == 0)
                {
                    fi.Delete();
                }
            }
            if (System.IO.File.Exists(MediaPath.Replace("/", "\\")))
            {
                AES4ALL aes = new AES4ALL();
                // The temp name comes from the playlist position: item index 2 decrypts to "3.mp4"
                // in the temp folder.
                string to =Path.GetTempPath()+ Convert.ToString(currentMedia +1)+ ".mp4";
                aes.DecryptFile(new string[] { MediaPath.Replace("/", "\\") }, new string[] { to });
                mediaElement1.Source = new Uri(to);
                mediaElement1.Play();
                // Right after Play the duration is usually not yet known. In that case the label
                // is filled later by sliProgress_ValueChanged.
                if (mediaElement1.NaturalDuration.HasTimeSpan)
                    lblMediaLength.Text = TimeSpan.FromSeconds(mediaElement1.NaturalDuration.TimeSpan.TotalSeconds).ToString(@"hh\:mm\:ss");

            }
            else
            {
                // A download is started only when both network checks pass. Otherwise the user is
                // told why and MediaClosed is raised so the host can close the player.
                if (Lib.NetworkStatus.IsAvailable)
                {
                    if (Lib.NetworkStatus.CheckForInternetConnection())
                    {
                        this.pb1.Visibility = Visibility.Visible;
                        startDownload(mediaList[currmedia].MFPath, _filename);
                    }
                    else
                    {
                        System.Windows.MessageBox.Show("Content not found on system. \nTo download the content you will be required Internet Connection.\nAvail the Internet Connection and try again.", "Internet Required");
                        if (MediaClosed != null)
                            MediaClosed(this, new RoutedEventArgs());
                    }
                }
                else
                {
                    System.Windows.MessageBox.Show("Content not found on system. \nTo download the content you will be required a Internet enabled Network Connection.\nAvail the Internet Connection and try again.", "Network Required");
                    if (MediaClosed != null)
                        MediaClosed(this, new RoutedEventArgs());
                }
                
            }
        }

        /// <summary>
        /// Plays one path outside any playlist and writes no MediaLog row. It downloads without the
        /// network checks that LoadCurrentMedia makes. The temp name still uses currentMedia, which
        /// is 0 unless a playlist was loaded, giving "1.mp4".
        /// </summary>
        public void LoadMedia(string mediapath)
        {
            MediaPath = checkPath(mediapath.Trim());
            var _filename = new FileInfo(MediaPath).Name;
            if (System.IO.File.Exists(MediaPath.Replace("/", "\\")))
            {
                string to = Path.GetTempPath() + Convert.ToString(currentMedia + 1) + ".mp4";
                new AES4ALL().DecryptFile(new string[] { MediaPath.Replace("/", "\\") }, new string[] { to });
                mediaElement1.Source = new Uri(to);
                mediaElement1.Play();
            }
            else
            {
                this.pb1.Visibility = Visibility.Visible;
                startDownload(mediapath, _filename);

            }
        }

       
        /// <summary>
        /// Resolves a relative media path. DataPath folders are searched in order and the first one
        /// that holds the file wins. Otherwise the path falls under fPath, which is where a
        /// download will then be saved. For example, with DataPath set to D:\a and E:\b and the
        /// file present only under E:\b, the result is E:\b combined with the path.
        /// </summary>
        private string checkPath(string _mediapath)
        {
            // fPath defaults to the application folder and is saved, so later calls find it set.
            if (String.IsNullOrEmpty(Properties.Settings.Default.fPath))
            {
                Properties.Settings.Default.fPath = AppDomain.CurrentDomain.BaseDirectory;
                Properties.Settings.Default.Save();
            }
            var paths = Properties.Settings.Default.DataPath;
            if (paths != null)
            {
                foreach(var path in paths)
                {
                    if (File.Exists(Path.Combine(path,_mediapath)))
                    {
                        return Path.Combine(path, _mediapath);
                    }
                }
                return Path.Combine(Properties.Settings.Default.fPath, _mediapath);
            }
            else {
                // With no DataPath saved, the list is seeded with the application folder and
                // saved.
                paths = new List<String>();
                paths.Add(AppDomain.CurrentDomain.BaseDirectory);
                Properties.Settings.Default.DataPath = paths;
                Properties.Settings.Default.Save();
                return Path.Combine(Properties.Settings.Default.fPath, _mediapath);
            }
            
        }

        /// <summary>
        /// Stops playback, removes the key hook and halts the slider timer. Clearing MediaPath
        /// makes any download still running skip playback when it completes.
        /// </summary>
        internal void UnloadMedia()
        {
            this.mediaElement1.Stop();
            this.mediaElement1.Source = null;
            HookManager.KeyDown -= gkh_KeyDown;
            progressTimer.Stop();
            MediaPath = null;
        }

        /// <summary>
        /// The destination is the MediaPath field, not a parameter. The server path is built from
        /// the relative mediapath, so the local and remote layouts match.
        /// </summary>
        void startDownload(string mediapath,string filename)
        {
            FileInfo fi = new FileInfo(MediaPath);
            if (!Directory.Exists(fi.DirectoryName))
                DirectoryCreate(fi.DirectoryName, true);
            FileInfo fipath = new FileInfo(MediaPath);
            if (File.Exists(MediaPath))
            {
                if (fipath.Length == 0)
                {
                    fipath.Delete();
                }
            }
            WebClient client = new WebClient();
            client.DownloadProgressChanged += new DownloadProgressChangedEventHandler(client_DownloadProgressChanged);
            client.DownloadFileCompleted += client_DownloadFileCompleted;
            // MediaPath as user state lets the completion handler tell whether this download is
            // still the current one.
            client.DownloadFileAsync(new Uri("http://datastore.example/content/en/" + mediapath), MediaPath, MediaPath);
        }

        void DirectoryCreate(string destDirName, bool copySubDirs)
        {
            try
            {
                // Creation errors are swallowed here.
                if (!Directory.Exists(destDirName))
                    Directory.CreateDirectory(destDirName);
            }
            catch (Exception)
            {
            }
        }

        private void client_DownloadProgressChanged(object sender, DownloadProgressChangedEventArgs e)
        {

            double bytesIn = e.BytesReceived;
            double totalBytes = e.TotalBytesToReceive;
            // TotalBytesToReceive is -1 when the server sends no length, so the bar is left
            // unchanged. Otherwise, for example, 2,500,000 of 10,000,000 bytes sets 25.
            if (totalBytes <= 0)
                return;
            double percentage = (bytesIn / totalBytes) * 100;
            this.pb1.Value = Math.Truncate(percentage);
        }

        private void client_DownloadFileCompleted(object sender, AsyncCompletedEventArgs e)
        {
            // A failed download leaves no partial file. One that is no longer current is not played.
            if ((e.Error != null || e.Cancelled) && File.Exists((string)e.UserState))
                File.Delete((string)e.UserState);
            if ((string)e.UserState != MediaPath)
                return;
            // The current item failed, so the progress bar is hidden, the error is shown and
            // MediaClosed is raised.
            if (e.Error != null || e.Cancelled)
            {
                this.pb1.Visibility = Visibility.Hidden;
                System.Windows.MessageBox.Show("Content could not be downloaded." + (e.Error != null ? "\n" + e.Error.Message : ""), "Download Failed");
                if (MediaClosed != null)
                    MediaClosed(this, new RoutedEventArgs());
                return;
            }
            AES4ALL aes = new AES4ALL();
            // Decrypts using the same temp naming as LoadCurrentMedia, with currentMedia as it
            // stands when the download finishes.
            string to = Path.GetTempPath() + Convert.ToString(currentMedia + 1) + ".mp4";
            aes.DecryptFile(new string[] { MediaPath.Replace("/", "\\") }, new string[] { to });
            mediaElement1.Source = new Uri(to);
            this.mediaElement1.Play();
            this.pb1.Visibility = Visibility.Hidden;
        }

        private void button_Click(object sender, RoutedEventArgs e)
        {
            if (MediaClosed != null)
                MediaClosed(this, new RoutedEventArgs());
        }

        /// <summary>
        /// Shows the close button, and shows the status panel only when no download progress bar is
        /// visible. It also restarts the hide countdown.
        /// </summary>
        private void UserControl_MouseMove(object sender, System.Windows.Input.MouseEventArgs e)
        {
            this.button1.Visibility = Visibility.Visible;
            if (this.pb1.Visibility == Visibility.Hidden)
            {
                this.playerstatus.Visibility = Visibility.Visible;
            }
            this.controlsShownTicks = 0;
            this.hideControlsTimer.Enabled = true;
        }

        #region process bar
        
        private void sliProgress_DragStarted(object sender, System.Windows.Controls.Primitives.DragStartedEventArgs e)
        {
            userIsDraggingSlider = true;
        }

        private void sliProgress_DragCompleted(object sender, System.Windows.Controls.Primitives.DragCompletedEventArgs e)
        {
            userIsDraggingSlider = false;
            // Seeks only when the drag ends, not at every intermediate value.
            mediaElement1.Position = TimeSpan.FromSeconds(sliProgress.Value);
        }

        private void sliProgress_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            // The "hh" format shows the hours part only, so a duration of a day or more loses its
            // day count.
            lblProgressStatus.Text = TimeSpan.FromSeconds(sliProgress.Value).ToString(@"hh\:mm\:ss");
            if (mediaElement1.NaturalDuration.HasTimeSpan)
                lblMediaLength.Text = TimeSpan.FromSeconds(mediaElement1.NaturalDuration.TimeSpan.TotalSeconds).ToString(@"hh\:mm\:ss");
        }

        private void Grid_MouseWheel(object sender, System.Windows.Input.MouseWheelEventArgs e)
        {
            // Each wheel notch changes volume by 0.1, up for a forward scroll and down for a back
            // scroll.
            this.mediaElement1.Volume += (e.Delta > 0) ? 0.1 : -0.1;
        }

        private void btnPlayPause_Click(object sender, RoutedEventArgs e)
        {
            mediaElement1.Play();
        }

        private void Pause_Click(object sender, RoutedEventArgs e)
        {
            mediaElement1.Pause();
        }

        private void btnBack_Click(object sender, RoutedEventArgs e)
        {
            // Stays on the first item rather than wrapping around.
            if (currentMedia > 0)
            {
                currentMedia--;
                LoadCurrentMedia(currentMedia);
            }
        }

        private void btnNext_Click(object sender, RoutedEventArgs e)
        {
            // Stays on the last item rather than wrapping around.
            if(currentMedia < mediaList.Count-1)
            {
                currentMedia++;
                LoadCurrentMedia(currentMedia);
            }
        }

        #endregion process bar

    }
    /// <summary>
    /// One playlist entry: the chapter and topic used for the MediaLog lookup, and the relative
    /// file path passed to checkPath and to the download.
    /// </summary>
    class mediacontent
    {
        public int topicid { set; get; }
        public string MFPath { set; get; }
        public int chapterid { get; internal set; }
    }
}
