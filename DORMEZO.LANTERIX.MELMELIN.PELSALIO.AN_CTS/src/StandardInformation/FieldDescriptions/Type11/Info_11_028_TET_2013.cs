/*
 * Tells a validator how to check record type 11, field 28, Tagged End Time. The value is 14
 * digits, held as a String for a Complex test. It mirrors the Tagged Start Time description, so
 * both share the same length and character rules. The getters create a fresh object on each read.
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
    public class Info_11_028_TET_2013 : ValueDescriptions
  {
    public override uint RecordType { get { return 11; } }
    public override uint FieldNumber { get { return 28; } }
    public override string ContentDescription { get { return "Tagged End Time"; } }
    public override string Mnemonic { get { return "TET"; } }
    public override eCondition CondCode { get { return eCondition.Optional; } } // REQUIRED

    // 1 1 -------------------------------- BEGIN -----------------

    public override CharacterConstraints CharFormat
    {
      get
      {
        // Equal figures of 14 make the length fixed, so a 13-digit value fails the character rule.
        return new CharacterConstraints(14, 14, new Numeric());
      }
    }

    // 1 2 -------------------------------- BEGIN -----------------

    public override ValueConstraints ValueConstraints
    {
      get
      {
        // This is the same String and Complex pairing as TST, so any change here should be matched
        // there.
        return new ValueConstraints(eValueType.String, new Complex());
      }
    }
  }
}
