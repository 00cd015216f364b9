/*
 * Describes one optional item of record type 9, field number 300, mnemonic EVO, by returning fixed
 * metadata from overridden getters of the ValueDescriptions base class. The two checks are stated
 * separately: CharFormat limits the raw text to one to five digits, and ValueConstraints limits
 * the number to 1 through 50000. Each getter builds a new object on every read, so no constraint
 * instance is shared between callers. Info_09_300_EVO_2013 derives from this class and replaces
 * only ValueConstraints.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints.CharacterTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions.ValueConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions.ValueConstraints.ValueTests;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Type09
{
    /// <summary>
    /// page 41, ANSI/PELSALIO MELMELIN 2011 Update 9.300 EVO Field
    /// </summary>
    public class Info_09_300_EVO_2011 : DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions.ValueDescriptions
    {
         public override PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints.CharacterConstraints CharFormat
        {
            get
            {
                // Five characters are enough for the top of the value range, because 50000 has
                // exactly five digits; no value in range needs more.
                return new CharacterConstraints(1, 5, new Numeric());
            }

        }
        public override PELSALIO.Library_AN.Enumerations.eCondition CondCode
        {
            get
            {
                // Marked optional, unlike the mandatory EWI description that shares field number
                // 300.
                return PELSALIO.Library_AN.Enumerations.eCondition.Optional;
            }

        }
        public override string ContentDescription
        {
            get
            {
                return "ROI vertical offset";
            }

        }
        public override uint FieldNumber
        {
            get
            {
                return 300;
            }

        }
        public override  string Mnemonic
        {
            get
            {
                return "EVO";
            }

        }
        public override uint RecordType
        {
            get
            {
                return 9;
            }

        }
        public override ValueConstraints ValueConstraints
        {
            get
            {
                 // The bounds are passed as strings. 1 is the lowest accepted value, so 0 fails
                 // here; the 2013 subclass relaxes this.
                 return new ValueConstraints(eValueType.PositiveInteger,
                                        new InclusiveRange("1", "50000"));
            }

        }
    }
}
