/*
 * Applies Field_XX_997 unchanged. This field therefore takes its shape of 1 to 255 subfields, each
 * an SRN item plus an optional RSP item, with the same item refinement and checks.
 */
using System.Xml.Serialization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Common.Fields;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Tests.Traditional;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.Tables;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Type19.Fields
{
    public class Field_19_997 : Field_XX_997
    {
        public Field_19_997()
        {
        }

        public Field_19_997(TaggedField baseField)
            : base(baseField)
        {
        }
    }
}
