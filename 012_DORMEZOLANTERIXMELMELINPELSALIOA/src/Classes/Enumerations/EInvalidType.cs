namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Classes.Enumerations
{
    /// <summary>
    /// The ways a record type, field number or separator can fail.
    /// </summary>
    public enum eInvalidType
    {
        RecordTypeInvalid,
        FieldNumberInvalid,
        FieldNumberUndefined,
        RecordTypeUndefined,
        MissingFinalFs
    }
}
