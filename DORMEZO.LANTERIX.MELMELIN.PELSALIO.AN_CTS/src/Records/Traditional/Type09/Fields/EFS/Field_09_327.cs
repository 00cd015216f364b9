/*
 * Wraps a parsed tagged field as a type-9 field with a fixed description, mnemonic and unknown
 * condition code; it adds no shape rule or tests, so the base-class behaviour applies.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Tests.Traditional;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Type09.Fields.EFS
{
    public class Field_09_327 : TaggedField
    {
        public Field_09_327()
            : base()
        { }

        public Field_09_327(TaggedField baseField)
            : base(baseField)
        {
            this.ContentDescription = "No Distinctive Features Present";
            this.Mnemonic = "NDIS";
            this.CondCode = eCondition.Unknown;
        }
    }
}
