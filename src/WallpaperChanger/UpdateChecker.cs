using System;
using System.Configuration;
using System.Net;
using System.Reflection;

namespace WallpaperChanger
{
    /// <summary>
    /// Downloads the version file from the update address (appSettings "UpdateAddress")
    /// and tells on the UI thread whether a newer version is released.
    /// </summary>
    public class UpdateChecker
    {
        public delegate void VersionCheckedEventHandler(bool newVersion, VersionInfo versionInfo, bool showFormVersion);

        public event VersionCheckedEventHandler VersionChecked;

        private bool _showFormVersion;

        /// <summary>
        /// Starts the check at once; VersionChecked is raised on the thread that created the checker.
        /// </summary>
        public UpdateChecker(bool showFormVersion)
        {
            _showFormVersion = showFormVersion;

            WebClient client = new WebClient();
            client.DownloadStringCompleted += client_DownloadStringCompleted;
            client.DownloadStringAsync(new Uri(ConfigurationManager.AppSettings["UpdateAddress"]));
        }

        private void client_DownloadStringCompleted(object sender, DownloadStringCompletedEventArgs e)
        {
            ((WebClient)sender).Dispose();

            VersionInfo versionInfo = null;
            try
            {
                if (e.Error == null)
                    versionInfo = new VersionInfo(e.Result);
            }
            catch (Exception)
            {
                // a broken version file counts as a failed check
            }

            bool newVersion = versionInfo != null && versionInfo.Version > Assembly.GetExecutingAssembly().GetName().Version;
            if (VersionChecked != null)
                VersionChecked(newVersion, versionInfo, _showFormVersion);
        }
    }
}
