/*
 * Declares two fields of record type 21. Field 998 is inherited whole from Field_XX_998. Field
 * 019, "Time Index", sets only a name, an abbreviation and an Unknown condition, and adds no
 * tests.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Classes.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Common.Fields;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Records.Type21.Fields
{
    public class Field_21_998 : Field_XX_998
    {
        #region Constructors

        public Field_21_998() { }
        public Field_21_998(Field baseField) : base(baseField) { }

        #endregion 

    }
    public class Field_21_019 : Field
    {
        #region Constructors

        public Field_21_019() { }
        public Field_21_019(Field baseField)
            : base(baseField)
        {
            Name = "Time Index";
            Abbreviation = "TIX";
            Condition = eCondition.Unknown;
        }
        #endregion
    }
}
