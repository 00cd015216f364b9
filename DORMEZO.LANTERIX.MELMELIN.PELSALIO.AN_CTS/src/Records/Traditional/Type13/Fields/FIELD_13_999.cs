/*
 * Reuses Field_XX_999 but replaces its description. The assignment runs after the base
 * constructor, so it wins over any description set there.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Common.Fields;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Type13.Fields
{
    public class Field_13_999 : Field_XX_999
    {
        public Field_13_999()
        {
        }

        public Field_13_999(TaggedField baseField)
            : base(baseField)
        {
            ContentDescription = "Latent Friction Ridge Image";
        }
    }
}
