/*
 * Handles this field through Field_XX_903 with nothing of its own. Both constructors pass through
 * to the base, so the properties and tests come from Field_XX_903 even though the field number is
 * 017.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Common.Fields;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Tests.Traditional;
using System.Xml.Serialization;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Type17.Fields
{
    /// <summary>
    /// (T) 17.017 - VENDOR IRIS SCAN INFORMATION
    /// 185.	14.017 - VENDOR IRIS SCAN INFORMATION
    /// </summary>
    public class Field_17_017 : Field_XX_903
    {
        public Field_17_017()
            : base()
        { }

        public Field_17_017(TaggedField baseField)
            : base(baseField)
        { }
    }
}
