/*
 * Describes the Type-01 value with mnemonic DAI through constant overrides of ValueDescriptions.
 * It reports an AsciiPrintable character format whose second argument is null, a String value
 * checked by an Opaque test, a mandatory condition, and field 7 of record type 1. The same
 * character and value pairing appears in TCN, TCR, APN, DNM and DVN, which differ from it only in
 * mnemonic, condition, description text and field number.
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
    /// with Type-01 Record Information Item Number (1.007) DAI.
    /// </summary>

    public class Info_01_007_DAI_2011 : ValueDescriptions
    {
        #region Character Format

        public override CharacterConstraints CharFormat
        {
            get
            {
                // The second argument is null where the integer descriptions pass numbers such as
                // 3 or 16. The CharacterConstraints constructor must therefore accept a nullable
                // value in that position.
                return new CharacterConstraints(1, null, new AsciiPrintable());
            }
        }

        #endregion

        #region Value Constraints

        public override ValueConstraints ValueConstraints
        {
            get
            {
                // The String type with an argument-free Opaque test means no range or expected
                // value is supplied here.
                return new ValueConstraints(eValueType.String, new Opaque());
            }
        }

        #endregion

        #region Mnemonic

        public override string Mnemonic
        {
            get { return "DAI"; }
        }

        #endregion

        #region Condition Code

        public override eCondition CondCode
        {
            // Mandatory condition.
            get { return eCondition.Mandatory; }
        }

        #endregion

        #region Content Description

        public override string ContentDescription
        {
            get { return "Destination Agency Identifier"; }
        }

        #endregion

        #region Field Number

        public override uint FieldNumber
        {
            // Field 7 of record type 1.
            get { return 7; }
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
