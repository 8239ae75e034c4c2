using System;
using System.Collections.Generic;
using System.Net;

namespace Peldalio.Modules.Version
{
    /// <summary>
    /// What the calling program tells the version screens, and what the update portal answered.
    /// </summary>
    public static class Cache
    {
        public enum LanguageSelection { English, Norwegian }

        public static LanguageSelection Language = LanguageSelection.Norwegian;
        public static string ApplicationID = "";
        public static string VersionNo = "";
        public static string VersionDate = "";
        /// <summary>
        /// The newest version on the portal when it is newer than the installed one, else "".
        /// </summary>
        public static string VersionNo_newer = "";
        public static List<ChangeLog> Changelog = new List<ChangeLog>();

        private const string UpdatePortal = "http://www.updateportal.example/";

        /// <summary>
        /// Asks the portal for the application's newest version: VERSIONS/ApplicationID.txt holds
        /// it on one line. Throws when the portal can't be reached or answers with an error.
        /// </summary>
        public static void CheckForUpdates_GuiThread(string ApplicationID, string VersionNo)
        {
            string newest = Download("VERSIONS/" + ApplicationID + ".txt").Trim();
            VersionNo_newer = new System.Version(newest) > new System.Version(VersionNo) ? newest : "";
        }

        /// <summary>
        /// Fills Changelog from CHANGELOG/ApplicationID.txt, one change a line as
        /// "version;date;change", with the versions newer than the installed one, in file order.
        /// </summary>
        public static void FetchChangelog()
        {
            List<ChangeLog> changelog = new List<ChangeLog>();
            System.Version installed = new System.Version(VersionNo);
            foreach (string line in Download("CHANGELOG/" + ApplicationID + ".txt").Split('\n'))
            {
                string[] fields = line.Trim().Split(new char[] { ';' }, 3);
                System.Version version;
                if (fields.Length < 3 || !System.Version.TryParse(fields[0], out version) || version <= installed)
                    continue;
                ChangeLog log = changelog.Find(l => l.VersionNo == fields[0]);
                if (log == null)
                {
                    log = new ChangeLog { Index = changelog.Count, VersionNo = fields[0], Created = fields[1], ChangeInfo = new List<string>() };
                    changelog.Add(log);
                }
                log.ChangeInfo.Add(fields[2]);
            }
            Changelog = changelog;
        }

        private static string Download(string Address)
        {
            using (WebClient client = new WebClient())
            {
                return client.DownloadString(UpdatePortal + Address);
            }
        }
    }
}
