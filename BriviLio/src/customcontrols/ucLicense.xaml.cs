/*
 * Handles license registration, with online and offline panels switched by two buttons. The
 * register handler shows the system key, sends the typed order key and that system key to a local
 * web endpoint, and parses the JSON reply into a DemoKeyLic. When the reply lists subjects it
 * writes an insert-or-replace row into KeyLIC through SQLiteHelper; in every case it appends the
 * license to the DKLic settings list. It ends by loading the KCT settings list into SV.
 */
using System;
using System.Collections.Specialized;
using System.Windows;
using System.Windows.Controls;
using BriviLio.Models;
using Newtonsoft.Json;
using KeyGenerator;
using System.Collections.Generic;
using System.Net.Http;
using System.Windows.Input;
using BriviLio.Data;
using BriviLio.Properties;
using BriviLio.Key;
using System.Linq;

namespace BriviLio.customcontrols
{
    /// <summary>
    /// Interaction logic for ucLicense.xaml
    /// </summary>
    public partial class ucLicense : UserControl
    {
        /// <summary>
        /// Filled by the register handler from the KCT setting, or a new empty list when that
        /// setting is null.
        /// </summary>
        List<SystemVarible> SV;
        public ucLicense()
        {
            InitializeComponent();
        }

        private void btnGridOnline_Click(object sender, RoutedEventArgs e)
        {
            onlineGrid.Visibility = Visibility.Visible;
            offlineGrid.Visibility = Visibility.Hidden;
        }

        private void btnGridOffline_Click(object sender, RoutedEventArgs e)
        {
            offlineGrid.Visibility = Visibility.Visible;
            onlineGrid.Visibility = Visibility.Hidden;
        }

        /// <summary>
        /// Doubles each single quote so the text fits inside a quoted SQL literal: O'Neil becomes
        /// O''Neil; null stays null.
        /// </summary>
        private static string SqlText(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

        private async void btnReg1_Click(object sender, RoutedEventArgs e)
        {
            SQLiteHelper helper = new SQLiteHelper();


            lblSysKey.Content = "System Key :" + BriviLio.Key.License.GetSystemKey();
            
            var client = new HttpClient();
            var BaseAddress = string.Format("http://localhost:54418/web.ashx?ordkey={0}&sitekey={1}&Isjson=true", txtOrderKey.Text, BriviLio.Key.License.GetSystemKey());
            var result = client.GetAsync(BaseAddress).Result;
            var response = await result.Content.ReadAsStringAsync();
            DemoKeyLic keyLic = JsonConvert.DeserializeObject<DemoKeyLic>(response);
            // Subject ids are joined with commas, so ids 3 and 7 become "3,7". InstituteId goes in
            // unquoted as a number and CreatedDate is the local time as text; SQLite's INSERT OR
            // REPLACE overwrites any row that conflicts on a unique key.
            if (keyLic.SubjectIds != null)
            {
                string subjects = string.Join(",", keyLic.SubjectIds.Select(t => Convert.ToString(t.SubjectId)).ToList());
                helper.runLICCmd(string.Format("Insert or Replace into KeyLIC(InstituteId,InstituteName,OrderId,ExpiryDate,CreatedDate,SubjectIds) Values({0},'{1}','{2}','{3}','{4}','{5}')", Convert.ToString(keyLic.InstituteId), SqlText(keyLic.InstituteName), SqlText(keyLic.OrderId), Convert.ToString(keyLic.ExpiryDate), System.DateTime.Now.ToString(), SqlText(subjects)));
            }
            // The list is created on first use, and the license is appended even when it carried
            // no subjects.
            if (Settings.Default.DKLic == null)
                Settings.Default.DKLic = new List<DemoKeyLic>();

            Settings.Default.DKLic.Add(keyLic);

            NameValueCollection nvc = new System.Collections.Specialized.NameValueCollection();
            nvc.Add("ordkey", txtOrderKey.Text);
            nvc.Add("sitekey", BriviLio.Key.License.GetSystemKey());               
            // SV shares the settings list object when one exists; a newly created list is not
            // written back to settings.
            SV = Settings.Default.KCT;
            if (SV == null)
            {
                SV = new List<SystemVarible>();
            }
        }
    }
}
