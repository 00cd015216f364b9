/*
 * Describes the Type-01 value with mnemonic IDC through fixed overrides of ValueDescriptions. It
 * reports a Numeric character format with bounds 1 and 2, a non-negative integer within the
 * inclusive range 0 to 99, a mandatory condition, and field 3 of record type 1. It is the only
 * field-3 description whose range starts at zero.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions.ValueConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints.CharacterTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions.ValueConstraints.ValueTests;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Type01
{
    /// <summary>
    /// This class creates an object that encapsulates the Expected Value Details associated
    /// with Type-01 Record Information Item Number (1.003) IDC.
    /// </summary>

    public class Info_01_003_IDC_2011 : ValueDescriptions
    {
        #region Character Format

        public override CharacterConstraints CharFormat
        {
            get
            {
                // The numeric bounds are 1 and 2, and a new constraints object is returned each
                // time the property is read.
                return new CharacterConstraints(1, 2, new Numeric());
            }
        }

        #endregion

        #region Value Constraints

        public override ValueConstraints ValueConstraints
        {
            get
            {
                // The value type is NonNegativeInteger with a range starting at "0", unlike CRC's
                // positive range starting at "1". The upper end 99 has two digits, the same as the
                // 2 in the character format.
                return new ValueConstraints(eValueType.NonNegativeInteger, new InclusiveRange("0", "99", false, false));
            }
        }

        #endregion

        #region Mnemonic

        public override string Mnemonic
        {
            // The mnemonic separates this description from CRC and FRC, which report the same
            // field and record type.
            get { return "IDC"; }
        }

        #endregion

        #region Condition Code

        public override eCondition CondCode
        {
            get { return eCondition.Mandatory; }
        }

        #endregion

        #region Content Description

        public override string ContentDescription
        {
            get { return "Information Designation Character"; }
        }

        #endregion

        #region Field Number

        public override uint FieldNumber
        {
            // Field 3 is shared with CRC and FRC.
            get { return 3; }
        }

        #endregion

        #region Record Type

        public override uint RecordType
        {
            get { return 1; }
        }

        #endregion

        #region APPLICATION SPECIFIC VALUES

        #endregion
    }
}
