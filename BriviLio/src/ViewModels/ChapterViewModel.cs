/*
 * Loads the chapter cards for one subject from the local SQLite database and, when online,
 * refreshes that database from a web service. The main constructor starts the async refresh, picks
 * a card color from the subject image, then queries chaptermaster for chapters that have a
 * filetype 4 media row. The refresh deletes and re-imports the subject's chapters, then fetches
 * and imports media rows for each chapter.
 */
using BriviLio.Data;
using BriviLio.Lib;
using BriviLio.Model;
using BriviLio.ViewModels;
using System;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Controls;
using System.Data;
using System.Net.Http;
using System.Windows;
using Newtonsoft.Json;
using System.Data.SQLite;
using System.Windows.Media.Imaging;
using System.Windows.Media;
using System.IO;

namespace BriviLio.ViewModels
{
    class ChapterViewModel
    {
        ObservableCollection<ChapterModel> _chapters { get; set; }
        /// <summary>
        /// Holds the last chapter table fetched from the server; only BuildChapterViewModel writes
        /// it.
        /// </summary>
        DataTable _dataTable;
        public ObservableCollection<ChapterModel> Chapters
        {
            get { return _chapters; }
            set
            {
                _chapters = value;
            }
        }

        public ChapterViewModel(ObservableCollection<ChapterModel> chapters)
        {
            _chapters = chapters;
        }


        /// <summary>
        /// BuildChapterViewModel is async void and is not awaited. It runs until its first await,
        /// then this constructor continues, so the query below reads the database as it stands
        /// before server rows arrive, and this list is not refreshed when they do.
        /// </summary>
        public ChapterViewModel(int subjectid, BitmapSource source = null,Visibility lockType = Visibility.Hidden)
        {
            BuildChapterViewModel(subjectid,source, lockType);
            Color backColor;
            // With no image the cards use a fixed blue, RGB 53, 128, 187; otherwise they use the
            // pixel at (5, 5), or white if that pixel cannot be read.
            if (source == null)
            {
                backColor = Color.FromRgb(53, 128, 187);
            } else
            {
                backColor = GetPixelColor(source, 5, 5);
            }
            _chapters = new ObservableCollection<ChapterModel>();
            SQLiteHelper dbChapter = new SQLiteHelper();
            // The subject id is joined into the SQL text, and the subquery keeps only chapters
            // listed in mediafilemaster with filetype 4.
            DataTable dtChapters = dbChapter.GetData("select * from chaptermaster where subjectstandardid =" + Convert.ToString(subjectid) + " and chapterid in(select mfchapterid from mediafilemaster where filetype = 4)");
            foreach (DataRow row in dtChapters.Rows)
            {
                ChapterModel ch = new ChapterModel();
                // Columns are read by position from select *, so column 0 must be the chapter id,
                // 3 the number and 4 the name; a stored number of 3 becomes the label Chapter 3.
                ch.ChapterID = Convert.ToInt32(row.ItemArray[0]);
                ch.ChapterName = Convert.ToString(row.ItemArray[4]);
                ch.ChapterNumber = "Chapter " + Convert.ToString(row.ItemArray[3]);
                ch.CardBackColor = backColor;
                ch.LockType = lockType;
                _chapters.Add(ch);
            }
        }

        async void BuildChapterViewModel(int subjectid, BitmapSource source = null, Visibility lockType = Visibility.Hidden)
        {
            try
            {
                // Both checks must pass for a refresh; otherwise nothing changes and the local
                // rows stay.
                if (NetworkStatus.IsAvailable)
                {
                    if (NetworkStatus.CheckForInternetConnection()) {
                        TableImporter ti = new TableImporter();
                        _dataTable = await GetDataUpdate("Chapter", subjectid);
                        // Local rows are deleted only when the server returned at least one
                        // chapter, so an empty reply keeps the old chapters.
                        if (_dataTable.Rows.Count > 0)
                        {
                            SQLiteHelper dbChapter = new SQLiteHelper();
                            dbChapter.runCmd("Delete From ChapterMaster Where SubjectStandardId =" + Convert.ToString(subjectid) + " and chapterid in(select mfchapterid from mediafilemaster where filetype = 4)");
                        }
                        ti.ImportSQLiteTable("ChapterMaster", _dataTable);

                        // Makes one request per chapter, one after another. The server table must
                        // have a ChapterId column, and any failure stops the loop and lands in the
                        // catch.
                        foreach (DataRow row in _dataTable.Rows)
                        {
                            DataTable dtMedia = await GetDataUpdate("Media", Convert.ToInt32(row["ChapterId"]));
                            ti.ImportSQLiteTable("MediaFileMaster", dtMedia);
                        }
                    }
                }
            }
            catch (Exception)
            {
                // A failed refresh keeps the local chapters.
            }
        }

