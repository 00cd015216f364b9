/*
 * Names the kinds of invalid record or field, including MissingFinalFs.
 */
namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations
{
    public enum eInvalidType
    {
        RecordTypeInvalid,
        FieldNumberInvalid,
        FieldNumberUndefined,
        RecordTypeUndefined,
        MissingFinalFs
    }
}
