/*
 * Runs the main window of a desktop course browser: the constructor reads machine identifiers and
 * the configured server URL, and Window_Loaded fetches board, standard and subject lists into
 * application settings, then loads licences, starts update polling and fills up to three
 * recent-activity panels from a local media log. Navigation goes standard, subject, chapter,
 * topic. Each card click builds a view model and switches which ItemsControl is visible.
 * LoadLicense reads the cached standard and subject lists from Settings.Default, so they are saved
 * before it runs. Licence state is shared between the DKLic field and Settings.Default.DKLic, and
 * getlicense can replace the field while LoadLicense is still filling it.
 */
using System;
using System.Net;
using System.Net.NetworkInformation;
using System.Drawing;
using System.Data;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Collections.Generic;
using Gma.UserActivityMonitor;


using Newtonsoft.Json;
using BriviLio.Data;
using BriviLio.Models;
using BriviLio.Properties;
using Green_SWF_Player;
using BriviLio.Lib;
using BriviLio.Key;
using License = BriviLio.Key.License;
using System.ComponentModel;
using BriviLio.customcontrols;
using BriviLio.ViewModels;


using System.Threading.Tasks;

namespace BriviLio
{
    /// <summary>
    /// Interaction logic for MainWindow1.xaml
    /// </summary>
    public partial class MainWindow1 : Window
    {
        /// <summary>
        /// Shared SQLite access; Window_Loaded and LoadLicense read the MediaLog and KeyLic tables
        /// through GetLICData.
        /// </summary>
        private SQLiteHelper helper = new SQLiteHelper();



        #region"Declarations"

        /// <summary>
        /// Set once in the constructor from License calls and kept for the window's lifetime.
        /// </summary>
        private string HardwareId1;
        private string HardwareId2;

        /// <summary>
        /// System key read in the constructor; getlicense calls License.GetSystemKey again itself
        /// rather than reading this field.
        /// </summary>
        private string Systemkey;


        /// <summary>
        /// Data folders copied from settings in the constructor and handed to the SWF player; stays
        /// null when the setting is null.
        /// </summary>
        private List<string> DataPath;



        /// <summary>
        /// One DemoKeyLic per licence. LoadLicense builds it from KeyLic rows, getlicense may
        /// reassign it to the saved settings list, and card clicks read it to unlock subjects.
        /// </summary>
        private List<DemoKeyLic> DKLic;

        /// <summary>
        /// Filled from the server in Window_Loaded and saved to settings; LoadLicense reads the
        /// settings copies, not these fields.
        /// </summary>
        private List<BoardMaster> BoardList;

        private List<StandardMaster> StandardList;

        private List<SubjectMaster> SubjectList;
        private List<ClientMaster> ClientDetails;
        #endregion


