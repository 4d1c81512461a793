using System;
using System.Collections.Generic;
using System.Linq;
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
    /// Sets the delegate that reads one program element, each value from the child element of the
    /// same name as the <see cref="UpdateInfo"/> property.
    /// </summary>
    static UpdateManifest()
    {
        _createProgramFromXElement = element => new UpdateInfo
        {
            ProgramName = (string)element.Element("ProgramName"),
            CurrentVersion = new Version((string)element.Element("CurrentVersion")),
            UpdatesFrom = new Version((string)element.Element("UpdatesFrom")),
            UpdateUrl = new Uri((string)element.Element("UpdateUrl"), UriKind.RelativeOrAbsolute),
            UpdateType = (UpdateTypes)Enum.Parse(typeof(UpdateTypes), (string)element.Element("UpdateType")),
            UpdateImportance = (UpdateImportances)Enum.Parse(typeof(UpdateImportances), (string)element.Element("UpdateImportance")),
            NotifyMajorVersion = (bool)element.Element("NotifyMajorVersion"),
            CanAutoUpdate = (bool)element.Element("CanAutoUpdate"),
            UseBrowser = (bool)element.Element("UseBrowser"),
            Revision = (int)element.Element("Revision")
        };
    }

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

    /// <summary>
    /// Reads the file
    /// </summary>
    /// <returns>One entry per Program element under the root</returns>
    public IEnumerable<UpdateInfo> Parse()
    {
        return XDocument.Load(_fileLocation).Root.Elements("Program").Select(_createProgramFromXElement).ToList();
    }
}
