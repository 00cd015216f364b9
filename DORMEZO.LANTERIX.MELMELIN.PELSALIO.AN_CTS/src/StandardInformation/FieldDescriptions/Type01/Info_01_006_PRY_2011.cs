/*
 * Describes the Type-01 value with mnemonic PRY by overriding ValueDescriptions with fixed
 * answers. It reports a Numeric character format with both bounds 1, a positive integer within the
 * inclusive range 1 to 9, an optional condition, and field 6 of record type 1. Nothing is stored
 * between calls, so the members can be read in any order.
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
    /// with Type-01 Record Information Item Number (1.006) PRY.
    /// </summary>

    public class Info_01_006_PRY_2011 : ValueDescriptions
    {
        #region Character Format

        public override CharacterConstraints CharFormat
        {
            get
            {
                // Both numeric arguments are 1, and a new CharacterConstraints is returned on each
                // read.
                return new CharacterConstraints(1, 1, new Numeric());
            }
        }

        #endregion

        #region Value Constraints

        public override ValueConstraints ValueConstraints
        {
            get
            {
                // The range runs from "1" to "9". A value of 0 is below the lower end, and 9 is
                // the largest end that fits the single digit allowed by the 1 in the character
                // format.
                return new ValueConstraints(eValueType.PositiveInteger, new InclusiveRange("1", "9", false, false));
            }
        }

        #endregion

        #region Mnemonic

        public override string Mnemonic
        {
            get { return "PRY"; }
        }

        #endregion

        #region Condition Code

        public override eCondition CondCode
        {
            // Optional, unlike the mandatory CRC, FRC, IDC and TOT descriptions.
            get { return eCondition.Optional; }
        }

        #endregion

        #region Content Description

        public override string ContentDescription
        {
            get { return "Priority"; }
        }

        #endregion

        #region Field Number

        public override uint FieldNumber
        {
            // Field 6 of record type 1.
            get { return 6; }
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
