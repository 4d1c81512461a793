/*
 * Checks UnitsConverter results for the built-in categories and for a Units.xml file beside the
 * test assembly. Convert returns a dictionary keyed by unit name that holds every unit of the
 * category, including the start unit itself. The assembly attribute below runs all tests one at a
 * time, because they share that file, temporary folders and Settings.Default.
 */
using System;
using System.IO;
using System.Linq;
using Prisalix.Converter;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class UnitsConverterTests {
  private static readonly string UnitsFile = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Units.xml");

  [Fact]
  public void RateUnitsConvertThroughTheBaseUnit() {
    var converter = new UnitsConverter("Mass", "en", true);
    var result = converter.Convert("Kilogram", 1);
    Assert.Equal(1000, result["Gram"].Value, 9);
    // One kilogram is 1 / 0.45359237 ≈ 2.20462 pounds, checked to five places, while the reverse
    // conversion checks the exact factor to twelve places.
    Assert.Equal(2.20462, result["Pound"].Value, 5);
    Assert.Equal(8, result.Count);
    Assert.Equal(0.45359237, converter.Convert("Pound", 1)["Kilogram"].Value, 12);
    Assert.Equal(453.59237, converter.Convert("Pound", 1)["Gram"].Value, 9);
  }

  [Fact]
  public void LengthsConvertThroughUnitConversion() {
    var converter = new UnitsConverter("Length", "en", true);
    var result = converter.Convert("Metre", 1);
    Assert.Equal(16, result.Count);
    Assert.Equal(100, result["Centimetre"].Value, 9);
    Assert.Equal(3.28084, result["Foot"].Value, 5);
    // A nautical mile is 1852 metres, so one metre is 1/1852 of it, and a dekadecimetre, ten
    // decimetres, is exactly one metre.
    Assert.Equal(1.0 / 1852, result["Nautical mile"].Value, 12);
    Assert.Equal(0.1, result["Decametre"].Value, 12);
    Assert.Equal(1, result["Dekadecimetre"].Value, 12);
    result = converter.Convert("Mile", 1);
    Assert.Equal(1609.344, result["Metre"].Value, 9);
    Assert.Equal(1, result["Mile"].Value);
    Assert.Equal(1760, result["Yard"].Value, 9);
  }

  [Fact]
  public void TemperaturesConvertFromEveryScaleName() {
    var converter = new UnitsConverter("Temperature", "en", true);
    var result = converter.Convert("Celsius", 100);
    // The order of the expected values follows the order of the keys asserted next: 100 °C is 212
    // °F, 373.15 K, 671.67 °R, 0 °De, 33 °N, 80 °Ré and 60 °Rø. Rounding to nine places removes
    // floating-point noise.
    double[] expected = { 100, 212, 373.15, 671.67, 0, 33, 80, 60 };
    Assert.Equal(expected, result.Values.Select(u => Math.Round(u.Value, 9)));
    Assert.Equal(new[] { "Celsius", "Fahrenheit", "Kelvin", "Rankine", "Delisle", "Newton", "Réaumur", "Rømer" }, result.Keys);
    Assert.Equal(100, converter.Convert("Réaumur", 80)["Celsius"].Value, 9);
    Assert.Equal(100, converter.Convert("Rømer", 60)["Celsius"].Value, 9);
    Assert.Equal(-40, converter.Convert("Fahrenheit", -40)["Celsius"].Value, 9);
  }

  [Fact]
  public void TheUnitsFileGivesTheSameUnitsAndCategoriesOfItsOwn() {
    try {
      var created = new UnitsManager(UnpackData.CreateNewUnits, "en");
      // A manager built in code and one read from the units file must agree on every unit's name,
      // rate and base flag, and on the common units.
      var read = new UnitsManager(UnpackData.GetExtternalUnits, "en");
      Assert.Equal(new[] { "Length", "Mass", "Temperature" }, read.Categories);
      foreach (string category in created.Categories) {
        var units = read.GetUnitsByCategory(category);
        Assert.Equal(created.GetUnitsByCategory(category).Values.Select(u => u.Name + u.Rate + u.IsBase), units.Values.Select(u => u.Name + u.Rate + u.IsBase));
        Assert.Equal(created.CommonUnits, read.CommonUnits);
      }
      // With its last argument false, the converter takes its units from this file. Hour converts
      // through the base unit Second, 2 × 3600 = 7200, and GetUnitNames keeps the file's order.
      File.WriteAllText(UnitsFile, "<Units><Category Name='Time'><Unit Name='Second' Rate='1' Base='true' /><Unit Name='Hour' Rate='3600' Common='true' /></Category></Units>");
      var converter = new UnitsConverter("Time", "en", false);
      Assert.Equal(7200, converter.Convert("Hour", 2)["Second"].Value);
      Assert.Equal(new[] { "Hour" }, converter.CommonUnits);
      Assert.Equal(new[] { "Second", "Hour" }, converter.GetUnitNames());
    } finally {
      File.Delete(UnitsFile);
    }
  }

  [Fact]
  public void ErrorPathsOfTheConversion() {
    // An unknown category and an empty unit name both throw ArgumentNullException. A unit from
    // another category gives an empty result, and a name that only looks like a scale throws
    // ArgumentException.
    Assert.Throws<ArgumentNullException>(() => new UnitsConverter("Speed", "en", true));
    var lengths = new UnitsConverter("Length", "en", true);
    Assert.Throws<ArgumentNullException>(() => lengths.Convert("", 1));
    Assert.Empty(lengths.Convert("Second", 1));
    Assert.Throws<ArgumentException>(() => new UnitsConverter("Temperature", "en", true).Convert("Celsius degree", 1));
  }
}
