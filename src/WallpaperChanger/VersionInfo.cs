/*
 * Parses the update server's XML into a version, build date, change text and download address.
 * Version and BuildDate are required, because a missing element passes null to the Version
 * constructor and to DateTime.Parse, and both throw. The two text fields just become null.
 */
using System;
using System.Globalization;
using System.Xml.Linq;

namespace WallpaperChanger
{
    /// <summary>
    /// The released version described by the update server's version file:
    /// &lt;VersionInfo&gt;&lt;Version/&gt;&lt;BuildDate/&gt;&lt;Changes/&gt;&lt;DownloadWebPageAddress/&gt;&lt;/VersionInfo&gt;
    /// </summary>
    public class VersionInfo
    {
        public Version Version;
        public string Changes;
        public string DownloadWebPageAddress;
        private DateTime _buildDate;

        public VersionInfo(string xml)
        {
            XElement root = XElement.Parse(xml);
            Version = new Version((string)root.Element("Version"));
            // The date is read with the invariant culture, so the file's format does not depend on
            // the user's locale. BuildDate then shows it in the current culture's short form.
            _buildDate = DateTime.Parse((string)root.Element("BuildDate"), CultureInfo.InvariantCulture);
            Changes = (string)root.Element("Changes");
            DownloadWebPageAddress = (string)root.Element("DownloadWebPageAddress");
        }

        public string VersionString()
        {
            return Version.ToString();
        }

        public string BuildDate()
        {
            return _buildDate.ToShortDateString();
        }
    }
}
