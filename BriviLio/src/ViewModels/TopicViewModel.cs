/*
 * Builds the list of topics shown for a chapter, giving each topic the video, SWF and PDF paths
 * and button visibility taken from its media files. The chapter constructor first starts a
 * background refresh that downloads topic and media rows from a web service and writes them into
 * the local SQLite tables. It then reads the local tables straight away. Because the refresh is
 * not awaited, the list built here may reflect data from before the refresh finishes. A
 * parameterless constructor supplies two fixed sample topics instead.
 */
using BriviLio.Lib;
using BriviLio.Data;
using Newtonsoft.Json;
using System;
using System.Collections.ObjectModel;
using System.Data;
using System.Net.Http;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Media;

namespace BriviLio.ViewModels
{
    class TopicViewModel
    {
        private ObservableCollection<BriviLio.Model.TopicModel> _topics { get; set; }

        public ObservableCollection<BriviLio.Model.TopicModel> Topics
        {
            get { return _topics; }
            set { _topics = value; }
        }

        public TopicViewModel(ObservableCollection<BriviLio.Model.TopicModel> topics)
        {
            _topics = topics;
        }
        public TopicViewModel(int ChapterID)
        {
            // BuildTopicViewModel runs synchronously only up to its first await, the HTTP request,
            // so the local read below goes ahead without waiting for the downloaded rows.
            this.BuildTopicViewModel(ChapterID);

            SQLiteHelper _sqliteHelper = new SQLiteHelper();
            _topics = new ObservableCollection<Model.TopicModel>();
            // Clears both date columns on every TopicMaster row before the read.
            _sqliteHelper.GetData("Update TopicMaster set CreatedON = NULL, UpdatedON = NULL");
            // Only topics with at least one media file appear. ChapterID is concatenated into the
            // SQL text.
            DataTable _dt = _sqliteHelper.GetData("Select * From TopicMaster Where TopicID in(Select MFTopicID From mediafilemaster) and ChapterID = " + Convert.ToString(ChapterID));
            foreach (DataRow _dr in _dt.Rows)
            {
                Model.TopicModel topic = new Model.TopicModel();
                topic.TopicID = Convert.ToInt32(_dr["TopicID"]);
                topic.TopicName = Convert.ToString(_dr["TopicName"]);
                // For example, a TopicNumber of 3 displays as 'Topic 3'.
                topic.TopicNumber = "Topic " + Convert.ToString(_dr["TopicNumber"]);

                DataTable _dtMF = _sqliteHelper.GetData("Select * From Mediafilemaster where MFTopicID = " + Convert.ToString(_dr["TopicID"]));
                foreach (DataRow _drmf in _dtMF.Rows)
                {
                    // FileType 4 sets the video path, 2 the SWF path and 3 the PDF path, and each
                    // makes its own button visible. Other types are ignored, and when several
                    // files share a type, the last row read wins.
                    if (Convert.ToInt32(_drmf["FileType"]) == 4)
                    {
                        topic.VideoPath = Convert.ToString(_drmf["MFPath"]);
                        topic.VButtonVisibility = Visibility.Visible;
                    }
                    else if (Convert.ToInt32(_drmf["FileType"]) == 2)
                    {
                        topic.SWFPath = Convert.ToString(_drmf["MFPath"]);
                        topic.SButtonVisibility = Visibility.Visible;
                    }
                    else if (Convert.ToInt32(_drmf["FileType"]) == 3)
                    {
                        topic.PDFPath = Convert.ToString(_drmf["MFPath"]);
                        topic.PButtonVisibility = Visibility.Visible;
                    }
                }
                topic.TopicBackColor = Color.FromRgb(48, 248, 146);
                _topics.Add(topic);
            }
        }

        /// <summary>
        /// The refresh runs only when both NetworkStatus checks pass. Any exception, including a
        /// non-success HTTP status from EnsureSuccessStatusCode or unreadable JSON, is swallowed,
        /// and every step finished before the failure stays in effect.
        /// </summary>
        private async void BuildTopicViewModel(int ChapterID)
        {
            try
            {
                if (NetworkStatus.IsAvailable)
                {
                    if (NetworkStatus.CheckForInternetConnection())
                    {
                        TableImporter ti = new TableImporter();
                        DataTable _dataTable = await this.GetDataUpdate("Topic", ChapterID);
                        if (_dataTable.Rows.Count > 0)
                        {
                            SQLiteHelper _sqliteHelper = new SQLiteHelper();
                            // Removes this chapter's topics that have a type-4 media file before
                            // the new rows are inserted. This must run before the media delete
                            // below, because its subquery finds those topics through
                            // MediaFileMaster.
                            _sqliteHelper.runCmd("Delete From TopicMaster Where ChapterID =" + Convert.ToString(ChapterID) + " and topicid in(select mftopicid from mediafilemaster where filetype = 4)");

                            ti.ImportSQLiteTable("TopicMaster", _dataTable);

                            // Media rows are fetched only when the topic download returned rows.
                            _dataTable = await this.GetDataUpdate("Media", ChapterID);
                            if (_dataTable.Rows.Count > 0)
                            {
                                _sqliteHelper.runCmd("Delete From MediaFileMaster Where MFChapterID =" + Convert.ToString(ChapterID) + " and filetype = 4");
                                ti.ImportSQLiteTable("MediaFileMaster", _dataTable);
                            }


                        }
                    }
                }
            }
            catch (Exception)
            {
                // A failed refresh keeps the local topics.
            }
        }

        private async Task<DataTable> GetDataUpdate(string datakey, int chapterid)
        {
            string baseAddress = String.Format("http://keygen.updates.example/web.ashx?reqt=20&datakey={0}&dataid={1}", datakey, chapterid);

            using (HttpClient client = new HttpClient())
            {
                HttpResponseMessage result = await client.GetAsync(baseAddress);
                result.EnsureSuccessStatusCode();
                string jString = await result.Content.ReadAsStringAsync();

                // A JSON body that deserialises to null yields an empty table, so callers can test
                // Rows.Count without a null check.
                return (DataTable)JsonConvert.DeserializeObject(jString, typeof(DataTable)) ?? new DataTable();
            }
        }


        /// <summary>
        /// Fills two fixed sample topics without touching the database or the network.
        /// </summary>
        public TopicViewModel()
        {
            _topics = new ObservableCollection<Model.TopicModel>()
            {
                new Model.TopicModel() { TopicName = "Parmanu Ni Rachna", TopicNumber = "Topic 01", TopicImagePath = "/assets/EC/sub/GUJ/VIGYAN_BLANK.jpg",TopicBackColor=Color.FromRgb(48, 248, 146),
                                          VideoPath=@"D:\75_612_3660_0_1.mp4", SWFPath=@"", PDFPath=""
               },
                new Model.TopicModel() { TopicName = "Parmanu Ni Rachna", TopicNumber = "Topic 01", TopicImagePath = "/assets/EC/sub/GUJ/VIGYAN_BLANK.jpg",TopicBackColor=Color.FromRgb(48, 248, 146),
                                          VideoPath=@"D:\75_612_3660_0_1.mp4", SWFPath=@"", PDFPath=""
               },
            };
        }      

    }
}
