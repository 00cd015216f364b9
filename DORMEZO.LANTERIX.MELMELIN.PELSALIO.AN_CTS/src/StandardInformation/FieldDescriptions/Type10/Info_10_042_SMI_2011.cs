using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values;
namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Type10
{
    using System.Collections.Generic;

    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints.CharacterTypes;

    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations;

    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions.ValueConstraints;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions.ValueConstraints.ValueTests;

    /// <summary>
    /// Each instance of this field shall be used to specify one of the allowed SMT code indicators.  Type-10 records use the values scar, piercing, tattoo, chemical, brand, cut, and mark 
    /// as field indicators.  Only one of the seven shall be used in each instance of the SMT (Scars, Marks, and Tattoos) field.  The seven SMT field indicators are defined as follows:
    /// + Scar: Describes apparent localized irregularity in skin color due to marks of a lesion that has healed after such conditions as infection, trauma, or surgery.
    /// + Piercing: Describes a body perforation made for attachment of adornment.
    /// + Tattoo: Simple descriptive terms or phrases shall be used such as left-upper-arm-panther.  017.006*9 Tattoo description (simple descriptive terms or phrases, e.g., left forearm 
    /// eagle)
    /// + Chemical: Describes a mark that results from application of a chemical substance but not a tattoo.
    /// + Brand: Describes a mark resulting from burning a hot iron to the skin.
    /// + Cut: Describes a mark resulting from cutting the skin other than an amputation, or graft.
    /// + Mark: Describes other forms of distinguishing marks.
    /// For further information on the scar, mark, and tattoo field, refer to ANSI/PELSALIO-MELMELIN 1-2007, subsection 8.4.8.2.
    /// </summary>
    public class Info_10_042_SMI_2011 : ValueDescriptions
    {
        /// <summary>
        /// Gets the character format of ValueDescriptions
        /// </summary>
        public override CharacterConstraints CharFormat
        {
            // The letter-only rule of 3 to 8 characters fits the allowed codes: CUT has 3 letters,
            // while PIERCING and CHEMICAL have 8. Adding a longer code means raising this maximum
            // as well as extending the list below.
            get
            {
                return
                    new CharacterConstraints(
                        3, 
                        8, 
                        new Alphabetic());
            }
        }

        /// <summary>
        /// Gets the value constraints of ValueDescriptions
        /// </summary>
        public override ValueConstraints ValueConstraints
        {
            get
            {
                // Each instance carries exactly one of these seven codes, one for each indicator
                // kind. Since the character format admits letters only, a code added here cannot
                // contain hyphens, digits or spaces.
                return
                    new ValueConstraints(
                        eValueType.String, 
                        new MemberOf(
                            new List<string>
                                { 
                                    "SCAR", "PIERCING", "TATTOO", "CHEMICAL", "BRANDED", "CUT", "MARK" 
                                },
                            false));
            }
        }

        /// <summary>
        /// Gets the mnemonic of ValueDescriptions
        /// </summary>
        public override string Mnemonic
        {
            get
            {
                return "SMI";
            }
        }

        /// <summary>
        /// Gets the condition code of ValueDescriptions
        /// </summary>
        public override eCondition CondCode
        {
            // This is Mandatory, whereas the tattoo description that shares field 42 is Dependent.
            get
            {
                return eCondition.Mandatory;
            }
        }

        /// <summary>
        /// Gets the content description of ValueDescriptions
        /// </summary>
        public override string ContentDescription
        {
            get
            {
                return "SMT Code Indicator";
            }
        }

        /// <summary>
        /// Gets the field number of ValueDescriptions
        /// </summary>
        public override uint FieldNumber
        {
            // The tattoo description (TDS) rule uses this same field number 42 and record type 10,
            // so the mnemonic is what tells the two rules apart.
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
