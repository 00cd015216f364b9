/*
 * Describes the mandatory field 3 of record type 8. The format is binary with arguments 1 and 1,
 * and the accepted values are a closed two-string set. The getters hold no state and build new
 * constraint objects on each read, so the checker can query them in any order.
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
    public class Info_08_003_SIG_2011 : ValueDescriptions
    {
        public override CharacterConstraints CharFormat
        {
            get
            {
                // Format arguments 1 and 1 with Binary, identical to the representation-type and
                // resolution fields of record type 8.
                return new CharacterConstraints(1, (uint)1, new Binary());
            }
        }

        public override ValueConstraints ValueConstraints
        {
            get
            {
                // Two accepted strings only. A value of "2" is rejected here, although the
                // representation-type field, number 4 of the same record, accepts it.
                List<String> acceptableValues = new List<string>{"0", "1"};
                // As in the other MemberOf fields, the list is paired with a non-negative integer
                // type and a false second argument.
                return new ValueConstraints(eValueType.NonNegativeInteger, new MemberOf(acceptableValues, false)); ;
            }
        }        
        
        public override string Mnemonic
        {
            get
            {
                return "SIG";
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
                return 3;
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
