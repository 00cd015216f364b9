/*
 * Reuses Field_XX_999 for the Type-14 record. It overrides only the name, set after the base
 * constructor runs.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Common.Fields;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Interfaces;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Records.Type14.Fields
{
    public class Field_14_999 : Field_XX_999
    {
        public Field_14_999()
            : base()
        { }


        public Field_14_999(Classes.Tagged.Field baseField)
            : base(baseField)
        {
            Name = "Fingerprint Image";

        }



    }
}
