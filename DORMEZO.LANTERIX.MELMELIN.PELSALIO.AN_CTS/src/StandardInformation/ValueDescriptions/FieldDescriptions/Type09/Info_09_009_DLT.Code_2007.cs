/*
 * Describes field 9 of record type 9 with the same shape as the field 8 description. It is
 * optional, has exactly eight numeric characters and an Opaque value test, and sets
 * AllowLeadingZeros to true. Each getter returns a fresh object or a constant.
 */
using System;

using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.CharacterConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.ValueConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.CharacterConstraints.CharacterTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.ValueConstraints.ValueTests;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.FieldDescriptions.Type09
{
    public class Info_09_009_DLT_2007 : ValueDescriptions
    {
        #region Properties

        public override CharacterConstraints.CharacterConstraints CharFormat
        {
            // Fixed length of eight digits: "01000200" fits, and "0100020" or "010002000" do not.
            get { return new CharacterConstraints.CharacterConstraints(8, 8, new Numeric()); }
        }


        public override ValueConstraints.ValueConstraints ValueConstraints
        {
            get { return new ValueConstraints.ValueConstraints(eValueType.String, new Opaque()); }
        }


        public override string Mnemonic { get { return ("DLT"); } }
        /// <summary>
        /// Optional, so a record 9 may omit field 9.
        /// </summary>
        public override DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Enumerations.eCondition CondCode { get { return DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Enumerations.eCondition.Optional; } }
        public override string ContentDescription { get { return ("Delta(s) position"); } }

        /// <summary>
        /// Field 9 of record type 9; the class name carries the same numbers.
        /// </summary>
        public override uint FieldNumber { get { return 9; } }
        public override uint RecordType { get { return 9; } }
        /// <summary>
        /// True, matching the field 8 description, so both eight-digit fields treat leading zeros
        /// alike.
        /// </summary>
        public override bool AllowLeadingZeros { get { return true; } }

        #endregion Properties
    }
}
