using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values;
namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Type10
{
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints.CharacterTypes;

    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations;

    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions.ValueConstraints;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions.ValueConstraints.ValueTests;

    /// <summary>
    /// This field contains an optional nominative description of the tattoo containing simple, descriptive terms (e.g., left-forearm-eagle). The values in this field shall be 
    /// restricted to 7-bit code comprised of printable ASCII characters. Multiple instances of the tattoo description subfield may occur.Each separate instance of this subfield will 
    /// be viewed as a portion of the overall description. A maximum of 256 characters may be present in each subfield. The size of this field field is 1- 9999. 
    /// Tattoo Description Values will be expanded through the use of list box, which shall contain an alphabetically sorted list of tattoo descriptors. (150 list items is a sufficient 
    /// size to accommodate the majority of tattoo  names; however, additional items may be inserted as required) Coding of the field will be made easier through the use of this list 
    /// and, because the importance of codifying tattoo information is realized, the comment section will remain available for describing details for which a code does not exist. A 
    /// tattoo entry subfield shall be completed before its respective comment option is made available. This is in order to prevent the entry of non-descript comments in lieu of 
    /// appropriate tattoo information.
    /// </summary>
    public class Info_10_042_TDS_2011 : ValueDescriptions
    {
        /// <summary>
        /// Gets the character format of ValueDescriptions
        /// </summary>
        public override CharacterConstraints CharFormat
        {
            get
            {
                // Each instance holds 1 to 256 characters. A longer description has to be split
                // across several instances, which together make up the whole description.
                return
                    new CharacterConstraints(
                        1, 
                        256,
                        new Unicode());
            }
        }

        /// <summary>
        /// Gets the value constraints of ValueDescriptions
        /// </summary>
        public override ValueConstraints ValueConstraints
        {
            get
            {
                // The descriptor text is free description, so no list of permitted values is
                // given. Only the length and character rules above constrain it.
                return
                    new ValueConstraints(
                        eValueType.String, 
                        new Opaque());
            }
        }

        /// <summary>
        /// Gets the mnemonic of ValueDescriptions
        /// </summary>
        public override string Mnemonic
        {
            get
            {
                return "TDS";
            }
        }

        /// <summary>
        /// Gets the condition code of ValueDescriptions
        /// </summary>
        public override eCondition CondCode
        {
            // This is Dependent rather than Mandatory, unlike the SMI indicator that shares field
            // 42.
            get
            {
                return eCondition.Dependent;
            }
        }

        /// <summary>
        /// Gets the content description of ValueDescriptions
        /// </summary>
        public override string ContentDescription
        {
            get
            {
                return "Tattoo Description";
            }
        }

        /// <summary>
        /// Gets the field number of ValueDescriptions
        /// </summary>
        public override uint FieldNumber
        {
            // This rule has the same field number and record type as SMI and is told apart by its
            // mnemonic, TDS.
            get
            {
                return 42;
            }
        }

        /// <summary>
        /// Gets the record type of ValueDescriptions
        /// </summary>
        public override uint RecordType
        {
            get
            {
                return 10;
            }
        }
    }
}
