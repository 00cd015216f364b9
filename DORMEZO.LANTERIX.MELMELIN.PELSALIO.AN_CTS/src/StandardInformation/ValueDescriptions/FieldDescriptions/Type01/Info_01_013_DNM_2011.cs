/*
 * Describes the Type-01 value with mnemonic DNM using this project's own constraint namespaces. It
 * reports an AsciiPrintable character format with a null second argument, a String value under an
 * Opaque test, a mandatory condition, and field 13 of record type 1. DVN reports the same field
 * and record type with the same constraints, so the mnemonic and condition are what distinguish
 * the two.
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
    /// with Type-01 Record Information Item Number (1.013) DNM.
    /// </summary>

    public class Info_01_013_DNM_2011 : ValueDescriptions
    {
        #region Character Format

        /// <summary>
        /// The type name is namespace-qualified because a bare CharacterConstraints here names the
        /// sibling namespace, not the class.
        /// </summary>
        public override CharacterConstraints.CharacterConstraints CharFormat
        {
            get
            {
                // The arguments are 1 and null with AsciiPrintable, the same format DVN returns; a
                // fresh object is built per read.
                return new CharacterConstraints.CharacterConstraints(1, null, new AsciiPrintable());
            }
        }

        #endregion

        #region Value Constraints

        public override ValueConstraints.ValueConstraints ValueConstraints
        {
            get
            {
                // String with an argument-free Opaque test.
                return new ValueConstraints.ValueConstraints(eValueType.String, new Opaque());
            }
        }

        #endregion

        #region Mnemonic

        public override string Mnemonic
        {
            get { return "DNM"; }
        }

        #endregion

        #region Condition Code

        public override eCondition CondCode
        {
            // Mandatory, whereas DVN, which shares field 13, is Optional.
            get { return eCondition.Mandatory; }
        }

        #endregion

        #region Content Description

        public override string ContentDescription
        {
            get { return "Domain Name"; }
        }

        #endregion

        #region Field Number

        public override uint FieldNumber
        {
            // DVN also reports field 13 of record type 1, so a lookup by field and record type
            // alone matches both.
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
