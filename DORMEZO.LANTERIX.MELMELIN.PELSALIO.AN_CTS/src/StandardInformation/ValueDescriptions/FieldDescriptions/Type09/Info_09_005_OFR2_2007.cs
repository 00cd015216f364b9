/*
 * Describes the mandatory part with mnemonic OFR2 of field 5 in record type 9. It takes one
 * alphabetic character, and its value must be one of four listed letters. The getters rebuild
 * their results on each call and share no state.
 */
using System;
using System.Collections.Generic;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Exceptions;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Interfaces;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.CharacterConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.CharacterConstraints.CharacterTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.ValueConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.ValueConstraints.ValueTests;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.FieldDescriptions.Type09
{
    public class Info_09_005_OFR2_2007 : ValueDescriptions
    {
        public override CharacterConstraints CharFormat
        {
            get
            {
                // Alphabetic character type with arguments 1 and 1, the only non-binary,
                // non-numeric, non-Unicode format among these descriptions.
                return new CharacterConstraints(1, (uint)1, new Alphabetic());
            }
        }

        public override ValueConstraints ValueConstraints
        {
            get
            {
                // The accepted set is the four strings "A", "U", "E" and "M". A letter such as "B"
                // passes the alphabetic format but fails this membership test.
                List<String> acceptedValues = new List<string>{"A", "U", "E", "M"};
                return new ValueConstraints(eValueType.String, new MemberOf(acceptedValues, false)); ;
            }
        }        
        
        public override string Mnemonic
        {
            get
            {
                // As with OFR1 and OFR3, the mnemonic includes literal double-quote characters
                // around the letters.
                return "\"OFR2\"";
            }
        }

        public override eCondition CondCode
        {
            get
            {
                return eCondition.Mandatory;
            }
        }

        public override string ContentDescription
        {
            get
            {
                return "\"minutiae read method\"";
            }
        }

        public override uint FieldNumber
        {
            get
            {
                return 5;
            }
        }

        public override uint RecordType
        {
            get
            {
                return 9;
            }
        }
    }
}
