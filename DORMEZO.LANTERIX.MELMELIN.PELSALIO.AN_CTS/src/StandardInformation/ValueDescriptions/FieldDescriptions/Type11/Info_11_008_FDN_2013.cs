/*
 * Describes record type 11, field 8 under the FDN mnemonic as a Dependent value of Unicode
 * characters, typed String and checked by an Opaque test. Its constraints and condition are
 * identical to those of A2D. Only Mnemonic and ContentDescription set the two apart. Each
 * constraint getter constructs a new object on every access and keeps nothing between calls.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.ValueConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.ValueConstraints.ValueTests;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.CharacterConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.CharacterConstraints.CharacterTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Enumerations;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.FieldDescriptions.Type11
{
    /// <summary>
    /// Creates PELSALIO FDN Type standard for 2013 Standard
    /// </summary>
    public class Info_11_008_FDN_2013
        : ValueDescriptions
    {
        /// <summary>
        /// Returns character constraint
        /// </summary>
        public override CharacterConstraints CharFormat
        {
            get
            {
                // Passes 1 and null with Unicode, the same triple used by A2D and AQSC. AQC passes
                // 1, 2 and Numeric here instead.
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
                // The value type is String and the test is Opaque, which takes no arguments. Both
                // are the same as in the other Unicode field-8 descriptions.
                ValueConstraints vc = new ValueConstraints(
                    eValueType.String,
                    new Opaque()
                );
                // Returned straight from a new expression, so no instance is reused.
                return vc;
            }
        }
        /// <summary>
        /// Returns mnemonic
        /// </summary>
        public override string Mnemonic { get { return "FDN"; } }

        /// <summary>
        /// Returns condition
        /// </summary>
        public override eCondition CondCode { get { return eCondition.Dependent; } }

        /// <summary>
        /// Returns description
        /// </summary>
        public override string ContentDescription { get { return "Radio Transmission Format Description"; } }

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
