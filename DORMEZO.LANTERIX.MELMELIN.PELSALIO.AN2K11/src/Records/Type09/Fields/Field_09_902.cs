using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Classes.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Interfaces;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Common.Fields;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Records.Type09.Fields
{
    /// <summary>
    /// All descriptions and tests for this field come from the shared Field_XX_902 base
    /// class.
    /// </summary>
    public class Field_09_902 : Field_XX_902
    {
        #region Constructors

        public Field_09_902() { }

        public Field_09_902(Field baseField) : base(baseField) { }

        #endregion Constructors
    }
}
