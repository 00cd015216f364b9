/*
 * Describes record type 11, field 9 under the RCD mnemonic as a Mandatory value of Numeric
 * characters, typed String and checked by a Complex test. VRD, at field 10, uses the same
 * character and value constraints. It differs only in mnemonic, description and being Optional.
 * Each getter builds a new constraint object whenever it is read.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.ValueConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.ValueConstraints.ValueTests;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.CharacterConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.CharacterConstraints.CharacterTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.Tables.AnsiPelsalioTableListing;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Enumerations;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.FieldDescriptions.Type11
{
    /// <summary>
    /// Creates PELSALIO RCD Type standard for 2013 Standard
    /// </summary>
    public class Info_11_009_RCD_2013
        : ValueDescriptions
    {
        /// <summary>
        /// Returns character constraint
        /// </summary>
        public override CharacterConstraints CharFormat
        {
            get
            {
                // Both leading arguments are 14, whereas every field-8 description here starts
                // with 1. Numeric limits the characters to digits.
                CharacterConstraints cc = new CharacterConstraints(
                    14,
                    14,
                    new Numeric()
                );
                return cc;
            }
        }

        /// <summary>
        /// Overrides the value constraint. It yields the String type even though the allowed
        /// characters are Numeric, so the value is typed as text rather than as an integer.
        /// </summary>
        public override ValueConstraints ValueConstraints
        {
            get
            {
                // Complex is created without arguments. VRD uses the same String and Complex pair.
                ValueConstraints vc = new ValueConstraints(
                    eValueType.String,
                    new Complex()
                );
                // A fresh ValueConstraints is returned on each access.
                return vc;
            }
        }

        /// <summary>
        /// Returns mnemonic
        /// </summary>
        public override string Mnemonic { get { return "RCD"; } }

        /// <summary>
        /// Returns condition
        /// </summary>
        public override eCondition CondCode { get { return eCondition.Mandatory; } }

        /// <summary>
        /// Returns description
        /// </summary>
        public override string ContentDescription { get { return "Record Creation Date"; } }

        /// <summary>
        /// Return record type
        /// </summary>
        public override uint RecordType { get { return 11; } }

        /// <summary>
        /// Return field number
        /// </summary>
        public override uint FieldNumber { get { return 9; } }
    }


}
