namespace Prisalix.Converter.Exporter
{
    /// <summary>
    /// The formats of exported data.
    /// </summary>
    public enum ExportFormat
    {
        Text,
        Rtf,
        Html,
        Xml
    }
}
