/*
 * Wraps a parsed tagged field as a type-9 field with its own description and mnemonic and an
 * unknown condition code; all shape checks and tests come from the base class.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Tests.Traditional;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Type09.Fields.EFS
{
    public class Field_09_349 : TaggedField
    {
        public Field_09_349()
            : base()
        { }

        public Field_09_349(TaggedField baseField)
            : base(baseField)
        {
            this.ContentDescription = "No Ridge Edge Features Present";
            this.Mnemonic = "NREF";
            this.CondCode = eCondition.Unknown;
        }
    }
}
