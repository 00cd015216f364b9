/*
 * Describes the Type-01 value with mnemonic TCN by overriding ValueDescriptions with fixed
 * answers. It reports an AsciiPrintable character format with a null second argument, a String
 * value under an Opaque test, a mandatory condition, and field 9 of record type 1. Every getter
 * returns either a literal or an object it has just created, so reads do not affect each other.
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
    /// with Type-01 Record Information Item Number (1.009) TCN.
    /// </summary>

    public class Info_01_009_TCN_2011 : ValueDescriptions
    {
        #region Character Format

        public override CharacterConstraints CharFormat
        {
            get
            {
                // Lower argument 1 and a null second argument, the same as DAI, TCR and APN; each
                // read builds a new object.
                return new CharacterConstraints(1, null, new AsciiPrintable());
            }
        }

        #endregion

        #region Value Constraints

        public override ValueConstraints ValueConstraints
        {
            get
            {
                // Opaque carries no parameters, so this description imposes no value range beyond
                // the String type.
                return new ValueConstraints(eValueType.String, new Opaque());
            }
        }

        #endregion

        #region Mnemonic

        public override string Mnemonic
        {
            get { return "TCN"; }
        }

        #endregion

        #region Condition Code

        public override eCondition CondCode
        {
            // Mandatory, while TCR returns Optional with otherwise matching constraints.
            get { return eCondition.Mandatory; }
        }

        #endregion

        #region Content Description

        public override string ContentDescription
        {
            get { return "Transaction Control Number"; }
        }

        #endregion

        #region Field Number

        public override uint FieldNumber
        {
            // Field 9 of record type 1.
            get { return 9; }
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
