/*
 * Describes the second part of field 12 of record type 9. The part is mandatory, 11 to 13 numeric
 * characters, and typed String under a Complex value test. AllowLeadingZeros is overridden to
 * true. Each getter builds its result anew.
 */
using System;

using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.CharacterConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.ValueConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.CharacterConstraints.CharacterTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.ValueConstraints.ValueTests;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.FieldDescriptions.Type09
{
    public class Info_09_012_MRC2_2007 : ValueDescriptions
    {
        #region Properties

        public override CharacterConstraints.CharacterConstraints CharFormat
        {
            // Bounds 11 and 13: a 12-digit string such as "012003450270" fits, while a 10-digit
            // string falls short.
            get { return new CharacterConstraints.CharacterConstraints(11, 13, new Numeric()); }
        }


        public override ValueConstraints.ValueConstraints ValueConstraints
        {
            // The Complex test is left to inspect the string; this class sets no list or range.
            get { return new ValueConstraints.ValueConstraints(eValueType.String, new Complex()); }
        }


        public override string Mnemonic { get { return ("\"MRC2\""); } }
        public override eCondition CondCode { get { return eCondition.Mandatory; } }
        public override string ContentDescription { get { return ("\"x, y, and theta values\""); } }

        public override uint FieldNumber { get { return 12; } }
        public override uint RecordType { get { return 9; } }
        /// <summary>
        /// True, so zero-padded digit strings like the 12-digit one above are handled as this flag
        /// directs.
        /// </summary>
        public override bool AllowLeadingZeros { get { return true; } }

        #endregion Properties
    }
}
