/*
 * Tells a validator how to check record type 11, field 28, Relative Start Time. The value is 1 to
 * 11 digits, read as a Decimal that must fall in the range 1 to 99999999999. Its condition code is
 * Dependent, and each getter creates new constraint objects on every read.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions.ValueConstraints.ValueTests;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints.CharacterTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions.ValueConstraints;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Type11
{
    public class Info_11_028_RST_2013 : ValueDescriptions
  {
    public override uint RecordType { get { return 11; } }
    public override uint FieldNumber { get { return 28; } }
    public override string ContentDescription { get { return "Relative Start Time"; } }
    public override string Mnemonic { get { return "RST"; } }
    public override eCondition CondCode { get { return eCondition.Dependent; } } // CONDITIONAL Required if TET is present

    // 1 1 -------------------------------- BEGIN -----------------

    public override CharacterConstraints CharFormat
    {
      get
      {
        // Eleven is the number of digits in the range's top value, 99999999999, so the length rule
        // and the range agree at the upper end.
        return new CharacterConstraints(1, 11, new Numeric());
      }
    }

    // 1 2 -------------------------------- BEGIN -----------------

    public override ValueConstraints ValueConstraints
    {
      get
      {
          // Zero lies below the lower end, so "0" passes the character rule but not this range.
          return new ValueConstraints(eValueType.Decimal, new InclusiveRange("1", "99999999999", false, false));
      }
    }
  }
}
