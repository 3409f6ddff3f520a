/*
 * Holds update metadata that is loaded from two XML sources. LoadConfig fetches a remote document
 * over HTTP and fills the available version, the application file URL, the manual download
 * address, the latest changes and the changelog URL. LoadLocalConfig reads the installed version
 * from a local file. Both methods report failure as false instead of throwing, so callers check
 * the result before reading the properties.
 */
using System;
using System.Xml;

namespace QUARITIX
{
    public class AutoUpdateConfig
    {
        /// <summary>
        /// Only _AppCurrentVersion is filled by LoadLocalConfig; LoadConfig fills the other five
        /// fields.
        /// </summary>
        private string _AppCurrentVersion;
        private string _ManualDownloader;
        private string _AvailableVersion;
        private string _AppFileURL;
        private string _LatestChanges;
        private string _ChangeLogURL;

        public string AppCurrentVersion
        {
            get
            {
                return _AppCurrentVersion;
            }
            set
            {
                _AppCurrentVersion = value;
            }
        }

        public string ManualDownloader
        {
            get
            {
                return _ManualDownloader;
            }
            set
            {
                _ManualDownloader = value;
            }
        }

        public string AvailableVersion
        {
            get
            {
                return _AvailableVersion;
            }
            set
            {
                _AvailableVersion = value;
            }
        }

        public string AppFileURL
        {
            get
            {
                return _AppFileURL;
            }
            set
            {
                _AppFileURL = value;
            }
        }

        public string LatestChanges
        {
            get
            {
                return _LatestChanges;
            }
            set
            {
                _LatestChanges = value;
            }
        }

        public string ChangeLogURL
        {
            get
            {
                return _ChangeLogURL;
            }
            set
            {
                _ChangeLogURL = value;
            }
        }

        public bool LoadConfig(string url, string user, string pass, string proxyURL, bool proxyEnabled)
        {
            try
            {

                XmlDocument doc = new XmlDocument();
                // With a null resolver, the parser does not fetch external resources that the
                // document references.
                doc.XmlResolver = null;
                System.Net.WebRequest request = System.Net.WebRequest.Create(url);
                // A non-empty user name sends explicit credentials; a null or empty one falls back
                // to the current user's default credentials.
                if (user != null && user != "")
                    request.Credentials = new System.Net.NetworkCredential(user, pass);
                else
                    request.Credentials = System.Net.CredentialCache.DefaultCredentials;
                // Timeout is in milliseconds, so an unresponsive server fails the check after 5
                // seconds.
                request.Timeout = 5000;

                if (proxyEnabled)
                    request.Proxy = new System.Net.WebProxy(proxyURL, true);


                System.Windows.Forms.Application.DoEvents();

                // A non-HTTP response fails the cast, and, like every other exception here, it
                // makes the method return false.
                System.Net.HttpWebResponse response = (System.Net.HttpWebResponse)request.GetResponse();
                System.IO.Stream stream = null;
                stream = response.GetResponseStream();

                //load XML
                // Closing the response, even when the XML is bad, hands its connection back for
                // the next check.
                using (response)
                {
                    doc.Load(stream);
                }

                //Get available version.
                XmlNode versiongelem = doc.SelectSingleNode("//AvailableVersion");
                AvailableVersion = versiongelem.InnerText;

                //Get application file URL.
                XmlNode appFileURLgelem = doc.SelectSingleNode("//AppFileURL");
                AppFileURL = appFileURLgelem.InnerText;

                //Get manual downloader.
                XmlNode manualDownload = doc.SelectSingleNode("//ManualDownloader");
                ManualDownloader = manualDownload.InnerText;

                //get latest changes
                XmlNode latestChanges = doc.SelectSingleNode("//LatestChanges");
                // LatestChanges and ChangeLogURL are optional and become empty strings when their
                // nodes are absent.
                if (latestChanges != null)
                    LatestChanges = latestChanges.InnerText;
                else
                    LatestChanges = "";

                //get change URL
                XmlNode changeLogURL = doc.SelectSingleNode("//ChangeLogURL");
                if (changeLogURL != null)
                    ChangeLogURL = changeLogURL.InnerText;
                else
                    ChangeLogURL = "";
            }
            catch (Exception ex)
            {
                return false;
            }

            return true;
        }


        public bool LoadLocalConfig(string ConfigFile)
        {
            try
            {
                XmlDocument appCurrentVersionDoc = new XmlDocument();
                // A missing file, malformed XML or a missing AppCurrentVersion node all make the
                // method return false.
                appCurrentVersionDoc.Load(ConfigFile);

                //Get current version.
                XmlNode currentVersion = appCurrentVersionDoc.SelectSingleNode("//AppCurrentVersion");
                // Writes the backing field directly; the result is the same as going through the
                // property setter.
                _AppCurrentVersion = currentVersion.InnerText;

            }
            catch (Exception ex)
            {
                return false;
            }
            return true;
        }
    }
}
