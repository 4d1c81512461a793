namespace Prisalix.Converter
{
    /// <summary>
    /// The temperature scales, named as their units without diacritics.
    /// </summary>
    internal enum TemperatureUnit
    {
        Celsius,
        Delisle,
        Fahrenheit,
        Kelvin,
        Newton,
        Rankine,
        Reaumur,
        Rømer
    }
}
