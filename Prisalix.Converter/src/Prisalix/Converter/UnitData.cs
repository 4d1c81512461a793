namespace Prisalix.Converter
{
    /// <summary>
    /// This class represents a unit of a category and the value last converted to it.
    /// </summary>
    public class UnitData
    {
        /// <summary>
        /// Gets or sets the name of the unit, unique in its category.
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// Gets or sets the value converted to this unit.
        /// </summary>
        public double Value { get; set; }

        /// <summary>
        /// Gets or sets the size of one unit in the base unit of its category.
        /// </summary>
        public double Rate { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether this is the base unit of its category.
        /// </summary>
        public bool IsBase { get; set; }
    }
}
