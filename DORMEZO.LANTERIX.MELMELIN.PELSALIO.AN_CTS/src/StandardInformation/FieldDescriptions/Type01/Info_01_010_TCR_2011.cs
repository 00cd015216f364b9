/*
 * Describes the Type-01 value with mnemonic TCR through constant overrides of ValueDescriptions.
 * It reports an AsciiPrintable character format with a null second argument, a String value under
 * an Opaque test, an optional condition, and field 10 of record type 1. Its constraints match
 * TCN's exactly; the two differ in mnemonic, condition, content text and field number.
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
    /// with Type-01 Record Information Item Number (1.010) TCR.
    /// </summary>

    public class Info_01_010_TCR_2011 : ValueDescriptions
    {
        #region Character Format

        public override CharacterConstraints CharFormat
        {
            get
            {
                // This is the same AsciiPrintable format as TCN, with 1 and null as the numeric
                // arguments; a new object is created per read.
                return new CharacterConstraints(1, null, new AsciiPrintable());
            }
        }

        #endregion

        #region Value Constraints

        public override ValueConstraints ValueConstraints
        {
            get
            {
                // String with an argument-free Opaque test.
                return new ValueConstraints(eValueType.String, new Opaque());
            }
        }

        #endregion

        #region Mnemonic

        public override string Mnemonic
        {
            get { return "TCR"; }
        }

        #endregion

        #region Condition Code

        public override eCondition CondCode
        {
            // Optional; this is the one setting that differs from TCN's mandatory condition apart
            // from the labels.
            get { return eCondition.Optional; }
        }

        #endregion

        #region Content Description

        public override string ContentDescription
        {
            get { return "Transaction Control Reference Number"; }
        }

        #endregion

        #region Field Number

        public override uint FieldNumber
        {
            // Field 10 of record type 1.
            get { return 10; }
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
