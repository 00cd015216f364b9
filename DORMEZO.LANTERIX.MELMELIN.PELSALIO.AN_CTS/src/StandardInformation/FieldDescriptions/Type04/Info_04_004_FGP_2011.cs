/*
 * Builds the description of a mandatory field, number 4 of record type 4, that a checker can read:
 * character format, accepted values, mnemonic, description and the two numbers. Nothing is cached
 * or shared, since each getter builds or returns its answer on every call, so the properties can
 * be read in any order and any number of times.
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
    public class Info_04_004_FGP_2011 : ValueDescriptions
    {
        public override CharacterConstraints CharFormat
        {
            get
            {
                // A new constraint object is created on every read, so two reads never hand back
                // the same instance. The two numeric arguments are both 1, with a Binary character
                // type.
                return new CharacterConstraints(1, 1, new Binary());
            }
        }

        public override ValueConstraints ValueConstraints
        {
            get
            {
                List<String> acceptedValues = new List<string>();
                // The values are built as strings. The helper's output for the arguments 0 and 15
                // comes first, then "255" is appended as the one value outside that run. So 16 or
                // 254, for example, are not in the list.
                acceptedValues.AddRange(ListUtilities.GetStringListFromRange(0, 15));
                acceptedValues.Add("255");
                // The value is typed as a non-negative integer and checked for membership in the
                // list just built.
                return new ValueConstraints(eValueType.NonNegativeInteger, new MemberOf(acceptedValues, false)); ;
            }
        }        
        
        public override string Mnemonic
        {
            get
            {
                return "FGP";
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
                return "Friction Ridge Generalized Position";
            }
        }

        public override uint FieldNumber
        {
            get
            {
                return 4;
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
