/*
 * Classifies whether a field must appear; Unknown is the default value.
 */
namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations
{
    public enum eCondition
    {
        // ReSharper disable once InconsistentNaming
        Unknown,
        Mandatory,
        Optional,
        Dependent,
        Reserved
    }
}
