namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Classes.Enumerations
{
    /// <summary>
    /// Unknown is first, so default(eOccurrenceType) reads Unknown; Range bounds both ends.
    /// </summary>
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