        /// <summary>
        /// Any exception here is shown in a message box, and the window carries on with whatever
        /// fields were set before the failure.
        /// </summary>
        public MainWindow1()
        {
            try
            {
                InitializeComponent();
                lblVer.Content = "Version:" + System.Reflection.Assembly.GetExecutingAssembly().GetName().Version.ToString();


                // Writes a default URL back to settings when none is stored, because getlicense
                // and GetBMSList build every request from Settings.Default.URL.
                if (String.IsNullOrEmpty(Settings.Default.URL)) { Settings.Default.URL = "http://license-server.example/"; Settings.Default.Save(); }


                HardwareId1 = License.GetSystemHardward1();
                HardwareId2 = License.GetSystemHardward2();

                Systemkey = License.GetSystemKey();






                WebClient client = new WebClient();

                // The handler name is appended to the base URL as is, so the stored URL needs its
                // trailing slash.
                client.BaseAddress = Settings.Default.URL + "web.ashx";
                System.Collections.Specialized.NameValueCollection qs = new System.Collections.Specialized.NameValueCollection();
                qs.Add("ordkey", "ORDER_KEY_PLACEHOLDER");
                qs.Add("sitekey", "SITE_KEY_PLACEHOLDER");

                client.QueryString = qs;

                // Settings are read here, before Window_Loaded, so the player sees the folder list
                // as it stood at startup.
                if (Settings.Default.DataPath != null) DataPath = Settings.Default.DataPath;

               


            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// The three lists are saved to settings before LoadLicense runs, because LoadLicense
        /// expands "all subjects" licences by joining Settings.Default.StandardList and
        /// SubjectList. Offline, those lists are whatever an earlier run saved.
        /// </summary>
        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            // Both checks must pass; each fetch then waits synchronously on its request through
            // Result.
            if (NetworkStatus.IsAvailable) {

                if (NetworkStatus.CheckForInternetConnection())
                {
                    // Request type "0" returns boards, "1" standards and "2" subjects, each as a
                    // JSON array deserialized into the matching model list.
                    BoardList = JsonConvert.DeserializeObject<List<BoardMaster>>(GetBMSList("0").Result);
                    Settings.Default.BoardList = BoardList;
                    Settings.Default.Save();
                    
                    StandardList = JsonConvert.DeserializeObject<List<StandardMaster>>(GetBMSList("1").Result);
                    Settings.Default.StandardList = StandardList;
                    Settings.Default.Save();
                    
                    SubjectList = JsonConvert.DeserializeObject<List<SubjectMaster>>(GetBMSList("2").Result);
                    Settings.Default.SubjectList = SubjectList;
                    Settings.Default.Save();
                    
                }
            }

            // LoadLicense is async void, so control comes back here at its first incomplete await,
            // and the lines below can run before every licence row has been processed.
            LoadLicense();
            // The updater window is always created, but the polling timer and monitoring start
            // only when the network checks pass.
            updaterWindow = new UpdaterWindow();



            if (NetworkStatus.IsAvailable)
            {
                if(NetworkStatus.CheckForInternetConnection()) {

                    updaterTimer = new System.Windows.Forms.Timer();
                    // Polls every 900 ms; each tick only reads IsUpdateAvailable until an update
                    // shows up.
                    updaterTimer.Interval = 900;
                    updaterTimer.Tick += UpdaterTimer_Tick;

                    updaterTimer.Enabled = true;
                    updaterWindow.initMonitoring(true);
                }
            }

            settingsTab.loadLicenseInfo();

            #region"Set logs"
            // Newest entries come first, so the panels show the most recent distinct
            // standard/subject/chapter groups in order.
            DataTable dtlog = helper.GetLICData("Select * From MediaLog order by CreatedDate DESC");

            // The "old" variables hold the previous row's values; zero ids mean no previous row
            // has been seen yet.
            int oldstdid = 0;
            string oldstdname = "";

            int oldSubjId = 0;
            string oldSubjname = "";
            int oldChapterid = 0;
            string oldChapternumber = "";
            string oldChapterName = "";
            // Number of the next panel to fill, 1 to 3; it reaches 4 only after the third panel is
            // filled.
            int logcount = 1;

            if (dtlog.Rows.Count > 0) logPanel.Visibility = System.Windows.Visibility.Visible;
            for (int i = 0; i < dtlog.Rows.Count; i++)
            {
                // Consecutive rows with the same standard, subject and chapter form one group; an
                // id of zero or less on the previous row matches anything, so the first row never
                // closes a group. For example, rows (5,2,9), (5,2,9), (5,3,1) put the first two
                // together, and the third row writes standard 5 / subject 2 / chapter 9 into panel
                // 1.
                bool isSameEntry = (oldstdid <= 0 || oldstdid == Convert.ToInt32(dtlog.Rows[i]["StandardID"]))
                    && (oldSubjId <= 0 || oldSubjId == Convert.ToInt32(dtlog.Rows[i]["SubjectID"]))
                    && (oldChapterid <= 0 || oldChapterid == Convert.ToInt32(dtlog.Rows[i]["ChapterID"]));
                if (!isSameEntry)
                {
                    // The panel gets the previous group's values, because the current row starts a
                    // new group.
                    if (logcount == 1 )
                    {
                        logGrid1.Visibility = Visibility.Visible; pStd1.Text =oldstdname;
                        pChap1.Text = oldChapternumber + "/" + oldChapterName;pSubj1.Text = oldSubjname;
                        logcount++;
                    }
                    else if(logcount == 2)
                    {
                        logGrid2.Visibility = Visibility.Visible; pStd2.Text = oldstdname;
                        pChap2.Text = oldChapternumber + "/" + oldChapterName; pSubj2.Text = oldSubjname;
                        logcount++;
                    }
                    else if (logcount == 3)
                    {
                        logGrid3.Visibility = Visibility.Visible;pStd3.Text = oldstdname;
                        pChap3.Text = oldChapternumber + "/" + oldChapterName;pSubj3.Text = oldSubjname;
                        logcount++;
                        // Stops after the third panel; logcount is then 4, so the block after the
                        // loop is skipped.
                        break;
                    }
                }


                // Stored after the comparison so the next row is compared with this one.
                oldstdid = Convert.ToInt32(dtlog.Rows[i]["StandardID"]);
                oldstdname = Convert.ToString(dtlog.Rows[i]["StandardName"]);
                oldSubjId = Convert.ToInt32(dtlog.Rows[i]["SubjectID"]);
                oldSubjname = Convert.ToString(dtlog.Rows[i]["SubjectName"]);
                oldChapterid = Convert.ToInt32(dtlog.Rows[i]["ChapterID"]);
                oldChapternumber = Convert.ToString(dtlog.Rows[i]["ChapterNumber"]);
                oldChapterName = Convert.ToString(dtlog.Rows[i]["ChapterName"]);




            }
            // The last group never sees a differing row, so it is written here to the next free
            // panel. An empty standard name means no rows were read. For example, a log holding a
            // single group leaves logcount at 1, and that group goes to panel 1.
            if (logcount < 4 && oldstdname !=string.Empty) {
                if (logcount == 1)
                {
                    logGrid1.Visibility = Visibility.Visible; pStd1.Text = oldstdname;
                    pChap1.Text = oldChapternumber + "/" + oldChapterName; pSubj1.Text = oldSubjname;
                }
                else if (logcount == 2)
                {
                    logGrid2.Visibility = Visibility.Visible; pStd2.Text = oldstdname;
                    pChap2.Text = oldChapternumber + "/" + oldChapterName; pSubj2.Text = oldSubjname;
                }
                else if (logcount == 3)
                {
                    logGrid3.Visibility = Visibility.Visible; pStd3.Text = oldstdname;
                    pChap3.Text = oldChapternumber + "/" + oldChapterName; pSubj3.Text = oldSubjname;
                }
            }
            #endregion






        }





        /// <summary>
        /// With KeyLic rows, each row becomes a DemoKeyLic whose subject list is expanded and saved
        /// to settings. With no rows, a modal registration form runs, and if settings then hold
        /// licences the first one fills the institute details and the method runs again to re-read
        /// the table. If settings still hold none, DKLic becomes an empty list.
        /// </summary>
        async void LoadLicense()
        {
            DataTable dtLic = helper.GetLICData("Select * From KeyLic");
            if (dtLic.Rows.Count > 0)
            {
                DKLic = new List<DemoKeyLic>();

                for (int i = 0; i < dtLic.Rows.Count; i++)
                {
                    DemoKeyLic demolic = new DemoKeyLic();


                    demolic.InstituteName = Convert.ToString(dtLic.Rows[i]["InstituteName"]);
                    demolic.InstituteId = Convert.ToInt32(dtLic.Rows[i]["InstituteId"]);
                    demolic.LicDate = Convert.ToDateTime(dtLic.Rows[i]["CreatedDate"]);
                    demolic.ExpiryDate = Convert.ToDateTime(dtLic.Rows[i]["ExpiryDate"]);
                    demolic.OrderId = Convert.ToString(dtLic.Rows[i]["OrderId"]);
                    // The column holds comma-separated "code#subjectId" items; empty items such as
                    // those from a trailing comma are dropped.
                    string[] SubjectIds = Convert.ToString(dtLic.Rows[i]["SubjectIds"]).Split(new string[] { "," }, StringSplitOptions.RemoveEmptyEntries);

                    // With several rows, the text box ends up showing the last row's institute.
                    tbInstituteName.Text = Convert.ToString(dtLic.Rows[i]["InstituteName"]);



                    List<StandardRel> standards = new List<StandardRel>();
                    if (NetworkStatus.IsAvailable)
                    {
                        if (NetworkStatus.CheckForInternetConnection())
                        {
                            // Online, the licence built from the row is replaced by the server's
                            // result for the same order id. Only SubjectIds is then set again
                            // below from the local column.
                            demolic = await getlicense(demolic.OrderId);
                        }
                    }
                    foreach (var item in SubjectIds)
                    {
                        // Example: "AB-10#7" gives code "AB-10", standard id "10" (the text after
                        // the first "-") and subject 7. A code with no "-" makes IndexOf return
                        // -1, so the whole code is taken as the id.
                        var stdsub = item.Split(new string[] { "#" }, StringSplitOptions.RemoveEmptyEntries);
                        var stdid = stdsub[0].Substring(stdsub[0].IndexOf("-") + 1, stdsub[0].Length - (stdsub[0].IndexOf("-") + 1));
                        // A positive subject id licenses that one subject; zero or less licenses
                        // every subject that the cached lists place under the standard code.
                        if (Convert.ToInt32(stdsub[1]) > 0)
                        {
                            StandardRel srl = new StandardRel(Convert.ToInt32(stdid), Convert.ToInt32(stdsub[1]), stdsub[0]);
                            standards.Add(srl);
                        }
                        else
                        {
                            // Joins cached standards and subjects on StandardId and keeps those
                            // whose StandardCode equals the code part, giving one StandardRel per
                            // subject found.
                            var allsubjects = Settings.Default.StandardList.Join(
                                Settings.Default.SubjectList,
                                std => std.StandardId,
                                sub => sub.StandardId,
                                (std, sub) => new { std, sub }
                            ).Where(a => a.std.StandardCode == stdsub[0]).Select(a => new StandarddSubject
                            {
                                BoardId = a.std.BoardId,
                                StandardId = a.std.StandardId,
                                StandardCode = a.std.StandardCode,
                                StandardName = a.std.StandardName,
                                SubjectId = a.sub.SubjectId,
                                SubjectName = a.sub.SubjectName
                            }).ToList();

                            foreach (var subjectitem in allsubjects)
                            {
                                StandardRel srl = new StandardRel(Convert.ToInt32(stdid), subjectitem.SubjectId, stdsub[0]);
                                standards.Add(srl);
                            }
                        }
                    }
                    // The subject list always comes from the local column, even when the rest of
                    // demolic came from the server.
                    demolic.SubjectIds = standards;

                    DKLic.Add(demolic);
                    
                }

                // Saved once, after every row has been processed.
                Settings.Default.DKLic = DKLic; Settings.Default.Save();
            }
            else
            {
                RegForm frmReg = new RegForm();
                frmReg.ShowDialog();


                DKLic = Settings.Default.DKLic;
                if (DKLic != null)
                {
                    // Only the first licence supplies the institute shown and the client details
                    // saved.
                    tbInstituteName.Text = DKLic[0].InstituteName;
                    var clientdetails = new ClientMaster
                    {
                        InstituteId = DKLic[0].InstituteId,
                        InstituteName = DKLic[0].InstituteName
                    };
                    Settings.Default.ClientDetails = clientdetails;
                    Settings.Default.Save();
                   
                    // The method calls itself so that the KeyLic table is read again after
                    // registration.
                    LoadLicense();
                }
                else
                {
                    DKLic = new List<DemoKeyLic>();
                }
            }


        }




        System.Windows.Forms.Timer updaterTimer;
        private UpdaterWindow updaterWindow;
        /// <summary>
        /// The timer is disabled before the modal dialog opens so that later ticks cannot open it a
        /// second time.
        /// </summary>
        private void UpdaterTimer_Tick(object sender, EventArgs e)
        {
            if (updaterWindow.IsUpdateAvailable)
            {
                updaterTimer.Enabled = false;
                updaterWindow.ShowDialog();
            }
        }

        private void UpdaterWindow_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
        }


