/*
 * Tells a validator how to check record type 11, field 28, Comment. The rules are the same as
 * those for the field-27 Comments description: Unicode text with a lower figure of 1 and no upper
 * figure, and a String value given to an Opaque test. Only the field number and the description
 * text differ between the two.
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
    public class Info_11_028_COM_2013 : ValueDescriptions
  {
    public override uint RecordType { get { return 11; } }
    public override uint FieldNumber { get { return 28; } }
    public override string ContentDescription { get { return "Comment"; } }
    public override string Mnemonic { get { return "COM"; } }
    public override eCondition CondCode { get { return eCondition.Optional; } } // REQUIRED

    // 1 1 -------------------------------- BEGIN -----------------

    public override CharacterConstraints CharFormat
    {
        get
        {
            // Null for the upper figure, as in Info_11_027_COM_2013, so keep the two in step when
            // one of them changes.
            return new CharacterConstraints(1, null, new Unicode());
        }
    }

    // 1 2 -------------------------------- BEGIN -----------------

    public override ValueConstraints ValueConstraints
    {
      get
      {
        // Every read returns a new ValueConstraints, so a caller can keep or change its copy
        // without affecting the others.
        return new ValueConstraints(eValueType.String, new Opaque());
      }
    }
  }
}
