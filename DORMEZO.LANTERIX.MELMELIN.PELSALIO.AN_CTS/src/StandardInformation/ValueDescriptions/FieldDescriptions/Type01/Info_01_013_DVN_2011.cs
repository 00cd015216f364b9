/*
 * Describes the Type-01 value with mnemonic DVN through constant ValueDescriptions overrides from
 * this project's own namespaces. It reports an AsciiPrintable character format with a null second
 * argument, a String value checked by an Opaque test, an optional condition, and field 13 of
 * record type 1. It shares field 13 and all constraints with DNM, differing in mnemonic, content
 * text and condition.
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
    /// with Type-01 Record Information Item Number (1.013) DVN.
    /// </summary>

    public class Info_01_013_DVN_2011 : ValueDescriptions
    {
        #region Character Format

        public override CharacterConstraints.CharacterConstraints CharFormat
        {
            get
            {
                // This is the same 1-and-null AsciiPrintable format as DNM, and a new instance is
                // returned on every read.
                return new CharacterConstraints.CharacterConstraints(1, null, new AsciiPrintable());
            }
        }

        #endregion

        #region Value Constraints

        public override ValueConstraints.ValueConstraints ValueConstraints
        {
            get
            {
                // Opaque with no arguments adds no value check beyond the String type.
                return new ValueConstraints.ValueConstraints(eValueType.String, new Opaque());
            }
        }

        #endregion

        #region Mnemonic

        public override string Mnemonic
        {
            get { return "DVN"; }
        }

        #endregion

        #region Condition Code

        public override eCondition CondCode
        {
            // Optional here, while DNM on the same field is Mandatory.
            get { return eCondition.Optional; }
        }

        #endregion

        #region Content Description

        public override string ContentDescription
        {
            get { return "Domain Version Number"; }
        }

        #endregion

        #region Field Number

        public override uint FieldNumber
        {
            // This is the field number shared with DNM, so the Mnemonic is needed to tell the two
            // apart.
            get { return 13; }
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
