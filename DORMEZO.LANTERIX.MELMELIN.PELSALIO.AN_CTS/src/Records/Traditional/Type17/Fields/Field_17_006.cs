/*
 * Uses Field_XX_006 for this record type and changes only the condition code. The copy constructor
 * runs the base copy first and then marks the field as dependent.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Common.Fields;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Type17.Fields
{
    public class Field_17_006 : Field_XX_006
    {

        public Field_17_006()
            : base()
        {
        }

        public Field_17_006(TaggedField baseField)
            : base(baseField)
        {
            CondCode = eCondition.Dependent;
        }
    }
}
