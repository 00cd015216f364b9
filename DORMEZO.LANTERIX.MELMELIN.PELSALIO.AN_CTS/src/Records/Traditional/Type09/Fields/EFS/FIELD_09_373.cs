/*
 * Labels a tagged field "Ridge Path Segments" with mnemonic "RPS" and condition Unknown; without
 * ProperShape or Test overrides, it validates only as TaggedField does.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Enumerations;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Type09.Fields.EFS
{
    public class Field_09_373 : TaggedField
    {
        public Field_09_373()
        {
        }

        public Field_09_373(TaggedField baseField) : base(baseField)
        {
            ContentDescription = "Ridge Path Segments";
            Mnemonic = "RPS";
            CondCode = eCondition.Unknown;
        }
    }
}
