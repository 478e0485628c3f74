/*
 * Formats doubles with five digits through the shared precision converter.
 */
namespace Converters.FiveDecimals
{
    class FiveDecimalDoubleConverter
        : Converters.Base.PrecisionDoubleConverter
    {
        public FiveDecimalDoubleConverter()
            : base
            (
                5
            )
        {
        }
    }
}
