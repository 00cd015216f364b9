/*
 * Names six kinds of value, from plain text to several numeric forms.
 */
namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values
{
    /// <summary>
    /// Enumeration 
    /// </summary>
    public enum eValueType
    {
        /// <summary>
        /// As the first member, String is zero, the enum's default value.
        /// </summary>
        String,
        Integer,
        Hexadecimal,
        PositiveInteger,
        NonNegativeInteger,
        Decimal
    }
}
