/*
 * Sets the name, abbreviation and Unknown condition on a parsed Type-9 tagged field. Without a
 * Test or ProperShape override, validation falls to the base field class.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Classes.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Interfaces;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Records.Type09.Fields.EFS
{
    public class Field_09_355 : Classes.Tagged.Field
    {
        public Field_09_355()
            : base()
        { }

        public Field_09_355(Classes.Tagged.Field baseField)
            : base(baseField)
        {
            Name = "Latent Substrate";
            Abbreviation = "LSB";
            Condition = eCondition.Unknown;

        }
    }
}
