/*
 * Describes the fifth part of field 12 of record type 9 as optional text under a Complex value
 * test. The text is drawn from alphanumerics plus one extra character given by a byte value, with
 * no upper length bound. Its mnemonic is "RCD" in quotes rather than the MRC form used in the
 * class name. Each getter returns a fresh object or a constant.
 */
using System;

using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.CharacterConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.ValueConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.CharacterConstraints.CharacterTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.ValueConstraints.ValueTests;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.FieldDescriptions.Type09
{
    public class Info_09_012_MRC5_2007 : ValueDescriptions
    {
        #region Properties

        public override CharacterConstraints.CharacterConstraints CharFormat
        {
            // The byte array lists the extra characters allowed besides alphanumerics; widening
            // the set means adding byte values to it.
            get { return new CharacterConstraints.CharacterConstraints(1, null, new AlphanumericSpecial(new byte[] { 44 })); }
        }


        public override ValueConstraints.ValueConstraints ValueConstraints
        {
            // As with the second part, the structure of the string is left to the Complex test.
            get { return new ValueConstraints.ValueConstraints(eValueType.String, new Complex()); }
        }


        /// <summary>
        /// The mnemonic text is "RCD" wrapped in quotes, so code that compares mnemonics must match
        /// that text.
        /// </summary>
        public override string Mnemonic { get { return ("\"RCD\""); } }
        public override eCondition CondCode { get { return eCondition.Optional; } }
        public override string ContentDescription { get { return ("\"ridge count data\""); } }

        /// <summary>
        /// Field 12 of record type 9.
        /// </summary>
        public override uint FieldNumber { get { return 12; } }
        public override uint RecordType { get { return 9; } }

        #endregion Properties
    }
}
