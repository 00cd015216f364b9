/*
 * Defines fields 998 and 008 of record type 15 as thin subclasses of shared field classes. The
 * only addition is a changed condition on field 008.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Common.Fields;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Common.Utilities;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Classes.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Common.Tests;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Records.Type15.Fields
{
    public class Field_15_998 : Field_XX_998
    {
        #region Constructors

        public Field_15_998() { }
        public Field_15_998(Field baseField) : base(baseField) { }

        #endregion 
    }
    public class Field_15_008 : Field_XX_008
    {
        #region Constructors

        public Field_15_008() { }
        public Field_15_008(Field baseField) : base(baseField) 
        {
            // This is assigned after the base constructor has run, so Dependent replaces whatever
            // condition Field_XX_008 set.
            Condition = eCondition.Dependent;
        }

        #endregion
    }
}
