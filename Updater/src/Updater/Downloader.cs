using System;
using System.IO;
using System.Net;

namespace Updater
{
    /// <summary>
    /// This class serves to download a file from the web to local storage
    /// </summary>
    public class Downloader
    {
        private const string ArgumentIsNull = "Argument is null";
        private const string LocationIsNullOrEmpty = "Location is null or empty";

        private readonly WebClient _webClient;
        private readonly Uri _fileAddress;

        /// <summary>
        /// The WebClient is created once per instance and reused by each download.
        /// </summary>
        public Downloader(Uri fileAddress)
        {
            if (fileAddress == null)
                throw new ArgumentNullException("fileAddress", ArgumentIsNull);

            _fileAddress = fileAddress;
            _webClient = new WebClient();
        }

        /// <summary>
        /// Saves the file from a web location to localstorage
        /// </summary>
        /// <param name="location">What to save the file as</param>
        /// <returns>The file location</returns>
        public string DownloadFile(string location)
        {
            // Rejects null and empty alike, both reported as ArgumentNullException.
            if (string.IsNullOrEmpty(location))
                throw new ArgumentNullException("location", LocationIsNullOrEmpty);

            // Any download failure, including network errors and an unwritable path, ends in an
            // ArgumentException that carries the real error as its inner exception.
            try
            {
                _webClient.DownloadFile(_fileAddress, location);
                // Empty string when the call returns but no file appears at the target path.
                return File.Exists(location) ? location : string.Empty;
            }
            catch (Exception exception)
            {
                throw new ArgumentException("The file could not be downloaded: " + exception.Message, "location", exception);
            }
        }
    }
}
