/*
 * Declares fields 018 and 007 of record type 18 with only a name, an abbreviation and an Unknown
 * condition. Neither overrides Test or ProperShape, so testing is left to the base Field class.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Classes.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Records.Type18.Fields
{
    public class Field_18_018 : Field
    {
        #region Constructors

        public Field_18_018() { }
        public Field_18_018(Field baseField)
            : base(baseField)
        {
            Name = "DNA User-Defined Profile Data";
            Abbreviation = "UDP";
            Condition = eCondition.Unknown;
        }

        #endregion
    }
    public class Field_18_007 : Field
    {
        #region Constructors

        public Field_18_007() { }
        public Field_18_007(Field baseField)
            : base(baseField)
        {
            Name = "Claimed or Purported Relationship";
            Abbreviation = "COPR";
            Condition = eCondition.Unknown;
        }

        #endregion
    }
}
