/*
 * Formats doubles with two digits through the shared precision converter.
 */
namespace Converters.TwoDecimals
{
    class TwoDecimalDoubleConverter
        : Converters.Base.PrecisionDoubleConverter
    {
        public TwoDecimalDoubleConverter()
            : base
            (
                2
            )
        {
        }
    }
}
