/*
 * Character classes that field values are checked against, as CharType does with Ascii.
 */
namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations
{
    public enum eCharType
    {
        Alpha,
        AlphaNumeric,
        Numeric,
        Hex,
        HexSpecial,
        Unicode,
        Ascii,
        Binary,
    }
}
