/*
 * Describes field 11 of record type 9 as a mandatory single digit. Its NonNegativeInteger value is
 * limited by an inclusive range from "0" to "1". Each getter returns a new object or a constant,
 * so reads share nothing.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.CharacterConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.ValueConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.CharacterConstraints.CharacterTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.ValueConstraints.ValueTests;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.FieldDescriptions.Type09
{
    public class Info_09_011_RDG_2007 : ValueDescriptions
    {
        #region Properties

        public override CharacterConstraints.CharacterConstraints CharFormat
        {
            // One numeric character only, so "10" fails on length.
            get { return new CharacterConstraints.CharacterConstraints(1, 1, new Numeric()); }
        }


        public override ValueConstraints.ValueConstraints ValueConstraints
        {
            // Combined with the one-digit rule, only "0" and "1" satisfy both checks; "2" passes
            // the character check but lies outside the range.
            get { return new ValueConstraints.ValueConstraints(eValueType.NonNegativeInteger, new InclusiveRange("0", "1", false, false)); }
        }


        public override string Mnemonic { get { return ("RDG"); } }
        /// <summary>
        /// Mandatory, so the indicator must be present.
        /// </summary>
        public override eCondition CondCode { get { return eCondition.Mandatory; } }
        public override string ContentDescription { get { return ("Minutiae ridge count indicator"); } }

        /// <summary>
        /// Field 11 of record type 9.
        /// </summary>
        public override uint FieldNumber { get { return 11; } }
        public override uint RecordType { get { return 9; } }

        #endregion Properties
    }
}
