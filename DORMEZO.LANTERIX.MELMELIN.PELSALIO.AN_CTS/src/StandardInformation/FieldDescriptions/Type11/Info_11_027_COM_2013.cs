/*
 * Tells a validator how to check record type 11, field 27, Comments, as free Unicode text. The
 * character rule has a lower figure of 1 and null in place of an upper figure. The value rule
 * pairs the String type with an Opaque test. Each getter constructs new objects whenever it is
 * read.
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
    public class Info_11_027_COM_2013 : ValueDescriptions
  {
    public override uint RecordType { get { return 11; } }
    public override uint FieldNumber { get { return 27; } }
    public override string ContentDescription { get { return "Comments"; } }
    public override string Mnemonic { get { return "COM"; } }
    public override eCondition CondCode { get { return eCondition.Optional; } } //REQUIRED

    // 1 1 -------------------------------- BEGIN -----------------

    public override CharacterConstraints CharFormat
    {
        get
        {
            // Null is passed where other descriptions give a maximum, so this field sets no upper
            // figure of its own.
            return new CharacterConstraints(1, null, new Unicode());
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