        async Task<DataTable> GetDataUpdate(String datakey, int dataid)
        {
            // datakey picks the data set, Chapter or Media as called here, and dataid is the
            // subject or chapter id.
            String baseAddress = String.Format("https://updates.example/web.ashx?reqt=20&datakey={0}&dataid={1}", datakey, dataid);
            using (HttpClient client = new HttpClient())
            {
                HttpResponseMessage response = await client.GetAsync(baseAddress);
                // A non-success status throws here, and BuildChapterViewModel catches it.
                response.EnsureSuccessStatusCode();
                var jString = await response.Content.ReadAsStringAsync();
                // Expects the body to be a JSON array of row objects, which Newtonsoft maps to
                // DataTable columns. An empty or null body gives an empty table.
                return (DataTable)JsonConvert.DeserializeObject(jString, typeof(DataTable)) ?? new DataTable();
            }
        }

        /// <summary>
        /// Reads the bytes as JSON text into a DataTable, writes five named columns of each row to
        /// the console, and wraps the table in a new DataSet; a row without one of those columns
        /// throws.
        /// </summary>
        private DataSet DeserializeByteArrayToDataSet(Byte[] byteArrayData)
        {
            DataSet ds = new DataSet();
            DataTable dt;
            using (var memStream = new MemoryStream(byteArrayData))
            using (var reader = new StreamReader(memStream))
            {
                dt = JsonConvert.DeserializeObject<DataTable>(reader.ReadToEnd());
                if (dt != null)
                {
                    foreach (DataRow row in dt.Rows)
                    {
                        Console.WriteLine("----------------------");
                        Console.WriteLine(@"PostalCode:" + row["POSTAL_CODE"]);
                        Console.WriteLine(@"CountryCode:" + row["COUNTRY_CODE"]);
                        Console.WriteLine(@"ProcessNumber:" + row["PROCESS_NUMBER"]);
                        Console.WriteLine(@"ProcessStatus:" + row["PROCESS_STATUS"]);
                        Console.WriteLine(@"TimeStamp:" + row["TIMESTAMP"]);
                        Console.WriteLine("----------------------");
                    }
                }

            }
            ds.Tables.Add(dt);
            return ds;
        }


        public ChapterViewModel()
        {
            _chapters = new ObservableCollection<ChapterModel>()
            {
                new ChapterModel(){  ChapterName="Parmanu Ni Rachna",
                        ChapterNumber="Chapter 01",ChapterImagePath="/assets/EC/sub/GUJ/VIGYAN_BLANK.jpg",  CardBackColor=Color.FromRgb(53,128,187)},
                
            };
        }

        /// <summary>
        /// Crops a 1 by 1 rectangle at (x, y) and copies its 4 bytes with a stride of 4. A point
        /// outside the image, or any other failure in the conversion, leaves the default white.
        /// </summary>
        public Color GetPixelColor(BitmapSource source, int x, int y)
        {
            Color color = Colors.White;
            if (source != null)
            {
                try
                {
                    var cb = new FormatConvertedBitmap(new CroppedBitmap(source, new Int32Rect(x, y, 1, 1)), PixelFormats.Bgra32, null, 0);
                    var pixels = new byte[4];
                    cb.CopyPixels(pixels, 4, 0);
                    // The pixel is converted to 32-bit BGRA, so red is byte 2 and alpha is dropped.
                    color = Color.FromRgb(pixels[2], pixels[1], pixels[0]);
                }
                catch (Exception)
                {
                }
            }
            return color;
        }

    }


}
