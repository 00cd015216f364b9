/*
 * Describes how a field's content is laid out; the default value is SingleInformationItem, not
 * Unknown.
 */
namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations
{
    public enum eFieldStructure
    {
        SingleInformationItem,
        SubFieldsRepeatingValues,
        SubFieldsRepeatingSetsOfInformationItems,
        MutipleInformationItems,
        Binary,
        Unknown
    }
}
