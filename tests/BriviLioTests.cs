/*
 * xUnit tests for BriviLio's chapter import, media and text decryption, server check, licence
 * storage and update check. xUnit builds a new instance for each test, so each test gets its own
 * temporary folder, which Dispose deletes with everything written into it. Settings.Default and
 * the CLASSROOM_UPDATE_URL environment variable are shared by the whole process, so the values the
 * tests set there outlive the test that set them.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Security.Cryptography;
using BriviLio.Data;
using BriviLio.Key;
using BriviLio.Lib;
using BriviLio.Models;
using BriviLio.Properties;
using BriviLio.customcontrols;
using Newtonsoft.Json;
using Xunit;

namespace Tests
{
    public class BriviLioTests : IDisposable
    {
        /// <summary>
        /// A random name under the temp path keeps runs and parallel test instances from sharing
        /// files.
        /// </summary>
        private readonly string folder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());

        public BriviLioTests()
        {
            Directory.CreateDirectory(folder);
        }

        public void Dispose()
        {
            Directory.Delete(folder, true);
        }

        private static DataTable Chapters(string json)
        {
            // As ChapterViewModel.GetDataUpdate reads the service's reply.
            return (DataTable)JsonConvert.DeserializeObject(json, typeof(DataTable));
        }

        [Fact]
        public void ImportedChapterRowsAreWrittenAndReplacedByChapterId()
        {
            string db = Path.Combine(folder, "fulldata1.db");
            // The test writes to a throwaway copy of the database that ships beside the
            // TableImporter assembly, so the shipped file stays unchanged.
            File.Copy(Path.Combine(Path.GetDirectoryName(typeof(TableImporter).Assembly.Location), "fulldata1.db"), db);
            string connection = "Data Source=" + db;
            TableImporter importer = new TableImporter(null, connection);

            // The first import brings in chapters 7 and 8.
            importer.ImportSQLiteTable("ChapterMaster", Chapters(
                "[{\"ChapterID\":7,\"SubjectStandardID\":3,\"ChapterImagePath\":\"\",\"ChapterNumber\":\"1\",\"ChapterName\":\"Atoms\"}," +
                "{\"ChapterID\":8,\"SubjectStandardID\":3,\"ChapterImagePath\":\"\",\"ChapterNumber\":\"2\",\"ChapterName\":\"Cells\"}]"));
            // The second import holds only chapter 7 under a new name; the test expects it to
            // replace the old row rather than add a third, and to leave chapter 8 alone.
            importer.ImportSQLiteTable("ChapterMaster", Chapters(
                "[{\"ChapterID\":7,\"SubjectStandardID\":3,\"ChapterImagePath\":\"\",\"ChapterNumber\":\"1\",\"ChapterName\":\"Atoms and molecules\"}]"));

            using (SQLiteConnection sqlite = new SQLiteConnection(connection))
            {
                sqlite.Open();
                DataTable rows = new DataTable();
                // Ordering by ChapterID puts chapter 7 in row 0 and chapter 8 in row 1; index 4 is
                // the fifth column, which the test takes to be ChapterName.
                new SQLiteDataAdapter("select * from chaptermaster order by ChapterID", sqlite).Fill(rows);
                Assert.Equal(2, rows.Rows.Count);
                Assert.Equal("Atoms and molecules", rows.Rows[0].ItemArray[4]);
                Assert.Equal("Cells", rows.Rows[1].ItemArray[4]);
            }
        }

        /// <summary>
        /// Builds a file in the layout AES4ALL reads: the salt in the clear, then the ciphertext
        /// under a key and IV drawn from the same password, salt and iteration count. The key is
        /// drawn before the IV because GetBytes continues one byte stream, and swapping the calls
        /// would give different values.
        /// </summary>
        private string Encrypt(string name, byte[] plain)
        {
            string path = Path.Combine(folder, name);
            byte[] salt = new byte[16];
            // Each file gets its own random salt, so decryption works only if DecryptFile reads
            // every file's own salt.
            new Random().NextBytes(salt);
            using (Rfc2898DeriveBytes derive = new Rfc2898DeriveBytes(License.EncryptionPassword, salt, 1000))
            using (Aes aes = Aes.Create())
            using (FileStream output = File.Create(path))
            {
                output.Write(salt, 0, salt.Length);
                // Aes.Create defaults to CBC with PKCS7, as the decryptor expects; disposing the
                // CryptoStream writes the final padded block before the file is closed.
                using (CryptoStream encrypted = new CryptoStream(output, aes.CreateEncryptor(derive.GetBytes(32), derive.GetBytes(16)), CryptoStreamMode.Write))
                {
                    encrypted.Write(plain, 0, plain.Length);
                }
            }
            return path;
        }

        [Fact]
        public void DecryptFileRestoresEachMediaFile()
        {
            // 5000 bytes is 312 blocks plus 8 bytes, and 3 bytes is under one block, so both files
            // end in a partly filled, padded block.
            byte[] first = new byte[5000];
            new Random(1).NextBytes(first);
            byte[] second = { 1, 2, 3 };
            string[] targets = { Path.Combine(folder, "1.mp4"), Path.Combine(folder, "2.mp4") };

            // Sources and targets pair up by index.
            new AES4ALL().DecryptFile(new[] { Encrypt("a.enc", first), Encrypt("b.enc", second) }, targets);

            Assert.Equal(first, File.ReadAllBytes(targets[0]));
            Assert.Equal(second, File.ReadAllBytes(targets[1]));
        }

        [Fact]
        public void EncryptedTextDecryptsToTheSameText()
        {
            // A fresh random key and IV for this round trip.
            using (Aes aes = Aes.Create())
            {
                // As AesString's own caller joins them.
                string encrypted = AesString.Encrypt("Std 5 Science: Parmanu Ni Rachna", aes.Key, aes.IV);
                // Encrypt returns Base64 text while Decrypt takes raw bytes, so the text is
                // decoded before being passed back.
                Assert.Equal("Std 5 Science: Parmanu Ni Rachna", AesString.Decrypt(Convert.FromBase64String(encrypted), aes.Key, aes.IV));
            }
        }

        private static int FreePort()
        {
            // Port 0 lets the system pick an unused port; the listener is stopped at once, so only
            // the number is kept.
            TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            return port;
        }

        [Fact]
        public void InternetCheckIsTrueOnlyWhenTheServerAnswers()
        {
            int port = FreePort();
            string url = "http://127.0.0.1:" + port + "/";
            using (HttpListener listener = new HttpListener())
            {
                listener.Prefixes.Add(url);
                listener.Start();
                // Answers exactly one request, and answers it with 404.
                listener.BeginGetContext(result =>
                {
                    HttpListenerContext context = listener.EndGetContext(result);
                    context.Response.StatusCode = 404;
                    context.Response.Close();
                }, null);
                Settings.Default.URL = url;
                // A 404 still counts: GetResponse throws a WebException that carries a Response,
                // so the check returns true.
                Assert.True(NetworkStatus.CheckForInternetConnection());
            }
            // Nothing listens on this port, so the request fails with no response and the check
            // returns false.
            Settings.Default.URL = "http://127.0.0.1:" + FreePort() + "/";
            Assert.False(NetworkStatus.CheckForInternetConnection());
        }

        [Fact]
        public void SavedLicencesComeBackWithTheirSubjects()
        {
            Settings.Default.DKLic = new List<DemoKeyLic>
            {
                new DemoKeyLic
                {
                    OrderId = "ORD-1", InstituteName = "School", ExpiryDate = new DateTime(2030, 6, 1),
                    SubjectIds = new List<StandardRel> { new StandardRel(83, 416, "GM-83") }
                }
            };
            // Save writes the user settings; clearing the value and calling Reload makes the
            // assertions read back what was stored, so DemoKeyLic and StandardRel must survive
            // serialization.
            Settings.Default.Save();
            Settings.Default.DKLic = null;
            Settings.Default.Reload();

            DemoKeyLic licence = Assert.Single(Settings.Default.DKLic);
            Assert.Equal("ORD-1", licence.OrderId);
            Assert.Equal(new DateTime(2030, 6, 1), licence.ExpiryDate);
            StandardRel subject = Assert.Single(licence.SubjectIds);
            Assert.Equal(416, subject.SubjectId);
            Assert.Equal("GM-83", subject.StandardCode);
        }

        /// <summary>
        /// Points the updater at a file holding the given version. initMonitoring(true) checks at
        /// once, before returning, and initMonitoring(false) stops the minute timer, so the result
        /// comes from that single check.
        /// </summary>
        private bool UpdateReported(Version feedVersion)
        {
            string feed = Path.Combine(folder, "version.txt");
            File.WriteAllText(feed, feedVersion.ToString());
            Environment.SetEnvironmentVariable("CLASSROOM_UPDATE_URL", feed);
            using (UpdaterWindow window = new UpdaterWindow())
            {
                window.initMonitoring(true);
                window.initMonitoring(false);
                return window.IsUpdateAvailable;
            }
        }

        [Fact]
        public void UpdateIsReportedOnlyForAHigherVersion()
        {
            Version current = Assembly.GetEntryAssembly().GetName().Version;
            // One revision above the current version is newer, so an update is reported; an equal
            // version is not, because the comparison is strictly greater.
            Assert.True(UpdateReported(new Version(current.Major, current.Minor, current.Build, current.Revision + 1)));
            Assert.False(UpdateReported(current));
        }
    }
}
