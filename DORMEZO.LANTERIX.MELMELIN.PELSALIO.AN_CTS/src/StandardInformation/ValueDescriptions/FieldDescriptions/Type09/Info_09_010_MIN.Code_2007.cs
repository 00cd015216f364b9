/*
 * Describes field 10 of record type 9 as a mandatory count. It combines numeric characters with no
 * upper length bound, the PositiveInteger value type and an Opaque test. No state is kept; each
 * getter builds its result on every read.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.CharacterConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.ValueConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.CharacterConstraints.CharacterTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.ValueConstraints.ValueTests;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.FieldDescriptions.Type09
{
    public class Info_09_010_MIN_2007 : ValueDescriptions
    {
        #region Properties

        public override CharacterConstraints.CharacterConstraints CharFormat
        {
            // null as the second bound sets no maximum length, unlike the one-digit limit of field
            // 11.
            get { return new CharacterConstraints.CharacterConstraints(1, null, new Numeric()); }
        }


        public override ValueConstraints.ValueConstraints ValueConstraints
        {
            // The value type carries the numeric meaning here, because the Opaque test adds no
            // list or range of its own.
            get { return new ValueConstraints.ValueConstraints(eValueType.PositiveInteger, new Opaque()); }
        }


        public override string Mnemonic { get { return ("MIN"); } }
        /// <summary>
        /// Mandatory, like fields 3, 4 and 7.
        /// </summary>
        public override eCondition CondCode { get { return eCondition.Mandatory; } }
        public override string ContentDescription { get { return ("Number of minutiae"); } }

        /// <summary>
        /// Field 10 of record type 9.
        /// </summary>
        public override uint FieldNumber { get { return 10; } }
        public override uint RecordType { get { return 9; } }

        #endregion Properties
    }
}
