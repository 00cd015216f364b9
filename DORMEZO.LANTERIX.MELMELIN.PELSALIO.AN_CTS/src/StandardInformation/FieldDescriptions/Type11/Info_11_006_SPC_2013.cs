/*
 * Describes the SPC field of record type 11, field number 6, as read-only metadata for validation.
 * A value must pass both the character format and the list of allowed values. Each getter returns
 * a freshly built object on every read, so nothing is shared between calls.
 */
using System;
using System.Collections.Generic;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints.CharacterTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions.ValueConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions.ValueConstraints.ValueTests;


namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Type11
{
    public class Info_11_006_SPC_2013 : ValueDescriptions
    {
        public override CharacterConstraints CharFormat
        {
            // Equal bounds of 1 allow exactly one alphabetic character.
            get { return new CharacterConstraints(1, 1, new Alphabetic()); }
        }

        public override eCondition CondCode
        {
            get { return eCondition.Dependent; }
        }

        public override string ContentDescription
        {
            get { return "Speaker Plurality Code"; }
        }

        public override uint FieldNumber
        {
            get { return 6; }
        }

        public override string Mnemonic
        {
            get { return "SPC"; }
        }

        public override uint RecordType
        {
            get { return 11; }
        }

        public override ValueConstraints ValueConstraints
        {
            // Only "M" and "S" are accepted; "A", valid for AVI under the same field number, fails
            // this list.
            get { return new ValueConstraints(eValueType.String, new MemberOf(new List<String>() { "M", "S" }, false)); }
        }
    }
}
