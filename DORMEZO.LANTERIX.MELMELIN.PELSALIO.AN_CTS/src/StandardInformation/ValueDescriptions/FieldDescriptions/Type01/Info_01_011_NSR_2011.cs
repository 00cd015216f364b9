/*
 * Describes the Type-01 value with mnemonic NSR using this project's own constraint namespaces
 * rather than the Library_AN ones. It reports a five-by-five NumericSpecial character format with
 * one extra byte, a Decimal value under a Complex test, a mandatory condition, and field 11 of
 * record type 1. It also overrides AllowLeadingZeros to return true. Except for mnemonic, content
 * text and field number, NTR returns the same answers.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.ValueConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.CharacterConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.CharacterConstraints.CharacterTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.ValueConstraints.ValueTests;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.FieldDescriptions.Type01
{
    /// <summary>
    /// This class creates an object that encapsulates the Expected Value Details associated
    /// with Type-01 Record Information Item Number (1.011) NSR.
    /// </summary>

    public class Info_01_011_NSR_2011 : ValueDescriptions
    {
        #region Character Format

        /// <summary>
        /// The name is written CharacterConstraints.CharacterConstraints because, inside this
        /// namespace, a bare CharacterConstraints binds to the sibling namespace of that name
        /// rather than to the type.
        /// </summary>
        public override CharacterConstraints.CharacterConstraints CharFormat
        {
            get
            {
                // Both numeric arguments are 5, unlike the 1-to-n pairs in the other descriptions.
                // NumericSpecial receives a one-element byte array on top of its numeric set.
                return new CharacterConstraints.CharacterConstraints(5, 5, new NumericSpecial(new byte[] { 0x2E }));
            }
        }

        #endregion

        #region Value Constraints

        public override ValueConstraints.ValueConstraints ValueConstraints
        {
            get
            {
                // Decimal paired with Complex is used only by NSR and NTR among these
                // descriptions.
                return new ValueConstraints.ValueConstraints(eValueType.Decimal, new Complex());
            }
        }

        #endregion

        #region Mnemonic

        public override string Mnemonic
        {
            get { return "NSR"; }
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
            get { return "Native Scanning Resolution"; }
        }

        #endregion

        #region Field Number

        public override uint FieldNumber
        {
            // Field 11 of record type 1.
            get { return 11; }
        }

        #endregion

        #region Record Type

        public override uint RecordType
        {
            get { return 1; }
        }

        #endregion

        #region APPLICATION SPECIFIC VALUES

        #region AllowLeadingZeros

        #endregion

        /// <summary>
        /// This returns true where the other descriptions here do not override the member and keep
        /// the base class's answer.
        /// </summary>
        public override bool AllowLeadingZeros
        {
            get { return true; }
        }
        #endregion
    }
}
