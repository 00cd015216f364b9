/*
 * Type-98 data format type field. The copying constructor sets the name, the abbreviation and an
 * Unknown condition; with no Test override, only the base checks apply.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Classes.Tagged;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Records.Type98.Fields
{
    public class Field_98_005 : Field
    {
        public Field_98_005()
        {
        }

        public Field_98_005(Field baseField)
            : base(baseField)
        {
            Name = "IA Data Format Type";
            Abbreviation = "DFT";
            Condition = eCondition.Unknown;
        }
    }
}
