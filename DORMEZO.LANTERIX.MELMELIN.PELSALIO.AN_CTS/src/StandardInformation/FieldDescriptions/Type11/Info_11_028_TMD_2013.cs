/*
 * Tells a validator how to check record type 11, field 28, Time Source Description Text. The value
 * is Unicode text of 1 to 300 characters, handed as a String to an Opaque test. Its rules match
 * those of the DAU description of field 27. Each getter builds new objects whenever it is read.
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
    public class Info_11_028_TMD_2013 : ValueDescriptions
  {
    public override uint RecordType { get { return 11; } }
    public override uint FieldNumber { get { return 28; } }
    public override string ContentDescription { get { return "Time Source Description Text"; } }
    public override string Mnemonic { get { return "TMD"; } }
    public override eCondition CondCode { get { return eCondition.Optional; } } // OP if no TCID provided; Otherwise, USELESS in CORE profile!

    // 1 1 -------------------------------- BEGIN -----------------

    public override CharacterConstraints CharFormat
    {
      get
      {
          // 300 is the same figure DAU uses, so a 300-character text fits and a 301-character one
          // does not.
          return new CharacterConstraints(1, 300, new Unicode());
      }
    }

    // 1 2 -------------------------------- BEGIN -----------------

    public override ValueConstraints ValueConstraints
    {
      get
      {
        // The Opaque test paired with String is the same as in the other free-text descriptions,
        // so edits here should keep them in line.
        return new ValueConstraints(eValueType.String, new Opaque());
      }
    }
  }
}
