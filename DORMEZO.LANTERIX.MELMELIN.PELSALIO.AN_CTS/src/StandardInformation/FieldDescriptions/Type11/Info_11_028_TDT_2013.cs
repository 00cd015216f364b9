/*
 * Tells a validator how to check record type 11, field 28, Tagged Date. The value is exactly 8
 * digits, held as a String and passed to a Complex test. It is the only description in this group
 * with 8 digits rather than 14, and both getters build new objects on every read.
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
    public class Info_11_028_TDT_2013 : ValueDescriptions
  {
    public override uint RecordType { get { return 11; } }
    public override uint FieldNumber { get { return 28; } }
    public override string ContentDescription { get { return "Tagged Date"; } }
    public override string Mnemonic { get { return "TDT"; } }
    public override eCondition CondCode { get { return eCondition.Optional; } } // REQUIRED

    // 1 1 -------------------------------- BEGIN -----------------

    public override CharacterConstraints CharFormat
    {
      get
      {
        // Eight digits, not the 14 used by the time fields, so a 14-digit time value does not fit
        // here.
        return new CharacterConstraints(8, 8, new Numeric());
      }
    }

    // 1 2 -------------------------------- BEGIN -----------------

    public override ValueConstraints ValueConstraints
    {
      get
      {
        // The value is kept as a String, so its digits reach Complex as text, as they do for the
        // 14-digit time fields.
        return new ValueConstraints(eValueType.String, new Complex());
      }
    }
  }
}
