/*
 * Describes the DIX subfield of field 322 in record type 9 for the 2011 rules, in the same shape
 * as the CIX description but with "R" instead of "U" among the extra letter codes. Every getter
 * returns a constant or a newly built constraint object, so instances carry no state. The
 * character format caps the text at two alphanumeric characters, and the value constraint then
 * demands membership in the combined list of numbers and letters.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values;
namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Type09
{
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints.CharacterTypes;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions.ValueConstraints;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions.ValueConstraints.ValueTests;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
    using System.Collections.Generic;

    public class Info_09_322_DIX_2011 : ValueDescriptions
    {
        public Info_09_322_DIX_2011()
        {
        }

        // OVERRIDE ValueDescriptions.CharFormat
        public override CharacterConstraints CharFormat
        {
            get
            {
                // Two characters is the widest the list needs: "99" is two long and "L" or "R" is
                // one, so "100" fails on length alone, before membership is checked.
                return new CharacterConstraints(1, 2, new Alphanumeric());
            }
        }

        // OVERRIDE ValueDescriptions.ValueConstraints
        public override ValueConstraints ValueConstraints
        {
            get
            {
                // Create the valid range of values.
                List<string> types = ListUtilities.GetStringListFromRange(1, 99);
                // Create a list of additional possible values.
                types.AddRange(new List<string> { "L", "R" });

                // The value type is String because the accepted list holds letters as well as
                // numbers.
                return new ValueConstraints(eValueType.String,
                    new MemberOf(types, false));
            }
        }

        // OVERRIDE ValueDescriptions.Mnemonic
        public override string Mnemonic
        {
            get
            {
                return "DIX";
            }
        }

        // OVERRIDE ValueDescriptions.CondCode
        public override eCondition CondCode
        {
            get
            {
                return eCondition.Mandatory;
            }
        }

        // OVERRIDE ValueDescriptions.ContentDescription
        public override string ContentDescription
        {
            get
            {
                return "Delta Index";
            }
        }

        // OVERRIDE ValueDescriptions.FieldNumber
        public override uint FieldNumber
        {
            get
            {
                return 322;
            }
        }

        // OVERRIDE ValueDescriptions.RecordType
        public override uint RecordType
        {
            get
            {
                return 9;
            }
        }
    }
}
