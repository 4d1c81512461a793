namespace Prisalix.Converter
{
    /// <summary>
    /// The way a category's values are converted.
    /// </summary>
    internal enum ConversionKind
    {
        /// <summary>
        /// Through the rate of each unit to the base unit.
        /// </summary>
        Unit,
        /// <summary>
        /// Through <see cref="UnitConversion"/>.
        /// </summary>
        Length,
        /// <summary>
        /// Through <see cref="TemperatureConverter"/>.
        /// </summary>
        Temperature
    }
}
