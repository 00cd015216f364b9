/*
 * Names comparisons used for occurrence counts; Unknown is the default value.
 */
namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations
{
    public enum eOccurrenceType
    {
        Unknown,
        LessThan,
        LessThanEqual,
        Equal,
        GreaterThanEqual,
        GreaterThan,
        Range
    }
}
