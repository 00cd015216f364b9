/*
 * Describes two Type-9 subitems, each a stateless ValueDescriptions override: one for field 372
 * holding Base64-formatted data, and one for field 373 holding digits mixed with commas and minus
 * signs. Every getter returns a constant or a newly built constraint object. The two classes share
 * the record type but differ in field number, condition and the tests applied to their content.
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
     * <p><strong>Mnemonic:</strong> SIM</p>
     * <p><strong>Content:</strong> Skeletonized Image Data</p>
     * <p><strong>Condition:</strong> O: Optional</p>
     * <p><strong>Field Number:</strong> 372</p>
     * <p><strong>Record Type:</strong> 9</p>
     */
    public class Info_09_372_SIM_2011 : ValueDescriptions
    {
        public override CharacterConstraints CharFormat
        {
            get
            {
                // The minimum is 8 characters. Null appears where the other descriptions give a
                // numeric upper bound.
                return new CharacterConstraints(8, null, new Base64());
            }
        }

        public override ValueConstraints ValueConstraints
        {
            get
            {
                // Checked as an opaque string, not against a range or a list of values.
                return new ValueConstraints(eValueType.String, new Opaque());
            }
        }

        public override string Mnemonic
        {
            get
            {
                return "SIM";
            }
        }

        public override eCondition CondCode
        {
            get
            {
                // Unlike the ridge path segments class below, which is Mandatory, this class
                // returns Optional.
                return eCondition.Optional;
            }
        }

        public override string ContentDescription
        {
            get
            {
                return "EFS Skeletonized Image";
            }
        }

        public override uint FieldNumber
        {
            get
            {
                return 372;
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
     * <p><strong>Mnemonic:</strong> RPS</p>
     * <p><strong>Content:</strong> EFS Ridge Path Segments</p>
     * <p><strong>Condition:</strong> M: Mandatory</p>
     * <p><strong>Field Number:</strong> 373</p>
     * <p><strong>Record Type:</strong> 9</p>
     */
    public class Info_09_373_RPS_2011 : ValueDescriptions
    {
        public override CharacterConstraints CharFormat
        {
            get
            {
                // Accepts digits plus the two bytes comma and minus sign, with a length between 11
                // and 1188 characters.
                return new CharacterConstraints(11, 1188, new NumericSpecial(new byte[] { (byte) ',', (byte) '-' }));
            }
        }

        public override ValueConstraints ValueConstraints
        {
            get
            {
                // Pairs the PositiveInteger type with a Complex test instead of an InclusiveRange,
                // so no numeric bounds are stated in this class.
                return new ValueConstraints(eValueType.PositiveInteger, new Complex());
            }
        }

        public override string Mnemonic
        {
            get
            {
                return "RPS";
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
                return "EFS Ridge Path Segments";
            }
        }

        public override uint FieldNumber
        {
            get
            {
                // Reports field 373, not the 372 of the class above, so the two are found under
                // different field numbers even though both belong to record type 9.
                return 373;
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
