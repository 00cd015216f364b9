/*
 * Describes record type 11, field 8 under the AQSC mnemonic as an Optional value of Unicode
 * characters, typed String with an Opaque test. Apart from Mnemonic, ContentDescription and
 * CondCode, it is set up exactly like A2D and FDN, which are Dependent. Both constraint getters
 * return a newly built object each time they are read, so no state is held between calls.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.ValueConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.ValueConstraints.ValueTests;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.CharacterConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.CharacterConstraints.CharacterTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Enumerations;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.FieldDescriptions.Type11
{
    /// <summary>
    /// Creates PELSALIO AQSC Type standard for 2013 Standard
    /// </summary>
    public class Info_11_008_AQSC_2013
        : ValueDescriptions
    {
        /// <summary>
        /// Returns character constraint
        /// </summary>
        public override CharacterConstraints CharFormat
        {
            get
            {
                // Uses the same 1 and null arguments as A2D and FDN. Changing them here would set
                // AQSC apart from those two siblings.
                CharacterConstraints cc = new CharacterConstraints(
                    1,
                    null,
                    new Unicode()
                );
                return cc;
            }
        }

        /// <summary>
        /// Returns value constraint
        /// </summary>
        public override ValueConstraints ValueConstraints
        {
            get
            {
                // The String type with an argument-free Opaque test matches A2D and FDN. AQC, the
                // other field-8 description, uses an integer type with a table test instead.
                ValueConstraints vc = new ValueConstraints(
                    eValueType.String,
                    new Opaque()
                );
                // The object is created inside the getter, so every caller receives its own copy.
                return vc;
            }
        }
        /// <summary>
        /// Returns mnemonic
        /// </summary>
        public override string Mnemonic { get { return "AQSC"; } }

        /// <summary>
        /// Returns condition
        /// </summary>
        public override eCondition CondCode { get { return eCondition.Optional; } }

        /// <summary>
        /// Returns description
        /// </summary>
        public override string ContentDescription { get { return "Acquisition Special Characteristics"; } }

        /// <summary>
        /// Return record type
        /// </summary>
        public override uint RecordType { get { return 11; } }

        /// <summary>
        /// Return field number
        /// </summary>
        public override uint FieldNumber { get { return 8; } }
    }
}
