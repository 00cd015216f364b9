/*
 * Describes one field of record type 11 as data for validation: its field number, mnemonic,
 * condition code, allowed characters and allowed values. Every getter builds and returns a new
 * object on each read, so the class holds no state and no two callers share a constraint instance.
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
    public class Info_11_006_AVI_2013 : ValueDescriptions
    {
        public override CharacterConstraints CharFormat
        {
            // Both bounds are 1, so the value is exactly one alphabetic character.
            get { return new CharacterConstraints(1, 1, new Alphabetic()); }
        }

        public override eCondition CondCode
        {
            get { return eCondition.Mandatory; }
        }

        public override string ContentDescription
        {
            get { return "Assigned Voice Indicator"; }
        }

        public override uint FieldNumber
        {
            get { return 6; }
        }

        public override string Mnemonic
        {
            get { return "AVI"; }
        }

        public override uint RecordType
        {
            get { return 11; }
        }

        public override ValueConstraints ValueConstraints
        {
            // Only "A", "N" and "Q" pass the membership test; a value such as "B" fits CharFormat
            // as one letter yet fails here.
            get { return new ValueConstraints(eValueType.String, new MemberOf(new List<String>() { "A", "N", "Q" }, false)); }
        }
    }
}
