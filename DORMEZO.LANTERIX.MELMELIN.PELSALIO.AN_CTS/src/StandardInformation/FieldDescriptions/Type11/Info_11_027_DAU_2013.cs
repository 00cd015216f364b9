/*
 * Tells a validator how to check record type 11, field 27, Diarization Authority Organization
 * Name. The value is Unicode text between 1 and 300 characters, and its content goes to an Opaque
 * test as a String. The identifying properties return constants, and both constraint getters build
 * new objects each time they are read.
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
    public class Info_11_027_DAU_2013 : ValueDescriptions
  {
    public override uint RecordType { get { return 11; } }
    public override uint FieldNumber { get { return 27; } }
    public override string ContentDescription { get { return "Diarization Authority Organization Name"; } }
    public override string Mnemonic { get { return "DAU"; } }
    public override eCondition CondCode { get { return eCondition.Optional; } } //OPTIONAL

    // 1 1 -------------------------------- BEGIN -----------------

    public override CharacterConstraints CharFormat
    {
      get
      {
          // Unlike the Comments description of the same field number, this one gives an upper
          // figure of 300, so a 301-character name exceeds it.
          return new CharacterConstraints(1, 300, new Unicode());
      }
    }

    // 1 2 -------------------------------- BEGIN -----------------

    public override ValueConstraints ValueConstraints
    {
      get
      {
        return new ValueConstraints(eValueType.String, new Opaque());
      }
    }
  }
}
