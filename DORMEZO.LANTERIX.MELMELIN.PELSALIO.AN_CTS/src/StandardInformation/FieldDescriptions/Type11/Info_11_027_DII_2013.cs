/*
 * Tells a validator how to check record type 11, field 27, Diarization Indicator, as one digit
 * that must be a listed member, "0" or "1". Its condition code is Dependent rather than Optional,
 * so whether it must appear is settled by the code that interprets eCondition. Both getters create
 * fresh objects on every read.
 */
using System;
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
    public class Info_11_027_DII_2013 : ValueDescriptions
  {
    public override uint RecordType { get { return 11; } }
    public override uint FieldNumber { get { return 27; } }
    public override string ContentDescription { get { return "Diarization Indicator"; } }
    public override string Mnemonic { get { return "DII"; } }
    public override eCondition CondCode { get { return eCondition.Dependent; } } // CONDITIONAL DII is required if DNA or DSI is present

    // 1 1 -------------------------------- BEGIN -----------------

    public override CharacterConstraints CharFormat
    {
      get
      {
          // One character of the Numeric set, so "5" passes this check and only the MemberOf test
          // rejects it.
          return new CharacterConstraints(1, 1, new Numeric());
      }
    }

    // 1 2 -------------------------------- BEGIN -----------------

    public override ValueConstraints ValueConstraints
    {
      get
      {
          // The members are written as strings, in the same form as the raw field text.
          return new ValueConstraints(eValueType.NonNegativeInteger, new MemberOf(new List<String>() { "0", "1" }, false));
      }
    }
  }
}
