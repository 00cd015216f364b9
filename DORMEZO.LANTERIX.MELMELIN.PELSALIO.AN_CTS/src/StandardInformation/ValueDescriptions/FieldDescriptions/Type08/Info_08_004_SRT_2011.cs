/*
 * Describes the mandatory field 4 of record type 8, whose value must be one of three listed
 * strings. The character format repeats the one-value binary pattern of its neighbours. Each
 * getter returns a new object or a constant, so there is no shared state and no call order to
 * respect.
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
    public class Info_08_004_SRT_2011 : ValueDescriptions
    {
        public override CharacterConstraints CharFormat
        {
            get
            {
                // Binary format with both numeric arguments set to 1, matching fields 3 and 5 of
                // this record.
                return new CharacterConstraints(1, (uint)1, new Binary());
            }
        }

        public override ValueConstraints ValueConstraints
        {
            get
            {
                // The strings "0" to "2" form the whole accepted set. "3", or any text not in the
                // list, fails the membership test.
                List<String> acceptableValues = new List<string>{"0", "1", "2"};
                return new ValueConstraints(eValueType.NonNegativeInteger, new MemberOf(acceptableValues, false)); ;
            }
        }        
        
        public override string Mnemonic
        {
            get
            {
                return "SRT";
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
                return "Signature Representation Type";
            }
        }

        public override uint FieldNumber
        {
            get
            {
                // Field 4 sits between field 3 with mnemonic SIG and field 5 with mnemonic ISR
                // among the record type 8 descriptions.
                return 4;
            }
        }

        public override uint RecordType
        {
            get
            {
                return 8;
            }
        }
    }
}
