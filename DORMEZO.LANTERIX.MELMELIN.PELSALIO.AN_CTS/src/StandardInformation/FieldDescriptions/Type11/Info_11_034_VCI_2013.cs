/*
 * Describes the mandatory VCI item of record type 11, field 34: a single non-negative integer,
 * checked both by character count and by numeric range. The two checks agree, because the largest
 * value in range has exactly the six digits that the character format allows.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions.ValueConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints.CharacterTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions.ValueConstraints.ValueTests;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Type11
{
    public class Info_11_034_VCI_2013 : ValueDescriptions
    {
        #region Variables/Constant

        #endregion

        #region Properties

        public override CharacterConstraints CharFormat
        {
            get { return new CharacterConstraints(1, 6, new Numeric()); }
        }
        public override eCondition CondCode
        {
            get { return eCondition.Mandatory; }
        }
        public override string ContentDescription
        {
            get { return "Vocal Segment Quality Values"; }
        }
        public override uint FieldNumber
        {
            get { return 34; }
        }
        public override string Mnemonic
        {
            get { return "VCI"; }
        }
        public override uint RecordType
        {
            get { return 11; }
        }
        public override ValueConstraints ValueConstraints
        {
            // Unlike the SIL descriptions, this uses InclusiveRange rather than ListInclusiveRange
            // and passes no separator, so the value is one number, such as 42, rather than a list.
            get { return new ValueConstraints(eValueType.NonNegativeInteger, new InclusiveRange("0", "999999", false, false)); }
        }

        #endregion
    }

}
