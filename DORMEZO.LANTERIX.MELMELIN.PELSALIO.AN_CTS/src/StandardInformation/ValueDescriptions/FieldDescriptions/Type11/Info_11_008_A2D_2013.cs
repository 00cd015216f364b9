/*
 * Describes record type 11, field 8 under the A2D mnemonic as a Dependent value made of Unicode
 * characters, typed String and given an Opaque value test. Both constraint getters build a new
 * object on every read, so callers never share an instance and nothing is cached. Record 11 field
 * 8 is also used by AQC, AQSC and FDN. FDN matches this class in everything but Mnemonic and
 * ContentDescription.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.ValueConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.ValueConstraints.ValueTests;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.CharacterConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.CharacterConstraints.CharacterTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Enumerations;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.FieldDescriptions.Type11
{
    /// <summary>
    /// Creates PELSALIO A2D Type standard for 2013 Standard
    /// </summary>
    public class Info_11_008_A2D_2013
        : ValueDescriptions
    {
        /// <summary>
        /// Returns character constraint
        /// </summary>
        public override CharacterConstraints CharFormat
        {
            get
            {
                // The first two arguments are 1 and null, where AQC passes 1 and 2. Unicode is the
                // character type handed in alongside them.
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
                // String is paired with an Opaque test that takes no arguments, unlike the range
                // and table tests that other Type11 descriptions pass here.
                ValueConstraints vc = new ValueConstraints(
                    eValueType.String,
                    new Opaque()
                );
                // A fresh ValueConstraints comes back on each access.
                return vc;
            }
        }
        /// <summary>
        /// Returns mnemonic
        /// </summary>
        public override string Mnemonic { get { return "A2D"; } }

        /// <summary>
        /// Returns condition
        /// </summary>
        public override eCondition CondCode { get { return eCondition.Dependent; } }

        /// <summary>
        /// Returns description
        /// </summary>
        public override string ContentDescription { get { return "Analog to Digital Conversion Description"; } }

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
