/*
 * Describes the mandatory field 5 of record type 4 through fixed overrides: binary format
 * arguments 1 and 1, a closed set of two accepted values, and a mnemonic, description and numbers.
 * Each getter computes its result afresh and keeps no state, so the checker may read the
 * properties in any order and as often as it likes.
 */
using System;
using System.Collections.Generic;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints.CharacterTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions.ValueConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions.ValueConstraints.ValueTests;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Type04
{
    public class Info_04_005_ISR_2011 : ValueDescriptions
    {
        public override CharacterConstraints CharFormat
        {
            get
            {
                // Same arguments as the other one-value binary fields. The cast only makes the
                // uint type of the second argument explicit.
                return new CharacterConstraints(1, (uint)1, new Binary());
            }
        }

        public override ValueConstraints ValueConstraints
        {
            get
            {
                // Only the strings "0" and "1" are listed, so any other value, such as 2, fails
                // the membership test built on the next line.
                List<String> acceptedValues = new List<string>{"0", "1"};
                return new ValueConstraints(eValueType.NonNegativeInteger, new MemberOf(acceptedValues, false)); ;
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
                return "Image Scanning Resolution";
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
                return 4;
            }
        }
    }
}
