/*
 * Describes the Type-01 value with mnemonic APN by overriding ValueDescriptions with fixed
 * answers. It reports an AsciiPrintable character format with a null second argument, a String
 * value checked by an Opaque test, a mandatory condition, and field 16 of record type 1. No member
 * reads or writes shared state, so the properties can be queried in any order.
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
    /// with Type-01 Record Information Item Number (1.016) APN.
    /// </summary>

    public class Info_01_016_APN_2011 : ValueDescriptions
    {
        #region Character Format

        public override CharacterConstraints CharFormat
        {
            get
            {
                // The arguments are 1 and null with AsciiPrintable, as in DAI, TCN and TCR; every
                // read returns a fresh object.
                return new CharacterConstraints(1, null, new AsciiPrintable());
            }
        }

        #endregion

        #region Value Constraints

        public override ValueConstraints ValueConstraints
        {
            get
            {
                // Opaque takes no arguments, so the value constraint adds nothing beyond the
                // String type.
                return new ValueConstraints(eValueType.String, new Opaque());
            }
        }

        #endregion

        #region Mnemonic

        public override string Mnemonic
        {
            get { return "APN"; }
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
            get { return "Application Profile Name"; }
        }

        #endregion

        #region Field Number

        public override uint FieldNumber
        {
            // Field 16 of record type 1, the highest field number among these descriptions.
            get { return 16; }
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
