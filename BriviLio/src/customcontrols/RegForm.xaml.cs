/*
 * Activates a license from a registration code. After checking network and internet reachability,
 * it sends the code and this machine's system key to the licensing web handler and parses the JSON
 * reply into a DemoKeyLic. It then acts on the reply's licCode. A found license is written to the
 * local KeyLIC table, appended to the list kept in application settings and shown to the user, and
 * then the form stops taking input.
 */
using BriviLio.Data;
using BriviLio.Key;
using BriviLio.Models;
using BriviLio.Properties;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Windows;
using BriviLio.Lib;

namespace BriviLio.customcontrols
{
    /// <summary>
    /// Interaction logic for RegForm.xaml
    /// </summary>
    public partial class RegForm : Window
    {
        /// <summary>
        /// Working copy of the license list from Settings.Default.DKLic. It is filled and saved
        /// back only when a license is found.
        /// </summary>
        List<DemoKeyLic> DKLic;

        public RegForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Doubles each single quote so a value stays inside its quoted SQL literal, so O'Neil
        /// becomes O''Neil. Null is returned as null, and string.Format writes it as empty text.
        /// </summary>
        private static string SqlText(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

        private async void btnReg_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // The adapter check runs before the slower internet probe, so each case gets its
                // own message.
                if (!NetworkStatus.IsAvailable)
                {
                    errMessage.Text = "Your Computer is not connected with a network.\nPlease connect to a network to activate your license and access the full features of the application.";
                    return;
                }

                if (!NetworkStatus.CheckForInternetConnection())
                {
                    errMessage.Text = "Your Computer is not connected with internet.\nPlease connect to internet to activate your license and access the full features of the application.";
                    return;
                }
                if (string.IsNullOrEmpty(tbRegCode.Text))
                {
                    this.errMessage.Text = "You must enter a valid Registration Code to get registered.";
                }
                else
                {
                    var httpC = new HttpClient();
                    // The entered code goes in as ordkey and the machine key as sitekey. Both are
                    // inserted into the query string unencoded.
                    var url = string.Format(Settings.Default.URL + "web.ashx?reqt=10&ordkey={0}&sitekey={1}&Isjson=true", this.tbRegCode.Text, License.GetSystemKey());
                    var response = await httpC.GetAsync(url).Result.Content.ReadAsStringAsync();
                    DemoKeyLic demoKeyLic = JsonConvert.DeserializeObject<DemoKeyLic>(response);
                    // A licCode other than these three cases leaves the form unchanged.
                    switch (demoKeyLic.licCode)
                    {
                        case DemoKeyLic.LicCode.Expired:
                            this.errMessage.Text = "Copy of your license has been expired.\nPlease contact Sales Executive of area or call on our support number for renewal.";
                            break;
                        case DemoKeyLic.LicCode.NotFound:
                            this.errMessage.Text = "You have entered an Invalid Registration Code.";
                            break;
                        case DemoKeyLic.LicCode.Found:
                            DKLic = Settings.Default.DKLic;
                            if (DKLic == null)
                                DKLic = new List<DemoKeyLic>();

                            if (demoKeyLic.SubjectIds != null)
                            {
                                SQLiteHelper sQLiteHelper = new SQLiteHelper();
                                // Packs each subject as StandardCode#SubjectId joined by commas.
                                // For example, standard 10 with subjects 5 and 7 gives
                                // "10#5,10#7".
                                var sId = string.Join(",", demoKeyLic.SubjectIds.Select(t => t.StandardCode + "#" + Convert.ToString(t.SubjectId)).ToList());
                                // Removing this order's rows first leaves exactly one KeyLIC row
                                // per order when a code is registered again.
                                sQLiteHelper.runLICCmd(string.Format("Delete from KeyLIC where OrderID = '{0}'", SqlText(demoKeyLic.OrderId)));
                                sQLiteHelper.runLICCmd(string.Format("Insert or Replace into KeyLIC(InstituteId,InstituteName,OrderId,ExpiryDate,CreatedDate,SubjectIds) Values({0},'{1}','{2}','{3}','{4}','{5}')", Convert.ToString(demoKeyLic.InstituteId), SqlText(demoKeyLic.InstituteName), SqlText(demoKeyLic.OrderId), Convert.ToString(demoKeyLic.ExpiryDate.ToString("yyyy-MM-dd HH:mm:ss")), DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"), SqlText(sId)));
                            }

                            // The list is appended without a duplicate check, so registering the
                            // same code twice stores two entries.
                            DKLic.Add(demoKeyLic);
                            this.errMessage.Text =string.Empty;
                            this.tbRegInfo.Text = "Licence Info";
                            this.tbRegInfo.Text += "\nInstitute :" + demoKeyLic.InstituteName;
                            this.tbRegInfo.Text += "\nExpiry Date :" + demoKeyLic.ExpiryDate.ToString();
                            this.tbRegInfo.Text += "\n\nThank you for registering with us. Now you can close this window and start using this application.\nHappy Teaching!!";
                            // Writing the list back and calling Save keeps the license across
                            // application restarts.
                            Settings.Default.DKLic = DKLic;
                            Settings.Default.Save();
                            // Locking the button and the text box stops a second submission from
                            // this window.
                            btnReg.IsEnabled = false;
                            tbRegCode.IsEnabled = false;
                            break;
                    }
                }
            }
            catch (Exception ex)
            {
                // Network, HTTP, JSON and database errors all end here and are shown only as their
                // message text.
                MessageBox.Show(ex.Message);
            }
        }

        private void btnExit_Click(object sender, RoutedEventArgs e)
        {
            Close();
        }
    }
}
