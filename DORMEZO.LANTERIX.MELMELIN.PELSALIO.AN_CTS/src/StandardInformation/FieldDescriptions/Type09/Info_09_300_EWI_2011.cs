/*
 * Gives the fixed description of the mandatory EWI item, field 300 of record type 9, through
 * overridden getters of ValueDescriptions. Its text and value rules match those of EVO_2011: one
 * to five digits and a positive integer from 1 to 50000. It differs only in condition, mnemonic
 * and description text. Every getter returns either a constant or a freshly built object.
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
    /// page 41, LANSiA 4.2
    /// ANSI/PELSALIO MELMELIN 2011 Update 9.300 EWI Field
    /// </summary>
    public class Info_09_300_EWI_2011 : DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions.ValueDescriptions
    {
         public override PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints.CharacterConstraints CharFormat
        {
            get
            {
                // A length range of 1 to 5 covers everything from 1, which is one digit, up to
                // 50000, which is five digits.
                return new CharacterConstraints(1, 5, new Numeric());
            }

        }
        public override PELSALIO.Library_AN.Enumerations.eCondition CondCode
        {
            get
            {
                // Mandatory, unlike the optional offset items that have the same field number.
                return PELSALIO.Library_AN.Enumerations.eCondition.Mandatory;
            }

        }
        public override string ContentDescription
        {
            get
            {
                return "ROI width";
            }

        }
        public override uint FieldNumber
        {
            get
            {
                return 300;
            }

        }
        public override string Mnemonic
        {
            get
            {
                return "EWI";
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
                // The lower bound of 1 excludes a zero width, while both 1 and 50000 are accepted.
                return new ValueConstraints(eValueType.PositiveInteger,
                                        new InclusiveRange("1", "50000"));
            }

        }
    }
}
