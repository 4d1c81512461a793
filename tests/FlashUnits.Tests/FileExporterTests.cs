/*
 * Exports a conversion in each ExportFormat to a temporary folder and reads the file back to check
 * its layout: aligned text columns, an HTML table, loadable XML, and an RTF table with escaped
 * non-ASCII names. Export converts from one start unit and puts the count and start values into an
 * ExportInfo. It writes through FileExporter and returns the single file whose name starts with
 * the one requested, because the exporter may add an extension.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using Prisalix.Converter;
using Prisalix.Converter.Exporter;
using Xunit;

public class FileExporterTests {
  private static readonly string Folder = Path.Combine(Path.GetTempPath(), "FlashUnitsExport");

  private static string Export(ExportFormat format, string category, string unit, double value, string fileName = null) {
    fileName = fileName ?? format.ToString();
    Dictionary<string, UnitData> results = new UnitsConverter(category, "en", true).Convert(unit, value);
    var info = new ExportInfo { ProgramName = "FlashUnits", ProgramVersion = "1.0", UnitCategory = category, UnitsCount = results.Count, StartUnit = unit, StartValue = value };
    Directory.CreateDirectory(Folder);
    string path = Path.Combine(Folder, fileName);
    Assert.True(new FileExporter(path, format).Export(info, results.Values));
    // Single throws when more than one file in the folder starts with this name, so each test uses
    // its own file name.
    return Directory.GetFiles(Folder, fileName + "*").Single();
  }

  [Fact]
  public void TextLinesUpUnderTheColumnTitles() {
    string[] lines = File.ReadAllLines(Export(ExportFormat.Text, "Length", "Mile", 1));
    Assert.Equal("FlashUnits 1.0", lines[0]);
    int titles = Array.FindIndex(lines, l => l.StartsWith("Unit "));
    Assert.Equal("Unit".PadRight(24) + "Value", lines[titles]);
    Assert.Equal("Yard".PadRight(24) + "1760", lines[titles + 12]);
    // The titles line plus the 16 length units each pad their first column to 24 characters before
    // the value, so 1 + 16 = 17 lines are longer than 24.
    Assert.Equal(17, lines.Skip(titles).Count(l => l.Length > 24));
  }

  [Fact]
  public void HtmlHoldsATableOfTheRows() {
    string html = File.ReadAllText(Export(ExportFormat.Html, "Temperature", "Celsius", 100));
    Assert.StartsWith("<!DOCTYPE html>", html);
    Assert.Contains("<tr><td>Fahrenheit</td><td>212</td></tr>", html);
    Assert.Contains("<tr><td>Rømer</td><td>60</td></tr>", html);
    Assert.Contains("table { border-collapse: collapse; }", html);
    // Splitting on "<tr>" gives one more piece than there are rows: 9 is one row more than the 8
    // temperature scales.
    Assert.Equal(9, html.Split(new[] { "<tr>" }, StringSplitOptions.None).Length - 1);
  }

  [Fact]
  public void XmlLoadsWithTheOperationAndTheResults() {
    XDocument xml = XDocument.Load(Export(ExportFormat.Xml, "Temperature", "Réaumur", 80));
    XElement operation = xml.Root.Element("Operation");
    Assert.Equal("Réaumur", (string)operation.Element("StartUnit"));
    Assert.Equal(8, (int)operation.Element("UnitCount"));
    var results = xml.Root.Element("Results").Elements("Result").ToDictionary(r => (string)r.Element("Unit"), r => (double)r.Element("Value"));
    Assert.Equal(100, results["Celsius"], 9);
    Assert.Equal(8, results.Count);
  }

  [Fact]
  public void RtfHoldsATableWithABoldHeaderAndEscapedNames() {
    string rtf = File.ReadAllText(Export(ExportFormat.Rtf, "Temperature", "Rømer", 60), System.Text.Encoding.GetEncoding(1252));
    Assert.StartsWith(@"{\rtf1\ansi", rtf);
    // Equal counts of opening and closing braces are a quick check that every RTF group is closed.
    Assert.Equal(rtf.Count(c => c == '{'), rtf.Count(c => c == '}'));
    Assert.Contains(@"\b Unit}\cell \pard\intbl {\f0\fs24\b Value}\cell \row", rtf);
    Assert.Contains(@"{\f0\fs20\b R\u248?mer}\cell \pard\intbl {\f0\fs20 60}\cell \row", rtf);
    Assert.Contains(@"R\u233?aumur", rtf);
    Assert.Equal(9, rtf.Split(new[] { @"\row" }, StringSplitOptions.None).Length - 1);
  }

  [Fact]
  public void ADestinationKeepsItsExtensionOrGetsTheFormats() {
    Assert.EndsWith("plain.html", Export(ExportFormat.Html, "Mass", "Gram", 1, "plain"));
    // Only a name without an extension gets the format's extension, so "kept.dat" stays as it is
    // even though the format is XML.
    Assert.EndsWith("kept.dat", Export(ExportFormat.Xml, "Mass", "Gram", 1, "kept.dat"));
  }

  [Fact]
  public void ExportFailsWhenTranslationOrWritingFails() {
    var info = new ExportInfo();
    // A null result list and a folder that does not exist both make Export return false rather
    // than throw.
    Assert.False(new FileExporter(Path.Combine(Folder, "none"), ExportFormat.Text).Export(info, null));
    Assert.False(new FileExporter(Path.Combine(Folder, "missing", "results"), ExportFormat.Html).Export(info, new UnitData[0]));
  }
}
