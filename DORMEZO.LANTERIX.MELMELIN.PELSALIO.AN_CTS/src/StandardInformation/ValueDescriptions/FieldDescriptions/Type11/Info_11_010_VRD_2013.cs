/*
 * Describes record type 11, field 10 under the VRD mnemonic as an Optional value of Numeric
 * characters, typed String with a Complex test. Its character and value constraints repeat those
 * of RCD at field 9, which is Mandatory. A change to one is therefore not carried over to the
 * other. Both getters build and return a new object on each read.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.ValueConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.ValueConstraints.ValueTests;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.CharacterConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.CharacterConstraints.CharacterTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Enumerations;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.FieldDescriptions.Type11
{
    /// <summary>
    /// Creates PELSALIO VRD Type standard for 2013 Standard
    /// </summary>
    public class Info_11_010_VRD_2013
        : ValueDescriptions
    {
        /// <summary>
        /// Returns character constraint
        /// </summary>
        public override CharacterConstraints CharFormat
        {
            get
            {
                // Uses 14 and 14 with Numeric, the same arguments as RCD, instead of the 1-based
                // pairs used at field 8.
                CharacterConstraints cc = new CharacterConstraints(
                    14,
                    14,
                    new Numeric()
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
                // The type is String, not an integer type, even though the characters are digits.
                // Complex takes no arguments, as in RCD.
                ValueConstraints vc = new ValueConstraints(
                    eValueType.String,
                    new Complex()
                );
                return vc;
            }
        }
        /// <summary>
        /// Returns mnemonic
        /// </summary>
        public override string Mnemonic { get { return "VRD"; } }

        /// <summary>
        /// Returns condition
        /// </summary>
        public override eCondition CondCode { get { return eCondition.Optional; } }

        /// <summary>
        /// Returns description
        /// </summary>
        public override string ContentDescription { get { return "Voice Recording Creation Date"; } }

        /// <summary>
        /// Return record type
        /// </summary>
        public override uint RecordType { get { return 11; } }

        /// <summary>
        /// Return field number
        /// </summary>
        public override uint FieldNumber { get { return 10; } }
    }
}
