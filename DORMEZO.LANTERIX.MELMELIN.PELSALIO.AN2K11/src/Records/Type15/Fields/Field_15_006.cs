/*
 * Reuses the Field_XX_006 checks for record type 15 but marks the field dependent instead of
 * mandatory.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Classes.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Common.Fields;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Common.Tests;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Records.Type15.Fields
{
    public class Field_15_006 : Field_XX_006
    {
        #region Constructors

        public Field_15_006()
            : base()
        { }
        public Field_15_006(Field baseField)
            : base(baseField)
        {
            // This line must run after the base constructor, because that constructor sets the
            // condition to Mandatory.
            Condition = eCondition.Dependent;
        }
        
        #endregion
    }
}
