/*
 * Describes the third part of field 12 of record type 9 as an optional number of one or two
 * digits. An inclusive range limits the number to "0" through "63". Each getter returns a new
 * object or a constant.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.CharacterConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.ValueConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.CharacterConstraints.CharacterTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.ValueConstraints.ValueTests;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.FieldDescriptions.Type09
{
    public class Info_09_012_MRC3_2007 : ValueDescriptions
    {
        #region Properties

        public override CharacterConstraints.CharacterConstraints CharFormat
        {
            // One or two numeric characters: "7" and "63" fit, "063" is too long.
            get { return new CharacterConstraints.CharacterConstraints(1, 2, new Numeric()); }
        }


        public override ValueConstraints.ValueConstraints ValueConstraints
        {
            // The range sits inside the two-digit limit: "63" passes both checks, "64" passes the
            // character check but not the range.
            get { return new ValueConstraints.ValueConstraints(eValueType.NonNegativeInteger, new InclusiveRange("0", "63", false, false)); }
        }


        public override string Mnemonic { get { return ("\"MRC3\""); } }
        /// <summary>
        /// Optional, unlike the mandatory first and second parts of field 12.
        /// </summary>
        public override eCondition CondCode { get { return eCondition.Optional; } }
        public override string ContentDescription { get { return ("\"quality measure\""); } }

        /// <summary>
        /// Field 12 of record type 9, shared with the other MRC descriptions.
        /// </summary>
        public override uint FieldNumber { get { return 12; } }
        public override uint RecordType { get { return 9; } }

        #endregion Properties
    }
}
