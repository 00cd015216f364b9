/*
 * Binds field 001 of this record type to Field_XX_001 with no changes. Both constructors only pass
 * through to the base, so all properties and tests come from there.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Common.Fields;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Tests.Traditional;
using System.Xml.Serialization;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Type16.Fields
{
    public class Field_16_001 : Field_XX_001
    {
        public Field_16_001()
            : base()
        { }

        public Field_16_001(TaggedField baseField)
            : base(baseField)
        { }
    }
}
