/*
 * Tells a validator how to check record type 11, field 26, Tagged Start Time. The value is a
 * numeric string with a lower and upper figure of 14, and its text is handed to a Complex test as
 * a String. Both getters build new objects on each read, so no caller holds a shared, stored
 * instance.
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
    public class Info_11_026_TST_2013 : ValueDescriptions
  {
    public override uint RecordType { get { return 11; } }
    public override uint FieldNumber { get { return 26; } }
    public override string ContentDescription { get { return "Tagged Start Time"; } }
    public override string Mnemonic { get { return "TST"; } }
    public override eCondition CondCode { get { return eCondition.Optional; } } //REQUIRED

    // 1 1 -------------------------------- BEGIN -----------------

    public override CharacterConstraints CharFormat
    {
      get
      {
          // The same figure, 14, is given for both bounds, so the length is fixed: 13 or 15 digits
          // fall outside it.
          return new CharacterConstraints(14, 14, new Numeric());
      }
    }

    // 1 2 -------------------------------- BEGIN -----------------

    public override ValueConstraints ValueConstraints
    {
      get
      {
        // The String type keeps the 14 digits as text instead of a number, and any further check
        // of their parts is left to Complex.
        return new ValueConstraints(eValueType.String, new Complex());
      }
    }
  }
}
