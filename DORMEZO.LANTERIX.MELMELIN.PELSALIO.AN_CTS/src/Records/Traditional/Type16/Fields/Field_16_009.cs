/*
 * Attaches the transmitted horizontal pixel scale description, its mnemonic and an Unknown
 * condition to a parsed TaggedField. With no Test override, it relies on TaggedField's checks.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Type16.Fields
{
    public class Field_16_009 : TaggedField
    {
        public Field_16_009()
            : base()
        {
        }

        public Field_16_009(TaggedField baseField)
            : base(baseField)
        {
            ContentDescription = "Transmitted Horizontal Pixel Scale";
            Mnemonic = "TVPS";
            CondCode = eCondition.Unknown;
        }
    }
}
