/*
 * Tells a validator how to check record type 11, field 28, Segment Recording End Time. The value
 * is exactly 14 digits, passed as a String to a Complex test. The SRT, TET and TST descriptions
 * are built the same way, so start and end values share one length and character set.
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
    public class Info_11_028_END_2013 : ValueDescriptions
  {
    public override uint RecordType { get { return 11; } }
    public override uint FieldNumber { get { return 28; } }
    public override string ContentDescription { get { return "Segment Recording End Time"; } }
    public override string Mnemonic { get { return "END"; } }
    public override eCondition CondCode { get { return eCondition.Optional; } } // REQUIRED

    // 1 1 -------------------------------- BEGIN -----------------

    public override CharacterConstraints CharFormat
    {
      get
      {
        // A 14-digit value matches this rule, while 12 digits, or any non-digit such as '-', do
        // not.
        return new CharacterConstraints(14, 14, new Numeric());
      }
    }

    // 1 2 -------------------------------- BEGIN -----------------

    public override ValueConstraints ValueConstraints
    {
      get
      {
        // The String type holds the digits as text and does not convert them to a number.
        return new ValueConstraints(eValueType.String, new Complex());
      }
    }
  }
}
