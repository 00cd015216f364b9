/*
 * Describes the first part of field 12 of record type 9. The part is mandatory, numeric with no
 * upper length bound, typed NonNegativeInteger and tested with GreaterThan against "1". The
 * classes MRC2 to MRC5 report the same field and record numbers and describe the other parts. All
 * getters return fresh objects or constants.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.CharacterConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.ValueConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.CharacterConstraints.CharacterTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.ValueConstraints.ValueTests;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.FieldDescriptions.Type09
{
    public class Info_09_012_MRC1_2007 : ValueDescriptions
    {
        #region Properties

        public override CharacterConstraints.CharacterConstraints CharFormat
        {
            // null leaves the length open, so large numbers are limited only by the value test.
            get { return new CharacterConstraints.CharacterConstraints(1, null, new Numeric()); }
        }


        public override ValueConstraints.ValueConstraints ValueConstraints
        {
            // The bound is given as the string "1", like the bounds of the other tests here, and
            // the true flag is passed as given.
            get { return new ValueConstraints.ValueConstraints(eValueType.NonNegativeInteger, new GreaterThan("1", true)); }
        }


        /// <summary>
        /// The mnemonic text includes its double quotes, as in the other field 12 parts.
        /// </summary>
        public override string Mnemonic { get { return ("\"MRC1\""); } }
        public override eCondition CondCode { get { return eCondition.Mandatory; } }
        public override string ContentDescription { get { return ("\"index number\""); } }

        /// <summary>
        /// Field 12, shared with the MRC2 to MRC5 descriptions.
        /// </summary>
        public override uint FieldNumber { get { return 12; } }
        public override uint RecordType { get { return 9; } }

        #endregion Properties
    }
}
