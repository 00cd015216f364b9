/*
 * Describes the Type-01 value with mnemonic NTR through fixed ValueDescriptions overrides drawn
 * from this project's own constraint namespaces. It reports a NumericSpecial character format with
 * both bounds 5 and one extra byte, a Decimal value checked by a Complex test, a mandatory
 * condition, and field 12 of record type 1. It returns true from AllowLeadingZeros. Apart from
 * mnemonic, content text and field number, it gives the same answers as NSR.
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
    /// with Type-01 Record Information Item Number (1.012) NTR.
    /// </summary>

    public class Info_01_012_NTR_2011 : ValueDescriptions
    {
        #region Character Format

        /// <summary>
        /// Qualified with the namespace name because the bare name resolves to the
        /// CharacterConstraints namespace at this point.
        /// </summary>
        public override CharacterConstraints.CharacterConstraints CharFormat
        {
            get
            {
                // Both bounds are 5, and the same one-byte array is passed to NumericSpecial as in
                // NSR; a new object is built each read.
                return new CharacterConstraints.CharacterConstraints(5, 5, new NumericSpecial(new byte[] { 0x2E }));
            }
        }

        #endregion

        #region Value Constraints

        public override ValueConstraints.ValueConstraints ValueConstraints
        {
            get
            {
                // Decimal with Complex, identical to NSR.
                return new ValueConstraints.ValueConstraints(eValueType.Decimal, new Complex());
            }
        }

        #endregion

        #region Mnemonic

        public override string Mnemonic
        {
            get { return "NTR"; }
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
            get { return "Nominal Resolution"; }
        }

        #endregion

        #region Field Number

        public override uint FieldNumber
        {
            // Field 12 of record type 1.
            get { return 12; }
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
        /// This overrides the base member to return true, as NSR does.
        /// </summary>
        public override bool AllowLeadingZeros
        {
            get { return true; }
        }
        #endregion
    }
}
