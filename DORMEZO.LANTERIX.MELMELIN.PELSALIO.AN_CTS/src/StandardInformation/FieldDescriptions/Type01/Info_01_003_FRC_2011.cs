/*
 * Describes the Type-01 value with mnemonic FRC by overriding ValueDescriptions with constant
 * answers. It reports a Numeric character format with both bounds 1, a positive integer checked by
 * an Equals test against "1", a mandatory condition, and field 3 of record type 1. Each getter
 * only returns a literal or a freshly built object, so the order of reads does not matter.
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
    /// with Type-01 Record Information Item Number (1.003) FRC.
    /// </summary>

    public class Info_01_003_FRC_2011 : ValueDescriptions
    {
        #region Character Format

        public override CharacterConstraints CharFormat
        {
            get
            {
                // Both numeric arguments are 1, where CRC passes 1 and 3 and IDC passes 1 and 2; a
                // fresh object is built on each read.
                return new CharacterConstraints(1, 1, new Numeric());
            }
        }

        #endregion

        #region Value Constraints

        public override ValueConstraints ValueConstraints
        {
            get
            {
                // This uses an Equals test on the single string "1", where CRC and IDC describe
                // their values with an InclusiveRange.
                return new ValueConstraints(eValueType.PositiveInteger, new Equals("1", false));
            }
        }

        #endregion

        #region Mnemonic

        public override string Mnemonic
        {
            // The mnemonic is the only member that separates this description from CRC and IDC,
            // since all three report field 3 of record type 1.
            get { return "FRC"; }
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
            get { return "First Record Category Code"; }
        }

        #endregion

        #region Field Number

        public override uint FieldNumber
        {
            // This is the same field number as CRC and IDC. Code that looks descriptions up by
            // field and record type alone gets three matches here.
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
