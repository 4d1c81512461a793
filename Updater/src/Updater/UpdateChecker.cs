using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;

namespace Updater
{
    /// <summary>
    /// This class checks for program updates
    /// </summary>
    public class UpdateChecker
    {
        /// <summary>
        /// List of program information on the web
        /// </summary>
        private List<UpdateInfo> _programUpdateInfo;

        public UpdateChecker()
        {

        }

        /// <summary>
        /// Downloads and parses the update information from the specified web location
        /// </summary>
        /// <param name="webFileLocation">Web location of the file containing the version number</param>
        public void GetUpdates(string webFileLocation)
        {
            //save the file to local storage
            var applicationUpdateInfoDownloader = new Downloader(new Uri(webFileLocation));

            //get the location to store the file
            var tempDownloadLocation =
                Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData);
            // Fixed file name, so every check overwrites the same local copy in the local
            // application data folder.
            tempDownloadLocation = Path.Combine(tempDownloadLocation, "SelveLioApps.xml");

            //we delete the file to make sure that we are using the lastest versioning info
            if (File.Exists(tempDownloadLocation))
                File.Delete(tempDownloadLocation);

            //download the file
            string applicationUpdateInfoFileLocation =
                applicationUpdateInfoDownloader.DownloadFile(tempDownloadLocation);

            //parse the downloaded file
            ParseUpdateInfoXml(applicationUpdateInfoFileLocation);
        }

        /// <summary>
        /// Checks if an update exists on web location
        /// </summary>
        /// <param name="programName">Name of the program to check in the file</param>
        /// <param name="currentVersion">version to check against</param>
        /// <returns>true if an update exists, otherwise false</returns>
        public bool UpdateExists(string programName, Version currentVersion)
        {
            // GetProgram throws if GetUpdates has not run yet, because the list is still null.
            UpdateInfo program = GetProgram(programName);

            // Both sides are System.Version, so 1.10 is newer than 1.9; a missing entry counts as
            // no update.
            return program != null && program.CurrentVersion > currentVersion;
        }

        /// <summary>
        /// Retrieves the information and loads into the class's instance property
        /// </summary>
        private void ParseUpdateInfoXml(string applicationUpdateInfoFileLocation)
        {
            //make sure that we are working with a valid argument
            if (string.IsNullOrEmpty(applicationUpdateInfoFileLocation))
                throw new ArgumentException("Must be a valid file name");

            // A failed download gives an empty path and stops at the check above; a path that no
            // longer exists throws in this constructor.
            var parser = new UpdateManifest(applicationUpdateInfoFileLocation);
            _programUpdateInfo = new List<UpdateInfo>(parser.Parse());
        }

        /// <summary>
        /// Gets a specific program info from the list
        /// </summary>
        /// <param name="programName">The program name to search for</param>
        /// <returns>Program information</returns>
        public UpdateInfo GetProgram(string programName)
        {
            // Name match is ordinal and case-sensitive; the first entry with that name wins.
            foreach (var updateInfo in _programUpdateInfo)
                if (updateInfo.ProgramName.Equals(programName))
                    return updateInfo;

            // Callers compare the result against UpdateInfo.Empty to detect a missing program.
            return UpdateInfo.Empty;
        }

        public void LaunchBrowser(string programInfo)
        {
            var update = GetProgram(programInfo);
            // Only absolute http or https addresses are opened, so the shell is never handed a
            // file path or other scheme from the list.
            if (update != UpdateInfo.Empty && IsWebAddress(update.UpdateUrl)) Process.Start(update.UpdateUrl.AbsoluteUri);
        }

        private static bool IsWebAddress(Uri address)
        {
            return address != null && address.IsAbsoluteUri &&
                   (address.Scheme == Uri.UriSchemeHttp || address.Scheme == Uri.UriSchemeHttps);
        }
    }
}
