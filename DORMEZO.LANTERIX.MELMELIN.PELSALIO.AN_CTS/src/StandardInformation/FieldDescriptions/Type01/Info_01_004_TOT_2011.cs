/*
 * Describes the Type-01 value with mnemonic TOT through constant overrides of ValueDescriptions.
 * It reports an Alphabetic character format with bounds 1 and 16, a String value checked only by
 * an Opaque test, a mandatory condition, and field 4 of record type 1. Every member returns either
 * a literal or a newly built object, so no call order is needed.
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
    /// with Type-01 Record Information Item Number (1.004) TOT.
    /// </summary>

    public class Info_01_004_TOT_2011 : ValueDescriptions
    {
        #region Character Format

        public override CharacterConstraints CharFormat
        {
            get
            {
                // This character type is Alphabetic rather than the Numeric used by the field-3
                // descriptions. Its bounds are 1 and 16, and a new object is built on each read.
                return new CharacterConstraints(1, 16, new Alphabetic());
            }
        }

        #endregion

        #region Value Constraints

        public override ValueConstraints ValueConstraints
        {
            get
            {
                // Opaque is built with no arguments, so unlike the integer descriptions no bound
                // or expected value is handed to the value test.
                return new ValueConstraints(eValueType.String, new Opaque());
            }
        }

        #endregion

        #region Mnemonic

        public override string Mnemonic
        {
            get { return "TOT"; }
        }

        #endregion

        #region Condition Code

        public override eCondition CondCode
        {
            // Mandatory condition; compare PRY and TCR, which return Optional.
            get { return eCondition.Mandatory; }
        }

        #endregion

        #region Content Description

        public override string ContentDescription
        {
            get { return "Type of Transaction"; }
        }

        #endregion

        #region Field Number

        public override uint FieldNumber
        {
            // Field 4 of record type 1.
            get { return 4; }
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
