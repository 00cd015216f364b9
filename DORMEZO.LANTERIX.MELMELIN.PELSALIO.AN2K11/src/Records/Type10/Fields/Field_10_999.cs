using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Classes.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Common.Fields;


namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Records.Type10.Fields
{
    /// <summary>
    /// 10.999 SD10 Body Part Image (O) (A/ANY) Version C.3.1.3.999
    /// Use only if required to share information with law enforcement.
    /// Body part image. Type of image encoding according to field 10.021.
    /// </summary>
    public class Field_10_999 : Field_XX_999
    {
        public Field_10_999()
        {
        }

        public Field_10_999(Field baseField)
            : base(baseField)
        {
            // This runs after the base constructor, so this name replaces any Name that the base
            // assigns. Only this constructor sets it.
            Name = "Body Part Image";
        }
    }
}