        /// <summary>
        /// Gets the licenses
        /// </summary>
        /// <param name="orderId">Purchase order id</param>
        /// <returns></returns>
        private async Task<DemoKeyLic> getlicense(string orderId)
        {
            var client = new System.Net.Http.HttpClient();
            // Request type 10 with the order id, the system key and Isjson=true returns one
            // licence as JSON.
            string BaseAddress = string.Format(Settings.Default.URL + "web.ashx?reqt=10&ordkey={0}&sitekey={1}&Isjson=true", orderId, License.GetSystemKey());
            var result = client.GetAsync(BaseAddress).Result;

            string response = await result.Content.ReadAsStringAsync();
            DemoKeyLic keyLic = JsonConvert.DeserializeObject<DemoKeyLic>(response);
            // Only Found changes stored state; Expired, NotFound and any other code just return
            // the deserialized licence to the caller.
            switch (keyLic.licCode)
            {
                case DemoKeyLic.LicCode.Found:
                    // Reassigns the shared DKLic field to the saved list, so a LoadLicense call
                    // awaiting this method keeps adding to that list.
                    DKLic = Settings.Default.DKLic;
                    if (DKLic == null) { DKLic = new List<DemoKeyLic>(); }
                    if (keyLic.SubjectIds != null)
                    {
                        SQLiteHelper helper = new SQLiteHelper();
                        // Subjects are written back in the same comma-separated "code#subjectId"
                        // form that LoadLicense parses.
                        var subjects = String.Join(",", keyLic.SubjectIds.Select(t => t.StandardCode + "#" + Convert.ToString(t.SubjectId)).ToList());
                        // Single quotes are doubled because the values are placed inside SQL
                        // string literals.
                        string safeOrderId = Convert.ToString(keyLic.OrderId).Replace("'", "''");
                        // The delete before the insert keeps one KeyLIC row per order id.
                        helper.runLICCmd(string.Format("Delete from KeyLIC where OrderID = '{0}'",
                            safeOrderId));
                        // Dates use yyyy-MM-dd HH:mm:ss, which Convert.ToDateTime reads back in
                        // LoadLicense; CreatedDate is set to the current local time.
                        helper.runLICCmd(string.Format("Insert or Replace into KeyLIC" +
                           "(InstituteId,InstituteName,OrderId,ExpiryDate,CreatedDate,SubjectIds) " +
                           "Values({0},'{1}','{2}','{3}','{4}','{5}')",
                           Convert.ToString(keyLic.InstituteId), Convert.ToString(keyLic.InstituteName).Replace("'", "''"),
                           safeOrderId, Convert.ToString(keyLic.ExpiryDate.ToString("yyyy-MM-dd HH:mm:ss")),
                           DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"), subjects.Replace("'", "''")));
                    }
                    // The licence is added and saved even when it carries no subject ids, in which
                    // case no row is written.
                    DKLic.Add(keyLic);
                    Settings.Default.DKLic = DKLic; Settings.Default.Save();
                    break;
                case DemoKeyLic.LicCode.Expired:
                    break;
                case DemoKeyLic.LicCode.NotFound:
                    break;
                default:
                    break;
            }
            return keyLic;


        }

        /// <summary>
        /// Returns the raw response body for a request type; Window_Loaded deserializes it
        /// according to the key.
        /// </summary>
        private async Task<string> GetBMSList(string key)
        {
            using (var client = new System.Net.Http.HttpClient())
            {
                string BaseAddress = string.Format(Settings.Default.URL + "web.ashx?reqt={0}", key);
                using (var result = client.GetAsync(BaseAddress).Result)
                {
                    string response = await result.Content.ReadAsStringAsync();

                    return response;
                }
            }

        }
        private void Button_Click(object sender, RoutedEventArgs e)
        {
            WindowState = WindowState.Minimized;
        }

        /// <summary>
        /// Switches between maximized and normal; a minimized window becomes maximized.
        /// </summary>
        private void Button_Click_1(object sender, RoutedEventArgs e)
        {
            if (WindowState == WindowState.Maximized) WindowState = WindowState.Normal;
            else WindowState = WindowState.Maximized;
        }

        private void Button_Click_2(object sender, RoutedEventArgs e)
        {
            // Shuts down the whole application, not just this window.
            Application.Current.Shutdown();
        }

        private void CheckBox_Checked(object sender, RoutedEventArgs e)
        {

        }

        #region"Standard events"

        /// <summary>
        /// Tag holds the standard id. Every subject in the new view model is checked against every
        /// licence's StandardRel entries for that standard, and each match gets LockType hidden.
        /// For example, a licence with entries (10,7) and (10,8) unlocks subjects 7 and 8 when
        /// standard 10 is opened. A sender that is not a CustomCards only switches the panels.
        /// </summary>
        private void StandardCards_CardClick(object sender, RoutedEventArgs e)
        {
            if (sender.GetType().Name == "CustomCards")
            {

                CustomCards card = (CustomCards)sender;
                var standardid = Convert.ToInt32(card.Tag);


                SubjectViewModel subjectview = new SubjectViewModel(standardid);
                if (DKLic != null) {
                    if (DKLic.Count>0) {

                        for(int i=0;i<DKLic.Count;i++) {
                            var licItem = DKLic[i];
                        if (licItem.SubjectIds != null ) {

                                List<StandardRel> lic = DKLic[i].SubjectIds.Where(t => t.StandardId == standardid).ToList();
                                if (lic != null) {
                                    if (lic.Count > 0) {

                                        for (int j = 0; j < lic.Count; j++) {
                                            if (subjectview.Subjects != null) {
                                                if (subjectview.Subjects.Count > 0) {

                                                    foreach (var subItem in subjectview.Subjects) {

                                                        if (subItem.SubjectID == lic[j].SubjectId) {
                                                            subItem.LockType = Visibility.Hidden;

                                                            break;
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }



                            }

                            

                        }
                    }
                }
                // The list is bound after unlocking so the cards show the updated LockType values.
                SubjectItemControl.ItemsSource = subjectview.Subjects;
                lblStandard.Content = card.StandardName;
            }

            // The page scrolls to the top so the new panel starts at its first cards.
            this.contentScrollViewer.ScrollToTop();
            SubjectItems.Visibility = Visibility.Visible;
            StandardItems.Visibility = Visibility.Hidden;
            ChapterItems.Visibility = Visibility.Hidden;
            TopicItems.Visibility = Visibility.Hidden;
            SettingsItems.Visibility = Visibility.Hidden;

            lblStandard.Visibility = Visibility.Visible;
            lblSubject.Visibility = Visibility.Hidden;
            lblChapter.Visibility = Visibility.Hidden;
        }



        #endregion
        private void ShowAllCourses(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            TopicItems.Visibility = Visibility.Hidden;
            ChapterItems.Visibility = Visibility.Hidden;
            SubjectItems.Visibility = Visibility.Hidden;
            StandardItems.Visibility = Visibility.Visible;
            SettingsItems.Visibility = Visibility.Hidden;

            lblStandard.Visibility = Visibility.Hidden;
            lblSubject.Visibility = Visibility.Hidden;
            lblChapter.Visibility = Visibility.Hidden;

        }

        #region"Subject Controls Events"

        /// <summary>
        /// Tag holds the subject id. The chapters open only when at least one licence exists and
        /// the card's licence button is hidden. Otherwise the method returns, showing a message for
        /// a locked card and nothing when there is no licence, and the panels stay as they are.
        /// </summary>
        private void SubjectCard_Click(object sender, RoutedEventArgs e)
        {
            if (sender.GetType().Name == "SubjectCards")
            {
                
                SubjectCards card = (SubjectCards)sender;
                var subjectID = Convert.ToInt32(card.Tag);
                
                if (DKLic.Count>0) {
                    if (card.licButton.Visibility == Visibility.Hidden)
                    {
                        // The subject image is handed to the chapter view model together with a
                        // hidden visibility value.
                        ChapterViewModel chapterview = new ChapterViewModel(subjectID, card.SubjectImage, Visibility.Hidden);
                        ChapterItemControl.ItemsSource = chapterview.Chapters;
                        lblSubject.Content = card.SubjectName;
                        this.contentScrollViewer.ScrollToTop();
                    }
                    else
                    {
                        System.Windows.Forms.MessageBox.Show("This content is not licensed.\nIf you have Registration Code for this content. \nNavigate to Settings >> Licenseinfo to register.");
                        return;
                    }
                }
                else
                {
                    return;
                }
            }
            SubjectItems.Visibility = Visibility.Hidden;
            ChapterItems.Visibility = Visibility.Visible;
            TopicItems.Visibility = Visibility.Hidden;
            SettingsItems.Visibility = Visibility.Hidden;

            lblStandard.Visibility = Visibility.Visible;
            lblSubject.Visibility = Visibility.Visible;
            lblChapter.Visibility = Visibility.Hidden;
            // Checks the subject breadcrumb so it shows as the current level.
            lblSubject.IsChecked = true;

        }
        #endregion


        #region"Chapter Controls events"

        /// <summary>
        /// Tag holds the chapter id. A window wider than 1366 gives each topic a minimum width of
        /// 1200, and narrower windows leave the view model's widths unchanged.
        /// </summary>
        private void ChapterCards_Click(object sender, RoutedEventArgs e)
        {
            if (sender.GetType().Name == "ChapterCards")
            {
                ChapterCards card = (ChapterCards)sender;
                var chapterID = Convert.ToInt32(card.Tag);
                TopicViewModel topicview = new TopicViewModel(chapterID);
                
               
                foreach (var topic in topicview.Topics)
                {
                    if (this.Width > 1366)
                    {
                        topic.MinimumWidth = 1200;
                    }
                }
                this.contentScrollViewer.ScrollToTop();
                TopicItemControl.ItemsSource = topicview.Topics;
               
                lblChapter.Content = card.ChapterName;
            }
            ChapterItems.Visibility = Visibility.Hidden;
            TopicItems.Visibility = Visibility.Visible;
            // Stretching both the items control and its panel lets topic cards use the full
            // content width.
            TopicItemControl.HorizontalAlignment = HorizontalAlignment.Stretch;
            TopicItems.HorizontalAlignment = HorizontalAlignment.Stretch;
            SettingsItems.Visibility = Visibility.Hidden;

            lblStandard.Visibility = Visibility.Visible;
            lblSubject.Visibility = Visibility.Visible;
            lblChapter.Visibility = Visibility.Visible;
            lblChapter.IsChecked = true;
        }

        #endregion

        #region"Topic card events"
        private void TopicCard_Click(object sender, RoutedEventArgs e)
        { }
        #endregion

        #region "Topic controls events"

        /// <summary>
        /// play media
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void TopicCards_VideoClick(object sender, RoutedEventArgs e)
        {
            // The card's button panel is positional: child 0 is video, 1 is SWF and 2 is PDF, and
            // each button's Tag holds that content's id or path.
            TopicCards card = (TopicCards)sender;
            Button button = (Button)card.btnPanel.Children[0];
            MediaPlayerWindow w = new MediaPlayerWindow( Convert.ToInt32(button.Tag));
           
            // The main window is hidden while the modal player runs. Any exception from ShowDialog
            // is caught, so the window is always made visible again.
            this.Visibility = Visibility.Hidden;
            try {
                w.ShowDialog();
            }
            catch(Exception ex) { System.Windows.Forms.MessageBox.Show(ex.Message); }
            this.Visibility = Visibility.Visible;
        }

        private void TopicCards_SWFClick(object sender, RoutedEventArgs e)
        {
            TopicCards card = (TopicCards)sender;
            Button button = (Button)card.btnPanel.Children[1];
            Player player = new Player();
            // The player gets the data folders read at startup, which may be null.
            player.DataPath = DataPath;
            player.LoadContent(Convert.ToString(button.Tag));
            player.ShowDialog();
        }

        /// <summary>
        /// Returns the first data folder that contains the file. Otherwise it returns the path
        /// under fPath, which defaults to the application folder, without checking that the file
        /// exists. When no folder list is saved, the application folder is stored as the only data
        /// folder. For example, "pdf/a.pdf" found in the second folder returns that folder joined
        /// with "pdf/a.pdf".
        /// </summary>
        private string checkPath(string _filepath)
        {
            if (string.IsNullOrEmpty(Settings.Default.fPath)) { Settings.Default.fPath = AppDomain.CurrentDomain.BaseDirectory; Settings.Default.Save(); }
            List<string> DataPath = Settings.Default.DataPath;
            if (DataPath != null)
            {
                foreach (string p in DataPath)
                {

                    if (System.IO.File.Exists(System.IO.Path.Combine(p, _filepath)))
                    {
                        return System.IO.Path.Combine(p, _filepath);
                    }
                }
                return System.IO.Path.Combine(Settings.Default.fPath, _filepath);

            }
            else
            {
                DataPath = new List<string>();
                DataPath.Add(AppDomain.CurrentDomain.BaseDirectory);
                Settings.Default.DataPath = DataPath;
                Settings.Default.Save();
                return System.IO.Path.Combine(Settings.Default.fPath, _filepath);
            }
        }

        private void TopicCards_PDFClick(object sender, RoutedEventArgs e)
        {
            TopicCards card = (TopicCards)sender;
            Button button = (Button)card.btnPanel.Children[2];
            // Process.Start with a file path opens it in the application associated with its file
            // type.
            System.Diagnostics.Process.Start(checkPath(Convert.ToString(button.Tag)));
        }

        #endregion

        private void menu_MouseUP(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            TextBlock tb = (TextBlock)sender;
            // Dispatches on the clicked text block's text; any text other than these two does
            // nothing.
            switch (tb.Text)
            {
                case "All courses":
                    ShowAllCourses(sender, e);
                    break;
                case "Settings":
                    ShowSettings();
                    break;
            }
        }
        private void ShowSettings()
        {

            StandardItems.Visibility = Visibility.Hidden;
            SubjectItems.Visibility = Visibility.Hidden;
            ChapterItems.Visibility = Visibility.Hidden;
            TopicItems.Visibility = Visibility.Hidden;
            SettingsItems.Visibility = Visibility.Visible;
        }



        /// <summary>
        /// Returns true at the first adapter that is up, is not loopback, has a gateway and gets a
        /// successful ping reply within 1000 ms; otherwise it returns false.
        /// </summary>
        public static bool IsNetworkAvailable()
        {

            NetworkInterface[] nics = NetworkInterface.GetAllNetworkInterfaces();

            foreach (NetworkInterface adapter in nics)
            {
                if (adapter.OperationalStatus == OperationalStatus.Up) // Only test working adapters.
                {
                    if (adapter.NetworkInterfaceType != NetworkInterfaceType.Loopback) // Only access networks, ignore diagnostic interface names.
                    {
                        IPInterfaceProperties adapterProperties = adapter.GetIPProperties();
                        if (adapterProperties.GatewayAddresses.Count > 0)
                        {
                            System.Net.NetworkInformation.Ping ping = new System.Net.NetworkInformation.Ping();
                            var result = ping.Send("www.google.com", 1000);
                            if (result != null)
                            {
                                if (result.Status == IPStatus.Success)
                                {
                                    return true;
                                }
                            }
                        }
                    }
                }
            }

            return false;
        }



        #region"Level"
        /// <summary>
        /// Highlights GM in white and dims EM with a semi-transparent blue (alpha 100 of 255). The
        /// cards come from a CardsViewModel built without a board id.
        /// </summary>
        private void btnGM_Click(object sender, RoutedEventArgs e)
        {
            btnEM.BorderBrush = new SolidColorBrush(System.Windows.Media.Color.FromArgb(100, 22, 61, 185));
            btnGM.BorderBrush = System.Windows.Media.Brushes.White;
            CardsViewModel cards = new CardsViewModel();
            StandardItems.ItemsSource = cards.Courses;
            TopicItems.Visibility = Visibility.Hidden;
            ChapterItems.Visibility = Visibility.Hidden;
            SubjectItems.Visibility = Visibility.Hidden;
            StandardItems.Visibility = Visibility.Visible;
            SettingsItems.Visibility = Visibility.Hidden;

            lblStandard.Visibility = Visibility.Hidden;
            lblSubject.Visibility = Visibility.Hidden;
            lblChapter.Visibility = Visibility.Hidden;
        }
        private void btnEM_Click(object sender, RoutedEventArgs e)
        {
            btnGM.BorderBrush = new SolidColorBrush(System.Windows.Media.Color.FromArgb(100, 22, 61, 185));
            btnEM.BorderBrush = System.Windows.Media.Brushes.White;
            // The EM button's Tag holds the board id whose standards are loaded.
            var brdid = Convert.ToInt32(btnEM.Tag);
            CardsViewModel cards = new CardsViewModel(brdid);
            StandardItems.ItemsSource =null;
            StandardItems.ItemsSource = cards.Courses;
            TopicItems.Visibility = Visibility.Hidden;
            ChapterItems.Visibility = Visibility.Hidden;
            SubjectItems.Visibility = Visibility.Hidden;
            StandardItems.Visibility = Visibility.Visible;
            SettingsItems.Visibility = Visibility.Hidden;

            lblStandard.Visibility = Visibility.Hidden;
            lblSubject.Visibility = Visibility.Hidden;
            lblChapter.Visibility = Visibility.Hidden;
        }
        #endregion
    }
}
