using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints.CharacterTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions.ValueConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions.ValueConstraints.ValueTests;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.Tables;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Type12
{
    /// <summary>
    /// Alpha-2 country code variant: exactly two characters, checked against the ISO 3166-1
    /// two-letter list. Only the character and value rules differ from the base class.
    /// </summary>
    public class Info_12_003_FSCC_Niem_IsoA2_2013 : Info_12_003_FSCC_2013
    {
        /// <summary>
        /// Get the character constraints
        /// </summary>
        public override CharacterConstraints CharFormat
        {
            get
            {
                return new CharacterConstraints(2, 2, new Alphanumeric_An2K13());
            }
        }

        /// <summary>
        /// Get the value format constraints
        /// </summary>
        public override ValueConstraints ValueConstraints
        {
            get
            {
                return new ValueConstraints(eValueType.String, new MemberOfTable<string>(ISO_3166_1.ListOfAlpha2, true, true));
            }
        }
    }
    /// <summary>
    /// Alpha-3 variant: the length is fixed at 3 to match the three-letter code list it is checked
    /// against.
    /// </summary>
    public class Info_12_003_FSCC_Niem_IsoA3_2013 : Info_12_003_FSCC_2013
    {
        /// <summary>
        /// Get the character constraints
        /// </summary>
        public override CharacterConstraints CharFormat
        {
            get
            {
                return new CharacterConstraints(3, 3, new Alphanumeric_An2K13());
            }
        }

        /// <summary>
        /// Get the value format constraints
        /// </summary>
        public override ValueConstraints ValueConstraints
        {
            get
            {
                return new ValueConstraints(eValueType.String, new MemberOfTable<string>(ISO_3166_1.ListOfAlpha3, true, true));
            }
        }
    }
    /// <summary>
    /// Numeric variant: one to three digits, checked against the ISO 3166-1 numeric list. The value
    /// type stays String, so the code is matched as text rather than as a number.
    /// </summary>
    public class Info_12_003_FSCC_Niem_IsoNum_2013 : Info_12_003_FSCC_2013
    {
        /// <summary>
        /// Get the character constraints
        /// </summary>
        public override CharacterConstraints CharFormat
        {
            get
            {
                return new CharacterConstraints(1, 3, new Numeric());
            }
        }

        /// <summary>
        /// Get the value format constraints
        /// </summary>
        public override ValueConstraints ValueConstraints
        {
            get
            {
                return new ValueConstraints(eValueType.String, new MemberOfTable<string>(ISO_3166_1.ListOfNumericCodes, true, true));
            }
        }
    }
    /// <summary>
    /// Same length and type rules as the ISO alpha-2 variant. Only the list differs, taken from the
    /// GENC codes instead of ISO 3166-1.
    /// </summary>
    public class Info_12_003_FSCC_Niem_GencA2_2013 : Info_12_003_FSCC_2013
    {
        /// <summary>
        /// Get the character constraints
        /// </summary>
        public override CharacterConstraints CharFormat
        {
            get
            {
                return new CharacterConstraints(2, 2, new Alphanumeric_An2K13());
            }
        }

        /// <summary>
        /// Get the value format constraints
        /// </summary>
        public override ValueConstraints ValueConstraints
        {
            get
            {
                return new ValueConstraints(eValueType.String, new MemberOfTable<string>(GencCodes.ListOfAlpha2, true, true));
            }
        }
    }
    /// <summary>
    /// GENC counterpart of the alpha-3 variant: three characters, checked against the GENC
    /// three-letter list.
    /// </summary>
    public class Info_12_003_FSCC_Niem_GencA3_2013 : Info_12_003_FSCC_2013
    {
        /// <summary>
        /// Get the character constraints
        /// </summary>
        public override CharacterConstraints CharFormat
        {
            get
            {
                return new CharacterConstraints(3, 3, new Alphanumeric_An2K13());
            }
        }

        /// <summary>
        /// Get the value format constraints
        /// </summary>
        public override ValueConstraints ValueConstraints
        {
            get
            {
                return new ValueConstraints(eValueType.String, new MemberOfTable<string>(GencCodes.ListOfAlpha3, true, true));
            }
        }
    }
    /// <summary>
    /// GENC counterpart of the numeric variant: one to three digits, still typed as String.
    /// </summary>
    public class Info_12_003_FSCC_Niem_GencNum_2013 : Info_12_003_FSCC_2013
    {
        /// <summary>
        /// Get the character constraints
        /// </summary>
        public override CharacterConstraints CharFormat
        {
            get
            {
                return new CharacterConstraints(1, 3, new Numeric());
            }
        }

        /// <summary>
        /// Get the value format constraints
        /// </summary>
        public override ValueConstraints ValueConstraints
        {
            get
            {
                return new ValueConstraints(eValueType.String, new MemberOfTable<string>(GencCodes.ListOfNumericCodes, true, true));
            }
        }
    }

}
