/*
 * Describes three subitems that all report field 340 of record type 9: two coordinate values and a
 * length, each as its own ValueDescriptions subclass. Every property is a getter that returns a
 * constant or a newly built constraint object, so the classes hold no state and can be read in any
 * order. The three classes differ only in their mnemonic, description and condition and in the
 * numeric limits they return.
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
     * <p><strong>Mnemonic:</strong> DOX</p>
     * <p><strong>Content:</strong> Dot X-Coordinate</p>
     * <p><strong>Condition:</strong> M: Mandatory</p>
     * <p><strong>Field Number:</strong> 340</p>
     * <p><strong>Record Type:</strong> 9</p>
     */
    public class Info_09_340_DOX_2011 : ValueDescriptions
    {
        public override CharacterConstraints CharFormat
        {
            get
            {
                // Up to five characters, which is exactly the width of the largest allowed value,
                // 99999.
                return new CharacterConstraints(1, 5, new Numeric());
            }
        }

        public override ValueConstraints ValueConstraints
        {
            get
            {
                // Zero is allowed here, unlike the dot length below, whose range starts at 1. The
                // upper end, 99999, matches the five-character limit.
                return new ValueConstraints(eValueType.NonNegativeInteger, new InclusiveRange("0", "99999", false, false));
            }
        }

        public override string Mnemonic
        {
            get
            {
                return "DOX";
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
                return "Dot X Coordinate";
            }
        }

        public override uint FieldNumber
        {
            get
            {
                // DOX, DOY and DOL all return 340, so a lookup by field number alone cannot tell
                // them apart; the mnemonic is what separates them.
                return 340;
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

    /*
     * <p><strong>Mnemonic:</strong> DOY</p>
     * <p><strong>Content:</strong> Dot Y-Coordinate</p>
     * <p><strong>Condition:</strong> M: Mandatory</p>
     * <p><strong>Field Number:</strong> 340</p>
     * <p><strong>Record Type:</strong> 9</p>
     */
    public class Info_09_340_DOY_2011 : ValueDescriptions
    {
        public override CharacterConstraints CharFormat
        {
            get
            {
                // Same five-character numeric format as the X coordinate.
                return new CharacterConstraints(1, 5, new Numeric());
            }
        }

        public override ValueConstraints ValueConstraints
        {
            get
            {
                // Same 0 to 99999 range as the X coordinate: a value such as 12345 passes, and
                // 100000 fails.
                return new ValueConstraints(eValueType.NonNegativeInteger, new InclusiveRange("0", "99999", false, false));
            }
        }

        public override string Mnemonic
        {
            get
            {
                // The mnemonic is the only identifying value that differs from DOX; the field and
                // record numbers are identical.
                return "DOY";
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
                return "Dot Y Coordinate";
            }
        }

        public override uint FieldNumber
        {
            get
            {
                return 340;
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

    /*
     * <p><strong>Mnemonic:</strong> DOL</p>
     * <p><strong>Content:</strong> Dot Length</p>
     * <p><strong>Condition:</strong> O: Optional</p>
     * <p><strong>Field Number:</strong> 340</p>
     * <p><strong>Record Type:</strong> 9</p>
     */
    public class Info_09_340_DOL_2011 : ValueDescriptions
    {
        public override CharacterConstraints CharFormat
        {
            get
            {
                // At most two characters, which matches the upper bound of 99 in the range below.
                return new CharacterConstraints(1, 2, new Numeric());
            }
        }

        public override ValueConstraints ValueConstraints
        {
            get
            {
                // The range starts at 1, so a length of 0 is rejected even though it fits the
                // two-character format. Both 1 and 99 are accepted.
                return new ValueConstraints(eValueType.NonNegativeInteger, new InclusiveRange("1", "99", false, false));
            }
        }

        public override string Mnemonic
        {
            get
            {
                return "DOL";
            }
        }

        public override eCondition CondCode
        {
            get
            {
                // This is the only one of the three subitems in this file that returns Optional.
                return eCondition.Optional;
            }
        }

        public override string ContentDescription
        {
            get
            {
                return "Dot Length";
            }
        }

        public override uint FieldNumber
        {
            get
            {
                return 340;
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
