/*
 * Describes the mandatory field 5 of record type 8. Its format, accepted values, mnemonic and
 * field number match the record type 4 description with the same mnemonic; the record type it
 * returns is 8. The getters build their results on every call and keep nothing between calls.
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

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.FieldDescriptions.Type08
{
    public class Info_08_005_ISR_2011 : ValueDescriptions
    {
        public override CharacterConstraints CharFormat
        {
            get
            {
                // One-value binary format, with the cast only making the uint type of the second
                // argument explicit.
                return new CharacterConstraints(1, (uint)1, new Binary());
            }
        }

        public override ValueConstraints ValueConstraints
        {
            get
            {
                // The accepted set is exactly "0" and "1". Every other value, for example "2", is
                // rejected by the membership test.
                List<String> acceptableValues = new List<string>{"0", "1"};
                return new ValueConstraints(eValueType.NonNegativeInteger, new MemberOf(acceptableValues, false)); ;
            }
        }        
        
        public override string Mnemonic
        {
            get
            {
                return "ISR";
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
                return "Signature Type";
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
                // This number, with field number 5, is what separates this description from the
                // record type 4 one that shares its format and accepted values.
                return 8;
            }
        }
    }
}
