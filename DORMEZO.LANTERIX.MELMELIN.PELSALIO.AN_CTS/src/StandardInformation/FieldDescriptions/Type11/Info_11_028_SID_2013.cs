/*
 * Tells a validator how to check record type 11, field 28, Segment Identifier. The value is 1 to 6
 * digits, read as a Decimal inside the range 1 to 600000. Its condition code is Dependent, so
 * whether it must appear is decided by code that evaluates eCondition against other fields.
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
    public class Info_11_028_SID_2013 : ValueDescriptions
  {
    public override uint RecordType { get { return 11; } }
    public override uint FieldNumber { get { return 28; } }
    public override string ContentDescription { get { return "Segment Identifier"; } }
    public override string Mnemonic { get { return "SID"; } }
    public override eCondition CondCode { get { return eCondition.Dependent; } } // CONDITIONAL Required when more than 1 segment is transcoded 

    // 1 1 -------------------------------- BEGIN -----------------

    public override CharacterConstraints CharFormat
    {
      get
      {
        // Six characters are enough for the range's top value, 600000, but "600001" also fits in
        // six digits, so only the range test rejects it.
        return new CharacterConstraints(1, 6, new Numeric());
      }
    }

    // 1 2 -------------------------------- BEGIN -----------------

    public override ValueConstraints ValueConstraints
    {
      get
      {
          // "0" has valid characters but falls below the lower end of 1.
          return new ValueConstraints(eValueType.Decimal, new InclusiveRange("1", "600000", false, false));
      }
    }
  }
}
