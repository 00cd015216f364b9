/*
 * Tells a validator how to check record type 11, field 26, Track and Channel Number List. The
 * identifying properties return constants, and the two getters build a new character rule and a
 * new value rule on every read. The character rule admits digits plus the pipe. The value rule
 * treats the text as a pipe-separated list of non-negative integers from 0 to 9999.
 */
using System.Collections.Generic;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions.ValueConstraints.ValueTests;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints.CharacterTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions.ValueConstraints;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Type11
{
    public class Info_11_026_TRK_2013 : ValueDescriptions
  {
    public override uint RecordType { get { return 11; } }
    public override uint FieldNumber { get { return 26; } }
    public override string ContentDescription { get { return "Track and Channel Number List"; } }
    public override string Mnemonic { get { return "TRK"; } }
    public override eCondition CondCode { get { return eCondition.Optional; } } // OPTIONAL

    // 1 1 -------------------------------- BEGIN -----------------

    public override CharacterConstraints CharFormat
    {
      get
      {
        // The pipe byte 0x7C is added to the numeric set so that the list separators get through
        // the character check.
        return new CharacterConstraints(1, 49994, new NumericSpecial(new byte[] {0x7C /*'|'*/}));
      }
    }

    // 1 2 -------------------------------- BEGIN -----------------

    public override ValueConstraints ValueConstraints
    {
      get
      {
          // The '|' given here must stay the same as the extra byte in CharFormat, because a value
          // such as 1|2|10 depends on both rules.
          return new ValueConstraints(eValueType.NonNegativeInteger, new ListInclusiveRange("0", "9999", false, false, '|'));
      }
    }
  }
}
