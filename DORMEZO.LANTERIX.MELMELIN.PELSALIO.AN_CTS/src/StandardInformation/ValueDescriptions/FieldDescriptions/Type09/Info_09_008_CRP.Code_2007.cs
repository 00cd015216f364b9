/*
 * Describes field 8 of record type 9 as an optional value of exactly eight numeric characters with
 * an Opaque value test. It also overrides AllowLeadingZeros to true. Every getter returns a new
 * object or a constant, so nothing is shared between reads.
 */
using System;

using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.CharacterConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.ValueConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.CharacterConstraints.CharacterTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.ValueConstraints.ValueTests;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.FieldDescriptions.Type09
{
    public class Info_09_008_CRP_2007 : ValueDescriptions
    {
        #region Properties

        public override CharacterConstraints.CharacterConstraints CharFormat
        {
            // Eight and eight as both bounds fix the length: "00120034" fits, while "1200340" is
            // one short.
            get { return new CharacterConstraints.CharacterConstraints(8, 8, new Numeric()); }
        }


        public override ValueConstraints.ValueConstraints ValueConstraints
        {
            get { return new ValueConstraints.ValueConstraints(eValueType.String, new Opaque()); }
        }


        public override string Mnemonic { get { return ("CRP"); } }
        /// <summary>
        /// Optional, unlike the mandatory fields 3, 4, 7 and 10 of this record.
        /// </summary>
        public override eCondition CondCode { get { return eCondition.Optional; } }
        public override string ContentDescription { get { return ("Core position"); } }

        public override uint FieldNumber { get { return 8; } }
        public override uint RecordType { get { return 9; } }
        /// <summary>
        /// Set true here, as in the DLT and MRC2 descriptions of this folder; the other
        /// descriptions here keep the inherited value.
        /// </summary>
        public override bool AllowLeadingZeros { get { return true; } }

        #endregion Properties
    }
}
