using System;
using System.Net;
using System.Net.NetworkInformation;

namespace BriviLio.Lib
{
    /// <summary>
    /// Tells whether a network is up and whether the server in Settings.Default.URL answers.
    /// </summary>
    public static class NetworkStatus
    {
        public static bool IsAvailable
        {
            get { return NetworkInterface.GetIsNetworkAvailable(); }
        }

        /// <summary>
        /// true on any answer from the server, an error status included; false when none comes.
        /// </summary>
        public static bool CheckForInternetConnection()
        {
            try
            {
                HttpWebRequest request = (HttpWebRequest)WebRequest.Create(Properties.Settings.Default.URL);
                request.Timeout = 3000;
                using (request.GetResponse())
                {
                    return true;
                }
            }
            catch (WebException ex)
            {
                return ex.Response != null;
            }
            catch (Exception)
            {
                return false;
            }
        }
    }
}
