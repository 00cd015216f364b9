using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Classes.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Interfaces;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Common.Fields;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Records.Type13.Fields
{
    /// <summary>
    /// Inherits the common 999 behaviour and changes only the description.
    /// </summary>
    public class Field_13_999 : Field_XX_999
    {
        public Field_13_999()
        {
        }

        public Field_13_999(Field baseField)
            : base(baseField)
        {
            // Overrides the description set by the base constructor, so it must come after base
            // runs.
            Name = "Latent Friction Ridge Image";
        }
    }
}
