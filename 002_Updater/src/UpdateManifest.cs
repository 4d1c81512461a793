using System;
using System.Xml.Linq;
using Updater;

/// <summary>
/// Reads a downloaded version list file; its path is checked for existence once, at construction.
/// </summary>
internal sealed class UpdateManifest
{
    /// <summary>
    /// Used to store a reference to the file being parsed.
    /// </summary>
    private readonly string _fileLocation;

    /// <summary>
    /// Static, so one conversion delegate is shared by every instance.
    /// </summary>
    private static Func<XElement, UpdateInfo> _createProgramFromXElement;

    /// <summary>
    /// Initializes a new instance of the <see cref="UpdateManifest"/> class.
    /// </summary>
    /// <param name="applicationUpdateInfoFileLocation">The file being parsed</param>
    /// <exception cref="ArgumentNullException">The supplied file does not exist</exception>
    public UpdateManifest(string applicationUpdateInfoFileLocation)
    {
        //make sure that we are working with a valid argument
        if (!System.IO.File.Exists(applicationUpdateInfoFileLocation))
            throw new ArgumentNullException("applicationInfoFileLocation",
                "Must be a valid file name");

        // Only stored here; the file is opened later, so it may change or vanish after this check.
        _fileLocation = applicationUpdateInfoFileLocation;
    }
}
