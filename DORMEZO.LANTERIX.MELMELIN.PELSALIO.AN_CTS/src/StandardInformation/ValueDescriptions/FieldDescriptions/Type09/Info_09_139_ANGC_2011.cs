/*
 * Describes one Type-9 field for validation purposes: which characters it may hold, the numeric
 * range its value must fall in, its mnemonic, whether it must appear, and its field and record
 * numbers. The class has no methods of its own and only overrides ValueDescriptions members, so
 * whatever checks a value does so by reading these properties.
 */
namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.FieldDescriptions.Type09
{
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Enumerations;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Interfaces;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.CharacterConstraints;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.CharacterConstraints.CharacterTypes;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.ValueConstraints;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.ValueConstraints.ValueTests;

    /*
     * <p><strong>Mnemonic:</strong> ANGC</p>
     * <p><strong>Content:</strong> The Angle of the Core</p>
     * <p><strong>Condition:</strong> M: Mandatory</p>
     * <p><strong>Field Number:</strong> 139</p>
     * <p><strong>Record Type:</strong> 9</p>
     */
    public class Info_09_139_ANGC_2011 : ValueDescriptions
    {
        /// <summary>
        /// Each read builds a new CharacterConstraints object, so callers never share one instance.
        /// Three characters are enough for the widest allowed value, 179.
        /// </summary>
        public override CharacterConstraints CharFormat
        {
            get
            {
                return new CharacterConstraints(1, 3, new Numeric());
            }
        }

        public override ValueConstraints ValueConstraints
        {
            get
            {
                // Integers 0 through 179 pass; 180, for example, lies outside the range. The two
                // false flags are interpreted by InclusiveRange.
                return new ValueConstraints(eValueType.NonNegativeInteger, new InclusiveRange("0", "179", false, false));
            }
        }

        public override string Mnemonic
        {
            get
            {
                return "ANGC";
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
                return "Angle of the Core";
            }
        }

        public override uint FieldNumber
        {
            get
            {
                return 139;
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
