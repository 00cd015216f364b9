/*
 * Eight image properties that can be queried; WSQ reports only Width and Height.
 */
namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations
{
    public enum eImageFeature
    {
        Width,
        Height,
        BitDepth,
        ScaleUnits,
        HorizontalDensityUnits,
        VerticalDensityUnits,
        ColorType,
        CompressionAlgorithm
    }
}
