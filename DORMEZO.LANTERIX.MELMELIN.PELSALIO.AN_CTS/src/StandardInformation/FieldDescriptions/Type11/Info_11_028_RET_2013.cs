/*
 * Tells a validator how to check record type 11, field 28, Relative End Time. The value is a run
 * of digits with a lower figure of 1 and no upper figure, read as a Decimal and tested by
 * GreaterThan against "2". Its condition code is Dependent, so whether it must be present is
 * settled by code that reads it together with other fields.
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
    public class Info_11_028_RET_2013 : ValueDescriptions
  {
    public override uint RecordType { get { return 11; } }
    public override uint FieldNumber { get { return 28; } }
    public override string ContentDescription { get { return "Relative End Time"; } }
    public override string Mnemonic { get { return "RET"; } }
    public override eCondition CondCode { get { return eCondition.Dependent; } } // CONDITIONAL If RST > 2, RET is required as part of the Revised Segment Relative Tag Time in Field 22.028 (see Section 2.12.6).

    // 1 1 -------------------------------- BEGIN -----------------

    public override CharacterConstraints CharFormat
    {
      get
      {
          // No upper figure is given here, unlike RST in the same field, whose limit is 11
          // characters.
          return new CharacterConstraints(1, null, new Numeric());
      }
    }

    // 1 2 -------------------------------- BEGIN -----------------

    public override ValueConstraints ValueConstraints
    {
      get
      {
          // Decimal is the value type, so the text is compared against "2" as a number rather than
          // as a string.
          return new ValueConstraints(eValueType.Decimal, new GreaterThan("2", true));
      }
    }
  }
}
