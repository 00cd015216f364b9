/*
 * Attaches the latent processing method description, mnemonic and an Unknown condition to a parsed
 * TaggedField. No test is overridden, so all checking comes from TaggedField.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Type09.Fields.EFS
{
    public class Field_09_352 : TaggedField
    {
        public Field_09_352()
            : base()
        {
        }

        public Field_09_352(TaggedField baseField)
            : base(baseField)
        {
            ContentDescription = "Latent Processing Method";
            Mnemonic = "LPM";
            CondCode = eCondition.Unknown;
        }
    }
}
