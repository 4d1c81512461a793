using System;

namespace Prisalix.Converter
{
    internal sealed partial class TemperatureConverter
    {
        /// <summary>
        /// Each field holds the same temperature in one scale, all filled in by the conversion
        /// chosen in the constructor.
        /// </summary>
        private double _celsius;
        private double _delisle;
        private double _fahrenheit;
        private double _kelvin;
        private double _newton;
        private double _rankine;
        private double _reaumur;
        private double _rømer;

        /// <summary>
        /// Only the From method for the given unit runs; an enum value outside the listed cases
        /// matches no branch, so every field stays at zero.
        /// </summary>
        public TemperatureConverter(TemperatureUnit unit, double value)
        {
            switch (unit)
            {
                case TemperatureUnit.Celsius:
                    FromCelsius(value);
                    break;
                case TemperatureUnit.Delisle:
                    FromDelisle(value);
                    break;
                case TemperatureUnit.Fahrenheit:
                    FromFahrenheit(value);
                    break;
                case TemperatureUnit.Kelvin:
                    FromKelvin(value);
                    break;
                case TemperatureUnit.Newton:
                    FromNewton(value);
                    break;
                case TemperatureUnit.Rankine:
                    FromRankine(value);
                    break;
                case TemperatureUnit.Reaumur:
                    FromReaumur(value);
                    break;
                case TemperatureUnit.Rømer:
                    FromRomer(value);
                    break;
            }
        }
    }
}
