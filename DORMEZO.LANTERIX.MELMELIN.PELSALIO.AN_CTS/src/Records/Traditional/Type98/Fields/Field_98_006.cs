/*
 * Copies a parsed tagged field into a type-98 field and sets its description, mnemonic and unknown
 * condition code; no shape rule or test is added beyond the base class.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Tests.Traditional;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Type98.Fields
{
    public class Field_98_006 : TaggedField
    {
        public Field_98_006()
            : base()
        { }

        public Field_98_006(TaggedField baseField)
            : base(baseField)
        {
            this.ContentDescription = "IA Data Creation Date";
            this.Mnemonic = "DCD";
            this.CondCode = eCondition.Unknown;
        }
    }
}
