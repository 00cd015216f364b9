/*
 * Gives a tagged field the description "Comment", mnemonic "COM" and condition Unknown, overriding
 * neither ProperShape nor Test, so only inherited TaggedField behavior applies.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Enumerations;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Type09.Fields.EFS
{
    public class Field_09_351 : TaggedField
    {
        public Field_09_351()
        {
        }

        public Field_09_351(TaggedField baseField) : base(baseField)
        {
            ContentDescription = "Comment";
            Mnemonic = "COM";
            CondCode = eCondition.Unknown;
        }
    }
}
